using System.Windows.Forms;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    public partial class DataMapSummary : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DataMapSummary()
        {
            InitializeComponent();
            // all controls except title and card type are hidden by default,in case
            // SetDataMap() is not called
            foreach (Control ctrl in this.Controls)
                ctrl.Visible  = false;
            this.lblTitle.Visible = true;
            this.lblCardType.Visible = true;
        }

        /// <summary>
        /// Gets or sets the text to be shown as a title in the summary.
        /// </summary>
        public string Title
        {
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                this.lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Initializes The Summary Control with the supplied Data Map
        /// </summary>
        /// <param name="Map"></param>
        public void SetDataMap(ELBETO.UniversalProgrammer.Core.ConfigCard.DataMap Map)
        {
            if (Map == null)
            {
                // nothing to map to this datafield
                foreach (Control ctrl in this.Controls)
                    ctrl.Visible = false;
                this.lblTitle.Visible = true;
                this.lblCardType.Visible = true;
                this.lblCardType.Text = ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.NoMapDefined;
                return;
            }

            this.labelControl1.Visible = this.labelControl2.Visible = this.labelControl3.Visible = true;
            this.lblFileSector.Visible = this.lblAppID.Visible = this.lblSector.Visible = true;
            this.lbldf1.Visible = this.lblStart1.Visible = this.lblLength1.Visible = true;
            this.labelControl6.Visible = this.labelControl7.Visible = this.labelControl10.Visible = this.labelControl11.Visible = true;

            this.lblKeyType.Visible = this.lblAuthKey.Visible = this.lblSTX.Visible = this.lblETX.Visible = true ;            

            // show the second and third field rows only when those fields are defined
            if (Map.DataFields.Count >1 )
                this.lbldf2.Visible = this.lblStart2.Visible = this.lblLength2.Visible = true;
            else
                this.lbldf2.Visible = this.lblStart2.Visible = this.lblLength2.Visible = false;
            if (Map.DataFields.Count > 2)
                this.lbldf3.Visible = this.lblStart3.Visible = this.lblLength3.Visible = true;
            else
                this.lbldf3.Visible = this.lblStart3.Visible = this.lblLength3.Visible = false;

            this.lblCardType.Text = ELBETO.UniversalProgrammer.Core.ConfigCard.DataMap.GetCardTypeFriendlyName(Map.CardType);
            if (Map.CardType == Core.ConfigCard.CardType.MifareDESFireEV1_8K || Map.CardType == Core.ConfigCard.CardType.MifareDESFireEV1_2K)
                this.lblAppID.Text = Map.AID.ToString("X6");
            else
                this.lblAppID.Text = Map.AID.ToString("X4");
            this.lblAuthKey.Text = Map.AuthKey != null ? Map.AuthKey.KeyLabel : string.Empty;
            this.lblSTX.Text = ELBETO.UniversalProgrammer.Core.ConfigCard.DataMap.GetTransmissionBitTypeShortFriendlyName(Map.STXBitType);
            this.lblETX.Text = ELBETO.UniversalProgrammer.Core.ConfigCard.DataMap.GetTransmissionBitTypeShortFriendlyName(Map.ETXBitType);
            switch (Map.CardType)
            {
                case ELBETO.UniversalProgrammer.Core.ConfigCard.CardType.MifareClassic1K:
                case ELBETO.UniversalProgrammer.Core.ConfigCard.CardType.MifareClassic4K:
                    this.lblFileSector.Text = "Sector:";
                    this.lblSector.Text = Map.Sector.ToString();
                    this.lblKeyType.Text = Map.MifareKey.ToString();
                    break;
                case ELBETO.UniversalProgrammer.Core.ConfigCard.CardType.MifareDESFireEV1_2K:
                case ELBETO.UniversalProgrammer.Core.ConfigCard.CardType.MifareDESFireEV1_8K:
                    this.lblFileSector.Text = "File Num:";
                    this.lblSector.Text = Map.FileNumber.ToString();
                    this.lblKeyType.Text = Map.DESFireFreeFileAccess ? "Free File Access" : Map.DESFireKey.ToString();
                    break;
            }
            if (Map.DataFields.Count > 0)
            {
                this.lblStart1.Text = Map.DataFields[0].Start.ToString();
                this.lblLength1.Text = Map.DataFields[0].Length.ToString();
            }
            if (Map.DataFields.Count > 1)
            {
                this.lblStart2.Text = Map.DataFields[1].Start.ToString();
                this.lblLength2.Text = Map.DataFields[1].Length.ToString();
            }
            if (Map.DataFields.Count > 2)
            {
                this.lblStart3.Text = Map.DataFields[2].Start.ToString();
                this.lblLength3.Text = Map.DataFields[2].Length.ToString();
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMapSummary));
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblCardType = new DevExpress.XtraEditors.LabelControl();
            this.lblFileSector = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblAppID = new DevExpress.XtraEditors.LabelControl();
            this.lblSector = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStart1 = new DevExpress.XtraEditors.LabelControl();
            this.lblStart2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLength1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLength2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStart3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLength3 = new DevExpress.XtraEditors.LabelControl();
            this.lbldf1 = new DevExpress.XtraEditors.LabelControl();
            this.lbldf2 = new DevExpress.XtraEditors.LabelControl();
            this.lbldf3 = new DevExpress.XtraEditors.LabelControl();
            this.lblAuthKey = new DevExpress.XtraEditors.LabelControl();
            this.lblKeyType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblETX = new DevExpress.XtraEditors.LabelControl();
            this.lblSTX = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblCardType
            // 
            this.lblCardType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCardType.Appearance.Font")));
            resources.ApplyResources(this.lblCardType, "lblCardType");
            this.lblCardType.Name = "lblCardType";
            // 
            // lblFileSector
            // 
            this.lblFileSector.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblFileSector, "lblFileSector");
            this.lblFileSector.Name = "lblFileSector";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblAppID
            // 
            this.lblAppID.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAppID.Appearance.Font")));
            resources.ApplyResources(this.lblAppID, "lblAppID");
            this.lblAppID.Name = "lblAppID";
            // 
            // lblSector
            // 
            this.lblSector.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSector.Appearance.Font")));
            resources.ApplyResources(this.lblSector, "lblSector");
            this.lblSector.Name = "lblSector";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lblStart1
            // 
            this.lblStart1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblStart1.Appearance.Font")));
            this.lblStart1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblStart1, "lblStart1");
            this.lblStart1.Name = "lblStart1";
            // 
            // lblStart2
            // 
            this.lblStart2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblStart2.Appearance.Font")));
            this.lblStart2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblStart2, "lblStart2");
            this.lblStart2.Name = "lblStart2";
            // 
            // lblLength1
            // 
            this.lblLength1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLength1.Appearance.Font")));
            this.lblLength1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblLength1, "lblLength1");
            this.lblLength1.Name = "lblLength1";
            // 
            // lblLength2
            // 
            this.lblLength2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLength2.Appearance.Font")));
            this.lblLength2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblLength2, "lblLength2");
            this.lblLength2.Name = "lblLength2";
            // 
            // lblStart3
            // 
            this.lblStart3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblStart3.Appearance.Font")));
            this.lblStart3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblStart3, "lblStart3");
            this.lblStart3.Name = "lblStart3";
            // 
            // lblLength3
            // 
            this.lblLength3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLength3.Appearance.Font")));
            this.lblLength3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblLength3, "lblLength3");
            this.lblLength3.Name = "lblLength3";
            // 
            // lbldf1
            // 
            this.lbldf1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbldf1, "lbldf1");
            this.lbldf1.Name = "lbldf1";
            // 
            // lbldf2
            // 
            this.lbldf2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbldf2, "lbldf2");
            this.lbldf2.Name = "lbldf2";
            // 
            // lbldf3
            // 
            this.lbldf3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbldf3, "lbldf3");
            this.lbldf3.Name = "lbldf3";
            // 
            // lblAuthKey
            // 
            this.lblAuthKey.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAuthKey.Appearance.Font")));
            resources.ApplyResources(this.lblAuthKey, "lblAuthKey");
            this.lblAuthKey.Name = "lblAuthKey";
            // 
            // lblKeyType
            // 
            this.lblKeyType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblKeyType.Appearance.Font")));
            resources.ApplyResources(this.lblKeyType, "lblKeyType");
            this.lblKeyType.Name = "lblKeyType";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // lblETX
            // 
            this.lblETX.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblETX.Appearance.Font")));
            resources.ApplyResources(this.lblETX, "lblETX");
            this.lblETX.Name = "lblETX";
            // 
            // lblSTX
            // 
            this.lblSTX.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSTX.Appearance.Font")));
            resources.ApplyResources(this.lblSTX, "lblSTX");
            this.lblSTX.Name = "lblSTX";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // DataMapSummary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblETX);
            this.Controls.Add(this.lblSTX);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.lblAuthKey);
            this.Controls.Add(this.lblKeyType);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.lbldf3);
            this.Controls.Add(this.lbldf2);
            this.Controls.Add(this.lbldf1);
            this.Controls.Add(this.lblLength3);
            this.Controls.Add(this.lblStart3);
            this.Controls.Add(this.lblLength2);
            this.Controls.Add(this.lblLength1);
            this.Controls.Add(this.lblStart2);
            this.Controls.Add(this.lblStart1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblSector);
            this.Controls.Add(this.lblAppID);
            this.Controls.Add(this.lblFileSector);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lblCardType);
            this.Controls.Add(this.lblTitle);
            this.Name = "DataMapSummary";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblCardType;
        private DevExpress.XtraEditors.LabelControl lblFileSector;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblAppID;
        private DevExpress.XtraEditors.LabelControl lblSector;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblStart1;
        private DevExpress.XtraEditors.LabelControl lblStart2;
        private DevExpress.XtraEditors.LabelControl lblLength1;
        private DevExpress.XtraEditors.LabelControl lblLength2;
        private DevExpress.XtraEditors.LabelControl lblStart3;
        private DevExpress.XtraEditors.LabelControl lblLength3;
        private DevExpress.XtraEditors.LabelControl lbldf1;
        private DevExpress.XtraEditors.LabelControl lbldf2;
        private DevExpress.XtraEditors.LabelControl lbldf3;
        private DevExpress.XtraEditors.LabelControl lblAuthKey;
        private DevExpress.XtraEditors.LabelControl lblKeyType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblETX;
        private DevExpress.XtraEditors.LabelControl lblSTX;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
    }
}
