/*
 * Tests the iClass legacy config card panel. It lists debit keys for three roles and saves them as
 * "cardAuth=…|currReaderAuth=…|newReaderAuth=…|". It names three hive files and needs no
 * credential counter. Programming a blank card first configures it and then personalizes it. A
 * card that is already configured is only personalized, so two calls leave one Media element and
 * two KeyChange elements. The theory covers three ways programming stops: no card, no secure
 * session, or a missing key. Only the missing key produces a message, and in every case the card
 * is left unwritten.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties;
using Xunit;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    public class LegacyConfigCardTests : PanelTest
    {
        /// <summary>
        /// Setting used by the later tests; it must match what SaveConfiguration writes, field
        /// order included.
        /// </summary>
        private const string Setting = "cardAuth=Site A|currReaderAuth=Standard|newReaderAuth=Site B|";

        [Fact]
        public void ListsDebitKeysSavesAndLoadsThem()
        {
            iClassLegacyConfigCardControl first = Open(new iClassLegacyConfigCardControl());
            Assert.Equal(new[] { "Standard", "Site A", "Site B" }, Items(Combo(first, "ddlCardAuthKey")));
            Assert.Equal(new[] { "Standard", "Site A", "Site B" }, Items(Combo(first, "ddlCurrentReaderAuthKey")));
            // The list for the new reader key omits "Standard", so its first item is "Site A".
            Assert.Equal(new[] { "Site A", "Site B" }, Items(Combo(first, "ddlNewReaderAuthKey")));
            Combo(first, "ddlCardAuthKey").SelectedItem = "Site A";
            Combo(first, "ddlNewReaderAuthKey").SelectedItem = "Site B";
            Assert.Equal(Setting, first.SaveConfiguration());

            iClassLegacyConfigCardControl second = Open(new iClassLegacyConfigCardControl());
            Assert.True(second.LoadConfiguration(Setting));
            // A name not in the list is still accepted but leaves the earlier choice in place, so
            // the save below equals Setting.
            Assert.True(second.LoadConfiguration("currReaderAuth=Unknown|"));
            Assert.Equal(Setting, second.SaveConfiguration());

            Assert.Equal(new[] { "quarofen.artemis.cardedge.picopass.hive.xml", "picopassprogrammerapp.hive.xml", "legacyconfigcardprogrammerapp.hive.xml" }, second.AssociatedHiveFiles);
            Assert.False(second.CredentialCounterRequired);

            // With no keys on the engine, all lists are empty and the saved setting is an empty
            // string.
            Reader.EditSam(sam => sam.SetAttributeValue("EngineId", "ENGINE-WITHOUT-KEYS"));
            Assert.Equal("", Open(new iClassLegacyConfigCardControl()).SaveConfiguration());
        }

        [Fact]
        public void ConfiguresABlankCardThenPersonalizesAndOnlyPersonalizesAConfiguredOne()
        {
            iClassLegacyConfigCardControl panel = Open(new iClassLegacyConfigCardControl());
            panel.LoadConfiguration(Setting);

            // The first call configures the blank card; the second finds it configured and only
            // personalizes it.
            Assert.True(panel.ProgramConfigCard(TestReader.Name, 0));
            Assert.True(panel.ProgramConfigCard(TestReader.Name, 0));

            // Single proves the second call did not configure the card again.
            XElement media = Reader.Card.Elements("Media").Single();
            Assert.Equal(Oid("0201"), (string)media.Attribute("CredentialKey"));
            Assert.Equal(Oid("0202"), (string)media.Attribute("CreditKey"));
            Assert.Equal(Oid("0205"), (string)media.Attribute("DebitKey"));
            Assert.Equal(Oid("0203"), (string)media.Attribute("Book0ConfigurationPageKey"));
            // The second key change carries the card debit key 0205 and replaces reader debit key
            // 0204 with 0206.
            XElement[] changes = Reader.Card.Elements("KeyChange").ToArray();
            Assert.Equal(2, changes.Length);
            Assert.Equal(Oid("0205"), (string)changes[1].Attribute("CurrentCardDebitKey"));
            Assert.Equal(Oid("0204"), (string)changes[1].Attribute("CurrentReaderDebitKey"));
            Assert.Equal(Oid("0206"), (string)changes[1].Attribute("NewReaderDebitKey"));
            Assert.Empty(Messages);
        }

        [Theory]
        [InlineData("no card")]
        [InlineData("secure session")]
        [InlineData("missing key")]
        public void StopsWithoutACardASecureSessionOrAKey(string failure)
        {
            iClassLegacyConfigCardControl panel = Open(new iClassLegacyConfigCardControl());
            panel.LoadConfiguration(Setting);
            // Each case breaks a different step: the card file, the SAM's channel key, or the key
            // used for the book 0 configuration page.
            switch (failure)
            {
                case "no card": File.Delete(Reader.CardFile); break;
                case "secure session": Reader.EditSam(sam => sam.SetAttributeValue("SecureChannelKey", "00")); break;
                case "missing key": Reader.RemoveKey(Oid("0203")); break;
            }

            Assert.False(panel.ProgramConfigCard(TestReader.Name, 0));
            // Only the missing key is reported; the other two failures return false without a
            // message box.
            Assert.Equal(failure == "missing key" ? new[] { Resources.MissingKeyOrCreditOnEncoderError } : new string[0], Messages);
            // A deleted card file must stay absent; otherwise the card must have no elements
            // written.
            Assert.True(failure == "no card" ? !File.Exists(Reader.CardFile) : !Reader.Card.HasElements);
        }
    }
}
