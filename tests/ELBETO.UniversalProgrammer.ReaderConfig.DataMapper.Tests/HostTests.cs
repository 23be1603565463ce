/*
 * Opens the host form on the test reader and checks that it shows the four plugin panels as tabs
 * in a fixed order. Selecting a tab makes that panel the one that the Save, Load and Program
 * buttons act on. Saving writes the panel's setting into the configuration text box, and loading
 * reads it back. Programming passes the credits spinner's value along, and the results are checked
 * in the status label and the card file.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties;
using ELBETO.UniversalProgrammer.ReaderConfig.Example;
using Xunit;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    public class HostTests : PanelTest
    {
        [Fact]
        public void OpensTheFourPanelsAndSavesLoadsAndProgramsTheShownOne()
        {
            Form host = Show(new HostForm(TestReader.Name));
            TabControl tabs = Find<TabControl>(host, "tabPlugins");
            NumericUpDown credits = Find<NumericUpDown>(host, "spinCredits");
            TextBox configuration = Find<TextBox>(host, "txtConfiguration");
            Assert.Equal(new[] { Resources.DataMapper, Resources.LoadELBETOAppKeys, Resources.ElitePrepCard, Resources.iClassLegacyConfigCard }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            // The fourth tab, the legacy card panel, leaves the credits spinner disabled.
            tabs.SelectedIndex = 3;
            Assert.False(credits.Enabled);

            tabs.SelectedIndex = 2;
            Assert.True(credits.Enabled);
            Click(host, "btnSave");
            // With no choice made, both lists of the Elite panel save their first item.
            Assert.Equal("curr=Standard|new=Standard|", configuration.Text);
            configuration.Text = "curr=Site A|new=Site B|";
            Click(host, "btnLoad");
            Assert.Equal("Configuration loaded", Find<Label>(host, "lblStatus").Text);
            // The spinner value of 7 reaches the card as its Credits attribute, and "Site B" as
            // key 0103.
            credits.Value = 7;
            Click(host, "btnProgram");
            Assert.Equal("Card programmed", Find<Label>(host, "lblStatus").Text);

            XElement card = Reader.Card.Element("ElitePrepCard");
            Assert.Equal("7", (string)card.Attribute("Credits"));
            Assert.Equal(Oid("0103"), (string)card.Element("NewAdminKey").Attribute("Oid"));
        }
    }
}
