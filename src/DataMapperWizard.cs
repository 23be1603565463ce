/*
 * The form is a wizard that builds or edits a card data map. Its steps are card type, then Mifare
 * Classic or DESFire application properties, then data fields, output format and transmission
 * markers. SelectedPageChanging uses _cardType to skip whichever property page does not apply.
 * _dataFields is the one list that both field grids show and that GetDataMap copies into the
 * result. LoadDataMap fills the controls from an existing map and records its auth key OID. The
 * OID match in AyncCustomKeyBind only has an effect when that method runs after LoadDataMap,
 * because the constructor call comes while the OID is still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.Core.ConfigCard;
using DevExpress.XtraGrid.Views.Grid;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    public partial class DataMapperWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Index of the last of the 15 ddlDESFireKey items. Choosing it sets DESFireFreeFileAccess
        /// rather than a key id, so GetDataMap stores key id 0 for it.
        /// </summary>
        private const int FILE_FREE_ACCESS_INDEX = 14;
        /// <summary>
        /// Holds ddlCardType's index cast to CardType. It decides the page routing, the Mifare
        /// sector limits and which branch GetDataMap reads.
        /// </summary>
        private Core.ConfigCard.CardType _cardType;
        private EncoderInfo _encoderInfo;
        private List<Key> _keysMifare;
        private List<Key> _keysDesfire;
        /// <summary>
        /// OID of the auth key of the map passed to LoadDataMap. AyncCustomKeyBind uses it to
        /// reselect that key in both key lists.
        /// </summary>
        private string _OidForEditAuthKey = null;
        private IKeyManager _keyManager = null;

        /// <summary>
        /// Shared by the data field grid, the output length grid and GetDataMap. BindDataFieldGrid
        /// renames its entries by position.
        /// </summary>
        private List<DataField> _dataFields = new List<DataField>();


        /// <summary>
        /// Fills the dropdowns from enums, selects the defaults, and then loads the custom keys for
        /// the encoder. ddlDivAlgo gets its items in Enum.GetValues order because GetDataMap and
        /// LoadDataMap cast its index directly to and from MapAuthKeyDivAlgo.
        /// </summary>
        public DataMapperWizard(EncoderInfo encoderInfo, IKeyManager keyManager)
        {
            InitializeComponent();

            _encoderInfo = encoderInfo;
            _keyManager = keyManager;

            //bind enum to grid dropdowns
            foreach (MapDataType val in Enum.GetValues(typeof(MapDataType)))
            {
                // The data type column holds friendly names rather than enum values, to match its
                // bound DataTypeFriendlyName field.
                this.repositoryItemDataType.Items.Add(DataMap.GetDataTypeFriendlyName(val));
            }
            this.repositoryItemDataRep.Items.AddRange(Enum.GetValues(typeof(MapDataRep)));

            //bind output format dropdowns
            this.ddlOutputFormat.Properties.Items.AddRange(Enum.GetValues(typeof(MapOutputFormat)));
            // The items are the enum values themselves, so GetDataMap can cast SelectedItem back
            // to MapOutputFormat.
            this.ddlOutputFormat.SelectedItem = MapOutputFormat.DEFAULT_RAW;

            //bind crypto dropdowns
            this.ddlCryptoMethod.Properties.Items.AddRange(Enum.GetValues(typeof(MapAuthKeyAlgo)));
            this.ddlCryptoMethod.SelectedItem = MapAuthKeyAlgo.DES;
            foreach (MapAuthKeyDivAlgo val in Enum.GetValues(typeof(MapAuthKeyDivAlgo)))
            {
                this.ddlDivAlgo.Properties.Items.Add(DataMap.GetMapAuthKeyDivAlgoFriendlyName(val));
            }
            this.ddlDivAlgo.SelectedIndex = 0;

            //default file communication mode to plain text
            this.ddlFileTransmissionType.SelectedIndex = 0;
            // Puts all five dropdowns on their first item. For ddlSTX and ddlETX this means a
            // marker type of 0 in GetDataMap.
            this.ddlCardType.SelectedIndex = this.ddlDESFireKey.SelectedIndex = this.ddlMifareKey.SelectedIndex = this.ddlSTX.SelectedIndex = this.ddlETX.SelectedIndex = 0;

            AyncCustomKeyBind();


        }

        /// <summary>
        /// Asks the key manager for this engine's Mifare and DESFire custom keys and adds them to
        /// the two auth key dropdowns, selecting the first key when a list is not empty. Any
        /// exception is logged and swallowed, so a dropdown can be left empty. The page validators
        /// then block Next, because SelectedIndex stays below 0.
        /// </summary>
        public void AyncCustomKeyBind()
        {
            try
            {
                _keysMifare = new List<Key>(this._keyManager.GetCustomKeys(_encoderInfo.EngineID, ConfigCardGenerator.MifareCustomKeyType));
                _keysDesfire = new List<Key>(this._keyManager.GetCustomKeys(_encoderInfo.EngineID, ConfigCardGenerator.DESFireCustomKeyType));

                this.ddlAuthKeyDESFire.Properties.Items.AddRange(_keysDesfire);
                this.ddlAuthKeyMifare.Properties.Items.AddRange(_keysMifare);
                if (_keysMifare.Count > 0) { this.ddlAuthKeyMifare.SelectedIndex = 0; }
                if (_keysDesfire.Count > 0) { this.ddlAuthKeyDESFire.SelectedIndex = 0; }
                // The loops do not break, so if several keys share the OID, the last match stays
                // selected.
                if (_OidForEditAuthKey != null)
                {
                    foreach (Key key in _keysMifare)
                    {
                        if (key.OID == _OidForEditAuthKey)
                        {
                            this.ddlAuthKeyMifare.SelectedItem = key;
                        }
                    }
                    foreach (Key key in _keysDesfire)
                    {
                        if (key.OID == _OidForEditAuthKey)
                        {
                            this.ddlAuthKeyDESFire.SelectedItem = key;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Instance.LogEvent(this, TraceEventType.Error, "Error Binding Custom Keys to Data Mapper Wizard");
                Logging.Instance.LogException(this, TraceEventType.Error, ex);
            }
        }

        /// <summary>
        /// Builds a new DataMap from the current control values. Only the controls of the branch
        /// that matches _cardType are read. Text that fails to parse leaves the map's default value
        /// in place.
        /// </summary>
        public DataMap GetDataMap()
        {
            Core.ConfigCard.DataMap map = new DataMap();
            int number;

            //card type
            map.CardType = this._cardType;

            //app properties
            switch (map.CardType)
            {
                case Core.ConfigCard.CardType.MifareClassic1K:
                case Core.ConfigCard.CardType.MifareClassic4K:
                    // The AID is read as hex only when its length is even and non-zero. For
                    // example, "0A1B" gives 2587, while empty text or "ABC" leaves AID unset.
                    if (this.txtAppIdMifare.Text.Length > 0 && this.txtAppIdMifare.Text.Length % 2 == 0) { map.AID = Convert.ToInt32(this.txtAppIdMifare.Text, 16); }
                    if (Int32.TryParse(this.spinSector.Text, out number)) { map.Sector = number; }
                    if (Int32.TryParse(this.spinSectorsToRead.Text, out number)) { map.SectorsToRead = number; }
                    if (Int32.TryParse(this.spinMifareOffset.Text, out number)) { map.DataOffset = number; }
                    map.MifareKey = (MifareKeyType)this.ddlMifareKey.SelectedIndex;
                    if (this.ddlAuthKeyMifare.SelectedIndex >= 0) { map.AuthKey = (Key)this.ddlAuthKeyMifare.SelectedItem; }
                    break;

                case Core.ConfigCard.CardType.MifareDESFireEV1_2K:
                case Core.ConfigCard.CardType.MifareDESFireEV1_8K:
                    if (this.txtAppIdDESFire.Text.Length > 0 && this.txtAppIdDESFire.Text.Length % 2 == 0) { map.AID = Convert.ToInt32(this.txtAppIdDESFire.Text, 16); }
                    if (Int32.TryParse(this.spinDesFileNumber.Text, out number)) { map.FileNumber = number; }
                    if (Int32.TryParse(this.spinDesFileSize.Text, out number)) { map.FileSize = number; }
                    if (Int32.TryParse(this.spinDesOffset.Text, out number)) { map.DataOffset = number; }
                    // Indexes below 14 are cast to DESFireKeyId, so index 3 gives key 3 with free
                    // access off. Index 14 gives key 0 with free access on.
                    map.DESFireKey = (DESFireKeyId)(this.ddlDESFireKey.SelectedIndex < FILE_FREE_ACCESS_INDEX ? this.ddlDESFireKey.SelectedIndex : 0);
                    map.DESFireFreeFileAccess = this.ddlDESFireKey.SelectedIndex == FILE_FREE_ACCESS_INDEX;
                    // SelectedItem holds a MapAuthKeyAlgo value because the constructor added the
                    // enum values themselves.
                    map.AuthKeyAlgo = (MapAuthKeyAlgo)this.ddlCryptoMethod.SelectedItem;
                    map.AuthKeyDivAlgo = (MapAuthKeyDivAlgo)this.ddlDivAlgo.SelectedIndex;
                    // Index 0 means clear text. Any other index stores false.
                    map.ClearTextFileTransmission = (this.ddlFileTransmissionType.SelectedIndex == 0);
                    if (this.ddlAuthKeyDESFire.SelectedIndex >= 0) { map.AuthKey = (Key)this.ddlAuthKeyDESFire.SelectedItem; }
                    break;
            }

            //data fields
            map.DataFields.AddRange(this._dataFields);

            //output format
            map.OutputFormat = (MapOutputFormat)this.ddlOutputFormat.SelectedItem;

            //transmission fields
            map.STXBitType = (TransmissionBitType)(this.ddlSTX.SelectedIndex * 256);
            // Empty or non-numeric text leaves STXBitNumber at the map's default.
            if (Int32.TryParse(this.txtSTX.Text, out number)) { map.STXBitNumber = number; }
            // As with STX, the marker type is the dropdown index times 256, so index 2 gives 512.
            // LoadDataMap divides by 256 to get the index back.
            map.ETXBitType = (TransmissionBitType)(this.ddlETX.SelectedIndex * 256);
            if (Int32.TryParse(this.txtETX.Text, out number)) { map.ETXBitNumber = number; }

            return map;
        }

        /// <summary>
        /// Reverses GetDataMap onto the controls. If anything throws, it returns false and the
        /// controls stay partly filled. The card type goes into ddlCardType as its integer value,
        /// which mirrors the cast in ddlCardType_SelectedIndexChanged.
        /// </summary>
        public bool LoadDataMap(DataMap Map)
        {
            try
            {
                this.ddlCardType.SelectedIndex = (int)Map.CardType;

                switch (Map.CardType)
                {
                    case Core.ConfigCard.CardType.MifareClassic1K:
                    case Core.ConfigCard.CardType.MifareClassic4K:
                        // Formatting with X4 pads to four hex digits, so AID 2587 shows as "0A1B".
                        // That matches the Mifare box's MaxLength and its length check. The
                        // DESFire branch uses X6 for the same reason.
                        this.txtAppIdMifare.Text = Map.AID.ToString("X4");
                        this.spinSector.Text = Map.Sector.ToString();
                        this.spinSectorsToRead.Text = Map.SectorsToRead.ToString();
                        this.spinMifareOffset.Text = Map.DataOffset.ToString();
                        this.ddlMifareKey.SelectedIndex = (int)Map.MifareKey;
                        this.ddlAuthKeyMifare.SelectedItem = Map.AuthKey;
                        break;

                    case Core.ConfigCard.CardType.MifareDESFireEV1_2K:
                    case Core.ConfigCard.CardType.MifareDESFireEV1_8K:
                        this.txtAppIdDESFire.Text = Map.AID.ToString("X6");
                        this.spinDesFileNumber.Text = Map.FileNumber.ToString();
                        this.spinDesFileSize.Text = Map.FileSize.ToString();
                        this.spinDesOffset.Text = Map.DataOffset.ToString();
                        // Free access goes back to index 14, the inverse of the split in
                        // GetDataMap.
                        this.ddlDESFireKey.SelectedIndex = Map.DESFireFreeFileAccess ? FILE_FREE_ACCESS_INDEX : (int)Map.DESFireKey;
                        this.ddlAuthKeyDESFire.SelectedItem = Map.AuthKey;
                        this.ddlCryptoMethod.SelectedItem = Map.AuthKeyAlgo;
                        this.ddlDivAlgo.SelectedIndex = (int)Map.AuthKeyDivAlgo;
                        this.ddlFileTransmissionType.SelectedIndex = Map.ClearTextFileTransmission ? 0 : 1;
                        break;
                }
                // Copies of the fields are appended to any already in the list, not replacing
                // them, so grid edits leave the map's own fields as they were until Finish.
                this._dataFields.AddRange(Map.DataFields.Select(f => f.Clone()));
                // Binding renames every field by its position, so names stored in the loaded map
                // are replaced.
                this.BindDataFieldGrid();

                this.ddlOutputFormat.SelectedItem = Map.OutputFormat;
                // For example, a stored type of 512 selects index 2.
                this.ddlSTX.SelectedIndex = (int)Map.STXBitType / 256;
                this.txtSTX.Text = Map.STXBitNumber.ToString();
                this.ddlETX.SelectedIndex = (int)Map.ETXBitType / 256;
                this.txtETX.Text = Map.ETXBitNumber.ToString();

                // Only the OID is kept, so AyncCustomKeyBind can find the matching key among the
                // objects it loaded itself.
                if (Map.AuthKey != null)
                    _OidForEditAuthKey = Map.AuthKey.OID;

                return true;
            }
            catch
            {
                return false;
            }
        }

        #region dataFields

        /// <summary>
        /// Renames each field as the resource prefix plus its 1-based position. After removing the
        /// second of three fields, the remaining two become numbers 1 and 2. The method then
        /// rebinds the same list inside BeginUpdate/EndUpdate and refreshes the count label.
        /// </summary>
        private void BindDataFieldGrid()
        {
            for (int i = 0; i < this._dataFields.Count; i++)
            {
                this._dataFields[i].Name = Properties.Resources.DataField + (i + 1).ToString();
            }
            this.gridDataFields.BeginUpdate();
            this.gridDataFields.DataSource = _dataFields;
            this.gridDataFields.EndUpdate();
            this.UpdateFieldCount();
        }

        #endregion

        #region DevexpressEvents

        #region pageChanging

        /// <summary>
        /// The designer's page order is welcome, card type, DESFire, Mifare, data fields, output
        /// format, transmission, completion. Going forward from card type, the wizard jumps to the
        /// matching property page, and DESFire skips ahead past Mifare. Going back from data fields
        /// returns to the matching page, and Mifare skips back past DESFire. Any other page keeps
        /// the designer's order. Card types not listed take the DESFire route.
        /// </summary>
        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            //next
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (e.PrevPage == wizardPageSelectCardType) //from select card type
                {
                    switch (this._cardType)
                    {
                        case Core.ConfigCard.CardType.MifareClassic1K: //mifare 1k                    
                        case Core.ConfigCard.CardType.MifareClassic4K:
                            e.Page = wizardPageMifareAppProperties;
                            break;
                        case Core.ConfigCard.CardType.MifareDESFireEV1_2K: //desfire 2k
                        case Core.ConfigCard.CardType.MifareDESFireEV1_8K: //desfire 8k
                        default:
                            e.Page = wizardPageDESFireAppProperties;
                            break;
                    }
                }
                else if (e.PrevPage == wizardPageDESFireAppProperties) //from desfire properties
                {
                    e.Page = wizardPageDataFields;
                }
            }
            //back
            else
            {
                if (e.PrevPage == wizardPageDataFields) //from datafields
                {
                    switch (this._cardType)
                    {
                        case Core.ConfigCard.CardType.MifareClassic1K: //mifare 1k                    
                        case Core.ConfigCard.CardType.MifareClassic4K:
                            e.Page = wizardPageMifareAppProperties;
                            break;
                        case Core.ConfigCard.CardType.MifareDESFireEV1_2K: //desfire 2k
                        case Core.ConfigCard.CardType.MifareDESFireEV1_8K: //desfire 8k
                        default:
                            e.Page = wizardPageDESFireAppProperties;
                            break;
                    }
                }
                else if (e.PrevPage == wizardPageMifareAppProperties) //from mifare properties
                {
                    e.Page = wizardPageSelectCardType;
                }
            }
        }

        /// <summary>
        /// This works only if the four dropdown items are in the same order as the CardType values.
        /// </summary>
        private void ddlCardType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //set card type
            this._cardType = (Core.ConfigCard.CardType)this.ddlCardType.SelectedIndex;
        }

        /// <summary>
        /// On the Mifare page, the sector limits become 15 for 1K and 39 for any other type. On the
        /// output format page, the output grid is rebound to the same field list, so it shows
        /// fields added or removed since the last visit.
        /// </summary>
        private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page == this.wizardPageMifareAppProperties)
            {
                switch (_cardType)
                {
                    case Core.ConfigCard.CardType.MifareClassic1K:
                        this.spinSector.Properties.MaxValue = this.spinSectorsToRead.Properties.MaxValue = 15;
                        break;
                    case Core.ConfigCard.CardType.MifareClassic4K:
                    default:
                        this.spinSector.Properties.MaxValue = this.spinSectorsToRead.Properties.MaxValue = 39;
                        break;
                }
            }

            //if moving to output step - bind sellected field grid to output length grid
            if (e.Page == this.wizardPageOutputFormat)
            {
                this.gridFieldsOutputLen.BeginUpdate();
                this.gridFieldsOutputLen.DataSource = this._dataFields;
                this.gridFieldsOutputLen.EndUpdate();
            }

            //if moving to page - refresh field count
            if (e.Page == this.wizardPageDataFields)
            {
                this.UpdateFieldCount();
            }
        }

        #endregion

        #region pageValidating

        /// <summary>
        /// Runs only when moving forward. The AID must have exactly six characters and an auth key
        /// must be chosen. If both checks fail, the auth key message is shown because it is
        /// assigned last.
        /// </summary>
        private void wizardPageDESFireAppProperties_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (this.txtAppIdDESFire.Text.Length != 6)
                {
                    e.Valid = false;
                    e.ErrorText = Properties.Resources.DesfireAIDWarning;
                }
                if (this.ddlAuthKeyDESFire.SelectedIndex < 0)
                {
                    e.Valid = false;
                    e.ErrorText = Properties.Resources.AuthKeyWarning;
                }
            }
        }

        private void wizardPageMifareAppProperties_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                // An AID of only blanks is allowed here. Otherwise the untrimmed text must be
                // exactly four characters.
                if (this.txtAppIdMifare.Text.Trim() != String.Empty && this.txtAppIdMifare.Text.Length != 4)
                {
                    e.Valid = false;
                    e.ErrorText = Properties.Resources.MifareAIDWarning;
                }
                if (this.ddlAuthKeyMifare.SelectedIndex < 0)
                {
                    e.Valid = false;
                    e.ErrorText = Properties.Resources.AuthKeyWarning;
                }
            }
        }

        private void wizardPageDataFields_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                // At least one field is needed before the wizard goes on to the output format.
                if (this._dataFields.Count == 0)
                {
                    e.Valid = false;
                    e.ErrorText = Properties.Resources.DatFieldRequiredError;
                }
            }
        }

        #endregion

        #endregion

        #region buttons
        private void btnAddField_Click(object sender, System.EventArgs e)
        {
            // The list is capped at five fields. A sixth click does nothing and shows no message.
            if (this._dataFields.Count < 5)
            {
                DataField newField = new DataField();
                this._dataFields.Add(newField);
                this.BindDataFieldGrid();
            }
        }

        private void btnRemoveField_Click(object sender, System.EventArgs e)
        {
            if (this.gridView1.SelectedRowsCount > 0)
            {
                // Every selected row is removed before the list is rebound and the names
                // renumbered.
                foreach (int ix in this.gridView1.GetSelectedRows())
                {
                    DataField field = (DataField)this.gridView1.GetRow(ix);
                    this._dataFields.Remove(field);
                }
                this.BindDataFieldGrid();
            }
        }

        #endregion

        private void UpdateFieldCount()
        {
            // The label shows the current number of entries in _dataFields.
            this.lblNumberOfFields.Text = this._dataFields.Count.ToString();
        }
    }
}
