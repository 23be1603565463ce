// Stand-in for the reader/encoder SDK (not available here): the SAM of a reader folder (sam.xml) and the
// programmers' common secure session, card scan and card file (card.xml) handling.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using QuaroFen.Asn1.Messaging.Artemis;

namespace QuaroFen.Smartcard.CardEdge.Artemis
{
    public class ArtemisSam : IDisposable
    {
        private readonly XElement _sam;

        internal ArtemisSam(string folder)
        {
            Folder = folder;
            _sam = XElement.Load(Path.Combine(folder, "sam.xml"));
        }

        internal string Folder { get; private set; }

        public string ChipSpecificEngineId
        {
            get { return (string)_sam.Attribute("EngineId"); }
        }

        internal string SecureChannelKey
        {
            get { return (string)_sam.Attribute("SecureChannelKey"); }
        }

        internal bool HoldsKey(string oid)
        {
            return _sam.Elements("Key").Any(k => (string)k.Attribute("Oid") == oid);
        }

        public void Dispose()
        {
        }
    }

    public class CardInfo
    {
    }

    public abstract class ArtemisProgrammer : IDisposable
    {
        private readonly ArtemisSam _sam;

        protected ArtemisProgrammer(ArtemisSam sam)
        {
            _sam = sam;
        }

        public string SecureChannelMasterKey { get; set; }

        public void StartSecureSession()
        {
            if (SecureChannelMasterKey != _sam.SecureChannelKey)
                throw new ArtemisMessageException(ErrorCode.AUTHENTICATION_FAILED);
        }

        public CardInfo ScanFieldForCard()
        {
            LoadCard();
            return new CardInfo();
        }

        private string CardFile
        {
            get { return Path.Combine(_sam.Folder, "card.xml"); }
        }

        protected XDocument LoadCard()
        {
            if (!File.Exists(CardFile))
                throw new ArtemisMessageException(ErrorCode.NO_CARD);
            try
            {
                return XDocument.Load(CardFile);
            }
            catch (XmlException)
            {
                throw new ArtemisMessageException(ErrorCode.COMMUNICATION_ERROR);
            }
        }

        /// <summary>
        /// Appends an element to the card once the SAM is found to hold every key it uses.
        /// </summary>
        protected void WriteToCard(XDocument card, IEnumerable<string> keyOids, XElement element)
        {
            if (keyOids.Any(oid => !_sam.HoldsKey(oid)))
                throw new ArtemisMessageException(ErrorCode.OBJECT_NOT_FOUND);
            card.Root.Add(element);
            card.Save(CardFile);
        }

        public void Dispose()
        {
        }
    }
}
