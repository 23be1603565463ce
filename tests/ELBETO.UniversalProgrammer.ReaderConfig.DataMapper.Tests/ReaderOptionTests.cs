/*
 * Unit-tests the reader option helper types without a panel or reader. A version range prints as
 * "min+", "<=max", "min-max" or an empty string, and it is valid with either bound alone. An
 * option's enabled state is kept in its check box and it sorts by OID. The saved string of an
 * option value is converted to and from its editor control, with conversion chosen by option type:
 * bit, list, hex integer or integer.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Xunit;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper.Tests
{
    public class ReaderOptionTests
    {
        [Fact]
        public void VersionRangePrintsAndIsValidWithOneBound()
        {
            Assert.Equal("1.2+", new OptionVersionInfo { MinVersion = "1.2" }.ToString());
            Assert.Equal("<=2.0", new OptionVersionInfo { MaxVersion = "2.0" }.ToString());
            Assert.Equal("1.2-2.0", new OptionVersionInfo { MinVersion = "1.2", MaxVersion = "2.0" }.ToString());
            Assert.Equal("", new OptionVersionInfo().ToString());
            // One bound is enough for a valid range; with neither bound the range is invalid.
            Assert.True(new OptionVersionInfo { MaxVersion = "2.0" }.IsValid);
            Assert.False(new OptionVersionInfo().IsValid);
        }

        [Fact]
        public void OptionIsEnabledThroughItsCheckBoxAndSortsByOid()
        {
            ReaderConfigInfo option = new ReaderConfigInfo("Beep", "1.3.2", new CheckEdit());
            // IsEnabled is stored in the check box's Checked state.
            option.IsEnabled = true;
            Assert.True(option.CheckEditControl.Checked);
            ReaderConfigInfo withoutCheckBox = new ReaderConfigInfo("LED", "1.3.1", null);
            withoutCheckBox.IsEnabled = true;
            // Without a check box, setting IsEnabled has no effect and it reads false.
            Assert.False(withoutCheckBox.IsEnabled);

            List<ReaderConfigInfo> options = new List<ReaderConfigInfo> { option, withoutCheckBox };
            // Sorting compares OIDs, so "1.3.1" (LED) comes before "1.3.2" (Beep).
            options.Sort();
            Assert.Equal(new[] { withoutCheckBox, option }, options);
        }

        [Fact]
        public void OptionValuesConvertToAndFromTheirSavedString()
        {
            ComboBoxEdit bit = new ComboBoxEdit();
            bit.Properties.Items.AddRange(new object[] { "Off", "On" });
            ReaderConfigOptionInfo bitOption = new ReaderConfigOptionInfo { OptionType = ReaderOptionType.Bit, OptionControl = bit };
            // A bit value of "1" selects item index 1, "On", and reading back gives "1".
            bitOption.StringValue = "1";
            Assert.Equal("On", bit.SelectedItem);
            Assert.Equal("1", bitOption.StringValue);

            ComboBoxEdit list = new ComboBoxEdit();
            // List items carry ulong values; StringValue picks the item whose Value equals the
            // parsed number.
            list.Properties.Items.AddRange(new object[] { new ConfigCardListItem { Description = "Slow", Value = 2UL }, new ConfigCardListItem { Description = "Fast", Value = 5UL } });
            list.SelectedIndex = 0;
            ReaderConfigOptionInfo listOption = new ReaderConfigOptionInfo { OptionType = ReaderOptionType.List, OptionControl = list };
            listOption.StringValue = "5";
            Assert.Equal("Fast", list.SelectedItem.ToString());
            // No item has value 9, so the selection stays on "Fast" and reads back as "5".
            listOption.StringValue = "9";
            Assert.Equal("5", listOption.StringValue);

            TextEdit hex = new TextEdit();
            ReaderConfigOptionInfo hexOption = new ReaderConfigOptionInfo { OptionType = ReaderOptionType.HexInteger, OptionControl = hex };
            hexOption.StringValue = "1F";
            Assert.Equal("1F", hex.Text);
            // The control is a TextEdit, not a SpinEdit, so SpinEditControl is null.
            Assert.Null(hexOption.SpinEditControl);

            SpinEdit spin = new SpinEdit();
            // MaxValue is raised to 100 so that 42 lies within the spinner's range.
            spin.Properties.MaxValue = 100;
            ReaderConfigOptionInfo integerOption = new ReaderConfigOptionInfo { OptionType = ReaderOptionType.Integer, OptionControl = spin };
            integerOption.StringValue = "42";
            Assert.Equal(42m, spin.Value);
            Assert.Equal("42", integerOption.StringValue);

            // CustomOption prints its Description.
            Assert.Equal("Quiet", new CustomOption { Description = "Quiet" }.ToString());
        }
    }
}
