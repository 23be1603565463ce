// Stand-in for the DevExpress WinForms controls (not available here): DevExpress.XtraEditors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public XtraUserControl()
        {
            appearance.Changed += (s, e) => appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance => appearance;
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public LabelControl()
        {
            AutoSize = true;
            appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance => appearance;

        private void ApplyAppearance()
        {
            appearance.ApplyTo(this);
            HorzAlignment align = appearance.TextOptions.HAlignment;
            TextAlign = align == HorzAlignment.Far ? ContentAlignment.TopRight
                : align == HorzAlignment.Center ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
        }
    }

    public class SimpleButton : Button
    {
    }

    public class CheckEdit : CheckBox
    {
    }

    public class TextEdit : UserControl
    {
        private readonly TextBox box;
        private readonly RepositoryItemTextEdit properties;
        private string accepted = string.Empty;
        private bool reverting;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            box = new TextBox { Dock = DockStyle.Fill };
            box.TextChanged += OnBoxTextChanged;
            Controls.Add(box);
            Size = new Size(100, 20);
        }

        public RepositoryItemTextEdit Properties => properties;

        public override string Text
        {
            get => box == null ? base.Text : box.Text;
            set
            {
                if (box == null)
                    base.Text = value;
                else
                    box.Text = value ?? string.Empty;
            }
        }

        internal virtual bool Accepts(string text)
        {
            if (text.Length == 0)
                return true;
            if (properties.MaxLength > 0 && text.Length > properties.MaxLength)
                return false;
            // This stub enforces only a RegEx mask, and it lets any text through when the pattern
            // is invalid. It ignores other mask types, such as numeric or date-time masks, which
            // DevExpress editors do enforce.
            string mask = properties.Mask.EditMask;
            if (properties.Mask.MaskType == MaskType.RegEx && !string.IsNullOrEmpty(mask))
            {
                try
                {
                    return Regex.IsMatch(text, "^(?:" + mask + ")$");
                }
                catch (ArgumentException)
                {
                    return true;
                }
            }
            return true;
        }

        internal virtual void OnTextAccepted(string text) { }

        private void OnBoxTextChanged(object sender, EventArgs e)
        {
            if (reverting)
                return;
            string text = box.Text;
            if (!Accepts(text))
            {
                reverting = true;
                int caret = Math.Max(0, box.SelectionStart - (text.Length - accepted.Length));
                box.Text = accepted;
                box.SelectionStart = Math.Min(caret, accepted.Length);
                reverting = false;
                return;
            }
            accepted = text;
            OnTextAccepted(text);
            if (box.Text == text)
                OnTextChanged(EventArgs.Empty);
        }
    }

    public class SpinEdit : TextEdit
    {
        private decimal value;

        public SpinEdit() : base(new RepositoryItemSpinEdit())
        {
            Text = "0";
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get => value;
            set
            {
                this.value = Clamp(value);
                Text = this.value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Only the digits 0 to 9 are accepted, so a minus sign or a decimal separator is refused.
        /// Clamp then truncates the value to a whole number of at least 0. The DevExpress SpinEdit
        /// accepts negative and fractional values by default.
        /// </summary>
        internal override bool Accepts(string text)
        {
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return !(Properties.MaxLength > 0 && text.Length > Properties.MaxLength);
        }

        internal override void OnTextAccepted(string text)
        {
            decimal parsed;
            if (text.Length == 0 || !decimal.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out parsed))
            {
                value = 0;
                return;
            }
            value = Clamp(parsed);
            if (value != parsed)
                Text = value.ToString(CultureInfo.InvariantCulture);
        }

        private decimal Clamp(decimal v)
        {
            v = decimal.Truncate(v);
            if (Properties.MaxValue > 0 && v > Properties.MaxValue)
                v = decimal.Truncate(Properties.MaxValue);
            return v < 0 ? 0 : v;
        }
    }

    public class ComboBoxEdit : UserControl
    {
        private readonly ComboBox box;
        private readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();
        private int selectedIndex = -1;
        private bool syncing;

        public ComboBoxEdit()
        {
            // The inner box uses DropDownList, so the user can never type text, and the Text
            // setter ignores a value that matches no item. The DevExpress ComboBoxEdit lets the
            // user type free text by default.
            box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
            box.SelectedIndexChanged += (s, e) =>
            {
                if (!syncing)
                    SelectedIndex = box.SelectedIndex;
            };
            properties.Items.Changed += OnItemsChanged;
            Controls.Add(box);
            Size = new Size(100, 20);
        }

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemComboBox Properties => properties;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= properties.Items.Count || value == selectedIndex)
                    return;
                selectedIndex = value;
                SyncBox();
                OnSelectionChanged();
            }
        }

        public object SelectedItem
        {
            get => selectedIndex >= 0 ? properties.Items[selectedIndex] : null;
            set
            {
                if (value == null)
                {
                    SelectedIndex = -1;
                    return;
                }
                int index = properties.Items.IndexOf(value);
                if (index >= 0)
                    SelectedIndex = index;
            }
        }

        public override string Text
        {
            get => box == null ? base.Text : SelectedItem?.ToString() ?? string.Empty;
            set
            {
                if (box == null)
                {
                    base.Text = value;
                    return;
                }
                for (int i = 0; i < properties.Items.Count; i++)
                {
                    object item = properties.Items[i];
                    if (item != null && item.ToString() == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        private void OnItemsChanged(object sender, EventArgs e)
        {
            syncing = true;
            box.BeginUpdate();
            box.Items.Clear();
            foreach (object item in properties.Items)
                box.Items.Add(item?.ToString() ?? string.Empty);
            box.EndUpdate();
            syncing = false;
            bool dropped = selectedIndex >= properties.Items.Count;
            if (dropped)
                selectedIndex = -1;
            SyncBox();
            if (dropped)
                OnSelectionChanged();
        }

        private void SyncBox()
        {
            syncing = true;
            if (box.SelectedIndex != selectedIndex)
                box.SelectedIndex = selectedIndex;
            syncing = false;
        }

        private void OnSelectionChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }
    }

    public class ListBoxControl : UserControl, ISupportInitialize
    {
        private readonly ListBox box;
        private readonly List<object> items = new List<object>();
        private object dataSource;

        public ListBoxControl()
        {
            box = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            box.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(box);
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Reload(null, 0);
            }
        }

        public int SelectedIndex
        {
            get => box.SelectedIndex;
            set
            {
                if (value >= -1 && value < items.Count)
                    box.SelectedIndex = value;
            }
        }

        public object SelectedItem
        {
            get => box.SelectedIndex >= 0 && box.SelectedIndex < items.Count ? items[box.SelectedIndex] : null;
            set
            {
                if (value == null)
                {
                    box.SelectedIndex = -1;
                    return;
                }
                int index = IndexOf(value);
                if (index >= 0)
                    box.SelectedIndex = index;
            }
        }

        public IList SelectedItems =>
            box.SelectedIndices.Cast<int>().Where(i => i >= 0 && i < items.Count).Select(i => items[i]).ToList();

        public override void Refresh()
        {
            Reload(SelectedItem, SelectedIndex);
            base.Refresh();
        }

        public void BeginInit() { }

        public void EndInit() { }

        private int IndexOf(object item)
        {
            int index = items.FindIndex(i => ReferenceEquals(i, item));
            return index >= 0 ? index : items.FindIndex(i => Equals(i, item));
        }

        private void Reload(object keepItem, int keepIndex)
        {
            items.Clear();
            IEnumerable source = dataSource as IEnumerable;
            if (source != null && !(source is string))
            {
                foreach (object item in source)
                    items.Add(item);
            }
            box.BeginUpdate();
            box.Items.Clear();
            foreach (object item in items)
                box.Items.Add(item?.ToString() ?? string.Empty);
            box.EndUpdate();
            int index = keepItem != null ? IndexOf(keepItem) : -1;
            if (index < 0)
                index = Math.Min(keepIndex, items.Count - 1);
            box.SelectedIndex = index < 0 ? -1 : index;
        }
    }

    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm(string text, string caption)
        {
            Text = caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            Label label = new Label { Name = "lblMessage", Text = text ?? string.Empty, AutoSize = false };
            Size textSize = TextRenderer.MeasureText(label.Text, Font, new Size(420, 0), TextFormatFlags.WordBreak);
            label.Bounds = new Rectangle(16, 16, Math.Max(textSize.Width + 8, 200), textSize.Height + 8);
            Controls.Add(label);

            Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
            ok.Bounds = new Rectangle(label.Right - 80, label.Bottom + 12, 80, 26);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
            ClientSize = new Size(label.Right + 16, ok.Bottom + 14);
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption) =>
            Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

        /// <summary>
        /// Buttons and icon are ignored: this stub always shows a dialog with a single OK button
        /// and no icon, while DevExpress shows the requested buttons and icon.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (XtraMessageBoxForm form = new XtraMessageBoxForm(text, caption))
            {
                Form owner = Form.ActiveForm;
                if (owner != null && !owner.IsDisposed && owner.Visible && owner != form)
                    return form.ShowDialog(owner);
                return form.ShowDialog();
            }
        }
    }
}
