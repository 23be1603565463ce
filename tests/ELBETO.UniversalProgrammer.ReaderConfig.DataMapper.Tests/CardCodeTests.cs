/*
 * Checks that ConfigCardGenerator refuses cards whose admin, data map or SO keys the test key data
 * cannot supply, and that a data field's friendly type name sets its DataType.
 */
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.Core.ConfigCard;
using Xunit;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    public class CardCodeTests : PanelTest
    {
        [Fact]
        public void KeysTheKeyDataLacksStopTheCardBeforeTheEncoder()
        {
            // Each of three setups must give MissingKeyOrCreditOnEncoderError: an admin key named
            // "Unknown", a data map whose auth key is Oid("0901"), and an SO app key "Site A".
            // AppKeysTests lists SO only under Standard.
            Assert.Equal(CardProgrammingResult.MissingKeyOrCreditOnEncoderError, new ConfigCardGenerator(TestReader.Name, "Unknown").GenerateCard(DataManager, 1));

            ConfigCardGenerator generator = new ConfigCardGenerator(TestReader.Name, "Standard");
            generator.SetDataMap1(new DataMap { CardType = CardType.MifareClassic1K, AuthKey = new Key { OID = Oid("0901") } });
            Assert.Equal(CardProgrammingResult.MissingKeyOrCreditOnEncoderError, generator.GenerateCard(DataManager, 1));

            generator = new ConfigCardGenerator(TestReader.Name, "Standard");
            generator.SetSoELBETOAppKey("Site A");
            Assert.Equal(CardProgrammingResult.MissingKeyOrCreditOnEncoderError, generator.GenerateCard(DataManager, 1));
            // The card file is still without elements, so none of the three attempts wrote
            // anything to it.
            Assert.False(Reader.Card.HasElements);
        }

        [Fact]
        public void DataFieldFriendlyNameSetsItsDataType()
        {
            DataField field = new DataField();
            field.DataTypeFriendlyName = DataMap.GetDataTypeFriendlyName(MapDataType.IssueLevel);
            Assert.Equal(MapDataType.IssueLevel, field.DataType);
            // A name that matches no data type leaves DataType as it was, IssueLevel here, instead
            // of resetting it.
            field.DataTypeFriendlyName = "Unknown";
            Assert.Equal(MapDataType.IssueLevel, field.DataType);
        }
    }
}
