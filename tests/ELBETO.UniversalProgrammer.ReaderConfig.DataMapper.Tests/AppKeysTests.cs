/*
 * Exercises the ElbetoAccessAppControl panel through PanelTest's helpers. It covers moving keys
 * between the available and selected lists, round-tripping the admin key and app keys through the
 * plugin's setting string, and programming configuration cards into the reader folder's card file.
 * The two helpers below work only on display text, so every list assertion compares the "Name
 * [Technology]" strings in the order the list boxes are bound.
 */
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties;
using Xunit;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    public class AppKeysTests : PanelTest
    {
        /// <summary>
        /// Reads the bound DataSource rather than the drawn items, so the array follows the binding
        /// order. A list bound to null would make Cast throw here.
        /// </summary>
        private static string[] Listed(ElbetoAccessAppControl panel, string list)
        {
            return ((IEnumerable)Find<ListBoxControl>(panel, list).DataSource).Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// Selects by exact display text. Single fails the test at once when the text is missing or
        /// appears twice, instead of picking the wrong entry.
        /// </summary>
        private static void Pick(ElbetoAccessAppControl panel, string list, string item)
        {
            ListBoxControl box = Find<ListBoxControl>(panel, list);
            box.SelectedItem = ((IEnumerable)box.DataSource).Cast<object>().Single(i => i.ToString() == item);
        }

        [Fact]
        public void ListsKeysAndMovesOneConfigurationPerTechnology()
        {
            ElbetoAccessAppControl panel = Open(new ElbetoAccessAppControl());
            // Three admin key names are offered. The available list pairs key names with
            // technologies, with SO, MIFARE DESFire and MIFARE offered under fewer names than
            // iCLASS and Seos, eight entries in all.
            Assert.Equal(new[] { "Standard", "Site A", "Site B" }, Items(Combo(panel, "ddlSnmpAuthKey")));
            Assert.Equal(new[] { "Standard [iCLASS]", "Site A [iCLASS]", "Standard [MIFARE]", "Site A [MIFARE]", "Standard [MIFARE DESFire]", "Standard [SO]", "Standard [Seos]", "Site A [Seos]" }, Listed(panel, "listAvailable"));

            // Standard [iCLASS] is added with the button and Standard [Seos] by double-click, so
            // both ways of adding are covered.
            Pick(panel, "listAvailable", "Standard [iCLASS]");
            Click(panel, "btnAdd");
            Pick(panel, "listAvailable", "Standard [Seos]");
            DoubleClick(Find<ListBoxControl>(panel, "listAvailable"));
            // Adding Site A [iCLASS] while Standard [iCLASS] is selected replaces it, because only
            // one key per technology stays selected. The replaced entry goes back to the available
            // list, and the new one lands after Seos, as the next two asserts check.
            Pick(panel, "listAvailable", "Site A [iCLASS]");
            Click(panel, "btnAdd");
            Assert.Equal(new[] { "Standard [Seos]", "Site A [iCLASS]" }, Listed(panel, "listSelected"));
            Assert.Contains("Standard [iCLASS]", Listed(panel, "listAvailable"));

            // Removal is also covered both ways, by btnRemove and by double-click. Afterwards all
            // eight entries are available again, so moving lost or duplicated nothing.
            Pick(panel, "listSelected", "Standard [Seos]");
            Click(panel, "btnRemove");
            Pick(panel, "listSelected", "Site A [iCLASS]");
            DoubleClick(Find<ListBoxControl>(panel, "listSelected"));
            Assert.Empty(Listed(panel, "listSelected"));
            Assert.Equal(8, Listed(panel, "listAvailable").Length);
        }

        [Fact]
        public void SavesAndLoadsAdminKeyAndAppKeys()
        {
            IReaderConfigPlugin first = Open(new ElbetoAccessAppControl());
            // The setting is "snmp=<admin key>|" followed by "<technology>=<key name>|" for each
            // selected key, every pair ending in '|'. Saving right after loading gives the same
            // text back.
            Assert.True(first.LoadConfiguration("snmp=Site A|iCLASS=Site A|Seos=Standard|"));
            Assert.Equal("snmp=Site A|iCLASS=Site A|Seos=Standard|", first.SaveConfiguration());

            ElbetoAccessAppControl second = Open(new ElbetoAccessAppControl());
            // Loading into a fresh panel rebuilds the selection in setting order, iCLASS before
            // Seos, and takes the loaded entries out of the available list.
            Assert.True(((IReaderConfigPlugin)second).LoadConfiguration(first.SaveConfiguration()));
            Assert.Equal(new[] { "Site A [iCLASS]", "Standard [Seos]" }, Listed(second, "listSelected"));
            Assert.DoesNotContain("Site A [iCLASS]", Listed(second, "listAvailable"));
            Assert.Equal("Site A", Combo(second, "ddlSnmpAuthKey").SelectedItem);

            // After the SAM's EngineId is changed, a freshly opened panel saves an empty setting,
            // without even the snmp pair.
            Reader.EditSam(sam => sam.SetAttributeValue("EngineId", "ENGINE-WITHOUT-KEYS"));
            Assert.Equal("", ((IReaderConfigPlugin)Open(new ElbetoAccessAppControl())).SaveConfiguration());
        }

        [Fact]
        public void ProgramsAppKeysWithTheIClassEncryptionOverride()
        {
            IReaderConfigPlugin panel = Open(new ElbetoAccessAppControl());
            panel.LoadConfiguration("snmp=Standard|iCLASS=Standard|MIFARE=Site A|");
            // WriteToCard in ArtemisProgrammer appends its element to the card's root and saves
            // the file. So after the two calls, cards[0] and cards[1] hold what the first and
            // second settings produced.
            Assert.True(panel.ProgramConfigCard(TestReader.Name, 2));
            panel.LoadConfiguration("snmp=Site B|iCLASS=Site A|");
            Assert.True(panel.ProgramConfigCard(TestReader.Name, 2));

            XElement[] cards = Reader.Card.Elements("ConfigurationCard").ToArray();
            XElement[] keys = cards[0].Elements("AppKey").ToArray();
            // AppKey elements follow the setting order. The iCLASS key chosen as Standard is
            // written with OverrideEncryptionKey "true", while the Site A iCLASS key in the second
            // card gets "false".
            Assert.Equal(new[] { "iCLASS", "MIFARE" }, keys.Select(k => (string)k.Attribute("Technology")));
            Assert.Equal(Oid("0301"), (string)keys[0].Attribute("Oid"));
            Assert.Equal("true", (string)keys[0].Attribute("OverrideEncryptionKey"));
            Assert.Equal(Oid("0402"), (string)keys[1].Attribute("Oid"));
            Assert.Equal(Oid("0103"), (string)cards[1].Element("AdminKey").Attribute("Oid"));
            Assert.Equal("false", (string)cards[1].Element("AppKey").Attribute("OverrideEncryptionKey"));

            // Without the card file, ArtemisProgrammer.LoadCard throws NO_CARD. The panel must
            // then return false and report exactly one message, because the two earlier successful
            // runs added none.
            System.IO.File.Delete(Reader.CardFile);
            Assert.False(panel.ProgramConfigCard(TestReader.Name, 2));
            Assert.Equal(new[] { Resources.ConfigCardNotOnReader }, Messages);
        }
    }
}
