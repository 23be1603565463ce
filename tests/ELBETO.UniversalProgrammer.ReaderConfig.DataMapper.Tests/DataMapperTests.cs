/*
 * Drives DataMapperStandardControl and its DataMapperWizard. It covers the admin key combo,
 * defining MIFARE and DESFire maps page by page, the checks that keep the wizard on a page,
 * editing, deleting and cancelling, the setting round trip, and programming a configuration card.
 * Wizard steps run in WhenShown callbacks registered before the click or ShowDialog that opens the
 * modal dialog. Each callback ends by finishing or cancelling, so control returns to the test.
 * Messages is compared with resource strings in the order the warnings arise.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.Core.ConfigCard;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties;
using Xunit;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    public class DataMapperTests : PanelTest
    {
        /// <summary>
        /// Name of the page now shown, used to tell whether a Next click moved on or was held back
        /// by a validation warning.
        /// </summary>
        private static string Page(DataMapperWizard wizard)
        {
            return Find<WizardControl>(wizard, "wizardControl1").SelectedPage.Name;
        }

        /// <summary>
        /// A click on a page with invalid input leaves the wizard where it is, so Next(wizard, n)
        /// can end fewer than n pages further on. The refusal test relies on this.
        /// </summary>
        private static void Next(DataMapperWizard wizard, int times = 1)
        {
            for (int i = 0; i < times; i++)
                Click(wizard, "btnNext");
        }

        /// <summary>
        /// The cast fails the test if the grid's main view is not a GridView.
        /// </summary>
        private static GridView Grid(DataMapperWizard wizard, string name)
        {
            return (GridView)Find<GridControl>(wizard, name).MainView;
        }

        /// <summary>
        /// Finds the summary control by its name first, then the label inside it, because label
        /// names such as lblAppID repeat in both summaries.
        /// </summary>
        private static string Summary(Control panel, string summary, string label)
        {
            return Find<Control>(Find<DataMapSummary>(panel, summary), label).Text;
        }

        [Fact]
        public void ListsAdminKeysFirstSelectedAndKeepsChoiceOnRebind()
        {
            DataMapperStandardControl panel = Open(new DataMapperStandardControl());
            ComboBoxEdit keys = Combo(panel, "ddlSnmpAuthKey");

            Assert.Equal(new[] { "Standard", "Site A", "Site B" }, Items(keys));
            // The first admin key is selected by default.
            Assert.Equal("Standard", keys.SelectedItem);
            keys.SelectedItem = "Site B";
            ((IReaderConfigPlugin)panel).InitializePlugin();
            Assert.Equal("Site B", keys.SelectedItem);
            Assert.Equal(Resources.DataMapTwo, Find<DataMapSummary>(panel, "dataMapSummary2").Title);
        }

        [Fact]
        public void WizardDefinesDesfireMapThatTheSummaryShows()
        {
            DataMapperStandardControl panel = Open(new DataMapperStandardControl());
            // The handler is registered before btnDM1 is clicked, because that click shows the
            // wizard modally and the steps must run while it is open.
            WhenShown<DataMapperWizard>(wizard =>
            {
                Next(wizard);
                // Index 2 shows up later as "MIFARE DESFire EV1 2K". Index 3, used in the refusal
                // and edit tests, also leads to the DESFire page.
                Combo(wizard, "ddlCardType").SelectedIndex = 2;
                Next(wizard);
                Assert.Equal("wizardPageDESFireAppProperties", Page(wizard));
                // Six hex digits are accepted; the refusal test shows that four ("00A1") are not.
                Find<TextEdit>(wizard, "txtAppIdDESFire").Text = "00A1B2";
                Find<SpinEdit>(wizard, "spinDesFileNumber").Text = "3";
                Find<SpinEdit>(wizard, "spinDesFileSize").Text = "32";
                Find<SpinEdit>(wizard, "spinDesOffset").Text = "4";
                // Key index 14 appears as "Free File Access" in the summary and is saved as
                // DESFireFreeFileAccess true.
                Combo(wizard, "ddlDESFireKey").SelectedIndex = 14;
                Combo(wizard, "ddlCryptoMethod").SelectedItem = MapAuthKeyAlgo.AES;
                // Diversification index 1 is saved as AuthKeyDivAlgo NxpAN10922, next to the AES
                // algorithm chosen above.
                Combo(wizard, "ddlDivAlgo").SelectedIndex = 1;
                // Transmission type starts at index 0; choosing index 1 is saved as
                // ClearTextFileTransmission false.
                Assert.Equal(0, Combo(wizard, "ddlFileTransmissionType").SelectedIndex);
                Combo(wizard, "ddlFileTransmissionType").SelectedIndex = 1;
                // Auth key index 1 appears in the summary as "DESFire Site Key 2".
                Combo(wizard, "ddlAuthKeyDESFire").SelectedIndex = 1;
                Next(wizard);
                Assert.Equal("wizardPageDataFields", Page(wizard));

                // Six clicks but a count of "5": the sixth add leaves the number of fields at
                // five.
                for (int i = 0; i < 6; i++)
                    Click(wizard, "btnAddField");
                GridView fields = Grid(wizard, "gridDataFields");
                Assert.Equal("5", Find<LabelControl>(wizard, "lblNumberOfFields").Text);
                DataGridView rows = Find<GridControl>(wizard, "gridDataFields").Controls.OfType<DataGridView>().Single();
                // Making row 1 the current cell is what tells btnRemoveField which field to drop.
                // The object taken just below is then checked to be gone.
                rows.CurrentCell = rows.Rows[1].Cells[0];
                object second = fields.GetRow(1);
                Click(wizard, "btnRemoveField");
                DataField[] left = Enumerable.Range(0, 4).Select(i => (DataField)fields.GetRow(i)).ToArray();
                Assert.DoesNotContain(second, left);
                // The four remaining rows are renamed 1 to 4, with no gap where the second field
                // was.
                Assert.Equal(new[] { "Data Field 1", "Data Field 2", "Data Field 3", "Data Field 4" }, left.Select(f => f.Name));
                DataField first = (DataField)fields.GetRow(0);
                // The friendly name "Facility Code" is saved as DataType FacilityCode, and Length
                // 8 appears as lblLength1 "8".
                first.DataTypeFriendlyName = "Facility Code";
                first.Start = 1;
                first.Length = 8;
                Next(wizard);

                Assert.Equal("wizardPageOutputFormat", Page(wizard));
                Combo(wizard, "ddlOutputFormat").SelectedItem = MapOutputFormat.WIEGAND;
                ((DataField)Grid(wizard, "gridFieldsOutputLen").GetRow(0)).OutputLength = 3;
                Next(wizard);
                // STX index 3 appears as "Even", the bit number 7 is saved as STXBitNumber, and
                // ETX index 4 is saved as ETXBitType OddParity.
                Combo(wizard, "ddlSTX").SelectedIndex = 3;
                Find<TextEdit>(wizard, "txtSTX").Text = "7";
                Combo(wizard, "ddlETX").SelectedIndex = 4;
                // The last two clicks finish the wizard, which closes the dialog and lets btnDM1's
                // click return.
                Next(wizard, 2);
            });
            Click(panel, "btnDM1");

            Assert.Equal("MIFARE DESFire EV1 2K", Summary(panel, "dataMapSummary1", "lblCardType"));
            Assert.Equal("00A1B2", Summary(panel, "dataMapSummary1", "lblAppID"));
            Assert.Equal("3", Summary(panel, "dataMapSummary1", "lblSector"));
            Assert.Equal("Free File Access", Summary(panel, "dataMapSummary1", "lblKeyType"));
            Assert.Equal("DESFire Site Key 2", Summary(panel, "dataMapSummary1", "lblAuthKey"));
            Assert.Equal("Even", Summary(panel, "dataMapSummary1", "lblSTX"));
            Assert.Equal("8", Summary(panel, "dataMapSummary1", "lblLength1"));
            // lbldf3 is visible because four fields were kept.
            Assert.True(Find<Control>(Find<DataMapSummary>(panel, "dataMapSummary1"), "lbldf3").Visible);

            // The 0 is StringSplitOptions.None, so empty sections keep their positions. Section 2
            // of the "======"-separated setting starts with map one's XML, which runs up to the
            // first '|'.
            XElement map = XElement.Parse(((IReaderConfigPlugin)panel).SaveConfiguration().Split(new[] { "======" }, 0)[2].Split('|')[0]);
            Assert.Equal("true", (string)map.Element("DESFireFreeFileAccess"));
            Assert.Equal("AES", (string)map.Element("AuthKeyAlgo"));
            Assert.Equal("NxpAN10922", (string)map.Element("AuthKeyDivAlgo"));
            Assert.Equal("false", (string)map.Element("ClearTextFileTransmission"));
            // Four fields are saved: five were added and one was removed.
            Assert.Equal(4, map.Element("DataFields").Elements().Count());
            Assert.Equal("FacilityCode", (string)map.Element("DataFields").Elements().First().Element("DataType"));
            Assert.Equal("3", (string)map.Element("DataFields").Elements().First().Element("OutputLength"));
            Assert.Equal("WIEGAND", (string)map.Element("OutputFormat"));
            Assert.Equal("7", (string)map.Element("STXBitNumber"));
            Assert.Equal("OddParity", (string)map.Element("ETXBitType"));
        }

        [Fact]
        public void WizardDefinesMifareMap()
        {
            // The wizard is built directly here and opened with ShowDialog, so its DialogResult
            // and GetDataMap can be checked.
            DataMapperWizard wizard = new DataMapperWizard(new EncoderInfo(TestReader.Name), DataManager.KeyManager);
            WhenShown<DataMapperWizard>(w =>
            {
                Next(w);
                Assert.Equal("MIFARE Classic 1K", Combo(w, "ddlCardType").Text);
                Next(w);
                Assert.Equal("wizardPageMifareAppProperties", Page(w));
                // With MIFARE Classic 1K the sector spin stops at 15. After going back and
                // choosing index 1, sectors to read go up to 39 and sector 20 is kept.
                Assert.Equal(15m, Find<SpinEdit>(w, "spinSector").Properties.MaxValue);
                Click(w, "btnBack");
                Assert.Equal("wizardPageSelectCardType", Page(w));
                Combo(w, "ddlCardType").SelectedIndex = 1;
                Next(w);
                Assert.Equal(39m, Find<SpinEdit>(w, "spinSectorsToRead").Properties.MaxValue);
                // The AID text is hex: "1A2B" is 1×4096 + 10×256 + 2×16 + 11 = 6699, the AID
                // asserted below.
                Find<TextEdit>(w, "txtAppIdMifare").Text = "1A2B";
                Find<SpinEdit>(w, "spinSector").Text = "20";
                Find<SpinEdit>(w, "spinSectorsToRead").Text = "2";
                Find<SpinEdit>(w, "spinMifareOffset").Text = "5";
                // Auth key index 1 gives Oid("0802"). MifareKey is never set here and comes out as
                // KeyA.
                Combo(w, "ddlAuthKeyMifare").SelectedIndex = 1;
                Next(w);
                // Going back after adding a field keeps it, so the finished map has exactly one
                // data field.
                Click(w, "btnAddField");
                Click(w, "btnBack");
                Assert.Equal("wizardPageMifareAppProperties", Page(w));
                // Five clicks reach the end. Output format and STX/ETX were left untouched, so
                // they stay DEFAULT_RAW and None.
                Next(w, 5);
            });
            Assert.Equal(DialogResult.OK, wizard.ShowDialog());

            DataMap map = wizard.GetDataMap();
            Assert.Equal(CardType.MifareClassic4K, map.CardType);
            Assert.Equal(6699, map.AID);
            Assert.Equal(20, map.Sector);
            Assert.Equal(2, map.SectorsToRead);
            Assert.Equal(5, map.DataOffset);
            Assert.Equal(MifareKeyType.KeyA, map.MifareKey);
            Assert.Equal(Oid("0802"), map.AuthKey.OID);
            Assert.Single(map.DataFields);
            Assert.Equal(MapOutputFormat.DEFAULT_RAW, map.OutputFormat);
            Assert.Equal(TransmissionBitType.None, map.STXBitType);
            Assert.Equal(TransmissionBitType.None, map.ETXBitType);
        }

        [Fact]
        public void WizardRefusesWrongAidMissingAuthKeyAndNoDataField()
        {
            DataMapperWizard wizard = new DataMapperWizard(new EncoderInfo(TestReader.Name), DataManager.KeyManager);
            WhenShown<DataMapperWizard>(w =>
            {
                Next(w);
                Combo(w, "ddlCardType").SelectedIndex = 3;
                Next(w);
                // "00A1" has only four hex digits, so Next stays on the DESFire page with
                // DesfireAIDWarning.
                Find<TextEdit>(w, "txtAppIdDESFire").Text = "00A1";
                Next(w);
                Assert.Equal("wizardPageDESFireAppProperties", Page(w));
                Click(w, "btnBack");
                Combo(w, "ddlCardType").SelectedIndex = 0;
                Next(w);
                // "1A2" has three digits and is refused with MifareAIDWarning.
                Find<TextEdit>(w, "txtAppIdMifare").Text = "1A2";
                Next(w);
                Assert.Equal("wizardPageMifareAppProperties", Page(w));
                // An empty MIFARE AID is accepted. The first Next reaches the data fields page,
                // and the second is refused with DatFieldRequiredError because no field was added.
                Find<TextEdit>(w, "txtAppIdMifare").Text = "";
                Next(w, 2);
                Assert.Equal("wizardPageDataFields", Page(w));
                Click(w, "btnCancel");
            });
            Assert.Equal(DialogResult.Cancel, wizard.ShowDialog());
            // Cancelling gives DialogResult.Cancel, and the three warnings arrive in the order the
            // pages raised them.
            Assert.Equal(new[] { Resources.DesfireAIDWarning, Resources.MifareAIDWarning, Resources.DatFieldRequiredError }, Messages);

            // Messages is cleared so the next assert counts only what the wizard reports after the
            // EngineId change.
            Messages.Clear();
            Reader.EditSam(sam => sam.SetAttributeValue("EngineId", "ENGINE-WITHOUT-KEYS"));
            wizard = new DataMapperWizard(new EncoderInfo(TestReader.Name), DataManager.KeyManager);
            WhenShown<DataMapperWizard>(w =>
            {
                // After the EngineId change, the third Next stays on the MIFARE page with
                // AuthKeyWarning alone; the empty AID adds no warning.
                Next(w, 2);
                Next(w);
                Assert.Equal("wizardPageMifareAppProperties", Page(w));
                Click(w, "btnCancel");
            });
            wizard.ShowDialog();
            Assert.Equal(new[] { Resources.AuthKeyWarning }, Messages);
        }

        [Fact]
        public void EditingOpensTheWizardOnTheMapAndCancelKeepsIt()
        {
            DataMapperStandardControl panel = Open(new DataMapperStandardControl());
            ((IReaderConfigPlugin)panel).LoadConfiguration(DataMapperSetting("Standard", DesfireMap(), null));
            WhenShown<DataMapperWizard>(wizard =>
            {
                // An edit opens preset from the loaded map: card type index 3, its AID, key index
                // 3, transmission index 0, its auth key and STX index 2.
                Assert.Equal(3, Combo(wizard, "ddlCardType").SelectedIndex);
                Assert.Equal("00A1B2", Find<TextEdit>(wizard, "txtAppIdDESFire").Text);
                Assert.Equal(3, Combo(wizard, "ddlDESFireKey").SelectedIndex);
                Assert.Equal(0, Combo(wizard, "ddlFileTransmissionType").SelectedIndex);
                Assert.Equal("DESFire Site Key 2", Combo(wizard, "ddlAuthKeyDESFire").SelectedItem.ToString());
                Assert.Equal(2, Combo(wizard, "ddlSTX").SelectedIndex);
                // Two clicks reach the DESFire page, and the five after the AID change finish the
                // wizard.
                Next(wizard, 2);
                Find<TextEdit>(wizard, "txtAppIdDESFire").Text = "0000FF";
                Next(wizard, 5);
            });
            Click(panel, "btnDM1");
            Assert.Equal("0000FF", Summary(panel, "dataMapSummary1", "lblAppID"));
            // Length 26 from DesfireMap survives, because only the AID was changed.
            Assert.Equal("26", Summary(panel, "dataMapSummary1", "lblLength1"));

            WhenShown<DataMapperWizard>(wizard =>
            {
                Next(wizard, 2);
                Find<TextEdit>(wizard, "txtAppIdDESFire").Text = "123456";
                Next(wizard);
                ((DataField)Grid(wizard, "gridDataFields").GetRow(0)).Length = 99;
                Click(wizard, "btnCancel");
            });
            Click(panel, "btnDM1");
            Assert.Equal("0000FF", Summary(panel, "dataMapSummary1", "lblAppID"));
            Assert.Contains("<Length>26</Length>", ((IReaderConfigPlugin)panel).SaveConfiguration());
        }

        [Fact]
        public void DeletingAMapLeavesNoMapDefined()
        {
            DataMapperStandardControl panel = Open(new DataMapperStandardControl());
            ((IReaderConfigPlugin)panel).LoadConfiguration(DataMapperSetting("Standard", null, DesfireMap()));
            // Deleting map two resets its summary to NoMapDefined, hides the AID label and drops
            // MapTwo from the saved setting.
            Click(panel, "btnDelete2");

            Assert.Equal(Resources.NoMapDefined, Summary(panel, "dataMapSummary2", "lblCardType"));
            Assert.False(Find<Control>(Find<DataMapSummary>(panel, "dataMapSummary2"), "lblAppID").Visible);
            Assert.DoesNotContain("MapTwo", ((IReaderConfigPlugin)panel).SaveConfiguration());
        }

        [Fact]
        public void SavesAndLoadsAdminKeyAndBothMaps()
        {
            IReaderConfigPlugin first = Open(new DataMapperStandardControl());
            // 0x1234 appears in the summary as "1234", the AID shown as hex text.
            DataMap mifare = new DataMap { CardType = CardType.MifareClassic1K, AID = 0x1234, Sector = 4, AuthKey = new Key { OID = Oid("0801"), KeyLabel = "MIFARE Site Key 1" } };
            string setting = DataMapperSetting("Site A", mifare, DesfireMap());
            Assert.True(first.LoadConfiguration(setting));
            string saved = first.SaveConfiguration();

            DataMapperStandardControl second = Open(new DataMapperStandardControl());
            Assert.True(((IReaderConfigPlugin)second).LoadConfiguration(saved));
            // Saving what was loaded from a saved setting gives identical text, so the round trip
            // is stable.
            Assert.Equal(saved, ((IReaderConfigPlugin)second).SaveConfiguration());
            Assert.Equal("Site A", Combo(second, "ddlSnmpAuthKey").SelectedItem);
            Assert.Equal("1234", Summary(second, "dataMapSummary1", "lblAppID"));
            Assert.Equal("MIFARE Classic 1K", Summary(second, "dataMapSummary1", "lblCardType"));
            Assert.Equal("00A1B2", Summary(second, "dataMapSummary2", "lblAppID"));

            // Loading replaces both maps. Map one has no auth key, so lblAuthKey is empty. Map
            // two, given as null, goes back to NoMapDefined instead of keeping the earlier DESFire
            // map.
            Assert.True(((IReaderConfigPlugin)second).LoadConfiguration(DataMapperSetting("Site A", new DataMap { AID = 0x1234 }, null)));
            Assert.Equal("", Summary(second, "dataMapSummary1", "lblAuthKey"));
            Assert.Equal(Resources.NoMapDefined, Summary(second, "dataMapSummary2", "lblCardType"));
            Assert.DoesNotContain("MapTwo", ((IReaderConfigPlugin)second).SaveConfiguration());

            Reader.EditSam(sam => sam.SetAttributeValue("EngineId", "ENGINE-WITHOUT-KEYS"));
            IReaderConfigPlugin keyless = Open(new DataMapperStandardControl());
            // Even after the EngineId change, the panel's own saved setting loads back and returns
            // true.
            Assert.True(keyless.LoadConfiguration(keyless.SaveConfiguration()));
        }

        [Fact]
        public void ProgramsConfigurationCardWithAdminKeyAndMaps()
        {
            IReaderConfigPlugin panel = Open(new DataMapperStandardControl());
            panel.LoadConfiguration(DataMapperSetting("Site A", DesfireMap(), null));

            // The credits argument 3 is written as the Credits attribute. The AID text "00A1B2" is
            // stored in decimal: 10×4096 + 1×256 + 11×16 + 2 = 41394.
            Assert.True(panel.ProgramConfigCard(TestReader.Name, 3));
            XElement card = Reader.Card.Element("ConfigurationCard");
            Assert.Equal("3", (string)card.Attribute("Credits"));
            Assert.Equal(Oid("0102"), (string)card.Element("AdminKey").Attribute("Oid"));
            Assert.Equal("41394", (string)card.Element("DataMap1").Element("DataMap").Element("AID"));
            // No map two was loaded, so DataMap2 is absent and a successful run reports no
            // message.
            Assert.Null(card.Element("DataMap2"));
            Assert.Empty(Messages);
        }

        [Theory]
        [InlineData("no card", nameof(Resources.ConfigCardNotOnReader))]
        [InlineData("missing key", nameof(Resources.MissingKeyOrCreditOnEncoderError))]
        [InlineData("secure channel", nameof(Resources.SecureChannelError))]
        [InlineData("communication", nameof(Resources.ConfigCardCommunicationError))]
        public void ProgrammingFailuresAreReported(string failure, string message)
        {
            IReaderConfigPlugin panel = Open(new DataMapperStandardControl());
            panel.LoadConfiguration(DataMapperSetting("Standard", DesfireMap(), null));
            // Each case breaks one check in ArtemisProgrammer. A deleted card file makes LoadCard
            // throw NO_CARD. Removing Oid("0902") from the SAM makes WriteToCard throw
            // OBJECT_NOT_FOUND. A SecureChannelKey of "00" fails StartSecureSession with
            // AUTHENTICATION_FAILED. The unclosed "<Card" raises an XmlException that becomes
            // COMMUNICATION_ERROR.
            switch (failure)
            {
                case "no card": System.IO.File.Delete(Reader.CardFile); break;
                case "missing key": Reader.RemoveKey(Oid("0902")); break;
                case "secure channel": Reader.EditSam(sam => sam.SetAttributeValue("SecureChannelKey", "00")); break;
                case "communication": System.IO.File.WriteAllText(Reader.CardFile, "<Card"); break;
            }

            // Every failure must return false and report exactly its one message.
            Assert.False(panel.ProgramConfigCard(TestReader.Name, 1));
            Assert.Equal(new[] { Resources.ResourceManager.GetString(message) }, Messages);
        }
    }
}
