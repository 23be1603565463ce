/*
 * Builds the prep card carrying the reader's current and new admin key OIDs, both resolved as SNMP
 * admin keys against the reader's SAM through the base WriteCard; the static helper lists the
 * admin key configurations the key data offers, Standard included.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using ELBETO.UniversalProgrammer.Base;

namespace ELBETO.UniversalProgrammer.Core.ConfigCard
{
    /// <summary>
    /// Builds the prep card that moves a reader from its current admin key to a new one.
    /// </summary>
    public class ElitePrepCardGenerator : CardGenerator
    {
        public ElitePrepCardGenerator(string readerName) : base(readerName)
        {
        }

        public CardProgrammingResult GenerateCard(IDataManager dataManager, string currentAdminKey, string newAdminKey, int numberOfCredits)
        {
            CardProgrammingResult result = WriteCard(dataManager, () => new XElement("ElitePrepCard",
                new XAttribute("Credits", numberOfCredits),
                new XElement("CurrentAdminKey", new XAttribute("Oid", KeyOid(currentAdminKey, SnmpAdminKey))),
                new XElement("NewAdminKey", new XAttribute("Oid", KeyOid(newAdminKey, SnmpAdminKey)))));
            // For this card a secure channel failure is reported as a communication error.
            return result == CardProgrammingResult.SecureChannelError ? CardProgrammingResult.CommunicationError : result;
        }

        public static List<string> GetSnmpKeyConfigurations(string engineId, IKeyManager keyManager)
        {
            return keyManager.GetConfiguration(engineId, SnmpAdminKey, true, (int)KeyTypes.SnmpAdministrationKey);
        }
    }
}
