using System.Windows.Forms;

namespace ELBETO.UniversalProgrammer.Base
{
    /// <summary>
    /// A reader configuration panel that the programmer loads, binds to a reader and asks to program
    /// configuration cards.
    /// </summary>
    public interface IReaderConfigPlugin
    {
        string Name { get; }
        Control Control { get; }
        void InitializePlugin();
        void SetCurrentReader(string ReaderName);
        bool ProgramConfigCard(string ReaderName, int NumberOfCredits);
        bool LoadConfiguration(string Configuration);
        string SaveConfiguration();
    }

    public interface IReaderConfigPluginExt
    {
        string[] AssociatedHiveFiles { get; }
        bool CredentialCounterRequired { get; }
    }
}
