/*
 * Base of the card generators: a subclass passes WriteCard a callback that builds the card XML
 * and, while building, calls KeyOid or RequireCustomKey for each key the card names. Those helpers
 * use the key manager and engine ID that WriteCard sets just before the callback runs, and record
 * every key OID used. WriteCard then opens a secure session on the reader's SAM and hands the card
 * and that OID list to the encoder's programmer. Failures come back as a CardProgrammingResult
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using ELBETO.UniversalProgrammer.Base;
using QuaroFen.Asn1.Messaging.Artemis;
using QuaroFen.Asn1.Messaging.Artemis.Support;
using QuaroFen.Smartcard.CardEdge.Artemis;
using QuaroFen.UniversalEncoder.Stubs.ConfigCardProgrammer;

namespace ELBETO.UniversalProgrammer.Core.ConfigCard
{
    /// <summary>
    /// Resolves the keys a card carries for the reader's SAM and writes the card through the encoder.
    /// </summary>
    public abstract class CardGenerator
    {
        protected const string SnmpAdminKey = "SNMP_ADMIN_KEY";

        private readonly string _readerName;
        /// <summary>
        /// Cleared at the start of each WriteCard; keeps order and repeats, e.g. an admin key named
        /// twice is listed twice.
        /// </summary>
        private readonly List<string> _keyOids = new List<string>();
        private IKeyManager _keyManager;
        private string _engineId;

        protected CardGenerator(string readerName)
        {
            _readerName = readerName;
        }

        /// <summary>
        /// The OID of a key the card carries; a key the key data lacks for the SAM ends the run.
        /// </summary>
        protected string KeyOid(string configuration, string keyName)
        {
            // The KeyNotFoundException thrown below is caught by WriteCard and reported as
            // MissingKeyOrCreditOnEncoderError.
            IKnownKey key = _keyManager.FindOid(_engineId, configuration, keyName);
            if (key == null)
                throw new KeyNotFoundException(configuration + " " + keyName);
            _keyOids.Add(key.OID);
            return key.OID;
        }

        /// <summary>
        /// A data map's auth key must be one of the SAM's custom keys of its type.
        /// </summary>
        protected void RequireCustomKey(Key key, int keyType)
        {
            // Contains uses Key.Equals, so only the OID has to match one of the SAM's custom keys;
            // the label may differ.
            if (key == null || !_keyManager.GetCustomKeys(_engineId, keyType).Contains(key))
                throw new KeyNotFoundException(key == null ? "no key" : key.KeyLabel);
            _keyOids.Add(key.OID);
        }

        protected CardProgrammingResult WriteCard(IDataManager dataManager, Func<XElement> buildCard)
        {
            try
            {
                // The engine ID is read from the SAM actually fitted in the reader, and the fields
                // set here must be in place before buildCard runs, because KeyOid and
                // RequireCustomKey read them.
                SamAuthentication.SetCurrentReader(dataManager.SamAuthManager, _readerName);
                _keyManager = dataManager.KeyManager;
                _engineId = SamAuthentication.CurrentSam.EngineID;
                _keyOids.Clear();
                // The card is built before any reader session opens, so a missing key ends the run
                // before the card is touched.
                XElement card = buildCard();

                using (Dispatcher dispatcher = DispatcherFactory.BuildDispatcher(_readerName))
                using (ArtemisSam sam = dispatcher.GetArtemisSam())
                using (ConfigCardProgrammer programmer = new ConfigCardProgrammer(sam))
                {
                    // Only message errors in setting the key or starting the session count as a
                    // secure channel failure; the same exception type later on is sorted by its
                    // error code in the outer handler.
                    try
                    {
                        programmer.SecureChannelMasterKey = SamAuthentication.CurrentSam.GetSecureChannelKey();
                        programmer.StartSecureSession();
                    }
                    catch (ArtemisMessageException)
                    {
                        return CardProgrammingResult.SecureChannelError;
                    }
                    programmer.ScanFieldForCard();
                    programmer.WriteConfigurationCard(_keyOids, card);
                    return CardProgrammingResult.Success;
                }
            }
            catch (KeyNotFoundException)
            {
                return CardProgrammingResult.MissingKeyOrCreditOnEncoderError;
            }
            catch (ArtemisMessageException ex)
            {
                // NO_CARD means no card was found in the field; OBJECT_NOT_FOUND is reported like
                // a missing key; any other code counts as a communication error. Exceptions of
                // other types are not caught here.
                switch (ex.ErrorCode)
                {
                    case ErrorCode.NO_CARD:
                        return CardProgrammingResult.CardNotOnReader;
                    case ErrorCode.OBJECT_NOT_FOUND:
                        return CardProgrammingResult.MissingKeyOrCreditOnEncoderError;
                    default:
                        return CardProgrammingResult.CommunicationError;
                }
            }
            catch (IOException)
            {
                return CardProgrammingResult.CommunicationError;
            }
        }
    }
}
