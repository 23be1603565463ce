/*
 * Sample host window that shows the reader configuration plug-ins as tabs and drives the selected
 * one. Each plug-in is given the reader name and initialized before its control goes into a tab
 * page, and the plug-in object is kept in the page's Tag, where CurrentPlugin reads it back, so
 * Save, Load and Program always act on the tab in view. Save puts the plug-in's configuration text
 * into the text box, Load passes that text back, and Program passes the reader name and credit
 * count; outcomes appear in the status label.
 */
using System.Drawing;
using System.Windows.Forms;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper;

namespace ELBETO.UniversalProgrammer.ReaderConfig.Example
{
    /// <summary>
    /// Does the programmer's part for the plug-ins: one tab a panel, and Save, Load and Program for the
    /// shown one.
    /// </summary>
    public class HostForm : Form
    {
        private readonly string _readerName;
        private readonly TabControl tabPlugins = new TabControl { Name = "tabPlugins", Dock = DockStyle.Fill };
        private readonly TextBox txtConfiguration = new TextBox { Name = "txtConfiguration", Location = new Point(8, 8), Size = new Size(500, 21) };
        private readonly NumericUpDown spinCredits = new NumericUpDown { Name = "spinCredits", Location = new Point(70, 40), Size = new Size(60, 21), Value = 1 };
        private readonly Label lblStatus = new Label { Name = "lblStatus", Location = new Point(400, 42), Size = new Size(200, 21) };

        public HostForm(string readerName)
        {
            _readerName = readerName;
            Text = "Reader configuration - " + readerName;
            ClientSize = new Size(640, 480);

            // The order of this array is the tab order, and the first plug-in is the one selected
            // at start.
            foreach (IReaderConfigPlugin plugin in new IReaderConfigPlugin[] { new DataMapperStandardControl(), new ElbetoAccessAppControl(), new ElitePrepCardControl(), new iClassLegacyConfigCardControl() })
            {
                plugin.SetCurrentReader(readerName);
                plugin.InitializePlugin();
                TabPage page = new TabPage(plugin.Name) { Tag = plugin };
                plugin.Control.Dock = DockStyle.Fill;
                page.Controls.Add(plugin.Control);
                tabPlugins.TabPages.Add(page);
            }
            // Credits are refreshed on each tab change, and once more at the end of the
            // constructor for the first tab.
            tabPlugins.SelectedIndexChanged += (sender, e) => ShowCredits();

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 72 };
            bottom.Controls.Add(txtConfiguration);
            bottom.Controls.Add(new Label { Text = "Credits:", Location = new Point(8, 42), Size = new Size(60, 21) });
            bottom.Controls.Add(spinCredits);
            bottom.Controls.Add(Button("btnSave", "Save", 520, 6, (sender, e) => txtConfiguration.Text = CurrentPlugin.SaveConfiguration()));
            bottom.Controls.Add(Button("btnLoad", "Load", 140, 38, (sender, e) =>
                lblStatus.Text = CurrentPlugin.LoadConfiguration(txtConfiguration.Text) ? "Configuration loaded" : "Configuration not loaded"));
            bottom.Controls.Add(Button("btnProgram", "Program", 230, 38, (sender, e) =>
                lblStatus.Text = CurrentPlugin.ProgramConfigCard(_readerName, (int)spinCredits.Value) ? "Card programmed" : "Card not programmed"));
            bottom.Controls.Add(lblStatus);
            // WinForms docks the last added control first, so the bottom panel takes its strip
            // before the Fill-docked tabs take the space left above it.
            Controls.Add(tabPlugins);
            Controls.Add(bottom);
            ShowCredits();
        }

        private IReaderConfigPlugin CurrentPlugin
        {
            get { return (IReaderConfigPlugin)tabPlugins.SelectedTab.Tag; }
        }

        /// <summary>
        /// The credits box is off for a panel that says it needs no credential counter.
        /// </summary>
        private void ShowCredits()
        {
            IReaderConfigPluginExt ext = CurrentPlugin as IReaderConfigPluginExt;
            // A plug-in without the extension interface keeps the box enabled.
            spinCredits.Enabled = ext == null || ext.CredentialCounterRequired;
        }

        private static Button Button(string name, string text, int x, int y, System.EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(x, y), Size = new Size(80, 25) };
            button.Click += click;
            return button;
        }
    }
}
