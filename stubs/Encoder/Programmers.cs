// Stand-in for the reader/encoder SDK (not available here): the card programmers, which write what they
// program into the card file of the reader folder.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using QuaroFen.Smartcard.CardEdge.Artemis;

namespace QuaroFen.Smartcard.Reader.Artemis.Configuration
{
    public class ConfigurationItem
    {
    }
}

namespace QuaroFen.UniversalEncoder.Stubs.PicopassProgrammer
{
    public class PicopassProgrammer : ArtemisProgrammer
    {
        public PicopassProgrammer(ArtemisSam sam) : base(sam)
        {
        }

        public bool IsConfigurationOfBlankCardsAllowed()
        {
            return LoadCard().Root.Element("Media") == null;
        }
    }
}

namespace QuaroFen.UniversalEncoder.Stubs.LegacyConfigCardProgrammer
{
    public enum LegacyConfigCardProgrammerStatus
    {
        CARD_ALREADY_CONFIGURED
    }

    public class LegacyConfigCardProgrammerException : Exception
    {
        public LegacyConfigCardProgrammerException(LegacyConfigCardProgrammerStatus status)
            : base("Legacy configuration card error " + status)
        {
            Status = status;
        }

        public LegacyConfigCardProgrammerStatus Status { get; private set; }
    }

    public class LegacyConfigCardKeyChangeParameters
    {
        public string CurrentCardDebitKeyOid { get; set; }
        public string CurrentReaderDebitKeyOid { get; set; }
        public string NewReaderDebitKeyOid { get; set; }
    }

    public class LegacyConfigCardProgrammer : ArtemisProgrammer
    {
        public LegacyConfigCardProgrammer(ArtemisSam sam) : base(sam)
        {
        }

        public void ConfigureMedia(string credentialKeyOid, string creditKeyOid, string debitKeyOid, string book0ConfigurationPageKeyOid)
        {
            XDocument card = LoadCard();
            if (card.Root.Element("Media") != null)
                throw new LegacyConfigCardProgrammerException(LegacyConfigCardProgrammerStatus.CARD_ALREADY_CONFIGURED);
            WriteToCard(card, new[] { credentialKeyOid, creditKeyOid, debitKeyOid, book0ConfigurationPageKeyOid },
                new XElement("Media",
                    new XAttribute("CredentialKey", credentialKeyOid),
                    new XAttribute("CreditKey", creditKeyOid),
                    new XAttribute("DebitKey", debitKeyOid),
                    new XAttribute("Book0ConfigurationPageKey", book0ConfigurationPageKeyOid)));
        }

        public void PersonalizeMedia(LegacyConfigCardKeyChangeParameters parameters)
        {
            WriteToCard(LoadCard(), new[] { parameters.CurrentCardDebitKeyOid, parameters.CurrentReaderDebitKeyOid, parameters.NewReaderDebitKeyOid },
                new XElement("KeyChange",
                    new XAttribute("CurrentCardDebitKey", parameters.CurrentCardDebitKeyOid),
                    new XAttribute("CurrentReaderDebitKey", parameters.CurrentReaderDebitKeyOid),
                    new XAttribute("NewReaderDebitKey", parameters.NewReaderDebitKeyOid)));
        }
    }
}

namespace QuaroFen.UniversalEncoder.Stubs.ConfigCardProgrammer
{
    public class ConfigCardProgrammer : ArtemisProgrammer
    {
        public ConfigCardProgrammer(ArtemisSam sam) : base(sam)
        {
        }

        /// <summary>
        /// Writes a configuration card whose content uses the given keys of the SAM.
        /// </summary>
        public void WriteConfigurationCard(IEnumerable<string> keyOids, XElement configuration)
        {
            WriteToCard(LoadCard(), keyOids, configuration);
        }
    }
}
