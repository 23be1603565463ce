// Stand-in for the DevExpress WinForms controls (not available here): DevExpress.XtraGrid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null)
                    value.MainView = this;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }

        public DefaultBoolean AllowDeleteRows { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel is stored but never read, so this stub never shows a group panel or
        /// grouping. The DevExpress GridView shows a group panel while this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public int SelectedRowsCount => GetSelectedRows().Length;

        public int[] GetSelectedRows() => GridControl == null ? new int[0] : GridControl.SelectedRowIndexes();

        /// <summary>
        /// Here a row handle is just the index into the data list, so any negative handle gives
        /// null. In DevExpress, group rows have negative handles.
        /// </summary>
        public object GetRow(int rowHandle) => GridControl?.RowAt(rowHandle);
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; } = true;

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 75;

        public RepositoryItem ColumnEdit { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class GridColumnCollection : List<GridColumn>
    {
    }
}

namespace DevExpress.XtraGrid
{
    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid;
        private readonly List<object> rows = new List<object>();
        private readonly List<GridColumn> shown = new List<GridColumn>();
        private BaseView mainView;
        private object dataSource;
        private int updateCount;
        private bool initializing;
        private bool filling;

        public GridControl()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersWidth = 24,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
            };
            grid.BindingContext = new BindingContext();
            grid.CellValueChanged += OnCellValueChanged;
            grid.EditingControlShowing += OnEditingControlShowing;
            grid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(grid);
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                    value.GridControl = this;
                Rebind();
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Rebind();
            }
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            Rebind();
        }

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            Rebind();
        }

        internal object RowAt(int index) => index >= 0 && index < rows.Count ? rows[index] : null;

        internal int[] SelectedRowIndexes()
        {
            List<int> result = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(i => i >= 0 && i < rows.Count).ToList();
            int current = grid.CurrentCell?.RowIndex ?? -1;
            if (result.Count == 0 && current >= 0 && current < rows.Count)
                result.Add(current);
            result.Sort();
            return result.ToArray();
        }

        private GridView View => mainView as GridView;

        /// <summary>
        /// Each rebind rebuilds every column and row from DataSource, keeping only the focused row
        /// number. No list change events are watched, so changes to the source list appear only
        /// after DataSource or MainView is set again, or after EndUpdate or EndInit runs. The
        /// DevExpress grid follows IBindingList change notifications instead.
        /// </summary>
        private void Rebind()
        {
            if (initializing || updateCount > 0)
                return;
            if (grid.IsCurrentCellInEditMode)
                grid.EndEdit();
            int current = grid.CurrentCell?.RowIndex ?? -1;
            filling = true;
            grid.Rows.Clear();
            grid.Columns.Clear();
            shown.Clear();
            rows.Clear();
            if (View != null)
            {
                shown.AddRange(View.Columns.Where(c => c.Visible)
                    .OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex)
                    .ThenBy(c => View.Columns.IndexOf(c)));
            }
            foreach (GridColumn column in shown)
                grid.Columns.Add(CreateColumn(column));
            if (dataSource is IEnumerable && !(dataSource is string))
                rows.AddRange(((IEnumerable)dataSource).Cast<object>());
            foreach (object item in rows)
            {
                int index = grid.Rows.Add();
                for (int c = 0; c < shown.Count; c++)
                    grid.Rows[index].Cells[c].Value = ReadCell(item, shown[c]);
            }
            filling = false;
            if (rows.Count > 0 && shown.Count > 0)
            {
                int row = Math.Min(Math.Max(current, 0), rows.Count - 1);
                try
                {
                    grid.CurrentCell = grid.Rows[row].Cells[0];
                }
                catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException)
                {
                }
            }
        }

        private DataGridViewColumn CreateColumn(GridColumn column)
        {
            DataGridViewColumn result;
            RepositoryItemComboBox combo = column.ColumnEdit as RepositoryItemComboBox;
            if (combo != null)
            {
                DataGridViewComboBoxColumn comboColumn = new DataGridViewComboBoxColumn();
                comboColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                foreach (object item in combo.Items)
                {
                    string text = Display(item);
                    if (!comboColumn.Items.Contains(text))
                        comboColumn.Items.Add(text);
                }
                result = comboColumn;
            }
            else
            {
                result = new DataGridViewTextBoxColumn();
            }
            result.Name = column.Name ?? column.FieldName;
            result.HeaderText = column.Caption ?? column.FieldName;
            result.Width = column.Width > 0 ? column.Width : 75;
            result.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
            // Sorting by clicking a header is always off in this stub, while the DevExpress
            // GridView lets users sort columns by default.
            result.SortMode = DataGridViewColumnSortMode.NotSortable;
            return result;
        }

        private static string Display(object value) => value?.ToString() ?? string.Empty;

        private static PropertyDescriptor FindProperty(object item, GridColumn column) =>
            item == null || string.IsNullOrEmpty(column.FieldName) ? null : TypeDescriptor.GetProperties(item)[column.FieldName];

        private static string ReadCell(object item, GridColumn column)
        {
            PropertyDescriptor property = FindProperty(item, column);
            return property == null ? string.Empty : Display(property.GetValue(item));
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox editor = e.Control as ComboBox;
            if (editor == null)
                return;
            editor.SelectionChangeCommitted -= OnComboCommitted;
            editor.SelectionChangeCommitted += OnComboCommitted;
        }

        private void OnComboCommitted(object sender, EventArgs e)
        {
            if (grid.IsCurrentCellInEditMode)
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling || e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count)
                return;
            object item = rows[e.RowIndex];
            GridColumn column = shown[e.ColumnIndex];
            PropertyDescriptor property = FindProperty(item, column);
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (property != null && !property.IsReadOnly)
            {
                try
                {
                    object value = Convert(cell.Value, property.PropertyType, column.ColumnEdit as RepositoryItemComboBox);
                    if (value != null || !property.PropertyType.IsValueType || Nullable.GetUnderlyingType(property.PropertyType) != null)
                        property.SetValue(item, value);
                }
                catch (Exception)
                {
                }
            }
            string shownText = ReadCell(item, column);
            filling = true;
            if (!Equals(cell.Value, shownText))
                cell.Value = shownText;
            filling = false;
        }

        private static object Convert(object value, Type type, RepositoryItemComboBox combo)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || (value is string && ((string)value).Length == 0 && target != typeof(string)))
                return null;
            if (target.IsInstanceOfType(value))
                return value;
            string text = Display(value);
            if (combo != null)
            {
                foreach (object item in combo.Items)
                {
                    if (item != null && target.IsInstanceOfType(item) && Display(item) == text)
                        return item;
                }
            }
            return TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, text);
        }
    }
}
