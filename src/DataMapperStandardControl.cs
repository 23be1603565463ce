/*
 * Holds two optional data maps and a selected SNMP key, lets the user edit or delete each map
 * through a wizard, saves and restores all three as one delimited string, and programs a
 * configuration card from them. _map1 and _map2 are shared by the buttons, Load/Save and
 * ProgramConfigCard. BindForm reads _currentReader, so the reader set before InitializePlugin
 * decides which keys are listed. ProgramConfigCard runs the card generator on a worker thread
 * behind a modal busy dialog; the worker stores _result and closes the dialog. The two small
 * classes at the end display their Description through ToString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using DevExpress.XtraEditors;

using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.Core;
using ELBETO.UniversalProgrammer.Core.ConfigCard;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper {
	public partial class DataMapperStandardControl : XtraUserControl, IReaderConfigPlugin {
		//===========================================================
		// Class fields
		//===========================================================

		protected string _currentReader;
		/// <summary>
		/// A null map means "no map". Every edit, delete and load passes the same value to the
		/// matching summary control so the display stays in step.
		/// </summary>
		protected DataMap _map1=null;
		protected DataMap _map2=null;
		/// <summary>
		/// Written by the worker thread in ProgramConfigCard and read on the UI thread only after
		/// the busy dialog has closed.
		/// </summary>
		protected CardProgrammingResult _result=CardProgrammingResult.Success;
		/// <summary>
		/// Kept as a field so the worker thread's lambda can close the dialog that the UI thread is
		/// showing.
		/// </summary>
		protected BusyDialog _busyDialog = null;

		//===========================================================
		// I/O constants
		//===========================================================
		protected const string _snmpKey = "snmp";
		/// <summary>
		/// Entry and name/value separators for SaveConfiguration and LoadConfiguration; stored keys
		/// and map XML must not contain either token, since loading splits on them.
		/// </summary>
		protected string _delimiter = "|||||";
		protected string _equals = "======";
		protected const string _mapOne = "MapOne";
		protected const string _mapTwo = "MapTwo";

		//===========================================================
		// Constructors
		//===========================================================
		public DataMapperStandardControl() {
			InitializeComponent();
		}

		#region IReaderConfigPlugin Members

		//========================================================
		// Initialization
		//========================================================
		void IReaderConfigPlugin.InitializePlugin() {
			// Replaces the designer titles, which both read "Data Map #1", with the resource
			// strings.
			dataMapSummary1.Title = Properties.Resources.DataMapOne;
			dataMapSummary2.Title = Properties.Resources.DataMapTwo;

			BindForm();
		}

		void IReaderConfigPlugin.SetCurrentReader(string ReaderName) {
			// Used later by BindForm for the SAM engine ID and by the wizards to build their
			// EncoderInfo.
			_currentReader = ReaderName;
		}

		string IReaderConfigPlugin.Name {
			get { return Properties.Resources.DataMapper; }
		}

		Control IReaderConfigPlugin.Control {
			get { return this; }
		}

		//========================================================
		// Configuration card programming
		//========================================================
		bool IReaderConfigPlugin.ProgramConfigCard(string ReaderName, int NumberOfCredits) {
			// With no key selected, SelectedItem is null and ToString throws; the outer catch then
			// logs the exception, shows the unknown-error message and returns false.
			try {
				// build the maps
				ConfigCardGenerator gen = new ConfigCardGenerator(ReaderName, ddlSnmpAuthKey.SelectedItem.ToString());
				// Either map may be null here when the user has not defined it.
				gen.SetDataMap1(_map1);
				gen.SetDataMap2(_map2);

				// program the config card on a different thread so we don't 
				// block the UI

				Thread t = new Thread(() => {
					try {
						// do programming on this thread 
						_result = gen.GenerateCard(ReaderConfigPluginManager.Instance.DataManager, NumberOfCredits);
					} catch (Exception ex) {
						Logging.Instance.LogException(this, TraceEventType.Error, ex);
						// A thrown exception is turned into a result value so the switch below
						// reports it as an unknown error.
						_result = CardProgrammingResult.Exception;
					} finally {
						// close the busy dialog
						this.Invoke(new MethodInvoker(() => {
							// Invoke runs the close on the UI thread that owns the dialog; because
							// this sits in finally, the dialog closes whether generation succeeds
							// or throws.
							_busyDialog.Close();
						}));
					}
				});

				// The dialog is assigned before the thread starts, so the worker never sees a null
				// _busyDialog; ShowDialog blocks until the worker closes it, and then the dialog
				// is disposed.
				using(_busyDialog = new BusyDialog()) {
					t.Start();
					_busyDialog.ShowDialog();
				} // finally dispose the busy dialog

				// report result, etc...
				switch (_result) {
					case CardProgrammingResult.CardNotOnReader:
						XtraMessageBox.Show(Properties.Resources.ConfigCardNotOnReader, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					case CardProgrammingResult.UnknownReason:
					case CardProgrammingResult.Exception:
						XtraMessageBox.Show(Properties.Resources.ConfigCardUnknownError, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					case CardProgrammingResult.CommunicationError:
						XtraMessageBox.Show(Properties.Resources.ConfigCardCommunicationError, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					// These three failures use the Elite card title instead of the config card
					// title.
					case CardProgrammingResult.JcopAppletUpdateError:
						XtraMessageBox.Show(Properties.Resources.JcopAppletUpdateError, Properties.Resources.TitleEliteCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					case CardProgrammingResult.MissingKeyOrCreditOnEncoderError:
						XtraMessageBox.Show(Properties.Resources.MissingKeyOrCreditOnEncoderError, Properties.Resources.TitleEliteCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					case CardProgrammingResult.SecureChannelError:
						XtraMessageBox.Show(Properties.Resources.SecureChannelError, Properties.Resources.TitleEliteCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					// Success and any result not listed above count as success.
					case CardProgrammingResult.Success:
					default:
						return true;
				}

			} catch (Exception ex) {
				Logging.Instance.LogException(this, TraceEventType.Error, ex);
				XtraMessageBox.Show(Properties.Resources.ConfigCardUnknownError, Properties.Resources.TitleConfigCardError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		//========================================================
		// Load / Save config
		//========================================================
		bool IReaderConfigPlugin.LoadConfiguration(string Configuration) {
			try {
				// Entries are separated by the delimiter and each holds a name, the equals token
				// and a value, e.g. "snmp======K1|||||MapOne======<xml>". Empty entries are
				// dropped, so the empty slot written for a missing map is skipped; both maps are
				// cleared first, so a map missing from the text is not kept from before.
				string[] vars = Configuration.Split(new string[] { _delimiter }, StringSplitOptions.RemoveEmptyEntries);
				_map1 = _map2 = null;
				dataMapSummary1.SetDataMap(_map1);
				dataMapSummary2.SetDataMap(_map2);

				// go through the variables one at a time
				foreach (string var in vars) {
					// Entries run in order, so an entry that fails leaves the ones before it
					// applied. With an empty value such as "snmp======", RemoveEmptyEntries leaves
					// one element, varVal[1] throws, and the method returns false.
					string[] varVal = var.Split(new string[] { _equals }, StringSplitOptions.RemoveEmptyEntries);
					switch (varVal[0]) {
						case _snmpKey:
							// Selects the last item whose text matches; if none matches, the
							// selection made by BindForm stays.
							for (int i = 0; i < ddlSnmpAuthKey.Properties.Items.Count; i++) {
								if (ddlSnmpAuthKey.Properties.Items[i].ToString() == varVal[1])
									ddlSnmpAuthKey.SelectedIndex = i;
							}
							break;
						case _mapOne:
							// Malformed XML makes DeserializeMap throw, which ends loading and
							// returns false.
							_map1 = DeserializeMap(varVal[1]);
							dataMapSummary1.SetDataMap(_map1);
							break;
						case _mapTwo:
							_map2 = DeserializeMap(varVal[1]);
							dataMapSummary2.SetDataMap(_map2);
							break;
						default:
							break;
					}
				}
				return true;
			} catch (Exception ex) {
				Logging.Instance.LogException(this, TraceEventType.Error, ex);
				return false;
			}
		}

		/// <summary>
		/// Parses the XML text written by SaveConfiguration back into a DataMap.
		/// </summary>
		private DataMap DeserializeMap(string xml) {
			// load the xml
			XmlSerializer xmlSer = new XmlSerializer(typeof(DataMap));
			XmlReaderSettings settings = new XmlReaderSettings();
			using(StringReader strRdr = new StringReader(xml))
			using(XmlReader xmlRdr = XmlReader.Create(strRdr, settings)) {
				return (DataMap)xmlSer.Deserialize(xmlRdr);
			}
		}

		string IReaderConfigPlugin.SaveConfiguration() {
			StringBuilder savebuilder = new StringBuilder();
			XmlSerializer xmlSer = new XmlSerializer(typeof(DataMap));
			XmlWriterSettings sets = new XmlWriterSettings();
			sets.Encoding = new UnicodeEncoding(false, false);
			// No indentation, so each map's XML stays on one line inside its entry.
			sets.Indent = false;
			sets.OmitXmlDeclaration = false;

			// snmp, left out when no key is selected
			if (ddlSnmpAuthKey.SelectedItem != null) {
				savebuilder.Append(_snmpKey);
				savebuilder.Append(_equals);
				savebuilder.Append(ddlSnmpAuthKey.SelectedItem.ToString());
			}
			// The delimiter is written even when an entry is empty, so the output always has three
			// slots. With no key and no maps the result is just two delimiters, which
			// LoadConfiguration splits into nothing.
			savebuilder.Append(_delimiter);

			// map one
			if (_map1 != null) {
				savebuilder.Append(_mapOne);
				savebuilder.Append(_equals);
				using (StringWriter strWtr = new StringWriter()) {
					using (XmlWriter xmlWtr = XmlWriter.Create(strWtr, sets)) {
						// The inner using disposes the XmlWriter, which flushes it before the
						// StringWriter's text is read.
						xmlSer.Serialize(xmlWtr, _map1);
					}
					savebuilder.Append(strWtr.ToString());
				}
			}

			savebuilder.Append(_delimiter);

			// map two
			if (_map2 != null) {
				savebuilder.Append(_mapTwo);
				savebuilder.Append(_equals);
				using (StringWriter strWtr = new StringWriter()) {
					using (XmlWriter xmlWtr = XmlWriter.Create(strWtr, sets)) {
						xmlSer.Serialize(xmlWtr, _map2);
					}
					savebuilder.Append(strWtr.ToString());
				}
			}

			// that's all she wrote
			return savebuilder.ToString();
		}

		#endregion

		//===========================================================
		// Private methods
		//===========================================================
		private void BindForm() {
			// persist the selected key if we can
			string currSel = (string)ddlSnmpAuthKey.SelectedItem;

			// The current selection was read above because clearing the items also clears the
			// selection.
			ddlSnmpAuthKey.Properties.Items.Clear();
			// The key list depends on the current reader's SAM engine ID.
			var snmpKeys = ElitePrepCardGenerator.GetSnmpKeyConfigurations(
				SamManager.GetSamEngineID(_currentReader), 
				ReaderConfigPluginManager.Instance.DataManager.KeyManager);
			ddlSnmpAuthKey.Properties.Items.AddRange(snmpKeys);

			// only let switch if there are keys
			if (snmpKeys.Count > 0) {
				// The first key is the default, and the previous choice is restored if it is still
				// listed. With no keys, nothing is selected, so SaveConfiguration omits the snmp
				// entry.
				ddlSnmpAuthKey.SelectedIndex = 0;
				if (currSel != null && snmpKeys.Contains(currSel))
					ddlSnmpAuthKey.SelectedItem = currSel;
			}
		}

		//===========================================================
		// UI Event Handlers
		//===========================================================
		private void btnDM1_Click(object sender, EventArgs e) {
			// A new wizard is made on each click and seeded with the current map. The map is
			// replaced only on OK, so Cancel keeps the old one.
			using (DataMapperWizard wiz = new DataMapperWizard(new EncoderInfo(_currentReader), ReaderConfigPluginManager.Instance.DataManager.KeyManager)) {
				if (_map1 != null) wiz.LoadDataMap(_map1);
				if (wiz.ShowDialog() == DialogResult.OK) {
					// get the new map
					_map1 = wiz.GetDataMap();
					dataMapSummary1.SetDataMap(_map1);
				}
			}
		}

		private void btnDM2_Click(object sender, EventArgs e) {
			// Same flow as btnDM1_Click, applied to the second map and summary.
			using (DataMapperWizard wiz = new DataMapperWizard(new EncoderInfo(_currentReader), ReaderConfigPluginManager.Instance.DataManager.KeyManager)) {
				if (_map2 != null) wiz.LoadDataMap(_map2);
				if (wiz.ShowDialog() == DialogResult.OK) {
					// get the new map
					_map2 = wiz.GetDataMap();
					dataMapSummary2.SetDataMap(_map2);
				}
			}
		}

		private void btnDelete1_Click(object sender, EventArgs e) {
			// Clearing the map makes SaveConfiguration leave the map-one slot empty.
			_map1 = null;
			dataMapSummary1.SetDataMap(_map1);
		}

		private void btnDelete2_Click(object sender, EventArgs e) {
			_map2 = null;
			dataMapSummary2.SetDataMap(_map2);
		}
	}

	/// <summary>
	/// ToString returns Description, which is the text a list control shows for the item.
	/// </summary>
	public class ConfigCardListItem {
		public string Description { get; set; }
		public object Value { get; set; }

		public override string ToString() {
			return Description;
		}
	}

	public class CustomOption {
		public string Description { get; set; }
		public QuaroFen.Smartcard.Reader.Artemis.Configuration.ConfigurationItem ConfigItem { get; set; }

		public override string ToString() {
			return Description;
		}
	}
}
