/*
 * Tests the Elite prep card panel against a fresh reader folder. The panel fills both key lists
 * from the encoder's keys and saves the two choices as a "curr=…|new=…|" string. That string is
 * reloaded into a second panel, which programs the card, and the encoder writes an ElitePrepCard
 * element to the card file. The second test walks the failure paths in order and checks that each
 * adds its own message and leaves the card without elements.
 */
using System.Xml.Linq;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties;
using Xunit;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    public class ElitePrepCardTests : PanelTest
    {
        [Fact]
        public void ListsSavesLoadsAndProgramsThePrepCard()
        {
            ElitePrepCardControl first = Open(new ElitePrepCardControl());
            Assert.Equal(new[] { "Standard", "Site A", "Site B" }, Items(Combo(first, "ddlCurrentSNMPKeys")));
            Assert.Equal(new[] { "Standard", "Site A", "Site B" }, Items(Combo(first, "ddlNewSNMPKeys")));
            Combo(first, "ddlNewSNMPKeys").SelectedItem = "Site B";
            string saved = ((IReaderConfigPlugin)first).SaveConfiguration();
            // Only the new-key list was changed, so the current key stays on its first item,
            // "Standard".
            Assert.Equal("curr=Standard|new=Site B|", saved);

            IReaderConfigPlugin second = Open(new ElitePrepCardControl());
            Assert.True(second.LoadConfiguration(saved));
            Assert.True(second.ProgramConfigCard(TestReader.Name, 4));
            XElement card = Reader.Card.Element("ElitePrepCard");
            // In the sample SAM, "Standard" resolves to the key ending 0101 and "Site B" to the
            // one ending 0103.
            Assert.Equal(Oid("0101"), (string)card.Element("CurrentAdminKey").Attribute("Oid"));
            Assert.Equal(Oid("0103"), (string)card.Element("NewAdminKey").Attribute("Oid"));
            // The credits argument of 4 passed to ProgramConfigCard is written as the Credits
            // attribute.
            Assert.Equal("4", (string)card.Attribute("Credits"));

            Reader.EditSam(sam => sam.SetAttributeValue("EngineId", "ENGINE-WITHOUT-KEYS"));
            // If the SAM's engine has no keys, both lists are empty, so saving yields an empty
            // string.
            Assert.Equal("", ((IReaderConfigPlugin)Open(new ElitePrepCardControl())).SaveConfiguration());
        }

        [Fact]
        public void ReportsAKeyTheEncoderLacksAndAMissingCard()
        {
            IReaderConfigPlugin panel = Open(new ElitePrepCardControl());
            panel.LoadConfiguration("curr=Standard|new=Site A|");
            // "Site A" resolves to 0102, so after its removal the encoder lacks the chosen key.
            Reader.RemoveKey(Oid("0102"));
            Assert.False(panel.ProgramConfigCard(TestReader.Name, 1));
            System.IO.File.Delete(Reader.CardFile);
            Assert.False(panel.ProgramConfigCard(TestReader.Name, 1));
            new XElement("Card").Save(Reader.CardFile);
            Reader.EditSam(sam => sam.SetAttributeValue("SecureChannelKey", "00"));
            // With the channel key altered, the card is present but communication with it fails.
            Assert.False(panel.ProgramConfigCard(TestReader.Name, 1));
            Assert.False(Reader.Card.HasElements);
            Assert.Equal(new[] { Resources.MissingKeyOrCreditOnEncoderError, Resources.EliteCardNotOnReader, Resources.EliteCardCommunicationError }, Messages);
        }
    }
}
