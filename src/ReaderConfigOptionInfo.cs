/*
 * Links one reader configuration option to the DevExpress editor that shows it, and converts the
 * option's value to and from a string according to its ReaderOptionType. Bit and Boolean options
 * use the combo box's selected index. List options use the numeric Value of the selected
 * ConfigCardListItem. HexInteger options use the raw editor text, and Integer options use the spin
 * editor's value. OptionControl must hold the editor type that matches OptionType, because the
 * typed accessors return null for any other editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    internal class ReaderConfigOptionInfo
    {
        /// <summary>
        /// The UI that the control is using to edit and display this data.  THis differs from
        /// the respective control for a given option type because often the "native" controls
        /// are wrapped inside of another control that allows for locking, etc, or is inside of
        /// a container.
        /// </summary>
        public Control OptionControl { get; set; }

        public ReaderOptionType OptionType { get; set; }

        public string ID { get; set; }

        public int SizeInBits { get; set; }

        public int BitNumber { get; set; }

        public bool IsFirstBit { get; set; }
        public bool IsLastBit { get; set; }

        /// <summary>
        /// Returns OptionControl only when it is a ComboBoxEdit, and null for any other editor or
        /// for no editor. Bit, Boolean and List options therefore need a combo box in
        /// OptionControl, or StringValue dereferences null.
        /// </summary>
        public ComboBoxEdit ComboBoxControl
        {
            get
            {
                if (OptionControl != null && OptionControl is ComboBoxEdit)
                    return OptionControl as ComboBoxEdit;
                return null;
            }
        }

        public SpinEdit SpinEditControl
        {
            get
            {
                if (OptionControl != null && OptionControl is SpinEdit)
                    return OptionControl as SpinEdit;
                return null;
            }
        }

        public TextEdit TextEditControl
        {
            get
            {
                if (OptionControl != null && OptionControl is TextEdit)
                    return OptionControl as TextEdit;
                return null;
            }
        }

        /// <summary>
        /// The getter returns null for any OptionType not listed in the switch. For example, a
        /// Boolean option whose second entry is selected yields "1", and a List item whose Value is
        /// 5 yields "5".
        /// </summary>
        public string StringValue
        {
            get
            {
                switch (OptionType)
                {
                    case ReaderOptionType.Bit:
                    case ReaderOptionType.Boolean:
                        return ComboBoxControl.SelectedIndex.ToString();
                    case ReaderOptionType.List:
                        {
                            ConfigCardListItem selectedItem = ComboBoxControl.SelectedItem as ConfigCardListItem;
                            // The unboxing cast needs Value to hold a boxed ulong exactly; a boxed
                            // int or long would throw InvalidCastException.
                            return ((ulong)selectedItem.Value).ToString();
                        }
                    case ReaderOptionType.HexInteger:
                        return TextEditControl.Text;
                    case ReaderOptionType.Integer:
                        return SpinEditControl.Value.ToString();
                }
                return null;
            }
            set
            {
                switch (OptionType)
                {
                    case ReaderOptionType.Bit:
                    case ReaderOptionType.Boolean:
                        // The value must be a decimal index such as "0" or "1"; int.Parse throws
                        // FormatException on anything else.
                        ComboBoxControl.SelectedIndex = int.Parse(value);
                        break;
                    case ReaderOptionType.List:
                        // Selects the first item whose Value equals the parsed number. For "3",
                        // the first item with Value 3 is chosen; if no item matches, the current
                        // selection is left as it was.
                        ulong newVal = ulong.Parse(value);
                        foreach (ConfigCardListItem item in ComboBoxControl.Properties.Items)
                        {
                            if ((ulong)item.Value == newVal)
                            {
                                ComboBoxControl.SelectedItem = item;
                                // This break leaves only the foreach, so with duplicate values the
                                // earliest item wins.
                                break;
                            }
                        }
                        break;
                    case ReaderOptionType.HexInteger:
                        // The hex text is stored exactly as given, with no parsing or checking.
                        TextEditControl.Text = value;
                        break;
                    case ReaderOptionType.Integer:
                        // decimal.Parse reads the string with the current culture's number format.
                        SpinEditControl.Value = decimal.Parse(value);
                        break;
                }
            }
        }
    }
}
