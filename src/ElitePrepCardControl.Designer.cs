namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    partial class ElitePrepCardControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElitePrepCardControl));
            this.groupPrepCard = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ddlNewSNMPKeys = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ddlCurrentSNMPKeys = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrepCard)).BeginInit();
            this.groupPrepCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNewSNMPKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCurrentSNMPKeys.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPrepCard
            // 
            this.groupPrepCard.Controls.Add(this.labelControl4);
            this.groupPrepCard.Controls.Add(this.ddlNewSNMPKeys);
            this.groupPrepCard.Controls.Add(this.labelControl3);
            this.groupPrepCard.Controls.Add(this.ddlCurrentSNMPKeys);
            resources.ApplyResources(this.groupPrepCard, "groupPrepCard");
            this.groupPrepCard.Name = "groupPrepCard";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // ddlNewSNMPKeys
            // 
            resources.ApplyResources(this.ddlNewSNMPKeys, "ddlNewSNMPKeys");
            this.ddlNewSNMPKeys.Name = "ddlNewSNMPKeys";
            this.ddlNewSNMPKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlNewSNMPKeys.Properties.Buttons"))))});
            this.ddlNewSNMPKeys.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ddlCurrentSNMPKeys
            // 
            resources.ApplyResources(this.ddlCurrentSNMPKeys, "ddlCurrentSNMPKeys");
            this.ddlCurrentSNMPKeys.Name = "ddlCurrentSNMPKeys";
            this.ddlCurrentSNMPKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlCurrentSNMPKeys.Properties.Buttons"))))});
            this.ddlCurrentSNMPKeys.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ElitePrepCardControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPrepCard);
            this.Name = "ElitePrepCardControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupPrepCard)).EndInit();
            this.groupPrepCard.ResumeLayout(false);
            this.groupPrepCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNewSNMPKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCurrentSNMPKeys.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupPrepCard;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit ddlNewSNMPKeys;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit ddlCurrentSNMPKeys;
    }
}
