/*
 * Answers key questions from one XML tree of key data: every lookup first narrows to the Key
 * elements under the Sam elements whose EngineId matches the given engine, then filters those on
 * their Name, Type, Configuration, Oid and Label attributes. KeyManager keeps no state beyond that
 * tree, so each call reads it again and sees the same data. Key is the value handed back; two Keys
 * with the same OID count as one, which lets a list of keys be searched with Contains whatever
 * their labels say.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ELBETO.UniversalProgrammer.Base
{
    /// <summary>
    /// The enum overload of FindOid passes a member's name as text, so each name must match a Name
    /// attribute in the key data exactly, e.g. Credit looks for Name="Credit".
    /// </summary>
    public enum KeyIdentifier
    {
        Credential,
        Credit,
        Debit,
        Book0ConfigurationPage
    }

    public enum KeyTypes
    {
        /// <summary>
        /// The numbers run up from 100, each member one more than the one before, e.g. IClassAppKey
        /// is 101 and SeosAppKey is 106; they are compared with a Key element's Type attribute.
        /// </summary>
        SnmpAdministrationKey = 100,
        IClassReaderDebitKey,
        IClassAppKey,
        MifareAppKey,
        DESFireAppKey,
        SoAppKey,
        SeosAppKey
    }

    public interface IKnownKey
    {
        string OID { get; }
    }

    /// <summary>
    /// A key known to the program. Keys are equal when their OIDs are.
    /// </summary>
    public class Key : IKnownKey
    {
        public string OID { get; set; }
        public string KeyLabel { get; set; }

        public override string ToString()
        {
            return KeyLabel;
        }

        public override bool Equals(object obj)
        {
            Key key = obj as Key;
            return key != null && key.OID == OID;
        }

        public override int GetHashCode()
        {
            // A null OID hashes to 0, which agrees with Equals, where two keys with null OIDs are
            // equal.
            return OID == null ? 0 : OID.GetHashCode();
        }
    }

    public interface IKeyManager
    {
        List<string> GetConfiguration(string engineId, string keyIdentifier, bool includeStandard, int keyType);
        IKnownKey FindOid(string engineId, string configuration, KeyIdentifier keyIdentifier);
        IKnownKey FindOid(string engineId, string configuration, string keyName);
        List<Key> GetCustomKeys(string engineId, int keyType);
    }

    /// <summary>
    /// Looks keys up in the key data: one Sam element per SAM engine, holding Key elements with
    /// Configuration, Name, Type, Oid and Label.
    /// </summary>
    public class KeyManager : IKeyManager
    {
        private const string StandardConfiguration = "Standard";
        private readonly XElement _keyData;

        public KeyManager(XElement keyData)
        {
            _keyData = keyData;
        }

        private IEnumerable<XElement> Keys(string engineId)
        {
            // Keys of every Sam element with this engine ID are merged in document order; an
            // engine absent from the data gives an empty sequence. A missing EngineId reads as
            // null, so a null engineId matches Sam elements that have none.
            return _keyData.Elements("Sam").Where(s => (string)s.Attribute("EngineId") == engineId).Elements("Key");
        }

        public List<string> GetConfiguration(string engineId, string keyIdentifier, bool includeStandard, int keyType)
        {
            // A Key without a Type attribute counts as type 0 here. A Key without a Configuration
            // yields a null entry, which passes the Standard filter. Distinct keeps the first
            // appearance of each name, e.g. two keys under "Site A" give one "Site A" entry.
            return Keys(engineId)
                .Where(k => (string)k.Attribute("Name") == keyIdentifier && ((int?)k.Attribute("Type") ?? 0) == keyType)
                .Select(k => (string)k.Attribute("Configuration"))
                .Where(c => includeStandard || c != StandardConfiguration)
                .Distinct()
                .ToList();
        }

        public IKnownKey FindOid(string engineId, string configuration, KeyIdentifier keyIdentifier)
        {
            return FindOid(engineId, configuration, keyIdentifier.ToString());
        }

        public IKnownKey FindOid(string engineId, string configuration, string keyName)
        {
            // Returns the first match in document order, or null when no Key has both this
            // configuration and this name.
            return Keys(engineId)
                .Where(k => (string)k.Attribute("Configuration") == configuration && (string)k.Attribute("Name") == keyName)
                .Select(ToKey)
                .FirstOrDefault();
        }

        public List<Key> GetCustomKeys(string engineId, int keyType)
        {
            // Unlike GetConfiguration, a missing Type stays null here and so never matches; Name
            // is not checked, so every key of the type is returned.
            return Keys(engineId).Where(k => (int?)k.Attribute("Type") == keyType).Select(ToKey).ToList();
        }

        private static Key ToKey(XElement key)
        {
            // When Label is missing, the configuration name becomes the label that ToString shows.
            return new Key { OID = (string)key.Attribute("Oid"), KeyLabel = (string)key.Attribute("Label") ?? (string)key.Attribute("Configuration") };
        }
    }
}
