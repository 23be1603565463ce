// Stand-in for the DevExpress WinForms controls (not available here): editor settings, buttons, masks and combo items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx,
        Simple,
        Regular,
        DateTime
    }

    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;

        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
        Glyph,
        Ellipsis,
        Close,
        Delete,
        OK,
        Plus,
        Minus,
        SpinUp,
        SpinDown,
        DropDown,
        Search,
        Clear
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        internal event EventHandler Changed;

        public int Count => items.Count;

        public object this[int index] => items[index];

        public int Add(object item)
        {
            items.Add(item);
            OnChanged();
            return items.Count - 1;
        }

        public void AddRange(ICollection collection)
        {
            if (collection == null)
                return;
            items.AddRange(collection.Cast<object>());
            OnChanged();
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        public bool Contains(object item) => IndexOf(item) >= 0;

        public int IndexOf(object item) => items.FindIndex(i => Equals(i, item));

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while in DevExpress they mark the start
        /// and end of initializing the item.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();

        public int MaxLength { get; set; }

        public bool AutoHeight { get; set; } = true;

        public string NullValuePrompt { get; set; }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public string AccessibleName { get; set; }

        public string AccessibleDescription { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MaxValue { get; set; }
    }
}
