/*
 * Provides a DevExpress user control that lets the user choose three debit keys and then writes an
 * iCLASS legacy configuration card through the SAM of a reader. InitializePlugin fills the three
 * dropdowns from the key manager for the SAM engine of the reader stored by SetCurrentReader.
 * ProgramConfigCard opens two SAM sessions in turn. The first uses the Picopass programmer to
 * learn whether blank-card configuration is allowed. The second uses the legacy programmer to
 * configure the card when that check passed, and then to personalize it with the selected keys.
 * SaveConfiguration and LoadConfiguration turn the three selections into and back from a delimited
 * key=value string.
 */
using QuaroFen.Asn1.Messaging.Artemis;
using QuaroFen.Asn1.Messaging.Artemis.Support;
using QuaroFen.Smartcard.CardEdge.Artemis;
using QuaroFen.Smartcard.Reader.Artemis.Configuration;
using QuaroFen.UniversalEncoder.Stubs.LegacyConfigCardProgrammer;
using QuaroFen.UniversalEncoder.Stubs.PicopassProgrammer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ELBETO.UniversalProgrammer.Base;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    public class iClassLegacyConfigCardControl : XtraUserControl, IReaderConfigPlugin, IReaderConfigPluginExt
    {
        #region Variables and Constants

        /// <summary>
        /// Separates entries in the saved configuration string. Key names must not contain this
        /// character or EQUALS, because LoadConfiguration splits on both.
        /// </summary>
        private const string DELIMITER = "|";
        private const string EQUALS = "=";

        /// <summary>
        /// Set only by SetCurrentReader and read by BindControls to find the SAM engine ID. It
        /// stays empty until SetCurrentReader is called. ProgramConfigCard does not read it and
        /// uses its own parameter instead.
        /// </summary>
        private string
            _readerName = string.Empty;

        private GroupControl groupLegacyConfigCard;
        private LabelControl labelControl1;
        /// <summary>
        /// Offers the same keys as the other two dropdowns except "Standard", which BindControls
        /// removes from this list.
        /// </summary>
        private ComboBoxEdit ddlNewReaderAuthKey;
        private LabelControl labelControl4;
        private ComboBoxEdit ddlCurrentReaderAuthKey;
        private LabelControl labelControl3;
        private ComboBoxEdit ddlCardAuthKey;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds only the designer layout. The dropdowns stay empty until InitializePlugin runs
        /// BindControls.
        /// </summary>
        public iClassLegacyConfigCardControl()
        {
            InitializeComponent();
        }
        #endregion

        string IReaderConfigPlugin.Name
        {
            get { return Properties.Resources.iClassLegacyConfigCard; }
        }

        /// <summary>
        /// Returns a new array on each call.
        /// </summary>
        public string[] AssociatedHiveFiles
        {
            get
            {
                return new string[] { "quarofen.artemis.cardedge.picopass.hive.xml", "picopassprogrammerapp.hive.xml", "legacyconfigcardprogrammerapp.hive.xml" };
            }
        }
        public bool CredentialCounterRequired
        {
            get { return false; }
        }

        public System.Windows.Forms.Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// May be called again after the reader changes. BindControls refills the lists and keeps
        /// earlier selections that are still offered.
        /// </summary>
        public void InitializePlugin()
        {
            BindControls();
        }

        public void SetCurrentReader(string readerName)
        {
            _readerName = readerName;
        }

        /// <summary>
        /// Returns true only when personalization finishes. A missing card, a secure-channel
        /// failure, a missing key or any configuration error is logged or shown, and the method
        /// returns false. The one exception is an ArtemisMessageException with a code other than
        /// NO_CARD raised while scanning, which is rethrown to the caller.
        /// </summary>
        public bool ProgramConfigCard(string ReaderName, int NumberOfCredits)
        {
            // Starts as true and becomes false only when the Picopass programmer reports that
            // configuring blank cards is not allowed. In that case the ConfigureMedia step is
            // skipped, but personalization still runs.
            bool isBlank = true;

            // Must run before SamAuthentication.CurrentSam is read below for the secure channel
            // key of each session.
            SamAuthentication.SetCurrentReader(ReaderConfigPluginManager.Instance.DataManager.SamAuthManager, ReaderName);
            // One dispatcher serves both SAM sessions. Each session's SAM is disposed before the
            // next one is obtained.
            using (var d = DispatcherFactory.BuildDispatcher(ReaderName))
            {
                using (ArtemisSam sam = d.GetArtemisSam())
                {
                    try
                    {
                        using (QuaroFen.UniversalEncoder.Stubs.PicopassProgrammer.PicopassProgrammer prog = new QuaroFen.UniversalEncoder.Stubs.PicopassProgrammer.PicopassProgrammer(sam))      
                        {
                            // Any failure while setting the key or opening the session is logged
                            // and turned into false, without rethrowing.
                            try
                            {
                                prog.SecureChannelMasterKey = SamAuthentication.CurrentSam.GetSecureChannelKey();
                                prog.StartSecureSession();
                            }
                            catch
                            {
                                Logging.Instance.LogEvent(this, TraceEventType.Error, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.SecureChannelError);
                                return false;
                            }

                            prog.ScanFieldForCard();
                            if (!prog.IsConfigurationOfBlankCardsAllowed())
                            {
                                isBlank = false;
                            }
                        }
                    }
                    catch (ArtemisMessageException ex)
                    {
                        // Only a missing card is turned into false here. Every other Artemis error
                        // code propagates to the caller.
                        if (ex.ErrorCode == ErrorCode.NO_CARD)
                        {
                            Logging.Instance.LogEvent(this, TraceEventType.Information, "Card not present on the reader/encoder");
                            return false;
                        }

                        throw ex;
                    }
                }

                // A fresh SAM handle is obtained for the legacy programmer after the Picopass
                // session has been disposed.
                using (ArtemisSam sam = d.GetArtemisSam())    
                {
                    // Read from the SAM inside the try. All key lookups below use it to pick keys
                    // for this SAM's engine.
                    string chipSpecificEngineId = null;
                    using (QuaroFen.UniversalEncoder.Stubs.LegacyConfigCardProgrammer.LegacyConfigCardProgrammer prog = new QuaroFen.UniversalEncoder.Stubs.LegacyConfigCardProgrammer.LegacyConfigCardProgrammer(sam))                                                       
                    {
                        try
                        {
                            // get the chip-specific engine ID for the sam we currently reside on                                   
                            chipSpecificEngineId = sam.ChipSpecificEngineId;

                            // log in
                            try
                            {
                                prog.SecureChannelMasterKey = SamAuthentication.CurrentSam.GetSecureChannelKey();
                                prog.StartSecureSession();
                            }
                            catch
                            {
                                Logging.Instance.LogEvent(this, TraceEventType.Error, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.SecureChannelError);
                                return false;
                            }

                            prog.ScanFieldForCard();
                        }
                        catch (ArtemisMessageException ex)
                        {
                            if (ex.ErrorCode == ErrorCode.NO_CARD)
                            {
                                Logging.Instance.LogEvent(this, TraceEventType.Information, "Card not present on the reader/encoder");
                                return false;
                            }

                            throw ex;
                        }

                        // if we are not blank, then there is no point in trying to configure;
                        // we'll just stop.
                        if (isBlank)
                        {
                            try
                            {

                                // Three of the four keys come from the "Standard" set. The debit
                                // key comes from the card auth dropdown, and the "as string" cast
                                // gives null when nothing is selected.
                                IKnownKey credentialIClassKey = DataManager.KeyManager.FindOid(chipSpecificEngineId, "Standard", KeyIdentifier.Credential);
                                IKnownKey creditIClassKey = DataManager.KeyManager.FindOid(chipSpecificEngineId, "Standard", KeyIdentifier.Credit);
                                IKnownKey debitIClassKey = DataManager.KeyManager.FindOid(chipSpecificEngineId, ddlCardAuthKey.SelectedItem as string, KeyIdentifier.Debit);
                                IKnownKey iclassLegacyBook0Page3Key = DataManager.KeyManager.FindOid(chipSpecificEngineId, "Standard", KeyIdentifier.Book0ConfigurationPage);


                                // Each missing key, or a key with an empty OID, shows its own
                                // message and returns before ConfigureMedia runs. The credit key
                                // is checked first.
                                if (creditIClassKey == null || string.IsNullOrEmpty(creditIClassKey.OID))
                                {
                                    XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.MissingIClassInsideTransportCreditKey, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.Error);
                                    return false;
                                }
                                if (credentialIClassKey == null || string.IsNullOrEmpty(credentialIClassKey.OID))
                                {
                                    XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.MissingIClassInsideTransportDebitKey, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.Error);
                                    return false;
                                }
                                if (debitIClassKey == null || string.IsNullOrEmpty(debitIClassKey.OID))
                                {
                                    XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.MissingIClassLegacyAppAuthKey, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.Error);
                                    return false;
                                }
                                if (iclassLegacyBook0Page3Key == null || string.IsNullOrEmpty(iclassLegacyBook0Page3Key.OID))
                                {
                                    XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.MissingIClassBook0Page0CreditKey, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.Error);
                                    return false;
                                }

                                // Arguments are given in the order credential, credit, debit,
                                // Book0 page key.
                                prog.ConfigureMedia(credentialIClassKey.OID, creditIClassKey.OID, debitIClassKey.OID, iclassLegacyBook0Page3Key.OID);
                            }
                            catch (ArtemisMessageException ex)
                            {
                                // Every ArtemisMessageException is logged and returns false. Only
                                // OBJECT_NOT_FOUND also shows a message box to the user.
                                if (ex.ErrorCode == ErrorCode.OBJECT_NOT_FOUND)
                                {
                                    XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.MissingKeyOrCreditOnEncoderError, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError,
                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                                Logging.Instance.LogException(this, TraceEventType.Error, ex);
                                return false;
                            }
                            catch (LegacyConfigCardProgrammerException lccex)
                            {
                                // A card that is already configured is accepted and control falls
                                // through to personalization. Any other status is logged and
                                // returns false.
                                if (lccex.Status != QuaroFen.UniversalEncoder.Stubs.LegacyConfigCardProgrammer.LegacyConfigCardProgrammerStatus.CARD_ALREADY_CONFIGURED)
                                {
                                    Logging.Instance.LogEvent(this, TraceEventType.Error, "Error configuring iCLASS Legacy Configuration Card.");
                                    Logging.Instance.LogException(this, TraceEventType.Error, lccex);
                                    return false;
                                }
                            }
                            catch (Exception ex)
                            {
                                Logging.Instance.LogEvent(this, TraceEventType.Error, "Error configuring iCLASS Legacy Configuration Card.");

                                Logging.Instance.LogException(this, TraceEventType.Error, ex);
                                return false;

                            }
                        }

                        // Now personalize; actually working with the card app.
                        try
                        {
                            // All three lookups use the Debit identifier under the dropdown
                            // selections. A lookup that returns null makes the OID read below
                            // throw, and the general catch logs that and returns false.
                            IKnownKey iclassLegacyAppPersonalizationKey = DataManager.KeyManager.FindOid(chipSpecificEngineId, ddlCardAuthKey.SelectedItem as string, KeyIdentifier.Debit);
                            IKnownKey currentReaderAuthKey = DataManager.KeyManager.FindOid(chipSpecificEngineId, ddlCurrentReaderAuthKey.SelectedItem as string, KeyIdentifier.Debit);
                            IKnownKey newReaderAuthKey = DataManager.KeyManager.FindOid(chipSpecificEngineId, ddlNewReaderAuthKey.SelectedItem as string, KeyIdentifier.Debit);

                            // The card's current debit key comes from the card auth dropdown. The
                            // reader's current and new debit keys come from the two reader
                            // dropdowns.
                            LegacyConfigCardKeyChangeParameters kcp = new LegacyConfigCardKeyChangeParameters();
                            kcp.CurrentCardDebitKeyOid = iclassLegacyAppPersonalizationKey.OID;
                            kcp.CurrentReaderDebitKeyOid = currentReaderAuthKey.OID;
                            kcp.NewReaderDebitKeyOid = newReaderAuthKey.OID;

                            prog.PersonalizeMedia(kcp);

                            // This is the only path that returns true.
                            return true;
                        }
                        catch (ArtemisMessageException ex)
                        {
                            // As in the configure step, only OBJECT_NOT_FOUND gets a message box;
                            // every Artemis error is logged and returns false.
                            if (ex.ErrorCode == ErrorCode.OBJECT_NOT_FOUND)
                            {
                                XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.MissingKeyOrCreditOnEncoderError, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError,
                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            Logging.Instance.LogException(this, TraceEventType.Error, ex);
                            return false;
                        }
                        catch (Exception ex2)
                        {
                            Logging.Instance.LogException(this, TraceEventType.Error, ex2);
                            return false;

                        }
                    }
                }
            }
        }     

        /// <summary>
        /// Applies each known entry to its dropdown. Unknown keys, and values the dropdown does not
        /// list, are skipped. For example, "cardAuth=Standard|newReaderAuth=KeyA|" sets two
        /// dropdowns and leaves the third alone. A null string, or a known key with no value,
        /// throws; the catch then logs it and returns false, but entries already applied stay
        /// applied.
        /// </summary>
        public bool LoadConfiguration(string Configuration)
        {
            try
            {
                string[] config = Configuration.Split(new string[] { DELIMITER }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string cfg in config)
                {
                    // RemoveEmptyEntries drops empty pieces. So "cardAuth=" gives a single
                    // element, and the keyValue[1] read below throws.
                    string[] keyValue = cfg.Split(new string[] { EQUALS }, StringSplitOptions.RemoveEmptyEntries);
                    switch (keyValue[0])
                    {
                        case "cardAuth":
                            if (ddlCardAuthKey.Properties.Items.Contains(keyValue[1]))
                            {
                                ddlCardAuthKey.SelectedItem = keyValue[1];
                            }
                            break;
                        case "currReaderAuth":
                            if (ddlCurrentReaderAuthKey.Properties.Items.Contains(keyValue[1]))
                            {
                                ddlCurrentReaderAuthKey.SelectedItem = keyValue[1];
                            }
                            break;
                        case "newReaderAuth":
                            if (ddlNewReaderAuthKey.Properties.Items.Contains(keyValue[1]))
                            {
                                ddlNewReaderAuthKey.SelectedItem = keyValue[1];
                            }
                            break;

                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.LogException(this, TraceEventType.Error, ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the three dropdown selections in a fixed order, with a trailing delimiter that
        /// LoadConfiguration drops through RemoveEmptyEntries. A dropdown with no selection is
        /// left out.
        /// </summary>
        public string SaveConfiguration()
        {
            StringBuilder saveString = new StringBuilder();

            if (ddlCardAuthKey.SelectedItem != null)
            {
                saveString.Append("cardAuth");
                saveString.Append(EQUALS);
                saveString.Append(ddlCardAuthKey.SelectedItem.ToString());
                saveString.Append(DELIMITER);
            }

            if (ddlCurrentReaderAuthKey.SelectedItem != null)
            {
                saveString.Append("currReaderAuth");
                saveString.Append(EQUALS);
                saveString.Append(ddlCurrentReaderAuthKey.SelectedItem.ToString());
                saveString.Append(DELIMITER);
            }

            if (ddlNewReaderAuthKey.SelectedItem != null)
            {
                saveString.Append("newReaderAuth");
                saveString.Append(EQUALS);
                saveString.Append(ddlNewReaderAuthKey.SelectedItem.ToString());
                saveString.Append(DELIMITER);
            }

            // Returns an empty string when no dropdown has a selection. LoadConfiguration accepts
            // that, changes nothing and returns true.
            return saveString.ToString();
        }

        #region Private Methods

        /// <summary>
        /// Reads the shared plugin manager on each access instead of caching it.
        /// </summary>
        private IDataManager DataManager
        {
            get
            {
                return ReaderConfigPluginManager.Instance.DataManager;
            }
        }

        /// <summary>
        /// Saves the current selections, clears and refills all three lists, selects the first
        /// entry of each, then restores each saved selection still present in its list. For
        /// example, with keys ["Standard", "KeyA"], the two current-key dropdowns start on
        /// "Standard" and the new-reader dropdown starts on "KeyA".
        /// </summary>
        private void BindControls()
        {
            // The cast works because the lists hold only strings. It gives null when nothing is
            // selected.
            string selectedCardAuthKey = (string)ddlCardAuthKey.SelectedItem;
            string selectedCurrentReaderAuthKey = (string)ddlCurrentReaderAuthKey.SelectedItem;
            string selectedNewReaderAuthKey = (string)ddlNewReaderAuthKey.SelectedItem;

            ddlCardAuthKey.Properties.Items.Clear();
            ddlCurrentReaderAuthKey.Properties.Items.Clear();
            ddlNewReaderAuthKey.Properties.Items.Clear();


            // The keys are looked up for the SAM engine of _readerName, so the lists depend on
            // SetCurrentReader having been called first.
            List<string> validKeys = ReaderConfigPluginManager.Instance.DataManager.KeyManager.GetConfiguration(
                            SamManager.GetSamEngineID(_readerName), KeyIdentifier.Debit.ToString(), true, (int)KeyTypes.IClassReaderDebitKey);

            ddlCardAuthKey.Properties.Items.AddRange(validKeys);
            ddlCurrentReaderAuthKey.Properties.Items.AddRange(validKeys);

            // remove standard key from New Reader Auth dropdown
            List<string> newKeys = new List<string>(validKeys);
            if (newKeys.Contains("Standard"))
            {
                // List.Remove removes only the first "Standard" entry.
                newKeys.Remove("Standard");
            }
            ddlNewReaderAuthKey.Properties.Items.AddRange(newKeys);

            // With no keys, every list stays empty and no index is set.
            if (validKeys.Count > 0)
            {
                ddlCardAuthKey.SelectedIndex = 0;
                ddlCurrentReaderAuthKey.SelectedIndex = 0;
                ddlNewReaderAuthKey.SelectedIndex = 0;

                if (selectedCardAuthKey != null && validKeys.Contains(selectedCardAuthKey)) ddlCardAuthKey.SelectedItem = selectedCardAuthKey;
                if (selectedCurrentReaderAuthKey != null && validKeys.Contains(selectedCurrentReaderAuthKey)) ddlCurrentReaderAuthKey.SelectedItem = selectedCurrentReaderAuthKey;
                if (selectedNewReaderAuthKey != null && newKeys.Contains(selectedNewReaderAuthKey)) ddlNewReaderAuthKey.SelectedItem = selectedNewReaderAuthKey;
            }

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization, and
            // only when the designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes child controls such as the dropdowns.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iClassLegacyConfigCardControl));
            this.groupLegacyConfigCard = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ddlNewReaderAuthKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ddlCurrentReaderAuthKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ddlCardAuthKey = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLegacyConfigCard)).BeginInit();
            this.groupLegacyConfigCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNewReaderAuthKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCurrentReaderAuthKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCardAuthKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupLegacyConfigCard
            // 
            this.groupLegacyConfigCard.Controls.Add(this.labelControl1);
            this.groupLegacyConfigCard.Controls.Add(this.ddlNewReaderAuthKey);
            this.groupLegacyConfigCard.Controls.Add(this.labelControl4);
            this.groupLegacyConfigCard.Controls.Add(this.ddlCurrentReaderAuthKey);
            this.groupLegacyConfigCard.Controls.Add(this.labelControl3);
            this.groupLegacyConfigCard.Controls.Add(this.ddlCardAuthKey);
            resources.ApplyResources(this.groupLegacyConfigCard, "groupLegacyConfigCard");
            this.groupLegacyConfigCard.Name = "groupLegacyConfigCard";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ddlNewReaderAuthKey
            // 
            resources.ApplyResources(this.ddlNewReaderAuthKey, "ddlNewReaderAuthKey");
            this.ddlNewReaderAuthKey.Name = "ddlNewReaderAuthKey";
            this.ddlNewReaderAuthKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlNewReaderAuthKey.Properties.Buttons"))))}
            );
            this.ddlNewReaderAuthKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // ddlCurrentReaderAuthKey
            // 
            resources.ApplyResources(this.ddlCurrentReaderAuthKey, "ddlCurrentReaderAuthKey");
            this.ddlCurrentReaderAuthKey.Name = "ddlCurrentReaderAuthKey";
            this.ddlCurrentReaderAuthKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlCurrentReaderAuthKey.Properties.Buttons"))))}
            );
            this.ddlCurrentReaderAuthKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ddlCardAuthKey
            // 
            resources.ApplyResources(this.ddlCardAuthKey, "ddlCardAuthKey");
            this.ddlCardAuthKey.Name = "ddlCardAuthKey";
            this.ddlCardAuthKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlCardAuthKey.Properties.Buttons"))))}
            );
            this.ddlCardAuthKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // iClassLegacyConfigCardControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("iClassLegacyConfigCardControl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupLegacyConfigCard);
            this.Name = "iClassLegacyConfigCardControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupLegacyConfigCard)).EndInit();
            this.groupLegacyConfigCard.ResumeLayout(false);
            this.groupLegacyConfigCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNewReaderAuthKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCurrentReaderAuthKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCardAuthKey.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
