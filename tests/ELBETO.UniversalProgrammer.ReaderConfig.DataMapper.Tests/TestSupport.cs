/*
 * Shared test scaffolding. TestReader copies the sample reader's SAM and blank card into a fresh
 * temporary folder and points the encoder at it through an environment variable. PanelTest gives
 * each test its own TestReader, hosts panels on forms, and finds controls by name. It also closes
 * message boxes as they appear on a polling timer, recording their texts. Dispose stops the timer,
 * closes the forms, deletes the reader folder, and last rethrows any exception caught while
 * handling a modal form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.Core.ConfigCard;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    /// <summary>
    /// A reader folder of the encoder stand-in for one test, copied from the sample reader (its SAM and a
    /// blank card); the encoder is pointed at it.
    /// </summary>
    public sealed class TestReader : IDisposable
    {
        public const string Name = "TestEncoder";
        /// <summary>
        /// A GUID in "N" format gives each instance its own root, so tests never share reader
        /// files.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "readers-" + Guid.NewGuid().ToString("N"));

        public TestReader()
        {
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Readers", "SampleEncoder");
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(sample, "sam.xml"), SamFile);
            File.Copy(Path.Combine(sample, "card.xml"), CardFile);
            // The variable is process-wide, so the most recently created TestReader decides where
            // the encoder looks.
            Environment.SetEnvironmentVariable("ENCODER_READERS", _root);
        }

        public string Folder { get { return Path.Combine(_root, Name); } }
        public string SamFile { get { return Path.Combine(Folder, "sam.xml"); } }
        public string CardFile { get { return Path.Combine(Folder, "card.xml"); } }

        public XElement Card
        {
            // The card is reloaded on each access, so it shows what the code under test wrote; it
            // throws once the file is deleted.
            get { return XElement.Load(CardFile); }
        }

        /// <summary>
        /// Loads the SAM, applies the edit, and saves it back, so later reads of the file see the
        /// change.
        /// </summary>
        public void EditSam(Action<XElement> edit)
        {
            XElement sam = XElement.Load(SamFile);
            edit(sam);
            sam.Save(SamFile);
        }

        public void RemoveKey(string oid)
        {
            // Single throws if no key, or more than one key, has this OID.
            EditSam(sam => sam.Elements("Key").Single(k => (string)k.Attribute("Oid") == oid).Remove());
        }

        public void Dispose()
        {
            // The variable is cleared before the folder is deleted recursively.
            Environment.SetEnvironmentVariable("ENCODER_READERS", null);
            Directory.Delete(_root, true);
        }
    }

    /// <summary>
    /// A test of panels shown on a form for a test reader, as the host shows them; message boxes are
    /// closed as they come, their texts kept in Messages.
    /// </summary>
    public abstract class PanelTest : IDisposable
    {
        /// <summary>
        /// Key OIDs in these tests are this prefix followed by a four-digit suffix; see Oid.
        /// </summary>
        public static readonly string KeyOidPrefix = "2B06010401868C1F";

        /// <summary>
        /// xUnit creates a new test-class instance for each test, so each test gets fresh reader
        /// files.
        /// </summary>
        protected readonly TestReader Reader = new TestReader();
        protected readonly List<string> Messages = new List<string>();
        private readonly List<Form> _forms = new List<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and modal message boxes pump messages, so
        /// it fires while a box blocks the code under test.
        /// </summary>
        private readonly Timer _messageTimer = new Timer { Interval = 20 };
        /// <summary>
        /// Holds an exception thrown by a WhenShown action; Dispose rethrows it.
        /// </summary>
        private Exception _failure;

        protected PanelTest()
        {
            _messageTimer.Tick += (sender, e) =>
            {
                // ToList takes a snapshot because closing a box changes Application.OpenForms
                // during enumeration.
                foreach (XtraMessageBoxForm box in Application.OpenForms.OfType<XtraMessageBoxForm>().Where(f => f.Visible).ToList())
                {
                    Messages.Add(box.Controls["lblMessage"].Text);
                    box.Close();
                }
            };
            _messageTimer.Start();
        }

        protected static IDataManager DataManager
        {
            get { return ReaderConfigPluginManager.Instance.DataManager; }
        }

        /// <summary>
        /// The reader is set before InitializePlugin so that initialization fills the lists from
        /// this test reader's keys.
        /// </summary>
        protected T Open<T>(T plugin) where T : IReaderConfigPlugin
        {
            Form form = new Form { ClientSize = new Size(640, 480) };
            _forms.Add(form);
            plugin.Control.Dock = DockStyle.Fill;
            form.Controls.Add(plugin.Control);
            plugin.SetCurrentReader(TestReader.Name);
            plugin.InitializePlugin();
            form.Show();
            return plugin;
        }

        protected Form Show(Form form)
        {
            _forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the action on the form of type T once the code under test shows it modally.
        /// </summary>
        protected void WhenShown<T>(Action<T> action) where T : Form
        {
            // Each call has its own timer, which polls until a visible form of type T appears and
            // is disposed on the first hit, so the action runs only once.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                try
                {
                    action(form);
                }
                catch (Exception ex)
                {
                    // The exception is kept and the form closed, so the modal call returns and the
                    // failure surfaces in Dispose.
                    _failure = ex;
                    form.Close();
                }
            };
            timer.Start();
        }

        protected static TControl Find<TControl>(Control parent, string name) where TControl : Control
        {
            // Searches all descendants; Single throws if the name is missing or matched more than
            // once.
            return (TControl)parent.Controls.Find(name, true).Single();
        }

        protected static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        protected static void DoubleClick(Control control)
        {
            // Control has no public way to raise DoubleClick, so its protected OnDoubleClick is
            // invoked through reflection.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        protected static ComboBoxEdit Combo(Control parent, string name)
        {
            return Find<ComboBoxEdit>(parent, name);
        }

        protected static string[] Items(ComboBoxEdit combo)
        {
            // Items are compared through ToString, so list items appear as their descriptions.
            return combo.Properties.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        protected static string Oid(string suffix)
        {
            return KeyOidPrefix + suffix;
        }

        /// <summary>
        /// A Data Mapper setting as SaveConfiguration writes it.
        /// </summary>
        protected static string DataMapperSetting(string adminKey, DataMap map1, DataMap map2)
        {
            // Sections are joined by "|||||" and an absent map leaves its section empty; e.g.
            // DataMapperSetting("K", null, null) gives "snmp======K||||||||||".
            return "snmp======" + adminKey + "|||||" + (map1 == null ? "" : "MapOne======" + Xml(map1)) + "|||||" + (map2 == null ? "" : "MapTwo======" + Xml(map2));
        }

        protected static string Xml(DataMap map)
        {
            using (StringWriter writer = new StringWriter())
            {
                // The settings ask for little-endian UTF-16 without a byte order mark.
                using (XmlWriter xml = XmlWriter.Create(writer, new XmlWriterSettings { Encoding = new UnicodeEncoding(false, false) }))
                {
                    new XmlSerializer(typeof(DataMap)).Serialize(xml, map);
                }
                return writer.ToString();
            }
        }

        /// <summary>
        /// A fixed DESFire map with AES authentication on key 3, application 0x00A1B2, file 2 and
        /// the site key ending 0902.
        /// </summary>
        protected static DataMap DesfireMap()
        {
            DataMap map = new DataMap
            {
                CardType = CardType.MifareDESFireEV1_8K,
                AID = 0x00A1B2,
                FileNumber = 2,
                FileSize = 32,
                DataOffset = 1,
                DESFireKey = DESFireKeyId.Key3,
                AuthKeyAlgo = MapAuthKeyAlgo.AES,
                ClearTextFileTransmission = true,
                AuthKey = new Key { OID = Oid("0902"), KeyLabel = "DESFire Site Key 2" },
                STXBitType = TransmissionBitType.Fixed1
            };
            // One field taking 26 units from start 4, output as BCD in 8 positions.
            map.DataFields.Add(new DataField { Name = "Data Field 1", Start = 4, Length = 26, DataRep = MapDataRep.BCD, OutputLength = 8 });
            return map;
        }

        public void Dispose()
        {
            // Cleanup runs in full before a stored failure is rethrown, so a failing test still
            // removes its forms and reader folder.
            _messageTimer.Dispose();
            foreach (Form form in _forms)
                form.Dispose();
            Reader.Dispose();
            if (_failure != null)
                throw _failure;
        }
    }
}
