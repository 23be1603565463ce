/*
 * Provides a plugin panel that lets the user pick one administration (snmp) key and a set of
 * application key configurations, one per card technology, then programs a configuration card from
 * that choice. InitializePlugin calls BindForm, which fills the combo box and the two item lists.
 * Add and Remove move items between _availableItems and _selectedItems, which are the data sources
 * of the two list boxes. SaveConfiguration and LoadConfiguration round-trip the choice as a
 * "name=value|" string. ProgramConfigCard runs the card generation on a worker thread behind a
 * modal busy dialog. SetCurrentReader should come before InitializePlugin, and BindForm must run
 * before LoadConfiguration, because both derive the engine ID from _readerName and
 * LoadConfiguration clears lists that BindForm creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.Core;
using ELBETO.UniversalProgrammer.Core.ConfigCard;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    /// <summary>
    /// Plugin control exposed to the host through the explicit IReaderConfigPlugin members; the
    /// host shows the control returned by the Control property.
    /// </summary>
    public class ElbetoAccessAppControl : DevExpress.XtraEditors.XtraUserControl, IReaderConfigPlugin
    {

        #region Base Members

        /// <summary>
        /// Configurations not yet chosen; the list stays null until BindForm creates it and binds
        /// it to listAvailable.
        /// </summary>
        protected List<ConfigurationKeyTypeItem> _availableItems;
        /// <summary>
        /// Chosen configurations, bound to listSelected; Add keeps at most one item per technology
        /// here.
        /// </summary>
        protected List<ConfigurationKeyTypeItem> _selectedItems;

        /// <summary>
        /// Written by the worker thread in ProgramConfigCard and read on the UI thread after the
        /// busy dialog closes.
        /// </summary>
        protected CardProgrammingResult _result;
        /// <summary>
        /// Closed from the worker thread through Invoke, which ends the modal ShowDialog call.
        /// </summary>
        protected BusyDialog _busyDialog;

        /// <summary>
        /// Separators of the saved form, e.g. "snmp=K1|iCLASS=Std|" holds admin key K1 and the
        /// iCLASS configuration Std.
        /// </summary>
        protected string _delimiter = "|";
        protected string _equals = "=";

        /// <summary>
        /// Set by SetCurrentReader; BindForm and LoadConfiguration turn it into the SAM engine ID
        /// that filters the offered keys.
        /// </summary>
        protected string _readerName = string.Empty;

        #endregion

        private DevExpress.XtraEditors.GroupControl groupConfigCard;
        private DevExpress.XtraEditors.ComboBoxEdit ddlSnmpAuthKey;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.ListBoxControl listSelected;
        private DevExpress.XtraEditors.ListBoxControl listAvailable;

        private System.ComponentModel.IContainer components = null;

        public ElbetoAccessAppControl()
        {
            InitializeComponent();
        }

        string IReaderConfigPlugin.Name
        {
            get
            {
                return Properties.Resources.LoadELBETOAppKeys;
            }
        }

        Control IReaderConfigPlugin.Control
        {
            get
            {
                return this;
            }
        }

        void IReaderConfigPlugin.InitializePlugin()
        {
            BindForm();
        }

        void IReaderConfigPlugin.SetCurrentReader(string readerName)
        {
            _readerName = readerName;
        }

        /// <summary>
        /// Throws if no admin key is selected, because SelectedItem.ToString() runs on null; the
        /// outer catch then logs the error, shows the unknown-error message and returns false.
        /// </summary>
        bool IReaderConfigPlugin.ProgramConfigCard(string ReaderName, int NumberOfCredits)
        {
            Thread thread = null;
            try
            {

                ConfigCardGenerator gen = new ConfigCardGenerator(ReaderName, ddlSnmpAuthKey.SelectedItem.ToString());

                // Each selected item configures the generator for its technology tag; a tag not
                // matched by any case is skipped without error.
                foreach (ConfigurationKeyTypeItem item in _selectedItems)
                {
                    switch (item.Technology)
                    {
                        case "iCLASS":
                            gen.SetIClassELBETOAppKey(item.Configuration);

                            //SIO Encryption for Legacy App
                            IKnownKey knowKey = ReaderConfigPluginManager.Instance.DataManager.KeyManager.FindOid(SamManager.GetSamEngineID(ReaderName), item.Configuration, "ICLASS_LEGACY_APP_ENCRYPTION_KEY");
                            // Turns on the encryption override only when the key found under the
                            // legacy-app encryption name for this configuration has this fixed
                            // OID; each iCLASS item overwrites the flag, so the last one wins.
                            gen.OverrideIClassEncryptionKey = knowKey.OID == "2B0601040181E43801010201090501";

                            break;
                        case "MIFARE":
                            gen.SetMifareELBETOAppKey(item.Configuration); 
                            break;
                        case "MIFARE DESFire":
                            gen.SetDesFireELBETOAppKey(item.Configuration); 
                            break;
                        case "SO":
                            gen.SetSoELBETOAppKey(item.Configuration); 
                            break;
                        case "Seos":
                            gen.SetSeosELBETOAppKey(item.Configuration);
                            break;
                    }

                }

                // GenerateCard runs off the UI thread so the busy dialog stays responsive; any
                // exception is logged and becomes UnknownReason, and the finally block always
                // marshals the dialog close back to the UI thread.
                thread = new Thread(() =>
                {
                    try
                    {
                        _result = gen.GenerateCard(ReaderConfigPluginManager.Instance.DataManager, NumberOfCredits);
                    }
                    catch (Exception ex)
                    {
                        Logging.Instance.LogException(this, System.Diagnostics.TraceEventType.Error, ex);
                        _result = CardProgrammingResult.UnknownReason;
                    }
                    finally
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            _busyDialog.Close();
                        });
                    }
                });

                // The thread starts before ShowDialog, which blocks until the worker's finally
                // block closes the dialog; the using block then disposes it.
                using (_busyDialog = new BusyDialog())
                {
                    thread.Start();
                    _busyDialog.ShowDialog();
                }

                // Each listed failure shows its message and returns false; any other result,
                // success included, returns true.
                switch (_result)
                {
                    case CardProgrammingResult.CardNotOnReader:
                        XtraMessageBox.Show(Properties.Resources.ConfigCardNotOnReader, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    case CardProgrammingResult.UnknownReason:
                    case CardProgrammingResult.Exception:
                        XtraMessageBox.Show(Properties.Resources.ConfigCardUnknownError, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    case CardProgrammingResult.CommunicationError:
                        XtraMessageBox.Show(Properties.Resources.ConfigCardCommunicationError, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    case CardProgrammingResult.JcopAppletUpdateError:
                        // The JCOP applet, missing key or credit, and secure channel failures use
                        // the Elite card error title instead of the config card title.
                        XtraMessageBox.Show(Properties.Resources.JcopAppletUpdateError, Properties.Resources.TitleEliteCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    case CardProgrammingResult.MissingKeyOrCreditOnEncoderError:
                        XtraMessageBox.Show(Properties.Resources.MissingKeyOrCreditOnEncoderError, Properties.Resources.TitleEliteCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    case CardProgrammingResult.SecureChannelError:
                        XtraMessageBox.Show(Properties.Resources.SecureChannelError, Properties.Resources.TitleEliteCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    default:
                        return true;
                }

            }
            catch (Exception ex)
            {
                // Reached for failures before or around the worker, such as building the generator
                // or a null admin key selection; the method then falls through and returns false.
                Logging.Instance.LogException(this, System.Diagnostics.TraceEventType.Error, ex);
                XtraMessageBox.Show(Properties.Resources.ConfigCardUnknownError, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;

        }

        /// <summary>
        /// Rebuilds the available list, then moves every saved pair into the selection. Example:
        /// "snmp=K1|iCLASS=Std|" selects K1 in the combo box and moves "Std [iCLASS]" from
        /// available to selected. A pair without "=" makes part[1] throw; the error is logged and
        /// false is returned.
        /// </summary>
        bool IReaderConfigPlugin.LoadConfiguration(string Configuration)
        {
            try
            {
                LoadStartItems(SamManager.GetSamEngineID(_readerName));

                _selectedItems.Clear();
                string[] pairs = Configuration.Split(new string[]{_delimiter}, StringSplitOptions.RemoveEmptyEntries);

                foreach (string pair in pairs)
                {
                    string[] part = pair.Split(new string[]{_equals}, StringSplitOptions.RemoveEmptyEntries);

                    switch (part[0])
                    {
                        case "snmp":
                            // Selects the matching admin key by its text; when nothing matches,
                            // the combo box keeps its current selection.
                            for (int i = 0; i < ddlSnmpAuthKey.Properties.Items.Count; i++)
                            {
                                if (ddlSnmpAuthKey.Properties.Items[i].ToString() == part[1])
                                    ddlSnmpAuthKey.SelectedIndex = i;
                            }
                            break;
                        default:
                            // Remove finds the offered item by the value Equals of
                            // ConfigurationKeyTypeItem; a saved item that is no longer offered is
                            // still added to the selection.
                            ConfigurationKeyTypeItem item = new ConfigurationKeyTypeItem(part[1], part[0]);
                            _availableItems.Remove(item);
                            _selectedItems.Add(item);
                            break;
                    }
                }

                // The list boxes stay bound to the same List instances, so a Refresh is enough to
                // show the changes.
                listSelected.Refresh();
                listAvailable.Refresh();
              
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.LogException(this, System.Diagnostics.TraceEventType.Error, ex);
                return false;
            }

        }

        /// <summary>
        /// Every entry, the last included, ends with the delimiter, e.g. "snmp=K1|Seos=Std|"; the
        /// empty piece after the final "|" is dropped on load by RemoveEmptyEntries.
        /// </summary>
        string IReaderConfigPlugin.SaveConfiguration()
        {
            StringBuilder s = new StringBuilder();

            // Left out if no administration key is selected.
            if (ddlSnmpAuthKey.SelectedItem != null)
            {
                s.Append("snmp");
                s.Append(_equals);
                s.Append(ddlSnmpAuthKey.SelectedItem.ToString());
                s.Append(_delimiter);
            }

            foreach (ConfigurationKeyTypeItem item in _selectedItems)
            {
                s.Append(item.Technology);
                s.Append(_equals);
                s.Append(item.Configuration);
                s.Append(_delimiter);
            }

            return s.ToString();
        }

        #region Private Members

        /// <summary>
        /// Reloads the admin keys and configurations for the current reader while keeping the
        /// previous combo choice and the previously selected items, as long as they are still
        /// offered.
        /// </summary>
        private void BindForm()
        {
            string selecteValue = (string)ddlSnmpAuthKey.SelectedItem;
            string engineID = SamManager.GetSamEngineID(_readerName);

            ddlSnmpAuthKey.Properties.Items.Clear();
            List<string> adminKeys = ElitePrepCardGenerator.GetSnmpKeyConfigurations(engineID, ReaderConfigPluginManager.Instance.DataManager.KeyManager);
            ddlSnmpAuthKey.Properties.Items.AddRange(adminKeys);
            if (adminKeys.Count > 0)
            {
                // Defaults to the first key, then restores the earlier choice only if the new key
                // list still contains it.
                ddlSnmpAuthKey.SelectedIndex = 0;

                if (selecteValue != null && adminKeys.Contains(selecteValue))
                    ddlSnmpAuthKey.SelectedItem = selecteValue;
            }

            //if list already has items, just append the ones available
            List<ConfigurationKeyTypeItem> currentList = new List<ConfigurationKeyTypeItem>();
            bool appendListItems = false;
            // On the first call _selectedItems is still null, so there is nothing to carry over.
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                currentList = _selectedItems;
                appendListItems = true;
            }

            // New list instances are created and then bound below, so the list boxes always point
            // at the lists that Add and Remove change.
            _availableItems = new List<ConfigurationKeyTypeItem>();
            _selectedItems = new List<ConfigurationKeyTypeItem>();

            LoadStartItems(engineID);

            if (appendListItems)
            {
                foreach (ConfigurationKeyTypeItem item in currentList)
                {
                    // Removal matches by Configuration and Technology, so a carried-over item
                    // drops its freshly loaded duplicate from the available list.
                    _availableItems.Remove(item);
                    _selectedItems.Add(item);
                }
            }

            listAvailable.DataSource = _availableItems;
            listSelected.DataSource = _selectedItems;
        }

        /// <summary>
        /// Fills the available list from the five technology queries in a fixed order; the tag
        /// strings given here must match the cases in ProgramConfigCard. The method assumes
        /// _availableItems is not null.
        /// </summary>
        private void LoadStartItems(string engineID)
        {
            _availableItems.Clear();

            foreach (string instance in ConfigCardGenerator.GetiClassConfigurations(engineID, ReaderConfigPluginManager.Instance.DataManager.KeyManager))
            {
                _availableItems.Add(new ConfigurationKeyTypeItem(instance, "iCLASS"));
            }

            foreach (string instance in ConfigCardGenerator.GetMifareConfigurations(engineID, ReaderConfigPluginManager.Instance.DataManager.KeyManager))
            {
                _availableItems.Add(new ConfigurationKeyTypeItem(instance, "MIFARE"));
            }

            foreach (string instance in ConfigCardGenerator.GetDESFireConfigurations(engineID, ReaderConfigPluginManager.Instance.DataManager.KeyManager))
            {
                _availableItems.Add(new ConfigurationKeyTypeItem(instance, "MIFARE DESFire"));
            }

            foreach (string instance in ConfigCardGenerator.GetSoConfigurations(engineID, ReaderConfigPluginManager.Instance.DataManager.KeyManager))
            {
                _availableItems.Add(new ConfigurationKeyTypeItem(instance, "SO"));
            }

            foreach (string instance in ConfigCardGenerator.GetSeosConfigurations(engineID, ReaderConfigPluginManager.Instance.DataManager.KeyManager))
            {
                _availableItems.Add(new ConfigurationKeyTypeItem(instance, "Seos"));
            }

        }

        /// <summary>
        /// Enforces one selection per technology. Example: with "A [iCLASS]" selected, adding "B
        /// [iCLASS]" moves A back to available and selects B. Only the focused SelectedItem is
        /// moved, even when several items are highlighted.
        /// </summary>
        private void Add()
        {
            if (listAvailable.SelectedItems.Count > 0)
            {
                ConfigurationKeyTypeItem item = (ConfigurationKeyTypeItem)listAvailable.SelectedItem;

                //if technology already exists as selected, move it to availble
                ConfigurationKeyTypeItem foundItem = new ConfigurationKeyTypeItem();
                bool found = false;
                foreach (ConfigurationKeyTypeItem inner in _selectedItems)
                {
                    if (inner.Technology == item.Technology)
                    {
                        foundItem = inner;
                        found = true;
                    }
                }

                if (found)
                {
                    _selectedItems.Remove(foundItem);
                    _availableItems.Add(foundItem);
                }

                _selectedItems.Add(item);
                _availableItems.Remove(item);

                listSelected.Refresh();
                listAvailable.Refresh();
            }
        }

        /// <summary>
        /// Moves the focused selected item back to the available list; it does nothing if no item
        /// is selected.
        /// </summary>
        private void Remove()
        {
            if (listSelected.SelectedItems.Count > 0)
            {
                ConfigurationKeyTypeItem item = (ConfigurationKeyTypeItem)listSelected.SelectedItem;

                _selectedItems.Remove(item);
                _availableItems.Add(item);

                listSelected.Refresh();
                listAvailable.Refresh();
            }
        }
        #endregion

        #region Helper Classes

        /// <summary>
        /// List entry whose ToString gives the shown text, e.g. "Std [iCLASS]". Equality compares
        /// Configuration and Technology only; KeyType plays no part in it.
        /// </summary>
        protected class ConfigurationKeyTypeItem
        {
            public string Configuration { get; set; }
            public string Technology { get; set; }
            public string KeyType { get; set; }

            public ConfigurationKeyTypeItem() { }

            public ConfigurationKeyTypeItem(string config, string tech)
            {
                Configuration = config;
                Technology = tech;
            }

            public override string ToString()
            {
                return Configuration + " [" + Technology + "]";
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Value equality used by List.Remove and Contains, so a newly built item matches one
            /// already in a list.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                ConfigurationKeyTypeItem item = obj as ConfigurationKeyTypeItem;

                if (item == null)
                    return false;

                return item.Configuration == this.Configuration && item.Technology == this.Technology;
            }

            public bool Equals(ConfigurationKeyTypeItem item)
            {
                if (item == null)
                    return false;

                return item.Configuration == this.Configuration && item.Technology == this.Technology;
            }

        }

        #endregion
        /// <summary>
        /// The buttons and double-clicks on the lists call the same Add and Remove paths.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Remove();
        }

        private void listAvailable_DoubleClick(object sender, EventArgs e)
        {
            Add();
        }

        private void listSelected_DoubleClick(object sender, EventArgs e)
        {
            Remove();
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Texts, sizes and positions come from the resource file; HideTextEditor makes the admin
        /// key combo box select-only, so its items can only be picked from the list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElbetoAccessAppControl));
            this.groupConfigCard = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.listSelected = new DevExpress.XtraEditors.ListBoxControl();
            this.listAvailable = new DevExpress.XtraEditors.ListBoxControl();
            this.ddlSnmpAuthKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupConfigCard)).BeginInit();
            this.groupConfigCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSnmpAuthKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupConfigCard
            // 
            this.groupConfigCard.Controls.Add(this.labelControl2);
            this.groupConfigCard.Controls.Add(this.labelControl1);
            this.groupConfigCard.Controls.Add(this.btnRemove);
            this.groupConfigCard.Controls.Add(this.btnAdd);
            this.groupConfigCard.Controls.Add(this.listSelected);
            this.groupConfigCard.Controls.Add(this.listAvailable);
            this.groupConfigCard.Controls.Add(this.ddlSnmpAuthKey);
            this.groupConfigCard.Controls.Add(this.labelControl5);
            resources.ApplyResources(this.groupConfigCard, "groupConfigCard");
            this.groupConfigCard.Name = "groupConfigCard";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listSelected
            // 
            resources.ApplyResources(this.listSelected, "listSelected");
            this.listSelected.Name = "listSelected";
            this.listSelected.DoubleClick += new System.EventHandler(this.listSelected_DoubleClick);
            // 
            // listAvailable
            // 
            resources.ApplyResources(this.listAvailable, "listAvailable");
            this.listAvailable.Name = "listAvailable";
            this.listAvailable.DoubleClick += new System.EventHandler(this.listAvailable_DoubleClick);
            // 
            // ddlSnmpAuthKey
            // 
            resources.ApplyResources(this.ddlSnmpAuthKey, "ddlSnmpAuthKey");
            this.ddlSnmpAuthKey.Name = "ddlSnmpAuthKey";
            this.ddlSnmpAuthKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddlSnmpAuthKey.Properties.Buttons"))))});
            this.ddlSnmpAuthKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // ElbetoAccessAppControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupConfigCard);
            this.Name = "ElbetoAccessAppControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupConfigCard)).EndInit();
            this.groupConfigCard.ResumeLayout(false);
            this.groupConfigCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSnmpAuthKey.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
