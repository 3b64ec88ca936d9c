// Stand-in for DevExpress XtraGrid: GridControl (a host around a DataGridView that the main GridView drives),
// format conditions, summary items, the grid enums, the base view types and the grid localizer.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class StyleFormatCondition
    {
        public StyleFormatCondition() { Appearance = new AppearanceObject(); ApplyToRow = false; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) : this()
        {
            Condition = condition; Column = column; Tag = tag; Value1 = value1;
        }
        public AppearanceObject Appearance { get; private set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }

        // True when the given cell value satisfies Condition against Value1 (and Value2 for ranges).
        public bool Check(object value)
        {
            if (!Enabled) return false;
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return ValueComparer.Compare(value, Value1) == 0;
                case FormatConditionEnum.NotEqual: return ValueComparer.Compare(value, Value1) != 0;
                case FormatConditionEnum.Less: return ValueComparer.Compare(value, Value1) < 0;
                case FormatConditionEnum.Greater: return ValueComparer.Compare(value, Value1) > 0;
                case FormatConditionEnum.LessOrEqual: return ValueComparer.Compare(value, Value1) <= 0;
                case FormatConditionEnum.GreaterOrEqual: return ValueComparer.Compare(value, Value1) >= 0;
                case FormatConditionEnum.Between: return ValueComparer.Compare(value, Value1) >= 0 && ValueComparer.Compare(value, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return ValueComparer.Compare(value, Value1) < 0 || ValueComparer.Compare(value, Value2) > 0;
                // Expression, like None, never matches in this stub, which keeps no expression to
                // evaluate, whereas DevExpress applies an Expression condition when the
                // condition's expression evaluates to true for the row.
                default: return false;
            }
        }
    }

    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        readonly GridView view;
        internal StyleFormatConditionCollection(GridView view) { this.view = view; }
        public void AddRange(StyleFormatCondition[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, StyleFormatCondition item) { base.InsertItem(index, item); view.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.Invalidate(); }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { DisplayFormat = string.Empty; FieldName = string.Empty; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName ?? string.Empty; DisplayFormat = displayFormat ?? string.Empty;
        }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }

        // Formats the summary of the given values, e.g. Count with "{0} rows" gives "5 rows".
        public string GetDisplayText(IList<object> values)
        {
            object result;
            switch (SummaryType)
            {
                case SummaryItemType.Count: result = values.Count; break;
                case SummaryItemType.Sum:
                case SummaryItemType.Average:
                    decimal sum = 0; int n = 0;
                    foreach (var v in values) { try { if (v != null && v != DBNull.Value) { sum += Convert.ToDecimal(v); n++; } } catch (Exception) { } }
                    result = SummaryType == SummaryItemType.Sum ? sum : (n == 0 ? 0m : sum / n);
                    break;
                case SummaryItemType.Min:
                case SummaryItemType.Max:
                    object best = null;
                    foreach (var v in values)
                    {
                        if (v == null || v == DBNull.Value) continue;
                        int c = best == null ? 0 : ValueComparer.Compare(v, best);
                        if (best == null || (SummaryType == SummaryItemType.Min ? c < 0 : c > 0)) best = v;
                    }
                    result = best;
                    break;
                default: return string.Empty;
            }
            if (string.IsNullOrEmpty(DisplayFormat)) return SummaryType + "=" + result;
            try { return string.Format(DisplayFormat, result); } catch (FormatException) { return DisplayFormat; }
        }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
    }

    // Orders values the way the grid sorts and compares them (nulls first, numbers by value, strings by culture).
    public static class ValueComparer
    {
        public static int Compare(object a, object b)
        {
            bool an = a == null || a == DBNull.Value, bn = b == null || b == DBNull.Value;
            if (an || bn) return an == bn ? 0 : (an ? -1 : 1);
            if (a.GetType() != b.GetType())
            {
                if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                var b2 = ConvertTo(b, a.GetType());
                if (b2 != null) b = b2;
                else return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
            }
            if (a is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
            var ca = a as IComparable;
            if (ca != null) { try { return ca.CompareTo(b); } catch (ArgumentException) { } }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        static bool IsNumber(object o)
        {
            return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte;
        }

        // Converts a value (often a string from a filter) to the given type; null when it cannot.
        public static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value)) return value;
            try
            {
                if (type.IsEnum)
                {
                    if (value is string) return Enum.Parse(type, (string)value, true);
                    return Enum.ToObject(type, Convert.ToInt64(value));
                }
                if (type == typeof(bool) && value is string) return bool.Parse((string)value);
                if (type == typeof(Guid)) return new Guid(value.ToString());
                if (value is IConvertible) return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
                var conv = TypeDescriptor.GetConverter(type);
                if (conv != null && conv.CanConvertFrom(value.GetType())) return conv.ConvertFrom(value);
            }
            catch (Exception) { }
            return null;
        }
    }

    [ToolboxItem(true)]
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        object dataSource;
        BaseView mainView;
        int initCount;
        readonly List<BaseView> views = new List<BaseView>();
        readonly List<RepositoryItem> repositoryItems = new List<RepositoryItem>();
        internal readonly GridDataGrid Grid;
        internal readonly Panel FilterPanel;
        internal readonly GroupPanelControl GroupPanel;
        internal readonly Label FilterLabel;
        readonly Button filterClose;
        readonly ToolStrip navigator;
        readonly ToolStripLabel navigatorText;

        public GridControl()
        {
            Grid = new GridDataGrid(this) { Dock = DockStyle.Fill };
            FilterPanel = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false, BackColor = SystemColors.Control };
            filterClose = new Button { Text = "x", Width = 20, Dock = DockStyle.Left, FlatStyle = FlatStyle.Flat, TabStop = false };
            FilterLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            filterClose.Click += (s, e) => { var v = MainView as GridView; if (v != null) v.ClearColumnsFilter(); };
            FilterPanel.Controls.Add(FilterLabel);
            FilterPanel.Controls.Add(filterClose);
            navigator = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false, RenderMode = ToolStripRenderMode.System };
            navigatorText = new ToolStripLabel();
            Func<string, Action<GridView>, ToolStripButton> nav = (text, act) =>
                new ToolStripButton(text, null, (s, e) => { var v = MainView as GridView; if (v != null) { act(v); UpdateNavigator(); } });
            // Only move, append and remove buttons exist here, whereas the DevExpress embedded
            // navigator also has previous-page, next-page, edit, end-edit and cancel-edit buttons.
            navigator.Items.AddRange(new ToolStripItem[] {
                nav("|<", v => v.MoveFirst()), nav("<", v => v.MovePrev()), nav(">", v => v.MoveNext()), nav(">|", v => v.MoveLast()),
                new ToolStripSeparator(), nav("+", v => v.AddNewRow()), nav("-", v => v.DeleteRow(v.FocusedRowHandle)),
                new ToolStripSeparator(), navigatorText });
            GroupPanel = new GroupPanelControl(this) { Dock = DockStyle.Top, Height = 30, Visible = false };
            Controls.Add(Grid);
            Controls.Add(GroupPanel);
            Controls.Add(FilterPanel);
            Controls.Add(navigator);
            Grid.BringToFront();
            Size = new Size(400, 200);
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; foreach (var v in AllViews()) v.OnDataSourceChanged(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    if (!views.Contains(value)) views.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    value.OnDataSourceChanged();
                }
            }
        }

        public List<BaseView> ViewCollection { get { return views; } }
        public List<RepositoryItem> RepositoryItems { get { return repositoryItems; } }
        public object MenuManager { get; set; }
        // A record navigator under the grid (first/previous/next/last, append, remove, "Record n of m").
        public bool UseEmbeddedNavigator { get { return navigator.Visible; } set { navigator.Visible = value; UpdateNavigator(); } }

        internal void UpdateNavigator()
        {
            var v = MainView as GridView;
            if (!navigator.Visible || v == null) return;
            int h = v.FocusedRowHandle;
            navigatorText.Text = string.Format("Record {0} of {1}", v.IsDataRow(h) ? h + 1 : 0, v.DataRowCount);
        }
        /// <summary>
        /// Reading gives the main view and setting is ignored in this stub, unlike DevExpress,
        /// where assigning FocusedView moves focus to the given view, for example a detail view.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } set { } }
        internal bool IsInitializing { get { return initCount > 0; } }

        IEnumerable<BaseView> AllViews() { if (mainView != null) yield return mainView; }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0 && mainView != null) mainView.OnDataSourceChanged(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var v in views.ToArray()) v.Dispose();
            base.Dispose(disposing);
        }

        public void RefreshDataSource() { if (mainView != null) mainView.OnDataSourceChanged(); }

        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; Grid.AllowDrop = value; } }
        protected override void OnCursorChanged(EventArgs e) { base.OnCursorChanged(e); Grid.Cursor = Cursor; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Grid.Font = Font; }

        internal void RaiseDragEnter(DragEventArgs e) { OnDragEnter(e); }
        internal void RaiseDragOver(DragEventArgs e) { OnDragOver(e); }
        internal void RaiseDragDrop(DragEventArgs e) { OnDragDrop(e); }
        internal void RaiseDragLeave(EventArgs e) { OnDragLeave(e); }
        internal void RaiseMouse(MouseEventArgs e, int kind)
        {
            var p = new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta);
            if (kind == 0) OnMouseMove(p); else if (kind == 1) OnMouseUp(p); else if (kind == 2) OnMouseDown(p);
        }
        internal void RaiseEvent(int kind) { if (kind == 0) OnDoubleClick(EventArgs.Empty); else if (kind == 1) OnClick(EventArgs.Empty); else OnMouseLeave(EventArgs.Empty); }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            var v = mainView as GridView;
            return (v != null && v.ProcessEditorKey(keyData)) || base.ProcessDialogKey(keyData);
        }

        public void ExportToPdf(string filePath) { var v = mainView as GridView; if (v != null) v.ExportToPdf(filePath); }
        public void ExportToXls(string filePath) { var v = mainView as GridView; if (v != null) v.ExportToXls(filePath); }
    }

    // The DataGridView the grid draws into; its events are turned into GridView events.
    internal class GridDataGrid : DataGridView
    {
        internal readonly GridControl Owner;
        public GridDataGrid(GridControl owner)
        {
            Owner = owner;
            DoubleBuffered = true;
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersWidth = 18;
            StandardTab = true;
            ShowCellToolTips = false;
        }
        GridView View { get { return Owner.MainView as GridView; } }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); View?.TrackHeaderDrag(Translate(e)); Owner.RaiseMouse(e, 0); View?.RaiseMouseMove(Translate(e)); }
        protected override void OnMouseUp(MouseEventArgs e) { View?.EndHeaderDrag(Translate(e)); base.OnMouseUp(e); Owner.RaiseMouse(e, 1); View?.RaiseMouseUp(Translate(e)); }
        protected override void OnMouseDown(MouseEventArgs e) { View?.BeforeMouseDown(Translate(e)); base.OnMouseDown(e); Owner.RaiseMouse(e, 2); View?.RaiseMouseDown(Translate(e)); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); Owner.RaiseEvent(2); View?.RaiseMouseLeave(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); Owner.RaiseEvent(0); View?.RaiseDoubleClick(e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); Owner.RaiseEvent(1); View?.RaiseClick(e); }
        protected override void OnDragEnter(DragEventArgs e) { base.OnDragEnter(e); Owner.RaiseDragEnter(e); }
        protected override void OnDragOver(DragEventArgs e) { base.OnDragOver(e); Owner.RaiseDragOver(e); }
        protected override void OnDragDrop(DragEventArgs e) { base.OnDragDrop(e); Owner.RaiseDragDrop(e); }
        protected override void OnDragLeave(EventArgs e) { base.OnDragLeave(e); Owner.RaiseDragLeave(e); }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); View?.PaintEmpty(e.Graphics); }
        protected override void OnKeyDown(KeyEventArgs e) { var v = View; if (v != null && v.ProcessKey(e.KeyData)) { e.Handled = true; return; } base.OnKeyDown(e); }
        protected override bool ProcessDialogKey(Keys keyData) { var v = View; if (v != null && v.ProcessKey(keyData)) return true; return base.ProcessDialogKey(keyData); }
        MouseEventArgs Translate(MouseEventArgs e) { return new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta); }
    }

    // The "group by" box above the grid: shows the grouped columns and takes column headers dropped on it.
    internal class GroupPanelControl : Panel
    {
        readonly GridControl owner;
        public GroupPanelControl(GridControl owner) { this.owner = owner; DoubleBuffered = true; BackColor = SystemColors.ControlDark; }
        GridView View { get { return owner.MainView as GridView; } }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); View?.PaintGroupPanel(e.Graphics, ClientRectangle); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); View?.GroupPanelMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); View?.GroupPanelMouseUp(e); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }

    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int initCount;
        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
                OnGridControlChanged();
            }
        }
        protected internal bool IsInitializing { get { return initCount > 0 || (gridControl != null && gridControl.IsInitializing); } }
        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnDataSourceChanged(); }
        protected virtual void OnGridControlChanged() { }
        protected internal virtual void OnDataSourceChanged() { }
        public virtual void RefreshData() { OnDataSourceChanged(); }
        public virtual void Invalidate() { if (gridControl != null) gridControl.Grid.Invalidate(); }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache; Bounds = bounds; Appearance = appearance;
        }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, object cellValue, string displayText, Rectangle bounds, AppearanceObject appearance)
            : base(cache, bounds, appearance)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, int listSourceRowIndex, GridColumn column, object value, string displayText, bool isForGroupRow)
        {
            RowHandle = rowHandle; ListSourceRowIndex = listSourceRowIndex; Column = column; Value = value; DisplayText = displayText; IsForGroupRow = isForGroupRow;
        }
        public int RowHandle { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public bool IsForGroupRow { get; private set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Layout
{
    // Placeholder: the project imports the namespace but uses no type from it.
    public class LayoutView : DevExpress.XtraGrid.Views.Grid.GridView { }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnGroup, MenuColumnUnGroup, MenuColumnColumnCustomization,
        MenuColumnBestFit, MenuColumnFilter, MenuColumnClearFilter, MenuColumnClearSorting, MenuColumnBestFitAllColumns,
        MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse, MenuGroupPanelClearGrouping, MenuColumnRemoveColumn,
        MenuGroupPanelHide, MenuGroupPanelShow, MenuColumnFilterEditor, MenuColumnAutoFilterRowHide, MenuColumnAutoFilterRowShow,
        MenuColumnFindFilterHide, MenuColumnFindFilterShow, FindControlFindButton, FindControlClearButton, GridOutlookIntervals
    }

    // The grid's string table; the column menu reads its captions from Active.
    public class GridLocalizer : XtraLocalizer<GridStringId>
    {
        static GridLocalizer active;
        public static GridLocalizer Active
        {
            get { return active ?? (active = CreateDefaultLocalizer()); }
            set { active = value; }
        }
        public static GridLocalizer CreateDefaultLocalizer() { return new GridLocalizer(); }

        // Captions of the date-range groups in date order (see GridView.DateRangeIndex); empty entries are the
        // days of the current week and show the day's name.
        public const string DefaultIntervals = "Older;Last Month;Earlier this Month;Three Weeks Ago;Two Weeks Ago;Last Week;;;;;;;;Yesterday;Today;Tomorrow;;;;;;;;Next Week;Two Weeks Away;Three Weeks Away;Later this Month;Next Month;Beyond Next Month";

        protected override void PopulateStringTable()
        {
            AddString(GridStringId.MenuColumnSortAscending, "Sort Ascending");
            AddString(GridStringId.MenuColumnSortDescending, "Sort Descending");
            AddString(GridStringId.MenuColumnGroup, "Group By This Column");
            AddString(GridStringId.MenuColumnUnGroup, "UnGroup");
            AddString(GridStringId.MenuColumnColumnCustomization, "Column Chooser");
            AddString(GridStringId.MenuColumnBestFit, "Best Fit");
            AddString(GridStringId.MenuColumnFilter, "Filter");
            AddString(GridStringId.MenuColumnClearFilter, "Clear Filter");
            AddString(GridStringId.MenuColumnClearSorting, "Clear Sorting");
            AddString(GridStringId.MenuColumnBestFitAllColumns, "Best Fit (all columns)");
            AddString(GridStringId.MenuGroupPanelFullExpand, "Full Expand");
            AddString(GridStringId.MenuGroupPanelFullCollapse, "Full Collapse");
            AddString(GridStringId.MenuGroupPanelClearGrouping, "Clear Grouping");
            AddString(GridStringId.MenuColumnRemoveColumn, "Remove This Column");
            AddString(GridStringId.MenuGroupPanelHide, "Hide Group By Box");
            AddString(GridStringId.MenuGroupPanelShow, "Show Group By Box");
            AddString(GridStringId.MenuColumnFilterEditor, "Filter Editor...");
            AddString(GridStringId.MenuColumnAutoFilterRowHide, "Hide Auto Filter Row");
            AddString(GridStringId.MenuColumnAutoFilterRowShow, "Show Auto Filter Row");
            AddString(GridStringId.MenuColumnFindFilterHide, "Hide Find Panel");
            AddString(GridStringId.MenuColumnFindFilterShow, "Show Find Panel");
            AddString(GridStringId.FindControlFindButton, "Find");
            AddString(GridStringId.FindControlClearButton, "Clear");
            AddString(GridStringId.GridOutlookIntervals, DefaultIntervals);
        }
    }
}
