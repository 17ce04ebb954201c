// Stand-in for DevExpress built on Windows Forms: GridControl shows its MainView (a GridView) in a
// DataGridView. Row handle = position in the shown (sorted) order; no group rows, no find panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridNavigator { public Padding Margin { get; set; } }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false,
            BackgroundColor = System.Drawing.SystemColors.Window, Name = "grid"
        };
        BaseView mainView;
        object dataSource;

        public GridControl()
        {
            Controls.Add(Grid);
            Grid.MouseDown += (s, e) => { View?.GridMouseDown(e); OnMouseDown(e); };
            Grid.MouseUp += (s, e) => { View?.GridMouseUp(); OnMouseUp(e); };
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); View?.RaiseDoubleClick(e); };
            Grid.KeyUp += (s, e) => View?.GridKeyUp(e);
            Grid.CellValueChanged += (s, e) => View?.PushValue(e.RowIndex, e.ColumnIndex);
            Grid.HandleCreated += (s, e) => Grid.BeginInvoke((Action)(() => View?.ApplyState()));
        }

        GridView View => mainView as GridView;

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; View?.Rebuild(true); }
        }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public GridNavigator EmbeddedNavigator { get; } = new GridNavigator();

        /// <summary>A DataTable, DataView or DataSet (first table); setting it again shows the new rows.</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; if (mainView == null) MainView = new GridView(); else View?.Rebuild(true); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn { public bool ReadOnly { get; set; } public bool AllowEdit { get; set; } = true; }

    public class GridColumn
    {
        string caption, fieldName; bool visible; int visibleIndex = -1;
        internal GridView View;
        void Changed() => View?.Rebuild(false);
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        /// <summary>Order among the shown columns; a negative value hides the column.</summary>
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        /// <summary>
        /// MaxWidth is not applied to the grid column here, whereas DevExpress limits the width to
        /// it.
        /// </summary>
        public int MaxWidth { get; set; }
        /// <summary>
        /// Fixed is ignored here, so the column scrolls with the others, whereas DevExpress pins it
        /// to the left or right edge.
        /// </summary>
        public FixedStyle Fixed { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        /// <summary>
        /// AppearanceCell and AppearanceHeader have no owning control here and change nothing on
        /// screen, whereas DevExpress styles cells and headers with them.
        /// </summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        /// <summary>
        /// ColumnEdit is ignored here, and every cell uses a plain text box, whereas DevExpress
        /// edits and draws the column's cells with this repository item.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }
    }

    public class GridColumnCollection : NotifyList<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        protected bool Initializing;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get => grid;
            set { grid = value; if (value != null && value.MainView == null) value.MainView = this; }
        }
        public void BeginInit() => Initializing = true;
        public virtual void EndInit() => Initializing = false;
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>
    /// ShowGroupPanel is ignored here, and no group panel is drawn, whereas DevExpress shows the
    /// panel above the columns by default.
    /// </summary>
    public class GridOptionsView { public bool ShowGroupPanel { get; set; } = true; public bool ShowIndicator { get; set; } = true; public bool RowAutoHeight { get; set; } public bool ColumnAutoWidth { get; set; } = true; }
    public class GridOptionsBehavior { public bool Editable { get; set; } = true; public bool AutoExpandAllGroups { get; set; } }
    public class GridOptionsFind { public bool AlwaysVisible { get; set; } }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
    }

    /// <summary>Rows of the grid's DataSource, ordered by SortInfo (group columns first), shown under the
    /// Visible columns by VisibleIndex. In CheckBoxRowSelect mode the selection is the ticked rows.</summary>
    public class GridView : BaseView
    {
        int groupCount, groupsShown, focused = int.MinValue;
        DataView rows;
        List<GridColumn> shown = new List<GridColumn>();
        readonly List<int> sel = new List<int>();
        readonly HashSet<int> ticked = new HashSet<int>(); // rows whose shown tick is on
        bool building;

        public GridView()
        {
            Columns.Changed = () => { foreach (var c in Columns) c.View = this; Rebuild(false); };
            SortInfo.Changed = () => Rebuild(false);
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public NotifyList<GridColumnSortInfo> SortInfo { get; } = new NotifyList<GridColumnSortInfo>();
        /// <summary>
        /// GroupSummary is only stored here, whereas DevExpress computes these totals and shows
        /// them in group rows.
        /// </summary>
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public int GroupCount { get => groupCount; set { groupCount = value; Rebuild(false); } }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler DoubleClick;

        public int RowCount => rows?.Count ?? 0;
        public int SelectedRowsCount => sel.Count;
        public int[] GetSelectedRows() => sel.ToArray();
        /// <summary>
        /// The index is returned unchanged when it is in range, ignoring SortInfo, so after sorting
        /// the handle can point at another data row; DevExpress returns the handle of that data row
        /// in the shown order.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex >= 0 && dataSourceIndex < RowCount ? dataSourceIndex : GridControl.InvalidRowHandle;
        public object GetFocusedRow() => Valid(focused) ? rows[focused] : null;
        public object GetRowCellValue(int rowHandle, string fieldName)
            => Valid(rowHandle) && rows.Table.Columns.Contains(fieldName) ? rows[rowHandle][fieldName] : null;

        /// <summary>The focused row; negative (int.MinValue) when there is none.</summary>
        public int FocusedRowHandle { get => focused; set => Focus(value); }

        public void SelectRow(int rowHandle)
        {
            if (!Valid(rowHandle) || sel.Contains(rowHandle)) return;
            if (!CheckMode && !OptionsSelection.MultiSelect) sel.Clear();
            sel.Add(rowHandle);
            ApplyState();
        }
        public void UnselectRow(int rowHandle) { sel.Remove(rowHandle); ApplyState(); }

        bool CheckMode => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
        bool Valid(int h) => h >= 0 && h < RowCount;
        DataGridView Grid => GridControl?.Grid;
        int FirstData => CheckMode ? 1 : 0;

        void Focus(int h)
        {
            if (!Valid(h)) return;
            int prev = focused;
            focused = h;
            if (!CheckMode) { sel.Clear(); sel.Add(h); }
            ApplyState();
            if (prev != h) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, h));
        }

        public override void EndInit() { base.EndInit(); Rebuild(false); }

        /// <summary>Re-reads the data source and columns; resetState moves focus to the first row.</summary>
        internal void Rebuild(bool resetState)
        {
            if (Initializing || Grid == null) return;
            var ds = GridControl.DataSource;
            var table = ds is DataView v ? v.Table : ds is DataTable t ? t : ds is DataSet set && set.Tables.Count > 0 ? set.Tables[0] : null;
            if (rows != null) { rows.ListChanged -= OnListChanged; rows.Dispose(); }
            rows = null;
            // Columns built from the table when Columns is empty are not added to Columns, so
            // Columns stays empty and Columns[fieldName] gives null, whereas DevExpress fills
            // Columns with the columns it creates.
            var cols = Columns.Count > 0 || table == null ? Columns.ToList()
                : table.Columns.Cast<DataColumn>().Select(c => new GridColumn { FieldName = c.ColumnName, VisibleIndex = c.Ordinal }).ToList();
            bool Has(GridColumn c) => c != null && (table == null || (c.FieldName != null && table.Columns.Contains(c.FieldName)));
            var group = SortInfo.Take(groupCount).Select(s => s.Column).Where(Has).ToList();
            groupsShown = group.Count;
            shown = group.Concat(cols.Where(c => c.Visible && !group.Contains(c) && Has(c)).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex)).ToList();
            if (table != null)
            {
                var sort = string.Join(", ", SortInfo.Where(s => Has(s.Column) && s.SortOrder != ColumnSortOrder.None)
                    .Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
                var dv = ds as DataView;
                rows = new DataView(table, dv?.RowFilter ?? "", sort != "" ? sort : dv?.Sort ?? "", dv?.RowStateFilter ?? DataViewRowState.CurrentRows);
                rows.ListChanged += OnListChanged;
            }

            var g = Grid;
            building = true;
            try
            {
                g.Rows.Clear();
                g.Columns.Clear();
                g.RowHeadersVisible = OptionsView.ShowIndicator;
                g.MultiSelect = OptionsSelection.MultiSelect && !CheckMode;
                g.ReadOnly = !OptionsBehavior.Editable;
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                g.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (CheckMode)
                    g.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Selected", HeaderText = "", ReadOnly = true, Width = 30, MinimumWidth = 30, FillWeight = 10, SortMode = DataGridViewColumnSortMode.NotSortable });
                foreach (var c in shown)
                {
                    // Every column is NotSortable here, so clicking a header does not sort,
                    // whereas DevExpress sorts by a column when its header is clicked.
                    var dc = new DataGridViewTextBoxColumn
                    {
                        Name = c.Name ?? c.FieldName, HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption, Tag = c,
                        SortMode = DataGridViewColumnSortMode.NotSortable, ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit,
                        FillWeight = Math.Max(10, c.Width)
                    };
                    dc.MinimumWidth = Math.Max(c.MinWidth, 40);
                    dc.Width = Math.Max(c.Width, dc.MinimumWidth);
                    if (c.DisplayFormat.FormatType != FormatType.None) dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                    g.Columns.Add(dc);
                }
            }
            finally { building = false; }
            if (resetState) { sel.Clear(); focused = int.MinValue; }
            FillRows();
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { if (!building) FillRows(); }

        /// <summary>Puts the rows in the grid (group values shown once per group) and keeps focus and selection valid.</summary>
        void FillRows()
        {
            var g = Grid;
            if (g == null) return;
            building = true;
            try
            {
                g.Rows.Clear();
                int groups = groupsShown, n = g.Columns.Count > 0 ? RowCount : 0;
                var list = new DataGridViewRow[n];
                for (int i = 0; i < n; i++)
                {
                    var vals = new object[g.Columns.Count];
                    int k = 0, lines = 1;
                    if (CheckMode) vals[k++] = false;
                    bool same = i > 0;
                    for (int j = 0; j < shown.Count; j++)
                    {
                        object val = rows[i][shown[j].FieldName];
                        if (j < groups)
                        {
                            same = same && Equals(val, rows[i - 1][shown[j].FieldName]);
                            if (same) val = null;
                            else if (j == 0 && i > 0) list[i - 1].DividerHeight = 2;
                        }
                        if (val is string str) lines = Math.Max(lines, str.Split('\n').Length);
                        vals[k++] = val;
                    }
                    list[i] = new DataGridViewRow();
                    list[i].CreateCells(g, vals);
                    if (OptionsView.RowAutoHeight && lines > 1) list[i].Height = lines * (g.Font.Height + 2) + 6;
                }
                g.Rows.AddRange(list);
                ticked.Clear();
            }
            finally { building = false; }
            sel.RemoveAll(h => !Valid(h));
            int prev = focused;
            if (!Valid(focused)) focused = RowCount > 0 ? Math.Max(0, Math.Min(focused, RowCount - 1)) : int.MinValue;
            if (!CheckMode && sel.Count == 0 && Valid(focused)) sel.Add(focused);
            ApplyState();
            if (prev != focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        /// <summary>Shows the view's focus and selection in the grid.</summary>
        internal void ApplyState()
        {
            var g = Grid;
            if (g == null || g.Rows.Count != RowCount) return;
            building = true;
            try
            {
                if (Valid(focused) && g.Columns.Count > FirstData)
                    try { g.CurrentCell = g.Rows[focused].Cells[FirstData]; } catch (Exception) { }
                g.ClearSelection();
                if (CheckMode)
                {
                    foreach (int h in ticked.Where(h => !sel.Contains(h)).ToList()) { g.Rows[h].Cells[0].Value = false; ticked.Remove(h); }
                    foreach (int h in sel.Where(h => !ticked.Contains(h)).ToList()) { g.Rows[h].Cells[0].Value = true; ticked.Add(h); }
                    if (Valid(focused)) g.Rows[focused].Selected = true;
                }
                else foreach (int h in sel) g.Rows[h].Selected = true;
            }
            finally { building = false; }
        }

        internal void GridMouseDown(MouseEventArgs e)
        {
            var hit = Grid.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell || !Valid(hit.RowIndex)) return;
            int r = hit.RowIndex;
            if (CheckMode && hit.ColumnIndex == 0 && e.Button == MouseButtons.Left)
            {
                if (!sel.Remove(r)) sel.Add(r);
                ApplyState();
            }
            if (!CheckMode && OptionsSelection.MultiSelect && (Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0) return;
            Focus(r);
        }

        internal void GridMouseUp() { if (!CheckMode && OptionsSelection.MultiSelect) ReadGrid(); }

        internal void GridKeyUp(KeyEventArgs e)
        {
            if (CheckMode && e.KeyCode == Keys.Space && Valid(focused)) { if (!sel.Remove(focused)) sel.Add(focused); ApplyState(); }
            ReadGrid();
        }

        /// <summary>Takes the user's focus (and, outside checkbox mode, selection) from the grid.</summary>
        void ReadGrid()
        {
            var g = Grid;
            if (building || g.Rows.Count != RowCount) return;
            if (!CheckMode) { sel.Clear(); foreach (DataGridViewRow r in g.SelectedRows) sel.Insert(0, r.Index); }
            int cur = g.CurrentCell?.RowIndex ?? -1, prev = focused;
            if (Valid(cur) && cur != prev) { focused = cur; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, cur)); }
        }

        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        /// <summary>Writes a value the user edited back into the data row.</summary>
        internal void PushValue(int row, int col)
        {
            if (building || !Valid(row) || col < 0 || !(Grid.Columns[col].Tag is GridColumn c)) return;
            building = true;
            try { rows[row][c.FieldName] = Grid.Rows[row].Cells[col].Value ?? DBNull.Value; }
            catch (Exception) { }
            finally { building = false; }
        }
    }
}
