/*
 * Finds the engine ID of the SAM in a named reader and pairs it with the secure channel key kept
 * in the key data. SamAuthentication stores that pairing in a static CurrentSam, which
 * SetCurrentReader replaces; readers of CurrentSam depend on it having been set first, and it is
 * shared by the whole process.
 */
using System.Linq;
using System.Xml.Linq;
using QuaroFen.Asn1.Messaging.Artemis.Support;
using QuaroFen.Smartcard.CardEdge.Artemis;

namespace ELBETO.UniversalProgrammer.Base
{
    public static class SamManager
    {
        /// <summary>
        /// The engine ID of the SAM in the reader/encoder of that name.
        /// </summary>
        public static string GetSamEngineID(string readerName)
        {
            // Opens a dispatcher and the SAM for this one query and disposes both before
            // returning, so every call talks to the reader again.
            using (Dispatcher dispatcher = DispatcherFactory.BuildDispatcher(readerName))
            using (ArtemisSam sam = dispatcher.GetArtemisSam())
            {
                return sam.ChipSpecificEngineId;
            }
        }
    }

    public class EncoderInfo
    {
        public EncoderInfo(string readerName)
        {
            EngineID = SamManager.GetSamEngineID(readerName);
        }

        public string EngineID { get; private set; }
    }

    /// <summary>
    /// The secure channel keys the program holds for each SAM engine.
    /// </summary>
    public class SamAuthManager
    {
        private readonly XElement _keyData;

        public SamAuthManager(XElement keyData)
        {
            _keyData = keyData;
        }

        internal AuthenticatedSam GetSam(string engineId)
        {
            XElement sam = _keyData.Elements("Sam").FirstOrDefault(s => (string)s.Attribute("EngineId") == engineId);
            // An engine missing from the key data still yields an AuthenticatedSam, with a null
            // key; only the first Sam element with the ID is read.
            return new AuthenticatedSam(engineId, sam == null ? null : (string)sam.Attribute("SecureChannelKey"));
        }
    }

    public class AuthenticatedSam
    {
        private readonly string _secureChannelKey;

        internal AuthenticatedSam(string engineId, string secureChannelKey)
        {
            EngineID = engineId;
            _secureChannelKey = secureChannelKey;
        }

        public string EngineID { get; private set; }

        public string GetSecureChannelKey()
        {
            return _secureChannelKey;
        }
    }

    public static class SamAuthentication
    {
        public static AuthenticatedSam CurrentSam { get; private set; }

        public static void SetCurrentReader(SamAuthManager samAuthManager, string readerName)
        {
            // If reading the engine ID throws, CurrentSam keeps its earlier value.
            CurrentSam = samAuthManager.GetSam(SamManager.GetSamEngineID(readerName));
        }
    }
}
