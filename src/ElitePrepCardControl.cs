/*
 * Provides a reader-configuration plugin panel where the user picks a current and a new SNMP key
 * configuration, then writes a prep card that uses them. InitializePlugin fills both combo boxes
 * with keys for the reader stored by SetCurrentReader. It keeps earlier selections that are still
 * offered. ProgramConfigCard runs card generation on a worker thread behind a modal busy dialog,
 * then turns the result into an error message or success. LoadConfiguration and SaveConfiguration
 * round-trip the two selections as "key=value" items joined by "|". Call SetCurrentReader before
 * InitializePlugin so the key list matches the reader, and call InitializePlugin before
 * LoadConfiguration, which can only select items already in the lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using DevExpress.XtraEditors;

using ELBETO.UniversalProgrammer.Base;
using ELBETO.UniversalProgrammer.Core;
using ELBETO.UniversalProgrammer.Core.ConfigCard;
using ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    public partial class ElitePrepCardControl : XtraUserControl, IReaderConfigPlugin
    {
        /// <summary>
        /// Written by the worker thread and read on the UI thread after ShowDialog returns. The
        /// dialog closes only in the worker's finally block, so the read always follows the write.
        /// </summary>
        protected CardProgrammingResult _result;
        protected string _readerName = string.Empty;
        /// <summary>
        /// Both separators are shared by LoadConfiguration and SaveConfiguration, so changing one
        /// changes the stored format in both directions.
        /// </summary>
        protected string _delimiter = "|";
        protected string _equals = "=";
        /// <summary>
        /// Held in a field so the worker thread's finally block can reach the dialog and close it.
        /// </summary>
        protected BusyDialog _busyDialog;

        public ElitePrepCardControl()
        {
            InitializeComponent();
        }

        #region IReaderConfigPlugin
        string IReaderConfigPlugin.Name
        {
            get { return Resources.ElitePrepCard; }
        }

        System.Windows.Forms.Control IReaderConfigPlugin.Control
        {
            get { return this; }
        }

        void IReaderConfigPlugin.InitializePlugin()
        {
            BindForm();
        }

        void IReaderConfigPlugin.SetCurrentReader(string ReaderName)
        {
            _readerName = ReaderName;
        }

        /// <summary>
        /// The generator is built from the ReaderName argument, not from _readerName. The key list
        /// shown in the combos came from _readerName, so the two should name the same reader.
        /// </summary>
        bool IReaderConfigPlugin.ProgramConfigCard(string ReaderName, int NumberOfCredits)
        {
            try
            {
                ElitePrepCardGenerator generator = new ElitePrepCardGenerator(ReaderName);

                Thread t = new Thread(() =>
                {
                    try
                    {
                        // Both combo boxes must have a selection here; a null SelectedItem throws,
                        // which the catch turns into Exception.
                        _result = generator.GenerateCard(ReaderConfigPluginManager.Instance.DataManager, ddlCurrentSNMPKeys.SelectedItem.ToString(), ddlNewSNMPKeys.SelectedItem.ToString(), NumberOfCredits);
                    }
                    catch (Exception ex)
                    {
                        Logging.Instance.LogException(this, TraceEventType.Error, ex);
                        _result = CardProgrammingResult.Exception;
                    }
                    finally
                    {
                        // Invoke runs Close on the UI thread. Without this call, ShowDialog below
                        // would never return and the UI would stay blocked.
                        this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                        {
                            _busyDialog.Close();
                        }));
                    }
                });
                // ShowDialog blocks here and still pumps messages, which lets the worker's Invoke
                // run. The using block disposes the dialog once the worker has closed it.
                using (_busyDialog = new BusyDialog())
                {
                    t.Start();
                    _busyDialog.ShowDialog();
                }
                // Only the five failure values listed below show a message and return false. Any
                // other value, including success, falls to default and returns true.
                switch (_result)
                {
                    case CardProgrammingResult.CardNotOnReader:
                        {
                            XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.EliteCardNotOnReader, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    case CardProgrammingResult.Exception:
                    case CardProgrammingResult.UnknownReason:
                        {
                            XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.EliteCardUnknownError, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    case CardProgrammingResult.CommunicationError:
                        {
                            XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.EliteCardCommunicationError, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    case CardProgrammingResult.JcopAppletUpdateError:
                        {
                            XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.JcopAppletUpdateError, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    case CardProgrammingResult.MissingKeyOrCreditOnEncoderError:
                        {
                            XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.MissingKeyOrCreditOnEncoderError, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    default:
                        {
                            return true;
                        }
                }
            }
            catch (Exception ex)
            {
                // Reached when the generator constructor, thread start or dialog throws. Errors
                // inside the worker are handled by its own catch and arrive here as
                // CardProgrammingResult.Exception.
                Logging.Instance.LogException(this, TraceEventType.Error, ex);
                XtraMessageBox.Show(ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.EliteCardUnknownError, ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Properties.Resources.TitleEliteCardError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return false;
        }

        bool IReaderConfigPlugin.LoadConfiguration(string Configuration)
        {
            try
            {
                // For example, "curr=A|new=B|" yields the items "curr=A" and "new=B".
                // RemoveEmptyEntries drops the empty piece after the trailing delimiter. A null
                // Configuration throws and lands in the catch, which returns false.
                var items = Configuration.Split(new string[] { _delimiter }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in items)
                {
                    // "curr=A" splits into ["curr","A"]. An item such as "curr=" splits into one
                    // field, so fields[1] throws and the whole load returns false. A value that
                    // itself contains "=" keeps only the text before that sign.
                    var fields = item.Split(new string[] { _equals }, StringSplitOptions.RemoveEmptyEntries);
                    switch (fields[0])
                    {
                        case "curr":
                            // Values are matched by exact string. If nothing matches, the
                            // selection stays as it was. The loop does not stop at the first hit,
                            // so with duplicate items the last match wins.
                            for (int i = 0; i < ddlCurrentSNMPKeys.Properties.Items.Count; i++)
                            {
                                if (ddlCurrentSNMPKeys.Properties.Items[i].ToString() == fields[1])
                                    ddlCurrentSNMPKeys.SelectedIndex = i;
                            }
                            break;
                        case "new":
                            for (int i = 0; i < ddlNewSNMPKeys.Properties.Items.Count; i++)
                            {
                                if (ddlNewSNMPKeys.Properties.Items[i].ToString() == fields[1])
                                    ddlNewSNMPKeys.SelectedIndex = i;
                            }
                            break;
                        default:
                            // Unknown keys are skipped, so extra items in the string do no harm.
                            break;
                    }
                }
                // Returns true even when neither value matched an item in the lists.
                return true;
            }
            catch (Exception ex)
            {
                Logging.Instance.LogException(this, TraceEventType.Error, ex);
                return false;
            }
        }

        /// <summary>
        /// Produces the format LoadConfiguration reads, e.g. "curr=A|new=B|"; a combo with no
        /// selection is left out.
        /// </summary>
        string IReaderConfigPlugin.SaveConfiguration()
        {
            StringBuilder result = new StringBuilder();
            if (ddlCurrentSNMPKeys.SelectedItem != null)
            {
                result.Append("curr");
                result.Append(_equals);
                result.Append(ddlCurrentSNMPKeys.SelectedItem.ToString());
                result.Append(_delimiter);
            }
            if (ddlNewSNMPKeys.SelectedItem != null)
            {
                result.Append("new");
                result.Append(_equals);
                result.Append(ddlNewSNMPKeys.SelectedItem.ToString());
                result.Append(_delimiter);
            }
            return result.ToString();
        }
        #endregion

        /// <summary>
        /// Saves both selections, rebuilds both lists from the keys for _readerName, selects the
        /// first entry, and then restores each saved selection if it is still in the new list. For
        /// example, with old selection "B" and new list ["A","B"], the combo ends on "B". With list
        /// ["A","C"], it ends on "A".
        /// </summary>
        private void BindForm()
        {
            string currentKey = (string)ddlCurrentSNMPKeys.SelectedItem;
            string newKey = (string)ddlNewSNMPKeys.SelectedItem;
            ddlCurrentSNMPKeys.Properties.Items.Clear();
            ddlNewSNMPKeys.Properties.Items.Clear();
            // Both combos are filled from this one list, so they always offer the same choices.
            List<string> snmpKeys = ElitePrepCardGenerator.GetSnmpKeyConfigurations(SamManager.GetSamEngineID(_readerName), ReaderConfigPluginManager.Instance.DataManager.KeyManager);
            ddlCurrentSNMPKeys.Properties.Items.AddRange(snmpKeys);
            ddlNewSNMPKeys.Properties.Items.AddRange(snmpKeys);
            // When the list is empty, this method selects nothing. SaveConfiguration then writes
            // an empty string, and ProgramConfigCard hits a null SelectedItem.
            if(snmpKeys.Count > 0)
            {
                ddlCurrentSNMPKeys.SelectedIndex = 0;
                ddlNewSNMPKeys.SelectedIndex = 0;
                if(currentKey != null && snmpKeys.Contains(currentKey)) ddlCurrentSNMPKeys.SelectedItem = currentKey;
                if(newKey != null && snmpKeys.Contains(newKey)) ddlNewSNMPKeys.SelectedItem = newKey;
            }
        }
    }
}
