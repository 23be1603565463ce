/*
 * Collects a configuration card's choices through setters, namely the admin key configuration, up
 * to two data maps and an optional key configuration for each card technology, then builds the
 * card XML inside the base class's WriteCard so every key is resolved against the reader's SAM.
 * The static helpers list the configurations the key data offers for each technology, giving the
 * choices a caller can pass back to the setters.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using ELBETO.UniversalProgrammer.Base;

namespace ELBETO.UniversalProgrammer.Core.ConfigCard
{
    /// <summary>
    /// Builds a configuration card carrying the reader's admin key, its data maps and its app keys.
    /// </summary>
    public class ConfigCardGenerator : CardGenerator
    {
        public const int MifareCustomKeyType = 6;
        public const int DESFireCustomKeyType = 16;

        /// <summary>
        /// Row i pairs the technology name written on the card with the key name looked up; the
        /// setters and the Get...Configurations helpers pick rows by position, 0 for iCLASS up to 4
        /// for Seos, so the rows must keep this order.
        /// </summary>
        private static readonly string[,] AppKeys =
        {
            { "iCLASS", "ICLASS_APP_KEY" },
            { "MIFARE", "MIFARE_APP_KEY" },
            { "MIFARE DESFire", "DESFIRE_APP_KEY" },
            { "SO", "SO_APP_KEY" },
            { "Seos", "SEOS_APP_KEY" }
        };

        private readonly string _adminKeyConfiguration;
        /// <summary>
        /// One slot per AppKeys row; a null slot leaves that technology's key off the card.
        /// </summary>
        private readonly string[] _appKeyConfigurations = new string[AppKeys.GetLength(0)];
        private DataMap _dataMap1;
        private DataMap _dataMap2;

        public ConfigCardGenerator(string readerName, string adminKeyConfiguration) : base(readerName)
        {
            _adminKeyConfiguration = adminKeyConfiguration;
        }

        public bool OverrideIClassEncryptionKey { get; set; }

        public void SetDataMap1(DataMap map) { _dataMap1 = map; }
        public void SetDataMap2(DataMap map) { _dataMap2 = map; }

        public void SetIClassELBETOAppKey(string configuration) { _appKeyConfigurations[0] = configuration; }
        public void SetMifareELBETOAppKey(string configuration) { _appKeyConfigurations[1] = configuration; }
        public void SetDesFireELBETOAppKey(string configuration) { _appKeyConfigurations[2] = configuration; }
        public void SetSoELBETOAppKey(string configuration) { _appKeyConfigurations[3] = configuration; }
        public void SetSeosELBETOAppKey(string configuration) { _appKeyConfigurations[4] = configuration; }

        public CardProgrammingResult GenerateCard(IDataManager dataManager, int numberOfCredits)
        {
            return WriteCard(dataManager, () =>
            {
                // MapElement gives null for a map that was never set, and XElement skips null
                // content, so the card then simply lacks that DataMap element; the admin key,
                // unlike the others, is always required.
                XElement card = new XElement("ConfigurationCard",
                    new XAttribute("Credits", numberOfCredits),
                    new XElement("AdminKey", new XAttribute("Oid", KeyOid(_adminKeyConfiguration, SnmpAdminKey))),
                    MapElement("DataMap1", _dataMap1),
                    MapElement("DataMap2", _dataMap2));
                for (int i = 0; i < _appKeyConfigurations.Length; i++)
                {
                    if (_appKeyConfigurations[i] == null)
                        continue;
                    XElement appKey = new XElement("AppKey",
                        new XAttribute("Technology", AppKeys[i, 0]),
                        new XAttribute("Oid", KeyOid(_appKeyConfigurations[i], AppKeys[i, 1])));
                    // Only the iCLASS key (row 0) carries the OverrideEncryptionKey flag.
                    if (i == 0)
                        appKey.Add(new XAttribute("OverrideEncryptionKey", OverrideIClassEncryptionKey));
                    card.Add(appKey);
                }
                return card;
            });
        }

        private XElement MapElement(string name, DataMap map)
        {
            if (map == null)
                return null;
            // Classic 1K and 4K maps need a custom key of type 6; both DESFire types need type 16.
            bool mifare = map.CardType == CardType.MifareClassic1K || map.CardType == CardType.MifareClassic4K;
            RequireCustomKey(map.AuthKey, mifare ? MifareCustomKeyType : DESFireCustomKeyType);
            // RequireCustomKey runs first, so a map whose key is not one of the SAM's custom keys
            // is never serialized. The whole DataMap is serialized into a separate document, and
            // its root is nested under the DataMap1 or DataMap2 element.
            XDocument xml = new XDocument();
            using (var writer = xml.CreateWriter())
            {
                new XmlSerializer(typeof(DataMap)).Serialize(writer, map);
            }
            return new XElement(name, xml.Root);
        }

        public static List<string> GetiClassConfigurations(string engineId, IKeyManager keyManager)
        {
            // includeStandard is true, so the Standard configuration is offered as well; the type
            // compared is 101, the number of KeyTypes.IClassAppKey.
            return keyManager.GetConfiguration(engineId, AppKeys[0, 1], true, (int)KeyTypes.IClassAppKey);
        }

        public static List<string> GetMifareConfigurations(string engineId, IKeyManager keyManager)
        {
            return keyManager.GetConfiguration(engineId, AppKeys[1, 1], true, (int)KeyTypes.MifareAppKey);
        }

        public static List<string> GetDESFireConfigurations(string engineId, IKeyManager keyManager)
        {
            return keyManager.GetConfiguration(engineId, AppKeys[2, 1], true, (int)KeyTypes.DESFireAppKey);
        }

        public static List<string> GetSoConfigurations(string engineId, IKeyManager keyManager)
        {
            return keyManager.GetConfiguration(engineId, AppKeys[3, 1], true, (int)KeyTypes.SoAppKey);
        }

        public static List<string> GetSeosConfigurations(string engineId, IKeyManager keyManager)
        {
            return keyManager.GetConfiguration(engineId, AppKeys[4, 1], true, (int)KeyTypes.SeosAppKey);
        }
    }
}
