namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
	partial class DataMapperStandardControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMapperStandardControl));
			this.groupConfigCard = new DevExpress.XtraEditors.GroupControl();
			this.ddlSnmpAuthKey = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnDelete1 = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete2 = new DevExpress.XtraEditors.SimpleButton();
			this.btnDM2 = new DevExpress.XtraEditors.SimpleButton();
			this.dataMapSummary2 = new ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.DataMapSummary();
			this.dataMapSummary1 = new ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.DataMapSummary();
			this.btnDM1 = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupConfigCard)).BeginInit();
			this.groupConfigCard.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlSnmpAuthKey.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupConfigCard
			// 
			resources.ApplyResources(this.groupConfigCard, "groupConfigCard");
			this.groupConfigCard.Controls.Add(this.ddlSnmpAuthKey);
			this.groupConfigCard.Controls.Add(this.btnDelete1);
			this.groupConfigCard.Controls.Add(this.btnDelete2);
			this.groupConfigCard.Controls.Add(this.btnDM2);
			this.groupConfigCard.Controls.Add(this.dataMapSummary2);
			this.groupConfigCard.Controls.Add(this.dataMapSummary1);
			this.groupConfigCard.Controls.Add(this.btnDM1);
			this.groupConfigCard.Controls.Add(this.labelControl5);
			this.groupConfigCard.Name = "groupConfigCard";
			// 
			// ddlSnmpAuthKey
			// 
			resources.ApplyResources(this.ddlSnmpAuthKey, "ddlSnmpAuthKey");
			this.ddlSnmpAuthKey.Name = "ddlSnmpAuthKey";
			this.ddlSnmpAuthKey.Properties.AccessibleDescription = resources.GetString("ddlSnmpAuthKey.Properties.AccessibleDescription");
			this.ddlSnmpAuthKey.Properties.AccessibleName = resources.GetString("ddlSnmpAuthKey.Properties.AccessibleName");
			this.ddlSnmpAuthKey.Properties.AutoHeight = ((bool)(resources.GetObject("ddlSnmpAuthKey.Properties.AutoHeight")));
			this.ddlSnmpAuthKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlSnmpAuthKey.Properties.Buttons"))))});
			this.ddlSnmpAuthKey.Properties.NullValuePrompt = resources.GetString("ddlSnmpAuthKey.Properties.NullValuePrompt");
			this.ddlSnmpAuthKey.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ddlSnmpAuthKey.Properties.NullValuePromptShowForEmptyValue")));
			this.ddlSnmpAuthKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// btnDelete1
			// 
			resources.ApplyResources(this.btnDelete1, "btnDelete1");
			this.btnDelete1.Name = "btnDelete1";
			this.btnDelete1.Click += new System.EventHandler(this.btnDelete1_Click);
			// 
			// btnDelete2
			// 
			resources.ApplyResources(this.btnDelete2, "btnDelete2");
			this.btnDelete2.Name = "btnDelete2";
			this.btnDelete2.Click += new System.EventHandler(this.btnDelete2_Click);
			// 
			// btnDM2
			// 
			resources.ApplyResources(this.btnDM2, "btnDM2");
			this.btnDM2.Name = "btnDM2";
			this.btnDM2.Click += new System.EventHandler(this.btnDM2_Click);
			// 
			// dataMapSummary2
			// 
			resources.ApplyResources(this.dataMapSummary2, "dataMapSummary2");
			this.dataMapSummary2.Name = "dataMapSummary2";
			this.dataMapSummary2.Title = "Data Map #1";
			// 
			// dataMapSummary1
			// 
			resources.ApplyResources(this.dataMapSummary1, "dataMapSummary1");
			this.dataMapSummary1.Name = "dataMapSummary1";
			this.dataMapSummary1.Title = "Data Map #1";
			// 
			// btnDM1
			// 
			resources.ApplyResources(this.btnDM1, "btnDM1");
			this.btnDM1.Name = "btnDM1";
			this.btnDM1.Click += new System.EventHandler(this.btnDM1_Click);
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// DataMapperStandardControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupConfigCard);
			this.Name = "DataMapperStandardControl";
			((System.ComponentModel.ISupportInitialize)(this.groupConfigCard)).EndInit();
			this.groupConfigCard.ResumeLayout(false);
			this.groupConfigCard.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlSnmpAuthKey.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraEditors.GroupControl groupConfigCard;
		private DevExpress.XtraEditors.ComboBoxEdit ddlSnmpAuthKey;
		private DevExpress.XtraEditors.SimpleButton btnDelete1;
		private DevExpress.XtraEditors.SimpleButton btnDelete2;
		private DevExpress.XtraEditors.SimpleButton btnDM2;
		private DataMapSummary dataMapSummary2;
		private DataMapSummary dataMapSummary1;
		private DevExpress.XtraEditors.SimpleButton btnDM1;
		private DevExpress.XtraEditors.LabelControl labelControl5;
	}
}
