// Stands in for the Infragistics controls: a small replacement built on Windows Forms.
// The grid is a user control with a DataGridView inside, bound to a DataTable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns }

    public enum EmptyRowStyle { Default, AlignWithDataRows }

    public enum AllowAddNew { Default, No, Yes, FixedAddRowOnTop }

    public enum AllowColMoving { Default, WithinGroup }

    public enum HeaderClickAction { Default, SortMulti }

    public enum RowFilterMode { Default, AllRowsInBand }

    public enum SortIndicator { None, Ascending, Descending }

    public enum CellClickAction { Default, Edit, RowSelect }

    public enum GridExportFileFormat { PDF }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; }
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public class HeaderSettings
    {
        public Appearance Appearance { get; set; }

        public bool Fixed { get; set; }

        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn : KeyedItemBase
    {
        internal UltraGrid Grid;
        private bool hidden;

        public UltraGridColumn(string key) : base(key)
        {
        }

        public UltraGridColumn(string key, int index) : base(key)
        {
        }

        /// <summary>
        /// The index, value list, sort index and sort indicator arguments are ignored, so a column
        /// given a SortIndicator is not sorted, unlike in the Infragistics grid, which applies
        /// them.
        /// </summary>
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : base(key)
        {
            this.hidden = hidden;
        }

        public HeaderSettings Header { get; } = new HeaderSettings();

        /// <summary>
        /// Width, like Header.VisiblePosition and Header.Fixed, is only stored in this stub; the
        /// view never reads it, while the Infragistics grid sizes, orders and pins columns by these
        /// settings.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Hides the column in the view; its cells still give their text.
        /// </summary>
        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Grid?.ApplySettings(); }
        }
    }

    public class UltraGridBand : KeyedItemBase
    {
        /// <summary>
        /// parentIndex is ignored, so no band hierarchy is formed, unlike Infragistics, where it
        /// links a child band to its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) : base(key)
        {
        }

        public KeyedList<UltraGridColumn> Columns { get; } = new KeyedList<UltraGridColumn>();

        public HeaderSettings Header { get; } = new HeaderSettings();
    }

    public class EmptyRowSettings
    {
        public EmptyRowStyle Style { get; set; }
    }

    public class UltraGridOverride
    {
        private readonly UltraGrid grid;
        private CellClickAction cellClickAction;
        private AllowAddNew allowAddNew;
        private DefaultableBoolean allowDelete;

        internal UltraGridOverride(UltraGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// RowSelect selects whole rows and stops editing by click or keystroke.
        /// </summary>
        public CellClickAction CellClickAction
        {
            get { return cellClickAction; }
            set { cellClickAction = value; grid.ApplySettings(); }
        }

        /// <summary>
        /// Anything but Default and No shows the add row above the view.
        /// </summary>
        public AllowAddNew AllowAddNew
        {
            get { return allowAddNew; }
            set { allowAddNew = value; grid.ApplySettings(); }
        }

        public DefaultableBoolean AllowDelete
        {
            get { return allowDelete; }
            set { allowDelete = value; grid.ApplySettings(); }
        }

        /// <summary>
        /// False keeps the bound rows read-only; rows being added can still be filled in.
        /// </summary>
        public DefaultableBoolean AllowUpdate { get; set; }

        /// <summary>
        /// AllowColMoving, AllowRowFiltering, HeaderClickAction and RowFilterMode are only stored;
        /// the view gets no filter row or multi-column sort from them, unlike the Infragistics
        /// grid.
        /// </summary>
        public AllowColMoving AllowColMoving { get; set; }

        public DefaultableBoolean AllowRowFiltering { get; set; }

        public HeaderClickAction HeaderClickAction { get; set; }

        public RowFilterMode RowFilterMode { get; set; }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private AutoFitStyle autoFitStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Override = new UltraGridOverride(grid);
        }

        /// <summary>
        /// Appearance, like EmptyRowSettings, is only stored and never changes how the view looks,
        /// unlike in the Infragistics grid.
        /// </summary>
        public Appearance Appearance { get; set; }

        public AutoFitStyle AutoFitStyle
        {
            get { return autoFitStyle; }
            set { autoFitStyle = value; grid.ApplySettings(); }
        }

        /// <summary>
        /// Bands[0] follows the bound table; before binding it holds the designer's bands.
        /// </summary>
        public KeyedList<UltraGridBand> Bands { get; } = new KeyedList<UltraGridBand>();

        public KeyedList<UltraGridBand> BandsSerializer
        {
            get { return Bands; }
        }

        public UltraGridOverride Override { get; }

        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
    }

    /// <summary>
    /// A row of the bound table; Index is its position in the table, whatever the view's order.
    /// </summary>
    public class UltraGridRow
    {
        private readonly UltraGrid grid;

        internal UltraGridRow(UltraGrid grid, int index)
        {
            this.grid = grid;
            Index = index;
        }

        /// <summary>
        /// This stays the row's position in the table after the view is sorted, while in
        /// Infragistics Index is the position in the rows collection and ListIndex the position in
        /// the list.
        /// </summary>
        public int Index { get; }

        /// <summary>
        /// Selecting a row (adding it to the selection) raises AfterSelectChange like a click does.
        /// </summary>
        public bool Selected
        {
            get { return grid.ViewRow(Index).Selected; }
            set { grid.ViewRow(Index).Selected = value; grid.CheckSelection(); }
        }

        /// <summary>
        /// Gives the raw value as text, without the column's format or value list, unlike the
        /// Infragistics grid, which gives the cell's display text.
        /// </summary>
        public string GetCellText(UltraGridColumn column)
        {
            return Convert.ToString(grid.Table.Rows[Index][column.Key]);
        }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.Table == null ? 0 : grid.Table.Rows.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return new UltraGridRow(grid, index); }
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The rows the user has selected, in table order.
    /// </summary>
    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;

        internal SelectedRowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return Current().Count; }
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return Current().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private List<UltraGridRow> Current()
        {
            var rows = new List<UltraGridRow>();
            foreach (DataGridViewRow row in grid.View.SelectedRows)
            {
                int index = grid.IndexOf(row);
                if (index >= 0)
                {
                    rows.Add(new UltraGridRow(grid, index));
                }
            }
            rows.Sort((a, b) => a.Index.CompareTo(b.Index));
            return rows;
        }
    }

    public class SelectedItems
    {
        internal SelectedItems(UltraGrid grid)
        {
            Rows = new SelectedRowsCollection(grid);
        }

        public SelectedRowsCollection Rows { get; }
    }

    /// <summary>
    /// Shows a DataTable in a DataGridView (Controls[0]).
    /// </summary>
    public class UltraGrid : UserControl, ISupportInitialize
    {
        internal readonly DataGridView View = new DataGridView();
        // The add row: Mono's view loses what is typed into a bound new row, so new rows are
        // filled in here and added to the table when the user presses Enter or leaves it.
        private readonly AddRowView addRow = new AddRowView();
        private object dataSource;
        private string lastSelection = string.Empty;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            Selected = new SelectedItems(this);
            View.Dock = DockStyle.Fill;
            View.BackgroundColor = SystemColors.Window;
            View.RowHeadersWidth = 24;
            View.AllowUserToResizeRows = false;
            View.MouseUp += (s, e) => CheckSelection();
            View.KeyUp += (s, e) => CheckSelection();
            View.DataBindingComplete += (s, e) => ApplySettings();
            Controls.Add(View);
            addRow.Dock = DockStyle.Top;
            addRow.AllowUserToAddRows = false;
            addRow.RowHeadersWidth = View.RowHeadersWidth;
            addRow.ScrollBars = ScrollBars.None;
            addRow.Height = addRow.ColumnHeadersHeight + addRow.RowTemplate.Height + 3;
            addRow.EnterPressed += (s, e) => AddRow();
            addRow.Leave += (s, e) => AddRow();
            Controls.Add(addRow);
            ApplySettings();
        }

        public event InitializeLayoutEventHandler InitializeLayout;

        /// <summary>
        /// Raised when the set of selected rows changes by the user or through UltraGridRow.Selected.
        /// </summary>
        public event AfterSelectChangeEventHandler AfterSelectChange;

        public UltraGridLayout DisplayLayout { get; }

        public RowsCollection Rows { get; }

        public SelectedItems Selected { get; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                // The same table bound again keeps its layout (hidden columns).
                bool rebind = value != dataSource;
                dataSource = value;
                lastSelection = string.Empty;
                if (Table != null && rebind)
                {
                    var band = new UltraGridBand(Table.TableName, -1);
                    foreach (DataColumn column in Table.Columns)
                    {
                        band.Columns.Add(new UltraGridColumn(column.ColumnName) { Grid = this });
                    }
                    DisplayLayout.Bands.Clear();
                    DisplayLayout.Bands.Add(band);
                    addRow.Columns.Clear();
                    foreach (DataColumn column in Table.Columns)
                    {
                        addRow.Columns.Add(column.ColumnName, column.ColumnName);
                    }
                    addRow.Rows.Add();
                }
                View.DataSource = value;
                ApplySettings();
                if (value != null)
                {
                    InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
                }
                // The view selects its first row when bound; the user has selected nothing yet.
                View.ClearSelection();
            }
        }

        internal DataTable Table
        {
            get { return dataSource as DataTable; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplySettings();
        }

        internal List<UltraGridColumn> VisibleColumns()
        {
            var columns = new List<UltraGridColumn>();
            if (Table != null)
            {
                foreach (var column in DisplayLayout.Bands[0].Columns)
                {
                    if (!column.Hidden)
                    {
                        columns.Add(column);
                    }
                }
            }
            return columns;
        }

        internal int IndexOf(DataGridViewRow row)
        {
            var item = row.DataBoundItem as DataRowView;
            return item == null || Table == null ? -1 : Table.Rows.IndexOf(item.Row);
        }

        internal DataGridViewRow ViewRow(int index)
        {
            foreach (DataGridViewRow row in View.Rows)
            {
                if (IndexOf(row) == index)
                {
                    return row;
                }
            }
            return null;
        }

        internal void CheckSelection()
        {
            var indexes = new List<string>();
            foreach (var row in Selected.Rows)
            {
                indexes.Add(row.Index.ToString());
            }
            string now = string.Join(",", indexes);
            if (now != lastSelection)
            {
                lastSelection = now;
                AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
            }
        }

        internal void ApplySettings()
        {
            var settings = DisplayLayout.Override;
            bool rowSelect = settings.CellClickAction == CellClickAction.RowSelect;
            var selection = rowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            if (View.SelectionMode != selection)
            {
                View.SelectionMode = selection;
            }
            View.EditMode = rowSelect ? DataGridViewEditMode.EditProgrammatically : DataGridViewEditMode.EditOnKeystrokeOrF2;
            addRow.Visible = Table != null && settings.AllowAddNew != AllowAddNew.Default && settings.AllowAddNew != AllowAddNew.No;
            View.AllowUserToAddRows = false;
            View.ReadOnly = settings.AllowUpdate == DefaultableBoolean.False;
            View.AllowUserToDeleteRows = settings.AllowDelete == DefaultableBoolean.True;
            View.AutoSizeColumnsMode = addRow.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns
                ? DataGridViewAutoSizeColumnsMode.Fill
                : DataGridViewAutoSizeColumnsMode.None;
            if (Table != null)
            {
                foreach (var column in DisplayLayout.Bands[0].Columns)
                {
                    foreach (var view in new[] { View, addRow })
                    {
                        var shown = view.Columns[column.Key];
                        if (shown != null)
                        {
                            shown.Visible = !column.Hidden;
                        }
                    }
                }
            }
            // Mono's view refits fill columns only on layout.
            View.PerformLayout();
        }

        /// <summary>
        /// The add row's view; Enter, also while a cell is edited, adds the row.
        /// </summary>
        private class AddRowView : DataGridView
        {
            public event EventHandler EnterPressed;

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Enter)
                {
                    EnterPressed?.Invoke(this, EventArgs.Empty);
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Adds what is filled in on the add row to the table as a new row, and empties the add row.
        /// </summary>
        private void AddRow()
        {
            addRow.EndEdit();
            if (Table == null || addRow.Rows.Count == 0)
            {
                return;
            }
            DataRow row = null;
            foreach (DataGridViewCell cell in addRow.Rows[0].Cells)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(cell.Value)))
                {
                    row = row ?? Table.NewRow();
                    try
                    {
                        row[cell.ColumnIndex] = cell.Value;
                    }
                    catch (ArgumentException)
                    {
                        // A value the column can't hold keeps the add row as it is.
                        return;
                    }
                }
            }
            if (row != null)
            {
                Table.Rows.Add(row);
                foreach (DataGridViewCell cell in addRow.Rows[0].Cells)
                {
                    cell.Value = null;
                }
            }
        }
    }
}
