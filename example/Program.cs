using System;
using System.Windows.Forms;

namespace ELBETO.UniversalProgrammer.ReaderConfig.Example
{
    internal static class Program
    {
        /// <summary>
        /// Opens the reader configuration panels for the reader named on the command line.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm(args.Length > 0 ? args[0] : "SampleEncoder"));
        }
    }
}
