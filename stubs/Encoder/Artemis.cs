// Stand-in for the reader/encoder SDK (not available here): errors and the dispatcher that opens a reader,
// where each reader is a folder under one root folder holding its SAM (sam.xml) and, when a card is in
// the field, the card (card.xml).
using System;
using System.IO;
using QuaroFen.Smartcard.CardEdge.Artemis;

namespace QuaroFen.Asn1.Messaging.Artemis
{
    public enum ErrorCode
    {
        NO_CARD,
        OBJECT_NOT_FOUND,
        AUTHENTICATION_FAILED,
        COMMUNICATION_ERROR
    }

    public class ArtemisMessageException : Exception
    {
        public ArtemisMessageException(ErrorCode errorCode)
            : base("Encoder error " + errorCode)
        {
            ErrorCode = errorCode;
        }

        public ErrorCode ErrorCode { get; private set; }
    }
}

namespace QuaroFen.Asn1.Messaging.Artemis.Support
{
    public static class DispatcherFactory
    {
        /// <summary>
        /// Folder holding one folder per reader: ENCODER_READERS when set, else Readers beside the program.
        /// </summary>
        public static string ReadersRoot
        {
            get
            {
                return Environment.GetEnvironmentVariable("ENCODER_READERS")
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Readers");
            }
        }

        public static Dispatcher BuildDispatcher(string readerName)
        {
            string folder = Path.Combine(ReadersRoot, readerName);
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException("No reader named " + readerName + " in " + ReadersRoot);
            return new Dispatcher(folder);
        }
    }

    public class Dispatcher : IDisposable
    {
        private readonly string _folder;

        internal Dispatcher(string folder)
        {
            _folder = folder;
        }

        public ArtemisSam GetArtemisSam()
        {
            return new ArtemisSam(_folder);
        }

        public void Dispose()
        {
        }
    }
}
