namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    partial class DataMapperWizard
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMapperWizard));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wizardPageSelectCardType = new DevExpress.XtraWizard.WizardPage();
            this.ddlDataStructure = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.ddlCardType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPageDESFireAppProperties = new DevExpress.XtraWizard.WizardPage();
            this.ddlDivAlgo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.ddlCryptoMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.spinDesOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinDesFileSize = new DevExpress.XtraEditors.SpinEdit();
            this.spinDesFileNumber = new DevExpress.XtraEditors.SpinEdit();
            this.ddlAuthKeyDESFire = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.ddlDESFireKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtAppIdDESFire = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPageMifareAppProperties = new DevExpress.XtraWizard.WizardPage();
            this.spinMifareOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinSectorsToRead = new DevExpress.XtraEditors.SpinEdit();
            this.spinSector = new DevExpress.XtraEditors.SpinEdit();
            this.ddlAuthKeyMifare = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.ddlMifareKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtAppIdMifare = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPageDataFields = new DevExpress.XtraWizard.WizardPage();
            this.lblNumberOfFields = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.btnRemoveField = new DevExpress.XtraEditors.SimpleButton();
            this.gridDataFields = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDataType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumnStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDataRep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDataRep = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnAddField = new DevExpress.XtraEditors.SimpleButton();
            this.wizardPageTransmission = new DevExpress.XtraWizard.WizardPage();
            this.ddlETX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ddlSTX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtETX = new DevExpress.XtraEditors.TextEdit();
            this.txtSTX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPageOutputFormat = new DevExpress.XtraWizard.WizardPage();
            this.gridFieldsOutputLen = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ddlOutputFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.ddlFileTransmissionType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.wizardPageSelectCardType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDataStructure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCardType.Properties)).BeginInit();
            this.wizardPageDESFireAppProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDivAlgo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCryptoMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesFileSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesFileNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlAuthKeyDESFire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDESFireKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppIdDESFire.Properties)).BeginInit();
            this.wizardPageMifareAppProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinMifareOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSectorsToRead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlAuthKeyMifare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMifareKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppIdMifare.Properties)).BeginInit();
            this.wizardPageDataFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataRep)).BeginInit();
            this.wizardPageTransmission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlETX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSTX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtETX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSTX.Properties)).BeginInit();
            this.wizardPageOutputFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFieldsOutputLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOutputFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFileTransmissionType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPageSelectCardType);
            this.wizardControl1.Controls.Add(this.wizardPageDESFireAppProperties);
            this.wizardControl1.Controls.Add(this.wizardPageMifareAppProperties);
            this.wizardControl1.Controls.Add(this.wizardPageDataFields);
            this.wizardControl1.Controls.Add(this.wizardPageTransmission);
            this.wizardControl1.Controls.Add(this.wizardPageOutputFormat);
            resources.ApplyResources(this.wizardControl1, "wizardControl1");
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPageSelectCardType,
            this.wizardPageDESFireAppProperties,
            this.wizardPageMifareAppProperties,
            this.wizardPageDataFields,
            this.wizardPageOutputFormat,
            this.wizardPageTransmission,
            this.completionWizardPage1});
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            // 
            // welcomeWizardPage1
            // 
            resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            // 
            // completionWizardPage1
            // 
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            this.completionWizardPage1.Name = "completionWizardPage1";
            // 
            // wizardPageSelectCardType
            // 
            this.wizardPageSelectCardType.Controls.Add(this.ddlDataStructure);
            this.wizardPageSelectCardType.Controls.Add(this.labelControl20);
            this.wizardPageSelectCardType.Controls.Add(this.ddlCardType);
            this.wizardPageSelectCardType.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.wizardPageSelectCardType, "wizardPageSelectCardType");
            this.wizardPageSelectCardType.Name = "wizardPageSelectCardType";
            // 
            // ddlDataStructure
            // 
            resources.ApplyResources(this.ddlDataStructure, "ddlDataStructure");
            this.ddlDataStructure.Name = "ddlDataStructure";
            this.ddlDataStructure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlDataStructure.Properties.Buttons"))))});
            this.ddlDataStructure.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // ddlCardType
            // 
            resources.ApplyResources(this.ddlCardType, "ddlCardType");
            this.ddlCardType.Name = "ddlCardType";
            this.ddlCardType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlCardType.Properties.Buttons"))))});
            this.ddlCardType.Properties.Items.AddRange(new object[] {
            resources.GetString("ddlCardType.Properties.Items"),
            resources.GetString("ddlCardType.Properties.Items1"),
            resources.GetString("ddlCardType.Properties.Items2"),
            resources.GetString("ddlCardType.Properties.Items3")});
            this.ddlCardType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlCardType.SelectedIndexChanged += new System.EventHandler(this.ddlCardType_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // wizardPageDESFireAppProperties
            // 
            this.wizardPageDESFireAppProperties.Controls.Add(this.ddlFileTransmissionType);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl15);
            this.wizardPageDESFireAppProperties.Controls.Add(this.ddlDivAlgo);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl23);
            this.wizardPageDESFireAppProperties.Controls.Add(this.ddlCryptoMethod);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl24);
            this.wizardPageDESFireAppProperties.Controls.Add(this.spinDesOffset);
            this.wizardPageDESFireAppProperties.Controls.Add(this.spinDesFileSize);
            this.wizardPageDESFireAppProperties.Controls.Add(this.spinDesFileNumber);
            this.wizardPageDESFireAppProperties.Controls.Add(this.ddlAuthKeyDESFire);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl18);
            this.wizardPageDESFireAppProperties.Controls.Add(this.ddlDESFireKey);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl6);
            this.wizardPageDESFireAppProperties.Controls.Add(this.txtAppIdDESFire);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl5);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl4);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl3);
            this.wizardPageDESFireAppProperties.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.wizardPageDESFireAppProperties, "wizardPageDESFireAppProperties");
            this.wizardPageDESFireAppProperties.Name = "wizardPageDESFireAppProperties";
            this.wizardPageDESFireAppProperties.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageDESFireAppProperties_PageValidating);
            // 
            // ddlDivAlgo
            // 
            resources.ApplyResources(this.ddlDivAlgo, "ddlDivAlgo");
            this.ddlDivAlgo.Name = "ddlDivAlgo";
            this.ddlDivAlgo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlDivAlgo.Properties.Buttons"))))});
            this.ddlDivAlgo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // ddlCryptoMethod
            // 
            resources.ApplyResources(this.ddlCryptoMethod, "ddlCryptoMethod");
            this.ddlCryptoMethod.Name = "ddlCryptoMethod";
            this.ddlCryptoMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlCryptoMethod.Properties.Buttons"))))});
            this.ddlCryptoMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // spinDesOffset
            // 
            resources.ApplyResources(this.spinDesOffset, "spinDesOffset");
            this.spinDesOffset.Name = "spinDesOffset";
            this.spinDesOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDesOffset.Properties.Mask.EditMask = resources.GetString("spinDesOffset.Properties.Mask.EditMask");
            this.spinDesOffset.Properties.MaxValue = new decimal(new int[] {
            256,
            0,
            0,
            0});
            // 
            // spinDesFileSize
            // 
            resources.ApplyResources(this.spinDesFileSize, "spinDesFileSize");
            this.spinDesFileSize.Name = "spinDesFileSize";
            this.spinDesFileSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDesFileSize.Properties.Mask.EditMask = resources.GetString("spinDesFileSize.Properties.Mask.EditMask");
            this.spinDesFileSize.Properties.MaxValue = new decimal(new int[] {
            240,
            0,
            0,
            0});
            // 
            // spinDesFileNumber
            // 
            resources.ApplyResources(this.spinDesFileNumber, "spinDesFileNumber");
            this.spinDesFileNumber.Name = "spinDesFileNumber";
            this.spinDesFileNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDesFileNumber.Properties.Mask.EditMask = resources.GetString("spinDesFileNumber.Properties.Mask.EditMask");
            this.spinDesFileNumber.Properties.MaxValue = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // ddlAuthKeyDESFire
            // 
            resources.ApplyResources(this.ddlAuthKeyDESFire, "ddlAuthKeyDESFire");
            this.ddlAuthKeyDESFire.Name = "ddlAuthKeyDESFire";
            this.ddlAuthKeyDESFire.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlAuthKeyDESFire.Properties.Buttons"))))});
            this.ddlAuthKeyDESFire.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // ddlDESFireKey
            // 
            resources.ApplyResources(this.ddlDESFireKey, "ddlDESFireKey");
            this.ddlDESFireKey.Name = "ddlDESFireKey";
            this.ddlDESFireKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlDESFireKey.Properties.Buttons"))))});
            this.ddlDESFireKey.Properties.Items.AddRange(new object[] {
            resources.GetString("ddlDESFireKey.Properties.Items"),
            resources.GetString("ddlDESFireKey.Properties.Items1"),
            resources.GetString("ddlDESFireKey.Properties.Items2"),
            resources.GetString("ddlDESFireKey.Properties.Items3"),
            resources.GetString("ddlDESFireKey.Properties.Items4"),
            resources.GetString("ddlDESFireKey.Properties.Items5"),
            resources.GetString("ddlDESFireKey.Properties.Items6"),
            resources.GetString("ddlDESFireKey.Properties.Items7"),
            resources.GetString("ddlDESFireKey.Properties.Items8"),
            resources.GetString("ddlDESFireKey.Properties.Items9"),
            resources.GetString("ddlDESFireKey.Properties.Items10"),
            resources.GetString("ddlDESFireKey.Properties.Items11"),
            resources.GetString("ddlDESFireKey.Properties.Items12"),
            resources.GetString("ddlDESFireKey.Properties.Items13"),
            resources.GetString("ddlDESFireKey.Properties.Items14")});
            this.ddlDESFireKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // txtAppIdDESFire
            // 
            resources.ApplyResources(this.txtAppIdDESFire, "txtAppIdDESFire");
            this.txtAppIdDESFire.Name = "txtAppIdDESFire";
            this.txtAppIdDESFire.Properties.Mask.EditMask = resources.GetString("txtAppIdDESFire.Properties.Mask.EditMask");
            this.txtAppIdDESFire.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAppIdDESFire.Properties.Mask.MaskType")));
            this.txtAppIdDESFire.Properties.MaxLength = 6;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // wizardPageMifareAppProperties
            // 
            this.wizardPageMifareAppProperties.Controls.Add(this.spinMifareOffset);
            this.wizardPageMifareAppProperties.Controls.Add(this.spinSectorsToRead);
            this.wizardPageMifareAppProperties.Controls.Add(this.spinSector);
            this.wizardPageMifareAppProperties.Controls.Add(this.ddlAuthKeyMifare);
            this.wizardPageMifareAppProperties.Controls.Add(this.labelControl19);
            this.wizardPageMifareAppProperties.Controls.Add(this.ddlMifareKey);
            this.wizardPageMifareAppProperties.Controls.Add(this.labelControl17);
            this.wizardPageMifareAppProperties.Controls.Add(this.txtAppIdMifare);
            this.wizardPageMifareAppProperties.Controls.Add(this.labelControl8);
            this.wizardPageMifareAppProperties.Controls.Add(this.labelControl9);
            this.wizardPageMifareAppProperties.Controls.Add(this.labelControl10);
            this.wizardPageMifareAppProperties.Controls.Add(this.labelControl11);
            resources.ApplyResources(this.wizardPageMifareAppProperties, "wizardPageMifareAppProperties");
            this.wizardPageMifareAppProperties.Name = "wizardPageMifareAppProperties";
            this.wizardPageMifareAppProperties.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageMifareAppProperties_PageValidating);
            // 
            // spinMifareOffset
            // 
            resources.ApplyResources(this.spinMifareOffset, "spinMifareOffset");
            this.spinMifareOffset.Name = "spinMifareOffset";
            this.spinMifareOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMifareOffset.Properties.Mask.EditMask = resources.GetString("spinMifareOffset.Properties.Mask.EditMask");
            this.spinMifareOffset.Properties.MaxValue = new decimal(new int[] {
            256,
            0,
            0,
            0});
            // 
            // spinSectorsToRead
            // 
            resources.ApplyResources(this.spinSectorsToRead, "spinSectorsToRead");
            this.spinSectorsToRead.Name = "spinSectorsToRead";
            this.spinSectorsToRead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSectorsToRead.Properties.Mask.EditMask = resources.GetString("spinSectorsToRead.Properties.Mask.EditMask");
            this.spinSectorsToRead.Properties.MaxValue = new decimal(new int[] {
            39,
            0,
            0,
            0});
            // 
            // spinSector
            // 
            resources.ApplyResources(this.spinSector, "spinSector");
            this.spinSector.Name = "spinSector";
            this.spinSector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSector.Properties.Mask.EditMask = resources.GetString("spinSector.Properties.Mask.EditMask");
            this.spinSector.Properties.MaxValue = new decimal(new int[] {
            39,
            0,
            0,
            0});
            // 
            // ddlAuthKeyMifare
            // 
            resources.ApplyResources(this.ddlAuthKeyMifare, "ddlAuthKeyMifare");
            this.ddlAuthKeyMifare.Name = "ddlAuthKeyMifare";
            this.ddlAuthKeyMifare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlAuthKeyMifare.Properties.Buttons"))))});
            this.ddlAuthKeyMifare.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // ddlMifareKey
            // 
            resources.ApplyResources(this.ddlMifareKey, "ddlMifareKey");
            this.ddlMifareKey.Name = "ddlMifareKey";
            this.ddlMifareKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlMifareKey.Properties.Buttons"))))});
            this.ddlMifareKey.Properties.Items.AddRange(new object[] {
            resources.GetString("ddlMifareKey.Properties.Items"),
            resources.GetString("ddlMifareKey.Properties.Items1")});
            this.ddlMifareKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // txtAppIdMifare
            // 
            resources.ApplyResources(this.txtAppIdMifare, "txtAppIdMifare");
            this.txtAppIdMifare.Name = "txtAppIdMifare";
            this.txtAppIdMifare.Properties.Mask.EditMask = resources.GetString("txtAppIdMifare.Properties.Mask.EditMask");
            this.txtAppIdMifare.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAppIdMifare.Properties.Mask.MaskType")));
            this.txtAppIdMifare.Properties.MaxLength = 4;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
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
            // wizardPageDataFields
            // 
            this.wizardPageDataFields.Controls.Add(this.lblNumberOfFields);
            this.wizardPageDataFields.Controls.Add(this.labelControl21);
            this.wizardPageDataFields.Controls.Add(this.btnRemoveField);
            this.wizardPageDataFields.Controls.Add(this.gridDataFields);
            this.wizardPageDataFields.Controls.Add(this.btnAddField);
            resources.ApplyResources(this.wizardPageDataFields, "wizardPageDataFields");
            this.wizardPageDataFields.Name = "wizardPageDataFields";
            this.wizardPageDataFields.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageDataFields_PageValidating);
            // 
            // lblNumberOfFields
            // 
            this.lblNumberOfFields.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblNumberOfFields, "lblNumberOfFields");
            this.lblNumberOfFields.Name = "lblNumberOfFields";
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // btnRemoveField
            // 
            this.btnRemoveField.Image = global::ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.Delete;
            resources.ApplyResources(this.btnRemoveField, "btnRemoveField");
            this.btnRemoveField.Name = "btnRemoveField";
            this.btnRemoveField.Click += new System.EventHandler(this.btnRemoveField_Click);
            // 
            // gridDataFields
            // 
            resources.ApplyResources(this.gridDataFields, "gridDataFields");
            this.gridDataFields.MainView = this.gridView1;
            this.gridDataFields.Name = "gridDataFields";
            this.gridDataFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDataType,
            this.repositoryItemDataRep});
            this.gridDataFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnDataType,
            this.gridColumnStart,
            this.gridColumnLength,
            this.gridColumnDataRep});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridDataFields;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnName
            // 
            resources.ApplyResources(this.gridColumnName, "gridColumnName");
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowEdit = false;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnDataType
            // 
            resources.ApplyResources(this.gridColumnDataType, "gridColumnDataType");
            this.gridColumnDataType.ColumnEdit = this.repositoryItemDataType;
            this.gridColumnDataType.FieldName = "DataTypeFriendlyName";
            this.gridColumnDataType.Name = "gridColumnDataType";
            // 
            // repositoryItemDataType
            // 
            resources.ApplyResources(this.repositoryItemDataType, "repositoryItemDataType");
            this.repositoryItemDataType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDataType.Buttons"))))});
            this.repositoryItemDataType.Name = "repositoryItemDataType";
            // 
            // gridColumnStart
            // 
            resources.ApplyResources(this.gridColumnStart, "gridColumnStart");
            this.gridColumnStart.FieldName = "Start";
            this.gridColumnStart.Name = "gridColumnStart";
            // 
            // gridColumnLength
            // 
            resources.ApplyResources(this.gridColumnLength, "gridColumnLength");
            this.gridColumnLength.FieldName = "Length";
            this.gridColumnLength.Name = "gridColumnLength";
            // 
            // gridColumnDataRep
            // 
            resources.ApplyResources(this.gridColumnDataRep, "gridColumnDataRep");
            this.gridColumnDataRep.ColumnEdit = this.repositoryItemDataRep;
            this.gridColumnDataRep.FieldName = "DataRep";
            this.gridColumnDataRep.Name = "gridColumnDataRep";
            // 
            // repositoryItemDataRep
            // 
            resources.ApplyResources(this.repositoryItemDataRep, "repositoryItemDataRep");
            this.repositoryItemDataRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDataRep.Buttons"))))});
            this.repositoryItemDataRep.Name = "repositoryItemDataRep";
            // 
            // btnAddField
            // 
            resources.ApplyResources(this.btnAddField, "btnAddField");
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Click += new System.EventHandler(this.btnAddField_Click);
            // 
            // wizardPageTransmission
            // 
            this.wizardPageTransmission.Controls.Add(this.ddlETX);
            this.wizardPageTransmission.Controls.Add(this.ddlSTX);
            this.wizardPageTransmission.Controls.Add(this.txtETX);
            this.wizardPageTransmission.Controls.Add(this.txtSTX);
            this.wizardPageTransmission.Controls.Add(this.labelControl7);
            this.wizardPageTransmission.Controls.Add(this.labelControl12);
            this.wizardPageTransmission.Controls.Add(this.labelControl13);
            this.wizardPageTransmission.Controls.Add(this.labelControl14);
            resources.ApplyResources(this.wizardPageTransmission, "wizardPageTransmission");
            this.wizardPageTransmission.Name = "wizardPageTransmission";
            // 
            // ddlETX
            // 
            resources.ApplyResources(this.ddlETX, "ddlETX");
            this.ddlETX.Name = "ddlETX";
            this.ddlETX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlETX.Properties.Buttons"))))});
            this.ddlETX.Properties.Items.AddRange(new object[] {
            resources.GetString("ddlETX.Properties.Items"),
            resources.GetString("ddlETX.Properties.Items1"),
            resources.GetString("ddlETX.Properties.Items2"),
            resources.GetString("ddlETX.Properties.Items3"),
            resources.GetString("ddlETX.Properties.Items4")});
            this.ddlETX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ddlSTX
            // 
            resources.ApplyResources(this.ddlSTX, "ddlSTX");
            this.ddlSTX.Name = "ddlSTX";
            this.ddlSTX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlSTX.Properties.Buttons"))))});
            this.ddlSTX.Properties.Items.AddRange(new object[] {
            resources.GetString("ddlSTX.Properties.Items"),
            resources.GetString("ddlSTX.Properties.Items1"),
            resources.GetString("ddlSTX.Properties.Items2"),
            resources.GetString("ddlSTX.Properties.Items3"),
            resources.GetString("ddlSTX.Properties.Items4")});
            this.ddlSTX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // txtETX
            // 
            resources.ApplyResources(this.txtETX, "txtETX");
            this.txtETX.Name = "txtETX";
            this.txtETX.Properties.Mask.EditMask = resources.GetString("txtETX.Properties.Mask.EditMask");
            this.txtETX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtETX.Properties.Mask.MaskType")));
            this.txtETX.Properties.MaxLength = 4;
            // 
            // txtSTX
            // 
            resources.ApplyResources(this.txtSTX, "txtSTX");
            this.txtSTX.Name = "txtSTX";
            this.txtSTX.Properties.Mask.EditMask = resources.GetString("txtSTX.Properties.Mask.EditMask");
            this.txtSTX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSTX.Properties.Mask.MaskType")));
            this.txtSTX.Properties.MaxLength = 4;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // wizardPageOutputFormat
            // 
            this.wizardPageOutputFormat.Controls.Add(this.gridFieldsOutputLen);
            this.wizardPageOutputFormat.Controls.Add(this.ddlOutputFormat);
            this.wizardPageOutputFormat.Controls.Add(this.labelControl22);
            resources.ApplyResources(this.wizardPageOutputFormat, "wizardPageOutputFormat");
            this.wizardPageOutputFormat.Name = "wizardPageOutputFormat";
            // 
            // gridFieldsOutputLen
            // 
            resources.ApplyResources(this.gridFieldsOutputLen, "gridFieldsOutputLen");
            this.gridFieldsOutputLen.MainView = this.gridView2;
            this.gridFieldsOutputLen.Name = "gridFieldsOutputLen";
            this.gridFieldsOutputLen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView2.GridControl = this.gridFieldsOutputLen;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Length";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "OutputLength";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // ddlOutputFormat
            // 
            resources.ApplyResources(this.ddlOutputFormat, "ddlOutputFormat");
            this.ddlOutputFormat.Name = "ddlOutputFormat";
            this.ddlOutputFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlOutputFormat.Properties.Buttons"))))});
            this.ddlOutputFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // ddlFileTransmissionType
            // 
            resources.ApplyResources(this.ddlFileTransmissionType, "ddlFileTransmissionType");
            this.ddlFileTransmissionType.Name = "ddlFileTransmissionType";
            this.ddlFileTransmissionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.ddlFileTransmissionType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit1.Properties.Items"),
            resources.GetString("comboBoxEdit1.Properties.Items1")});
            this.ddlFileTransmissionType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // DataMapperWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardControl1);
            this.Name = "DataMapperWizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.wizardPageSelectCardType.ResumeLayout(false);
            this.wizardPageSelectCardType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDataStructure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCardType.Properties)).EndInit();
            this.wizardPageDESFireAppProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddlDivAlgo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCryptoMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesFileSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDesFileNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlAuthKeyDESFire.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDESFireKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppIdDESFire.Properties)).EndInit();
            this.wizardPageMifareAppProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinMifareOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSectorsToRead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlAuthKeyMifare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMifareKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppIdMifare.Properties)).EndInit();
            this.wizardPageDataFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDataFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataRep)).EndInit();
            this.wizardPageTransmission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddlETX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSTX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtETX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSTX.Properties)).EndInit();
            this.wizardPageOutputFormat.ResumeLayout(false);
            this.wizardPageOutputFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFieldsOutputLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOutputFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFileTransmissionType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPageSelectCardType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit ddlCardType;
        private DevExpress.XtraWizard.WizardPage wizardPageDESFireAppProperties;
        private DevExpress.XtraEditors.TextEdit txtAppIdDESFire;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraWizard.WizardPage wizardPageMifareAppProperties;
        private DevExpress.XtraEditors.TextEdit txtAppIdMifare;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraWizard.WizardPage wizardPageDataFields;
        private DevExpress.XtraWizard.WizardPage wizardPageTransmission;
        private DevExpress.XtraEditors.TextEdit txtETX;
        private DevExpress.XtraEditors.TextEdit txtSTX;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ComboBoxEdit ddlETX;
        private DevExpress.XtraEditors.ComboBoxEdit ddlSTX;
        private DevExpress.XtraEditors.SimpleButton btnAddField;
        private DevExpress.XtraGrid.GridControl gridDataFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStart;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLength;
        private DevExpress.XtraEditors.SimpleButton btnRemoveField;
        private DevExpress.XtraEditors.ComboBoxEdit ddlDESFireKey;
        private DevExpress.XtraEditors.ComboBoxEdit ddlMifareKey;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ComboBoxEdit ddlAuthKeyDESFire;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.ComboBoxEdit ddlAuthKeyMifare;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SpinEdit spinDesOffset;
        private DevExpress.XtraEditors.SpinEdit spinDesFileSize;
        private DevExpress.XtraEditors.SpinEdit spinDesFileNumber;
        private DevExpress.XtraEditors.SpinEdit spinMifareOffset;
        private DevExpress.XtraEditors.SpinEdit spinSectorsToRead;
        private DevExpress.XtraEditors.SpinEdit spinSector;
        private DevExpress.XtraEditors.ComboBoxEdit ddlDataStructure;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDataType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDataRep;
        private DevExpress.XtraWizard.WizardPage wizardPageOutputFormat;
        private DevExpress.XtraEditors.ComboBoxEdit ddlOutputFormat;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.ComboBoxEdit ddlDivAlgo;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.ComboBoxEdit ddlCryptoMethod;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraGrid.GridControl gridFieldsOutputLen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemDataType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemDataRep;
        private DevExpress.XtraEditors.LabelControl lblNumberOfFields;
        private DevExpress.XtraEditors.ComboBoxEdit ddlFileTransmissionType;
        private DevExpress.XtraEditors.LabelControl labelControl15;
    }
}
