/*
 * Loads the key data file once and shares it: the plug-in manager singleton is built on first
 * access to Instance, reading KeyData.xml from the application's base folder. The DataManager it
 * holds parses that XML a single time and hands the same tree to both the key lookup and the SAM
 * secure channel lookup.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace ELBETO.UniversalProgrammer.Base
{
    public interface IDataManager
    {
        IKeyManager KeyManager { get; }
        SamAuthManager SamAuthManager { get; }
    }

    /// <summary>
    /// The program's key data, read from KeyData.xml beside the program.
    /// </summary>
    public class DataManager : IDataManager
    {
        public DataManager(string keyDataFile)
        {
            // XElement.Load throws if the file is missing or is not well-formed XML, so the error
            // shows on the first access to Instance.
            XElement keyData = XElement.Load(keyDataFile);
            KeyManager = new KeyManager(keyData);
            SamAuthManager = new SamAuthManager(keyData);
        }

        public IKeyManager KeyManager { get; private set; }
        public SamAuthManager SamAuthManager { get; private set; }
    }

    public class ReaderConfigPluginManager
    {
        /// <summary>
        /// Lazy in its default thread-safe mode builds the instance only once even when several
        /// threads ask first; an exception from the constructor is cached and thrown again on every
        /// later access.
        /// </summary>
        private static readonly Lazy<ReaderConfigPluginManager> _instance = new Lazy<ReaderConfigPluginManager>(() => new ReaderConfigPluginManager());

        private ReaderConfigPluginManager()
        {
            DataManager = new DataManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyData.xml"));
        }

        public static ReaderConfigPluginManager Instance
        {
            get { return _instance.Value; }
        }

        public IDataManager DataManager { get; private set; }
    }
}
