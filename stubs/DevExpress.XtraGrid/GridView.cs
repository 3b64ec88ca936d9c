// Stand-in for DevExpress XtraGrid GridView: binds the GridControl's data source by column FieldName (dotted paths),
// filters by the columns' filter strings, sorts by SortInfo, groups by the first GroupCount sort columns, keeps
// DevExpress-style row handles (data rows 0..n-1 in view order, group rows -1, -2, ...), paints through a
// DataGridView raising the custom-draw events, hit-tests, edits through repository items and exports its rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        internal GridView Owner;
        bool showIndicator = true, showGroupedColumns, columnAutoWidth = true;
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Owner?.LayoutChanged(); } }
        public bool ShowGroupedColumns { get { return showGroupedColumns; } set { showGroupedColumns = value; Owner?.LayoutChanged(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Owner?.LayoutChanged(); } }
        bool showGroupPanel = true;
        public bool ShowGroupPanel { get { return showGroupPanel; } set { showGroupPanel = value; Owner?.LayoutChanged(); } }
        /// <summary>
        /// ShowAutoFilterRow and ShowFooter are only stored here; this stub draws neither an auto
        /// filter row nor a footer, unlike DevExpress.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        /// <summary>
        /// MultiSelect and MultiSelectMode are only stored; the stub keeps a single focused row and
        /// has no multi-row or multi-cell selection, unlike DevExpress.
        /// </summary>
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    /// <summary>
    /// Only Row, EvenRow, OddRow, FocusedCell, FocusedRow, GroupRow, TopNewRow, Empty and the font
    /// of HeaderPanel are read when painting; the other appearances are stored and have no effect,
    /// unlike DevExpress.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class GridView : BaseView
    {
        #region nested types
        internal class GroupInfo
        {
            public int Handle, Level;
            public GridColumn Column;
            public object Key;
            public string Path;
            public bool Expanded;
            public List<int> DataHandles = new List<int>();
            public List<object> Children = new List<object>(); // GroupInfo or boxed data handle
        }

        internal struct DisplayRow
        {
            public int Handle; public GroupInfo Group;
            public bool IsGroup { get { return Group != null; } }
            public bool IsNewItem { get { return Handle == GridControl.NewItemRowHandle; } }
        }

        class FieldAccessor
        {
            readonly string path; readonly string[] parts; readonly PropertyDescriptor direct, first;
            public FieldAccessor(string path, PropertyDescriptorCollection props)
            {
                this.path = path ?? string.Empty;
                parts = this.path.Split('.');
                if (props != null && this.path.Length > 0)
                {
                    direct = props.Find(this.path, false) ?? props.Find(this.path, true);
                    if (direct == null) first = props.Find(parts[0], false) ?? props.Find(parts[0], true);
                }
            }
            public bool Exists { get { return direct != null || first != null; } }

            static PropertyDescriptor Find(object o, string name)
            {
                var pd = TypeDescriptor.GetProperties(o).Find(name, false) ?? TypeDescriptor.GetProperties(o).Find(name, true);
                if (pd != null) return pd;
                var f = o.GetType().GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                return f == null ? null : new FieldDescriptor(f);
            }

            public object Get(object row)
            {
                if (row == null || path.Length == 0) return null;
                if (direct != null) return direct.GetValue(row);
                object cur = row;
                for (int i = 0; i < parts.Length; i++)
                {
                    if (cur == null || cur == DBNull.Value) return null;
                    var pd = i == 0 && first != null ? first : Find(cur, parts[i]);
                    if (pd == null) return null;
                    cur = pd.GetValue(cur);
                }
                return cur;
            }

            public void Set(object row, object value)
            {
                if (row == null || path.Length == 0) return;
                object target = row; PropertyDescriptor pd = direct;
                if (pd == null)
                {
                    for (int i = 0; i < parts.Length; i++)
                    {
                        if (target == null) return;
                        pd = i == 0 && first != null ? first : Find(target, parts[i]);
                        if (pd == null) return;
                        if (i < parts.Length - 1) target = pd.GetValue(target);
                    }
                }
                if (pd == null || pd.IsReadOnly) return;
                try { pd.SetValue(target, ConvertValue(value, pd.PropertyType)); }
                catch (Exception ex) when (pd.PropertyType == typeof(object) && value is IConvertible
                    && (ex is InvalidCastException || ex.InnerException is InvalidCastException))
                {
                    // An object-typed property that unboxes to a fixed type (e.g. a spin editor's decimal into int?).
                    foreach (var t in new[] { typeof(int), typeof(decimal), typeof(DateTime), typeof(string) })
                    {
                        try { pd.SetValue(target, Convert.ChangeType(value, t, CultureInfo.CurrentCulture)); return; }
                        catch (Exception) { }
                    }
                    throw;
                }
            }

            public Type ValueType { get { return direct != null ? direct.PropertyType : null; } }
        }
        // Public fields (persistent references such as Side.Address are fields) read like properties.
        class FieldDescriptor : PropertyDescriptor
        {
            readonly System.Reflection.FieldInfo fi;
            public FieldDescriptor(System.Reflection.FieldInfo field) : base(field.Name, null) { fi = field; }
            public override Type ComponentType { get { return fi.DeclaringType; } }
            public override bool IsReadOnly { get { return fi.IsInitOnly; } }
            public override Type PropertyType { get { return fi.FieldType; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return fi.GetValue(component); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { fi.SetValue(component, value); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
        #endregion

        readonly GridColumnCollection columns;
        readonly GridColumnSortInfoCollection sortInfo;
        readonly StyleFormatConditionCollection formatConditions;
        readonly GridGroupSummaryItemCollection groupSummary = new GridGroupSummaryItemCollection();
        int groupCount, rowHeight = -1, focusedHandle = GridControl.InvalidRowHandle, updating;
        bool refreshing, refreshPending, buildingGrid;
        IList list;
        IBindingList boundList;
        PropertyDescriptorCollection props;
        readonly Dictionary<string, FieldAccessor> accessors = new Dictionary<string, FieldAccessor>();
        List<int> handleSource = new List<int>();
        int[] sourceHandle = new int[0];
        List<GroupInfo> groups = new List<GroupInfo>();
        List<object> rootEntries = new List<object>();
        List<DisplayRow> rows = new List<DisplayRow>();
        Dictionary<int, int> handleDisplay = new Dictionary<int, int>();
        readonly Dictionary<string, bool> expandState = new Dictionary<string, bool>();
        List<GridColumn> shownColumns = new List<GridColumn>();
        object newRowObject;
        Control activeEditor; int editHandle; GridColumn editColumn; bool closingEditor;
        GridColumn focusedColumn;
        int appliedRowHeight = -1;

        public GridView()
        {
            columns = new GridColumnCollection(this);
            sortInfo = new GridColumnSortInfoCollection(this);
            formatConditions = new StyleFormatConditionCollection(this);
            OptionsView = new GridOptionsView { Owner = this };
            OptionsBehavior = new GridOptionsBehavior();
            OptionsSelection = new GridOptionsSelection();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            Appearance = new GridViewAppearances();
            GroupFormat = "{0}: [#image]{1} {2}";
        }

        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        #region events
        public event MouseEventHandler MouseMove, MouseUp, MouseDown;
        public event EventHandler MouseLeave, DoubleClick, Click, RowCountChanged, ColumnFilterChanged, EndSorting;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        /// <summary>
        /// Both events are raised only when an editor is opened in ShowEditor, so the repository
        /// item they assign is used for editing alone. Cells are still painted and formatted
        /// through the column's ColumnEdit, whereas in DevExpress CustomRowCellEdit also sets the
        /// editor used to display the cell.
        /// </summary>
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing, CustomRowCellEdit;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event InitNewRowEventHandler InitNewRow;

        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e)
        {
            var grid = GridControl;
            if (grid != null)
            {
                var hi = CalcHitInfo(grid.PointToClient(Control.MousePosition));
                if (hi.InGroupRow) SetRowExpanded(hi.RowHandle, !GetRowExpanded(hi.RowHandle));
            }
            DoubleClick?.Invoke(this, e);
        }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        #endregion

        #region properties
        public GridColumnCollection Columns { get { return columns; } }
        public GridColumnSortInfoCollection SortInfo { get { return sortInfo; } }
        public StyleFormatConditionCollection FormatConditions { get { return formatConditions; } }
        public GridGroupSummaryItemCollection GroupSummary { get { return groupSummary; } }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public string GroupFormat { get; set; }
        /// <summary>
        /// Only CellFocus draws a focus rectangle on data rows here, around the focused cell;
        /// RowFocus and RowFullFocus draw none, where DevExpress frames the focused row.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public object DataSource { get { return GridControl != null ? GridControl.DataSource : null; } }
        public int DataRowCount { get { return handleSource.Count; } }
        public int RowCount { get { return handleSource.Count; } }

        public int GroupCount
        {
            get { return Math.Min(groupCount, sortInfo.Count); }
            set { SetGroupCountCore(value); OnSortChanged(); }
        }
        internal void SetGroupCountCore(int value) { groupCount = Math.Max(0, value); }

        // The horizontal scroll position in pixels: the width of the columns the table shows scrolled out to the left.
        public int LeftCoord
        {
            get
            {
                var g = GridControl?.Grid;
                if (g == null || g.FirstDisplayedScrollingColumnIndex < 0) return 0;
                return g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Index < g.FirstDisplayedScrollingColumnIndex).Sum(c => c.Width)
                    + g.FirstDisplayedScrollingColumnHiddenWidth;
            }
        }

        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; LayoutChanged(); }
        }

        // Visible columns in display order (grouped columns are left out unless ShowGroupedColumns is set).
        public List<GridColumn> VisibleColumns
        {
            get
            {
                return columns.Where(c => c.Visible && !IsGroupHidden(c))
                    .OrderBy(c => c.RawVisibleIndex).ThenByDescending(c => c.VisibleStamp).ToList();
            }
        }

        internal bool IsGroupHidden(GridColumn c)
        {
            if (OptionsView.ShowGroupedColumns) return false;
            int i = sortInfo.IndexOf(c);
            return i >= 0 && i < GroupCount;
        }

        public int FocusedRowHandle
        {
            get { return focusedHandle; }
            set { SetFocusedRow(value, true); }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                var g = GridControl?.Grid;
                if (g != null && g.CurrentCell != null && g.CurrentCell.ColumnIndex >= 0 && g.CurrentCell.ColumnIndex < shownColumns.Count)
                    return focusedColumn ?? shownColumns[g.CurrentCell.ColumnIndex];
                return focusedColumn;
            }
            set
            {
                focusedColumn = value;
                var g = GridControl?.Grid;
                int ci = value == null ? -1 : shownColumns.IndexOf(value);
                int ri;
                if (g != null && ci >= 0 && ci < g.ColumnCount && handleDisplay.TryGetValue(focusedHandle, out ri) && ri < g.RowCount)
                {
                    buildingGrid = true;
                    try { g.CurrentCell = g[ci, ri]; } catch (Exception) { } finally { buildingGrid = false; }
                }
                Invalidate();
            }
        }

        public string ActiveFilterString
        {
            get
            {
                var parts = columns.Where(c => !c.FilterInfo.IsEmpty).Select(c => c.FilterInfo.FilterString).ToList();
                return parts.Count == 1 ? parts[0] : string.Join(" And ", parts.Select(p => "(" + p + ")"));
            }
        }

        public string FilterPanelText { get { return string.Join(" And ", columns.Where(c => !c.FilterInfo.IsEmpty).Select(c => c.FilterInfo.DisplayText)); } }
        #endregion

        #region change notifications
        protected override void OnGridControlChanged()
        {
            var g = GridControl?.Grid;
            if (g == null || GridControl.MainView != this) return;
            g.CellPainting -= Grid_CellPainting; g.CellPainting += Grid_CellPainting;
            g.RowPostPaint -= Grid_RowPostPaint; g.RowPostPaint += Grid_RowPostPaint;
            g.CellValueNeeded -= Grid_CellValueNeeded; g.CellValueNeeded += Grid_CellValueNeeded;
            g.CurrentCellChanged -= Grid_CurrentCellChanged; g.CurrentCellChanged += Grid_CurrentCellChanged;
            g.CellMouseClick -= Grid_CellMouseClick; g.CellMouseClick += Grid_CellMouseClick;
            g.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick; g.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            g.Scroll -= Grid_Scroll; g.Scroll += Grid_Scroll;
            g.ColumnWidthChanged -= Grid_ColumnWidthChanged; g.ColumnWidthChanged += Grid_ColumnWidthChanged;
            OnDataSourceChanged();
        }

        internal void OnColumnChanged(GridColumn column, bool layoutOnly, bool visibility)
        {
            if (column != null && !column.FieldName.Equals(string.Empty)) accessors.Remove(column.FieldName);
            if (layoutOnly) LayoutChanged(); else RefreshData();
        }
        internal void OnSortChanged() { RefreshData(); EndSorting?.Invoke(this, EventArgs.Empty); }
        internal void OnFilterChanged() { RefreshData(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }

        protected internal override void OnDataSourceChanged()
        {
            var src = DataSource;
            IList l = null;
            var ls = src as IListSource;
            if (ls != null) l = ls.GetList();
            else if (src is IList) l = (IList)src;
            else if (src is IEnumerable) l = ((IEnumerable)src).Cast<object>().ToList();
            if (!ReferenceEquals(l, list))
            {
                if (boundList != null) boundList.ListChanged -= List_ListChanged;
                list = l;
                boundList = l as IBindingList;
                if (boundList != null) boundList.ListChanged += List_ListChanged;
            }
            props = null;
            accessors.Clear();
            RefreshData();
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged) { props = null; accessors.Clear(); }
            if (e.ListChangedType == ListChangedType.ItemChanged && sortInfo.Count == 0 && ActiveFilterString.Length == 0) { Invalidate(); return; }
            RefreshData();
        }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0 && --updating == 0) RefreshData(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        public void LayoutChanged() { if (!IsInitializing && updating == 0) BuildGrid(); }
        public void RefreshRow(int rowHandle) { InvalidateRow(rowHandle); }
        #endregion

        #region data
        PropertyDescriptorCollection Props
        {
            get
            {
                if (props == null && list != null)
                {
                    try { props = ListBindingHelper.GetListItemProperties(list); }
                    catch (Exception) { props = null; }
                    if ((props == null || props.Count == 0) && list.Count > 0 && list[0] != null) props = TypeDescriptor.GetProperties(list[0]);
                }
                return props;
            }
        }

        FieldAccessor Accessor(string fieldName)
        {
            FieldAccessor a;
            if (!accessors.TryGetValue(fieldName ?? string.Empty, out a)) accessors[fieldName ?? string.Empty] = a = new FieldAccessor(fieldName, Props);
            return a;
        }

        internal static object ConvertValue(object value, Type type)
        {
            if (value == DBNull.Value) value = null;
            if (type == typeof(object) || value == null) return value;
            if (value is string && ((string)value).Length == 0 && type != typeof(string)) return null;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            var under = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (under.IsEnum) return value is string ? Enum.Parse(under, (string)value, true) : Enum.ToObject(under, Convert.ToInt64(value));
                if (value is IConvertible) return Convert.ChangeType(value, under, CultureInfo.CurrentCulture);
            }
            catch (Exception) { }
            var conv = TypeDescriptor.GetConverter(under);
            if (conv.CanConvertFrom(value.GetType())) return conv.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            return value;
        }

        object SourceRow(int sourceIndex) { return list != null && sourceIndex >= 0 && sourceIndex < list.Count ? list[sourceIndex] : null; }
        object SourceValue(int sourceIndex, string fieldName) { return Accessor(fieldName).Get(SourceRow(sourceIndex)); }

        public override void RefreshData()
        {
            if (IsInitializing || updating > 0 || (GridControl != null && GridControl.IsDisposed)) return;
            if (refreshing) { refreshPending = true; return; }
            refreshing = true;
            try
            {
                do { refreshPending = false; RefreshDataCore(); } while (refreshPending);
            }
            finally { refreshing = false; }
        }

        void RefreshDataCore()
        {
            CloseEditor();
            object focusedObject = GetRow(focusedHandle);
            int oldHandle = focusedHandle;
            int n = list == null ? 0 : list.Count;
            var visible = new List<int>(n);
            Func<Func<string, object>, bool>[] filters;
            try { filters = columns.Where(c => !c.FilterInfo.IsEmpty).Select(c => FilterCriteria.Parse(c.FilterInfo.FilterString)).ToArray(); }
            catch (FormatException) { filters = new Func<Func<string, object>, bool>[0]; }
            for (int i = 0; i < n; i++)
            {
                int src = i;
                bool ok = true;
                foreach (var f in filters) if (!f(field => SourceValue(src, field))) { ok = false; break; }
                if (ok) visible.Add(i);
            }
            int gc = GroupCount;
            var sorts = sortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None).ToList();
            if (sorts.Count > 0)
            {
                // Grouped columns sort by their group key (interval), then by value inside the group.
                var parts = new List<Tuple<Func<int, object>, bool>>();
                for (int k = 0; k < sorts.Count; k++)
                {
                    var col = sorts[k].Column; bool desc = sorts[k].SortOrder == ColumnSortOrder.Descending;
                    if (k < gc) parts.Add(Tuple.Create<Func<int, object>, bool>(i => GroupKey(i, col), desc));
                    parts.Add(Tuple.Create<Func<int, object>, bool>(i => SortKey(i, col, false), desc));
                }
                var keys = new Dictionary<int, object[]>();
                foreach (var i in visible) keys[i] = parts.Select(p => p.Item1(i)).ToArray();
                visible.Sort((a, b) =>
                {
                    var ka = keys[a]; var kb = keys[b];
                    for (int k = 0; k < parts.Count; k++)
                    {
                        int c = ValueComparer.Compare(ka[k], kb[k]);
                        if (c != 0) return parts[k].Item2 ? -c : c;
                    }
                    return a.CompareTo(b);
                });
            }
            handleSource = visible;
            sourceHandle = Enumerable.Repeat(GridControl.InvalidRowHandle, n).ToArray();
            for (int h = 0; h < visible.Count; h++) sourceHandle[visible[h]] = h;
            BuildGroups(gc, sorts);
            Flatten();
            int newHandle = GridControl.InvalidRowHandle;
            if (focusedObject != null && list != null)
            {
                int src = list.IndexOf(focusedObject);
                if (src >= 0 && src < sourceHandle.Length) newHandle = sourceHandle[src];
            }
            if (newHandle == GridControl.InvalidRowHandle && rows.Count > 0)
                newHandle = IsValidRowHandle(oldHandle) && oldHandle != GridControl.NewItemRowHandle ? oldHandle
                    : handleSource.Count > 0 ? 0 : rows[0].Handle;
            if (IsDataRow(newHandle) && !handleDisplay.ContainsKey(newHandle))
            {
                // The focused record went into a collapsed group: the group row takes the focus.
                // Without a focused record the first data row is focused and its groups open.
                var g = groups.LastOrDefault(x => x.DataHandles.Contains(newHandle) && handleDisplay.ContainsKey(x.Handle));
                if (focusedObject == null)
                {
                    foreach (var e in groups.Where(x => x.DataHandles.Contains(newHandle))) { e.Expanded = true; expandState[e.Path] = true; }
                    Flatten();
                }
                else if (g != null) newHandle = g.Handle;
            }
            focusedHandle = newHandle;
            BuildGrid();
            SyncCurrencyManager();
            var panel = GridControl?.FilterPanel;
            if (panel != null)
            {
                var text = FilterPanelText;
                GridControl.FilterLabel.Text = text;
                panel.Visible = text.Length > 0;
            }
            RowCountChanged?.Invoke(this, EventArgs.Empty);
            if (oldHandle != focusedHandle || !ReferenceEquals(focusedObject, GetRow(focusedHandle)))
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(oldHandle, focusedHandle));
        }

        object SortKey(int src, GridColumn col, bool group)
        {
            if (group) return GroupKey(src, col);
            if (col.GroupInterval == ColumnGroupInterval.DisplayText) return DisplayTextOf(GridControl.InvalidRowHandle, src, col, Accessor(col.FieldName).Get(SourceRow(src)));
            if (col.SortMode == ColumnSortMode.DisplayText) return DisplayTextOf(GridControl.InvalidRowHandle, src, col, Accessor(col.FieldName).Get(SourceRow(src)));
            return Accessor(col.FieldName).Get(SourceRow(src));
        }

        object GroupKey(int src, GridColumn col)
        {
            var v = Accessor(col.FieldName).Get(SourceRow(src));
            switch (col.GroupInterval)
            {
                case ColumnGroupInterval.Alphabetical:
                    var s = Convert.ToString(v, CultureInfo.CurrentCulture) ?? string.Empty;
                    return s.Length == 0 ? string.Empty : s.Substring(0, 1).ToUpper(CultureInfo.CurrentCulture);
                case ColumnGroupInterval.DateRange:
                    return v is DateTime ? (object)DateRangeIndex((DateTime)v, DateTime.Today) : null;
                case ColumnGroupInterval.DisplayText:
                    return DisplayTextOf(GridControl.InvalidRowHandle, src, col, v);
                case ColumnGroupInterval.DateMonth:
                    return v is DateTime ? (object)new DateTime(((DateTime)v).Year, ((DateTime)v).Month, 1) : v;
                case ColumnGroupInterval.DateYear:
                    return v is DateTime ? (object)((DateTime)v).Year : v;
                default:
                    return v is DateTime ? (object)((DateTime)v).Date : v;
            }
        }

        // Index into the ';'-separated GridOutlookIntervals captions, in date order: 0 Older, 1 Last Month,
        // 2 Earlier this Month, 3 Three Weeks Ago, 4 Two Weeks Ago, 5 Last Week, 6-12 earlier days of this week,
        // 13 Yesterday, 14 Today, 15 Tomorrow, 16-22 later days of this week, 23 Next Week, 24 Two Weeks Away,
        // 25 Three Weeks Away, 26 Later this Month, 27 Next Month, 28 Beyond Next Month.
        internal static int DateRangeIndex(DateTime value, DateTime today)
        {
            var d = value.Date;
            int diff = (d - today).Days;
            if (diff == 0) return 14;
            if (diff == -1) return 13;
            if (diff == 1) return 15;
            var weekStart = today.AddDays(-(((int)today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
            var monthStart = new DateTime(today.Year, today.Month, 1);
            if (d >= weekStart && d < weekStart.AddDays(7)) return (diff < 0 ? 6 : 16) + (d - weekStart).Days;
            if (d < weekStart)
            {
                int weeksAgo = ((weekStart - d).Days + 6) / 7;
                if (weeksAgo <= 3) return 6 - weeksAgo;
                if (d >= monthStart) return 2;
                return d >= monthStart.AddMonths(-1) ? 1 : 0;
            }
            int weeksAway = (d - weekStart).Days / 7;
            if (weeksAway <= 3) return 22 + weeksAway;
            if (d < monthStart.AddMonths(1)) return 26;
            return d < monthStart.AddMonths(2) ? 27 : 28;
        }

        static string DateRangeText(int index)
        {
            var names = (GridLocalizer.Active.GetLocalizedString(GridStringId.GridOutlookIntervals) ?? string.Empty).Split(';');
            var defaults = GridLocalizer.DefaultIntervals.Split(';');
            string text = index < names.Length ? names[index].Trim() : string.Empty;
            if (text.Length == 0 && index < defaults.Length) text = defaults[index].Trim();
            if (text.Length == 0 && ((index >= 6 && index <= 12) || (index >= 16 && index <= 22)))
            {
                var today = DateTime.Today;
                var weekStart = today.AddDays(-(((int)today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
                text = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(weekStart.AddDays(index - (index >= 16 ? 16 : 6)).DayOfWeek);
            }
            return text;
        }

        void BuildGroups(int gc, List<GridColumnSortInfo> sorts)
        {
            groups = new List<GroupInfo>();
            rootEntries = new List<object>();
            gc = Math.Min(gc, sorts.Count);
            if (gc == 0) { for (int h = 0; h < handleSource.Count; h++) rootEntries.Add(h); return; }
            BuildLevel(rootEntries, 0, handleSource.Count, 0, gc, sorts, string.Empty);
        }

        void BuildLevel(List<object> target, int from, int to, int level, int gc, List<GridColumnSortInfo> sorts, string parentPath)
        {
            if (level >= gc) { for (int h = from; h < to; h++) target.Add(h); return; }
            var col = sorts[level].Column;
            int start = from;
            while (start < to)
            {
                var key = GroupKey(handleSource[start], col);
                int end = start + 1;
                while (end < to && ValueComparer.Compare(GroupKey(handleSource[end], col), key) == 0) end++;
                var g = new GroupInfo { Handle = -(groups.Count + 1), Level = level, Column = col, Key = key };
                g.Path = parentPath + "|" + level + ":" + Convert.ToString(key, CultureInfo.InvariantCulture);
                bool exp;
                g.Expanded = expandState.TryGetValue(g.Path, out exp) ? exp : OptionsBehavior.AutoExpandAllGroups;
                for (int h = start; h < end; h++) g.DataHandles.Add(h);
                groups.Add(g);
                target.Add(g);
                BuildLevel(g.Children, start, end, level + 1, gc, sorts, g.Path);
                start = end;
            }
        }

        void Flatten()
        {
            rows = new List<DisplayRow>();
            handleDisplay = new Dictionary<int, int>();
            var pos = ShowsNewItemRow ? OptionsView.NewItemRowPosition : NewItemRowPosition.None;
            if (pos == NewItemRowPosition.Top) AddNewItemDisplayRow();
            FlattenInto(rootEntries);
            if (pos == NewItemRowPosition.Bottom) AddNewItemDisplayRow();
        }

        void AddNewItemDisplayRow()
        {
            handleDisplay[GridControl.NewItemRowHandle] = rows.Count;
            rows.Add(new DisplayRow { Handle = GridControl.NewItemRowHandle });
        }

        // The "new item" row lets the user append records to an editable list (OptionsView.NewItemRowPosition).
        bool ShowsNewItemRow
        {
            get
            {
                if (OptionsView.NewItemRowPosition == NewItemRowPosition.None || list == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return false;
                var bl = list as IBindingList;
                return bl != null ? bl.AllowNew : !list.IsFixedSize && !list.IsReadOnly;
            }
        }

        void FlattenInto(List<object> entries)
        {
            foreach (var e in entries)
            {
                var g = e as GroupInfo;
                if (g != null)
                {
                    handleDisplay[g.Handle] = rows.Count;
                    rows.Add(new DisplayRow { Handle = g.Handle, Group = g });
                    if (g.Expanded) FlattenInto(g.Children);
                }
                else
                {
                    int h = (int)e;
                    handleDisplay[h] = rows.Count;
                    rows.Add(new DisplayRow { Handle = h });
                }
            }
        }

        GroupInfo Group(int handle) { int i = -handle - 1; return handle < 0 && i >= 0 && i < groups.Count ? groups[i] : null; }
        #endregion

        #region row handles and values
        // A handle whose record left the list before the next refresh is no longer a data row.
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < handleSource.Count && list != null && handleSource[rowHandle] < list.Count; }
        public bool IsGroupRow(int rowHandle) { return Group(rowHandle) != null; }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle) || IsGroupRow(rowHandle)
                || (rowHandle == GridControl.NewItemRowHandle && (newRowObject != null || handleDisplay.ContainsKey(rowHandle)));
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (IsDataRow(rowHandle)) return handleSource[rowHandle];
            if (rowHandle == GridControl.NewItemRowHandle && newRowObject != null && list != null) return list.IndexOf(newRowObject);
            return GridControl.InvalidRowHandle;
        }

        public int GetFocusedDataSourceRowIndex()
        {
            int i = GetDataSourceRowIndex(focusedHandle);
            return i == GridControl.InvalidRowHandle ? -1 : i;
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            return dataSourceIndex >= 0 && dataSourceIndex < sourceHandle.Length ? sourceHandle[dataSourceIndex] : GridControl.InvalidRowHandle;
        }

        public int GetVisibleIndex(int rowHandle) { int i; return handleDisplay.TryGetValue(rowHandle, out i) ? i : -1; }
        public int GetVisibleRowHandle(int visibleIndex) { return visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex].Handle : GridControl.InvalidRowHandle; }

        public object GetRow(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle) return newRowObject;
            return IsDataRow(rowHandle) ? SourceRow(handleSource[rowHandle]) : null;
        }
        public object GetFocusedRow() { return GetRow(focusedHandle); }
        /// <summary>
        /// Returns the list item itself, typed as object; the DevExpress GetDataRow returns a
        /// System.Data.DataRow instead.
        /// </summary>
        public object GetDataRow(int rowHandle) { return GetRow(rowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            var g = Group(rowHandle);
            if (g != null) return g.Column == column && g.DataHandles.Count > 0 ? GetRowCellValue(g.DataHandles[0], column) : null;
            return Accessor(column.FieldName).Get(GetRow(rowHandle));
        }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var c = columns.ColumnByFieldName(fieldName);
            return c != null ? GetRowCellValue(rowHandle, c) : Accessor(fieldName).Get(GetRow(rowHandle));
        }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedHandle, fieldName); }
        public object GetGroupRowValue(int rowHandle) { var g = Group(rowHandle); return g == null ? null : g.Key; }
        public int GetChildRowCount(int rowHandle) { var g = Group(rowHandle); return g == null ? 0 : g.Children.Count; }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            Accessor(column.FieldName).Set(row, value);
            if (sortInfo.IndexOf(column) >= 0 || columns.Any(c => !c.FilterInfo.IsEmpty)) RefreshData(); else InvalidateRow(rowHandle);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var g = Group(rowHandle);
            if (g != null) return g.Column == column && g.DataHandles.Count > 0 ? GetRowCellDisplayText(g.DataHandles[0], column) : string.Empty;
            return DisplayTextOf(rowHandle, GetDataSourceRowIndex(rowHandle), column, GetRowCellValue(rowHandle, column));
        }

        string DisplayTextOf(int rowHandle, int sourceIndex, GridColumn column, object value)
        {
            string text;
            var edit = column.ColumnEdit;
            bool formatted = column.DisplayFormat.FormatType != FormatType.None && column.DisplayFormat.FormatString.Length > 0;
            if (edit != null && !formatted && !(edit is RepositoryItemCheckEdit)) text = edit.GetDisplayText(value) ?? string.Empty;
            else if (value == null || value == DBNull.Value) text = string.Empty;
            else if (formatted) text = column.DisplayFormat.GetDisplayText(value);
            else if (value is DateTime) text = ((DateTime)value).TimeOfDay == TimeSpan.Zero ? ((DateTime)value).ToString("d") : ((DateTime)value).ToString("g");
            else if (value is byte[] || value is Image) text = string.Empty;
            else text = Convert.ToString(value, CultureInfo.CurrentCulture);
            var h = CustomColumnDisplayText;
            if (h != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, sourceIndex, column, value, text, false);
                h(this, e);
                text = e.DisplayText ?? string.Empty;
            }
            return text;
        }

        public string GetGroupRowDisplayText(int rowHandle)
        {
            var g = Group(rowHandle);
            if (g == null) return string.Empty;
            string valueText;
            if (g.Column.GroupInterval == ColumnGroupInterval.DateRange)
            {
                valueText = g.Key is int ? DateRangeText((int)g.Key) : string.Empty;
            }
            else if (g.Column.GroupInterval == ColumnGroupInterval.Alphabetical || g.Column.GroupInterval == ColumnGroupInterval.DateYear) valueText = Convert.ToString(g.Key, CultureInfo.CurrentCulture);
            else if (g.Column.GroupInterval == ColumnGroupInterval.DateMonth && g.Key is DateTime) valueText = ((DateTime)g.Key).ToString("Y");
            else valueText = g.DataHandles.Count > 0 ? GetRowCellDisplayText(g.DataHandles[0], g.Column) : string.Empty;
            string summary = string.Empty;
            if (groupSummary.Count > 0)
            {
                var parts = groupSummary.Select(s => s.GetDisplayText(s.SummaryType == SummaryItemType.Count
                    ? (IList<object>)new object[g.DataHandles.Count]
                    : g.DataHandles.Select(h => Accessor(s.FieldName).Get(GetRow(h))).Where(v => v != null).ToList()));
                summary = "(" + string.Join(", ", parts) + ")";
            }
            string fmt = (GroupFormat ?? "{0}: {1} {2}").Replace("[#image]", string.Empty);
            try { return string.Format(fmt, g.Column.GetTextCaption(), valueText, summary).Trim(); }
            catch (FormatException) { return valueText; }
        }

        public bool GetRowExpanded(int rowHandle) { var g = Group(rowHandle); return g != null && g.Expanded; }
        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            var g = Group(rowHandle);
            if (g == null || g.Expanded == expanded) return;
            g.Expanded = expanded; expandState[g.Path] = expanded;
            Reflatten();
        }
        public void ExpandGroupRow(int rowHandle) { SetRowExpanded(rowHandle, true); }
        public void CollapseGroupRow(int rowHandle) { SetRowExpanded(rowHandle, false); }
        public void ExpandAllGroups() { SetAllExpanded(true); }
        public void CollapseAllGroups() { SetAllExpanded(false); }
        void SetAllExpanded(bool value)
        {
            foreach (var g in groups) { g.Expanded = value; expandState[g.Path] = value; }
            Reflatten();
        }

        void Reflatten()
        {
            CloseEditor();
            Flatten();
            if (!handleDisplay.ContainsKey(focusedHandle) && IsDataRow(focusedHandle))
            {
                var g = groups.LastOrDefault(x => x.DataHandles.Contains(focusedHandle) && handleDisplay.ContainsKey(x.Handle));
                int old = focusedHandle;
                focusedHandle = g != null ? g.Handle : (rows.Count > 0 ? rows[0].Handle : GridControl.InvalidRowHandle);
                BuildGrid();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, focusedHandle));
                return;
            }
            BuildGrid();
        }

        void SetFocusedRow(int handle, bool raise)
        {
            if (IsDataRow(handle) && !handleDisplay.ContainsKey(handle))
            {
                foreach (var g in groups.Where(x => x.DataHandles.Contains(handle))) { g.Expanded = true; expandState[g.Path] = true; }
                Flatten();
                BuildGrid();
            }
            if (handle == focusedHandle) return;
            int old = focusedHandle;
            focusedHandle = handle;
            SyncCurrentCell();
            GridControl?.UpdateNavigator();
            SyncCurrencyManager();
            if (raise) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, handle));
        }

        // Like the original grid, the focused record becomes the position of the data source's currency manager,
        // so controls bound to the same list show it.
        void SyncCurrencyManager()
        {
            var grid = GridControl;
            int src = GetDataSourceRowIndex(focusedHandle);
            if (grid == null || grid.DataSource == null || src < 0 || grid.Parent == null) return;
            try
            {
                var cm = grid.BindingContext[grid.DataSource] as CurrencyManager;
                if (cm != null && src < cm.Count && cm.Position != src) cm.Position = src;
            }
            catch (Exception) { }
        }

        public void MoveFirst() { if (rows.Count > 0) FocusedRowHandle = rows[0].Handle; }
        public void MoveLast() { if (rows.Count > 0) FocusedRowHandle = rows[rows.Count - 1].Handle; }
        public void MovePrev() { int i = GetVisibleIndex(focusedHandle); if (i > 0) FocusedRowHandle = rows[i - 1].Handle; }
        public void MoveNext() { int i = GetVisibleIndex(focusedHandle); if (i >= 0 && i + 1 < rows.Count) FocusedRowHandle = rows[i + 1].Handle; }

        /// <summary>
        /// In DevExpress the new record stays in the new item row (NewItemRowHandle) until it is
        /// posted. This stub instead adds the record to the list, raises InitNewRow, ends an
        /// IEditableObject edit at once when the list is an IBindingList, refreshes, and then
        /// focuses the record as an ordinary data row.
        /// </summary>
        public void AddNewRow()
        {
            CloseEditor();
            if (list == null) return;
            object obj;
            var bl = list as IBindingList;
            if (bl != null && bl.AllowNew) obj = bl.AddNew();
            else
            {
                var type = ListBindingHelper.GetListItemType(list);
                obj = Activator.CreateInstance(type);
                list.Add(obj);
            }
            newRowObject = obj;
            try
            {
                InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
                var ce = obj as IEditableObject;
                if (ce != null && bl != null) ce.EndEdit();
            }
            finally { newRowObject = null; }
            RefreshData();
            int src = list.IndexOf(obj);
            if (src >= 0 && src < sourceHandle.Length && sourceHandle[src] != GridControl.InvalidRowHandle) FocusedRowHandle = sourceHandle[src];
        }

        public void DeleteRow(int rowHandle)
        {
            int src = GetDataSourceRowIndex(rowHandle);
            if (src >= 0 && list != null && src < list.Count) { list.RemoveAt(src); if (boundList == null) RefreshData(); }
        }

        public void ClearColumnsFilter()
        {
            foreach (var c in columns) c.FilterInfoCore(ColumnFilterInfo.Empty);
            OnFilterChanged();
        }

        public void ClearSorting() { sortInfo.Clear(); }
        public void ClearGrouping()
        {
            BeginUpdate();
            try { int n = GroupCount; for (int i = 0; i < n; i++) sortInfo.RemoveAt(0); groupCount = 0; }
            finally { EndUpdate(); }
        }

        internal void SetColumnSort(GridColumn column, ColumnSortOrder order, bool keepOthers)
        {
            int gc = GroupCount;
            int i = sortInfo.IndexOf(column);
            BeginUpdate();
            try
            {
                if (i >= gc || i < 0)
                {
                    if (!keepOthers) while (sortInfo.Count > gc) sortInfo.RemoveAt(sortInfo.Count - 1);
                    else if (i >= 0) sortInfo.RemoveAt(i);
                    if (order != ColumnSortOrder.None) sortInfo.Add(new GridColumnSortInfo(column, order));
                }
                else
                {
                    sortInfo.RemoveAt(i);
                    if (order != ColumnSortOrder.None) sortInfo.Insert(i, new GridColumnSortInfo(column, order));
                    else groupCount = Math.Max(0, groupCount - 1);
                }
            }
            finally { EndUpdate(); }
        }

        internal void SetColumnGrouped(GridColumn column, bool grouped)
        {
            int gc = GroupCount;
            int i = sortInfo.IndexOf(column);
            BeginUpdate();
            try
            {
                if (grouped && (i < 0 || i >= gc))
                {
                    var order = i >= 0 ? sortInfo[i].SortOrder : ColumnSortOrder.Ascending;
                    if (i >= 0) sortInfo.RemoveAt(i);
                    sortInfo.Insert(gc, new GridColumnSortInfo(column, order));
                    groupCount = gc + 1;
                }
                else if (!grouped && i >= 0 && i < gc)
                {
                    sortInfo.RemoveAt(i);
                    groupCount = gc - 1;
                }
            }
            finally { EndUpdate(); }
        }
        #endregion

        #region grid layout and painting
        internal int GetVisibleWidth(GridColumn column)
        {
            var g = GridControl?.Grid;
            int i = shownColumns.IndexOf(column);
            if (g != null && i >= 0 && i < g.ColumnCount) return g.Columns[i].Width;
            return column.Width;
        }

        int EffectiveRowHeight
        {
            get
            {
                if (rowHeight > 0) return rowHeight;
                var f = Appearance.Row.Options.UseFont ? Appearance.Row.Font : GridControl != null ? GridControl.Font : Control.DefaultFont;
                return Math.Max(18, f.Height + 7);
            }
        }

        void BuildGrid()
        {
            var grid = GridControl;
            if (grid == null || IsInitializing || updating > 0) return;
            var g = grid.Grid;
            int firstRow = g.RowCount > 0 ? g.FirstDisplayedScrollingRowIndex : -1;
            buildingGrid = true;
            try
            {
                var shown = VisibleColumns;
                for (int i = 0; i < shown.Count; i++) shown[i].RawVisibleIndex = i;
                bool sameColumns = shown.SequenceEqual(shownColumns) && g.ColumnCount == shown.Count;
                shownColumns = shown;
                grid.GroupPanel.Visible = OptionsView.ShowGroupPanel;
                grid.GroupPanel.Invalidate();
                g.RowHeadersVisible = OptionsView.ShowIndicator;
                g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                g.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
                g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                if (!sameColumns)
                {
                    g.RowCount = 0;
                    g.Columns.Clear();
                    foreach (var c in shown)
                        g.Columns.Add(new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.Programmatic, ReadOnly = true });
                }
                for (int i = 0; i < shown.Count; i++)
                {
                    var c = shown[i]; var dc = g.Columns[i];
                    dc.HeaderText = c.GetTextCaption();
                    dc.Tag = c;
                    dc.ToolTipText = c.ToolTip ?? string.Empty;
                    bool fill = OptionsView.ColumnAutoWidth && !c.OptionsColumn.FixedWidth;
                    dc.AutoSizeMode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
                    if (fill) { dc.MinimumWidth = 10; dc.FillWeight = Math.Max(1, c.Width); }
                    else dc.Width = c.Width;
                    dc.Resizable = c.OptionsColumn.FixedWidth ? DataGridViewTriState.False : DataGridViewTriState.True;
                    var order = c.SortOrder;
                    dc.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Options.UseFont ? Appearance.HeaderPanel.Font : null;
                int height = EffectiveRowHeight;
                if (!sameColumns || height != appliedRowHeight) { g.RowCount = 0; g.RowTemplate.Height = appliedRowHeight = height; }
                int count = shown.Count > 0 ? rows.Count : 0;
                if (g.RowCount != count) g.RowCount = count;
                SyncCurrentCell();
                if (firstRow > 0 && g.RowCount > 0) try { g.FirstDisplayedScrollingRowIndex = Math.Min(firstRow, g.RowCount - 1); } catch (Exception) { }
            }
            finally { buildingGrid = false; }
            g.Invalidate();
            grid.UpdateNavigator();
        }

        void SyncCurrentCell()
        {
            var g = GridControl?.Grid;
            if (g == null || g.ColumnCount == 0) return;
            int ri;
            buildingGrid = true;
            try
            {
                if (handleDisplay.TryGetValue(focusedHandle, out ri) && ri < g.RowCount)
                {
                    int ci = g.CurrentCell != null ? Math.Max(0, Math.Min(g.CurrentCell.ColumnIndex, g.ColumnCount - 1)) : 0;
                    if (g.CurrentCell == null || g.CurrentCell.RowIndex != ri) g.CurrentCell = g[ci, ri];
                }
                else if (g.RowCount > 0 && g.CurrentCell != null) g.CurrentCell = null;
            }
            catch (Exception) { }
            finally { buildingGrid = false; }
        }

        void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (buildingGrid) return;
            var g = GridControl.Grid;
            if (g.CurrentCell == null || g.CurrentCell.RowIndex < 0 || g.CurrentCell.RowIndex >= rows.Count) return;
            focusedColumn = null;
            int h = rows[g.CurrentCell.RowIndex].Handle;
            if (h != focusedHandle) { CloseEditor(); SetFocusedRow(h, true); }
            g.Invalidate();
        }

        void Grid_Scroll(object sender, ScrollEventArgs e) { CloseEditor(); }

        // Widths the user drags (and the stretched widths) are kept, so a rebuild shows the same proportions.
        void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (buildingGrid || e.Column.Index >= shownColumns.Count) return;
            CloseEditor();
            shownColumns[e.Column.Index].SetWidthCore(e.Column.Width);
        }

        void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count) return;
            var r = rows[e.RowIndex];
            if (r.IsNewItem) { e.Value = string.Empty; return; }
            e.Value = r.IsGroup ? (e.ColumnIndex == 0 ? GetGroupRowDisplayText(r.Handle) : string.Empty) : GetRowCellDisplayText(r.Handle, shownColumns[e.ColumnIndex]);
        }

        // The appearance a data cell is drawn with: row, column cell, matching format conditions, then focus.
        AppearanceObject CellAppearance(int rowHandle, GridColumn column, Font font)
        {
            var a = new AppearanceObject();
            a.BackColor = SystemColors.Window; a.ForeColor = SystemColors.WindowText; a.Font = font;
            Merge(a, Appearance.Row);
            if (rowHandle >= 0) Merge(a, (GetVisibleIndex(rowHandle) % 2 == 0) ? Appearance.EvenRow : Appearance.OddRow);
            if (column.ColumnEdit is RepositoryItemHyperLinkEdit) { a.ForeColor = ((RepositoryItemHyperLinkEdit)column.ColumnEdit).LinkColor; a.Font = StyledFont(font, FontStyle.Underline); }
            Merge(a, column.AppearanceCell);
            a.TextOptions.HAlignment = column.AppearanceCell.TextOptions.HAlignment;
            foreach (var fc in formatConditions)
            {
                if (fc.Column == null || (!fc.ApplyToRow && fc.Column != column)) continue;
                if (fc.Check(GetRowCellValue(rowHandle, fc.Column))) Merge(a, fc.Appearance);
            }
            if (rowHandle == focusedHandle)
            {
                bool focusedCell = OptionsSelection.EnableAppearanceFocusedCell && FocusedColumn == column;
                if (focusedCell) { a.BackColor = Color.FromArgb(225, 235, 250); a.BackColor2 = Color.Empty; a.ForeColor = SystemColors.WindowText; Merge(a, Appearance.FocusedCell); }
                else if (OptionsSelection.EnableAppearanceFocusedRow)
                {
                    a.BackColor = SystemColors.Highlight; a.BackColor2 = Color.Empty; a.ForeColor = SystemColors.HighlightText;
                    Merge(a, Appearance.FocusedRow);
                }
            }
            return a;
        }

        readonly Dictionary<Tuple<Font, FontStyle>, Font> styledFonts = new Dictionary<Tuple<Font, FontStyle>, Font>();
        Font StyledFont(Font font, FontStyle style)
        {
            Font f;
            var key = Tuple.Create(font, style);
            if (!styledFonts.TryGetValue(key, out f)) styledFonts[key] = f = new Font(font, font.Style | style);
            return f;
        }

        static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (source.Options.UseBackColor && !source.BackColor.IsEmpty)
            {
                target.BackColor = source.BackColor; target.BackColor2 = source.BackColor2; target.GradientMode = source.GradientMode;
            }
            if (!source.ForeColor.IsEmpty) target.ForeColor = source.ForeColor;
            if (source.Options.UseFont) target.Font = source.Font;
        }

        void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try { PaintCell(e); }
            catch (Exception ex) { Console.WriteLine("Grid: cell painting failed: " + ex.Message); e.Handled = true; }
        }

        void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count) return;
            var g = GridControl.Grid;
            var r = rows[e.RowIndex];
            var bounds = e.CellBounds;
            var gr = e.Graphics;
            if (r.IsGroup || r.IsNewItem)
            {
                var ga = new AppearanceObject { BackColor = r.IsNewItem ? SystemColors.Window : Color.FromArgb(235, 235, 235) };
                Merge(ga, r.IsNewItem ? Appearance.TopNewRow : Appearance.GroupRow);
                ga.FillBackground(gr, bounds);
                using (var p = new Pen(g.GridColor)) gr.DrawLine(p, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                e.Handled = true;
                return;
            }
            var column = shownColumns[e.ColumnIndex];
            var app = CellAppearance(r.Handle, column, g.Font);
            app.FillBackground(gr, bounds);
            using (var p = new Pen(g.GridColor))
            {
                gr.DrawLine(p, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                gr.DrawLine(p, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            }
            var value = GetRowCellValue(r.Handle, column);
            var text = GetRowCellDisplayText(r.Handle, column);
            var state = gr.Save();
            try
            {
                // The event works in GridControl coordinates, the space of GetCellRect and CalcHitInfo.
                gr.TranslateTransform(-g.Left, -g.Top);
                var gridBounds = new Rectangle(bounds.X + g.Left, bounds.Y + g.Top, bounds.Width, bounds.Height);
                using (var cache = new GraphicsCache(gr))
                {
                    var args = new RowCellCustomDrawEventArgs(cache, r.Handle, column, value, text, gridBounds, app);
                    CustomDrawCell?.Invoke(this, args);
                    if (!args.Handled) DrawCellContent(gr, gridBounds, value, args.DisplayText, app);
                }
            }
            finally { gr.Restore(state); }
            if (r.Handle == focusedHandle && FocusRectStyle == DrawFocusRectStyle.CellFocus && FocusedColumn == column)
                ControlPaint.DrawFocusRectangle(gr, new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1));
            e.Handled = true;
        }

        static void DrawCellContent(Graphics gr, Rectangle bounds, object value, string text, AppearanceObject app)
        {
            var inner = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 5, bounds.Height - 1);
            if (value is bool && string.Equals(text, Convert.ToString(value, CultureInfo.CurrentCulture)))
            {
                var box = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(gr, box, ((bool)value ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                return;
            }
            var img = value as Image;
            if (img == null && value is byte[] && ((byte[])value).Length > 0)
            {
                try { using (var ms = new System.IO.MemoryStream((byte[])value)) img = new Bitmap(Image.FromStream(ms)); } catch (Exception) { img = null; }
            }
            if (img != null)
            {
                int h = Math.Min(inner.Height - 2, img.Height), w = img.Height == 0 ? 0 : img.Width * h / img.Height;
                gr.DrawImage(img, new Rectangle(bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h));
                if (!(value is Image)) img.Dispose();
                return;
            }
            if (string.IsNullOrEmpty(text)) return;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            var h2 = app.TextOptions.HAlignment;
            if (h2 == HorzAlignment.Default) h2 = IsNumeric(value) ? HorzAlignment.Far : HorzAlignment.Near;
            if (h2 == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter; else if (h2 == HorzAlignment.Far) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(gr, text, app.Font, inner, app.ForeColor, flags);
        }

        static bool IsNumeric(object v) { return v is int || v is long || v is decimal || v is double || v is float || v is short; }

        void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            var g = GridControl.Grid;
            if (rows[e.RowIndex].IsNewItem)
            {
                int left = g.RowHeadersVisible ? g.RowHeadersWidth : 0;
                TextRenderer.DrawText(e.Graphics, NewItemRowText, g.Font, new Rectangle(left + 4, e.RowBounds.Top, Math.Max(0, e.RowBounds.Right - left - 4), e.RowBounds.Height),
                    SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
                return;
            }
            if (!rows[e.RowIndex].IsGroup) return;
            var grp = rows[e.RowIndex].Group;
            int x = (g.RowHeadersVisible ? g.RowHeadersWidth : 0) - g.HorizontalScrollingOffset + grp.Level * 16 + 2;
            var b = e.RowBounds;
            var glyph = new Rectangle(x + 2, b.Top + (b.Height - 9) / 2, 9, 9);
            e.Graphics.FillRectangle(SystemBrushes.Window, glyph);
            e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, glyph);
            int cy = glyph.Top + 4;
            e.Graphics.DrawLine(SystemPens.ControlText, glyph.Left + 2, cy, glyph.Right - 2, cy);
            if (!grp.Expanded) e.Graphics.DrawLine(SystemPens.ControlText, glyph.Left + 4, glyph.Top + 2, glyph.Left + 4, glyph.Bottom - 2);
            var ga = new AppearanceObject { ForeColor = SystemColors.ControlText, Font = StyledFont(g.Font, FontStyle.Bold) };
            Merge(ga, Appearance.GroupRow);
            var textRect = new Rectangle(x + 16, b.Top, Math.Max(0, b.Right - x - 16), b.Height);
            TextRenderer.DrawText(e.Graphics, GetGroupRowDisplayText(grp.Handle), ga.Font, textRect, ga.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            if (grp.Handle == focusedHandle)
                ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(textRect.X, b.Top + 1, textRect.Width - 1, b.Height - 3));
        }

        internal void PaintEmpty(Graphics gr)
        {
            var g = GridControl?.Grid;
            if (g == null || rows.Count > 0) return;
            int top = g.ColumnHeadersVisible ? g.ColumnHeadersHeight : 0;
            var bounds = new Rectangle(g.Left, g.Top + top, g.Width, Math.Max(0, g.Height - top));
            var app = new AppearanceObject { Font = g.Font, ForeColor = SystemColors.GrayText };
            Merge(app, Appearance.Empty);
            var state = gr.Save();
            try
            {
                gr.TranslateTransform(-g.Left, -g.Top);
                using (var cache = new GraphicsCache(gr))
                    CustomDrawEmptyForeground?.Invoke(this, new CustomDrawEventArgs(cache, bounds, app));
            }
            finally { gr.Restore(state); }
        }

        public void InvalidateRowCell(int rowHandle, GridColumn column)
        {
            var g = GridControl?.Grid;
            int ri, ci = shownColumns.IndexOf(column);
            if (g != null && ci >= 0 && handleDisplay.TryGetValue(rowHandle, out ri) && ri < g.RowCount && ci < g.ColumnCount) g.InvalidateCell(ci, ri);
        }

        public void InvalidateRow(int rowHandle)
        {
            var g = GridControl?.Grid;
            int ri;
            if (g != null && handleDisplay.TryGetValue(rowHandle, out ri) && ri < g.RowCount) g.InvalidateRow(ri);
        }

        // The rectangle (GridControl coordinates) the cell is drawn in; empty when it is not on screen.
        public Rectangle GetCellRect(int rowHandle, GridColumn column)
        {
            var g = GridControl?.Grid;
            int ri, ci = shownColumns.IndexOf(column);
            if (g == null || ci < 0 || ci >= g.ColumnCount || !handleDisplay.TryGetValue(rowHandle, out ri) || ri >= g.RowCount) return Rectangle.Empty;
            var r = g.GetCellDisplayRectangle(ci, ri, false);
            if (r.IsEmpty) return r;
            r.Offset(g.Left, g.Top);
            return r;
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hi = new GridHitInfo { HitPoint = pt, RowHandle = GridControl.InvalidRowHandle };
            var g = GridControl?.Grid;
            if (g == null) return hi;
            var ht = g.HitTest(pt.X - g.Left, pt.Y - g.Top);
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                case DataGridViewHitTestType.RowHeader:
                    if (ht.RowIndex < 0 || ht.RowIndex >= rows.Count) break;
                    var r = rows[ht.RowIndex];
                    hi.RowHandle = r.Handle;
                    hi.InRow = true;
                    if (r.IsGroup) hi.InGroupRow = true;
                    if (ht.Type == DataGridViewHitTestType.RowHeader) hi.InRowIndicator = true;
                    else if (!r.IsGroup && ht.ColumnIndex >= 0 && ht.ColumnIndex < shownColumns.Count) { hi.InRowCell = true; hi.Column = shownColumns[ht.ColumnIndex]; }
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    hi.InColumn = true; hi.InColumnPanel = true;
                    if (ht.ColumnIndex >= 0 && ht.ColumnIndex < shownColumns.Count) hi.Column = shownColumns[ht.ColumnIndex];
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    hi.InColumnPanel = true;
                    break;
            }
            return hi;
        }

        public void BestFitColumns() { foreach (var c in shownColumns.ToList()) BestFit(c); }
        void BestFit(GridColumn c)
        {
            var g = GridControl?.Grid;
            if (g == null) return;
            int w = TextRenderer.MeasureText(c.GetTextCaption(), g.Font).Width + 20;
            for (int i = 0; i < Math.Min(handleSource.Count, 500); i++) w = Math.Max(w, TextRenderer.MeasureText(GetRowCellDisplayText(i, c), g.Font).Width + 8);
            c.Width = w;
        }
        #endregion

        #region mouse, keys, menu, editing
        void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            var r = rows[e.RowIndex];
            if (r.IsGroup)
            {
                var g = GridControl.Grid;
                int x = (g.RowHeadersVisible ? g.RowHeadersWidth : 0) - g.HorizontalScrollingOffset + r.Group.Level * 16 + 2;
                var cellRect = g.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                int px = cellRect.X + e.X;
                if (e.Button == MouseButtons.Left && px >= x && px <= x + 16) SetRowExpanded(r.Handle, !r.Group.Expanded);
                return;
            }
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count) return;
            var column = shownColumns[e.ColumnIndex];
            if (r.IsNewItem)
            {
                AddNewRow();
                if (IsDataRow(focusedHandle)) ShowEditor(focusedHandle, column);
                return;
            }
            var link = column.ColumnEdit as RepositoryItemHyperLinkEdit;
            if (link != null && link.SingleClick && !CanEdit(r.Handle, column))
            {
                // A link cell opens its address on a click, as the hyperlink editor does.
                var value = GetRowCellValue(r.Handle, column);
                if (value == null || Convert.ToString(value).Trim().Length == 0) return;
                using (var editor = (HyperLinkEdit)link.CreateEditor()) { editor.EditValue = value; editor.ShowBrowser(); }
                return;
            }
            ShowEditor(r.Handle, column);
        }

        GridColumn dragColumn, chipColumn; Point dragStart; bool dragging, suppressHeaderClick;
        public string GroupPanelText { get; set; } = "Drag a column header here to group by that column";

        // A column header dragged onto the group box groups by that column (pt in GridControl coordinates).
        internal void BeforeMouseDown(MouseEventArgs e)
        {
            suppressHeaderClick = false; dragging = false; dragColumn = null;
            if (e.Button != MouseButtons.Left) return;
            var hi = CalcHitInfo(e.Location);
            if (hi.InColumn && hi.Column != null && CanGroup(hi.Column) && OptionsView.ShowGroupPanel) { dragColumn = hi.Column; dragStart = e.Location; }
        }

        internal void TrackHeaderDrag(MouseEventArgs e)
        {
            if (dragColumn == null || (e.Button & MouseButtons.Left) == 0) return;
            if (!dragging && (Math.Abs(e.X - dragStart.X) > 4 || Math.Abs(e.Y - dragStart.Y) > 4)) { dragging = true; suppressHeaderClick = true; }
            if (dragging && GridControl != null) GridControl.Grid.Cursor = InGroupPanel(e.Location) ? Cursors.Hand : Cursors.No;
        }

        internal void EndHeaderDrag(MouseEventArgs e)
        {
            if (dragging && GridControl != null)
            {
                GridControl.Grid.Cursor = GridControl.Cursor;
                var c = dragColumn;
                if (InGroupPanel(e.Location)) BeginInvokeSafe(() => SetColumnGrouped(c, true));
            }
            dragging = false; dragColumn = null;
        }

        bool InGroupPanel(Point pt)
        {
            var p = GridControl?.GroupPanel;
            return p != null && p.Visible && p.Bounds.Contains(pt);
        }

        void BeginInvokeSafe(Action a)
        {
            var g = GridControl?.Grid;
            if (g != null && g.IsHandleCreated) g.BeginInvoke(a); else a();
        }

        List<Tuple<GridColumn, Rectangle>> GroupChips(Graphics gr)
        {
            var result = new List<Tuple<GridColumn, Rectangle>>();
            var font = GridControl != null ? GridControl.Font : Control.DefaultFont;
            int x = 8;
            for (int i = 0; i < GroupCount; i++)
            {
                var c = sortInfo[i].Column;
                int w = TextRenderer.MeasureText(gr, c.GetTextCaption(), font).Width + 24;
                result.Add(Tuple.Create(c, new Rectangle(x, 5, w, 20)));
                x += w + 10;
            }
            return result;
        }

        internal void PaintGroupPanel(Graphics gr, Rectangle r)
        {
            var font = GridControl != null ? GridControl.Font : Control.DefaultFont;
            if (GroupCount == 0)
            {
                TextRenderer.DrawText(gr, GroupPanelText, font, new Rectangle(r.X + 8, r.Y, r.Width - 8, r.Height), SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                return;
            }
            Rectangle prev = Rectangle.Empty;
            foreach (var chip in GroupChips(gr))
            {
                var b = chip.Item2;
                if (!prev.IsEmpty) gr.DrawLine(SystemPens.ControlText, prev.Right, prev.Top + prev.Height / 2, b.Left, b.Top + b.Height / 2);
                ControlPaint.DrawButton(gr, b, ButtonState.Normal);
                TextRenderer.DrawText(gr, chip.Item1.GetTextCaption(), font, new Rectangle(b.X + 4, b.Y, b.Width - 18, b.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                int ax = b.Right - 12, ay = b.Top + b.Height / 2;
                var up = chip.Item1.SortOrder != ColumnSortOrder.Descending;
                gr.FillPolygon(SystemBrushes.ControlText, up
                    ? new[] { new Point(ax - 4, ay + 2), new Point(ax + 4, ay + 2), new Point(ax, ay - 3) }
                    : new[] { new Point(ax - 4, ay - 2), new Point(ax + 4, ay - 2), new Point(ax, ay + 3) });
                prev = b;
            }
        }

        internal void GroupPanelMouseDown(MouseEventArgs e)
        {
            chipColumn = null;
            using (var gr = GridControl.GroupPanel.CreateGraphics())
                foreach (var chip in GroupChips(gr)) if (chip.Item2.Contains(e.Location)) chipColumn = chip.Item1;
        }

        internal void GroupPanelMouseUp(MouseEventArgs e)
        {
            var panel = GridControl.GroupPanel;
            var c = chipColumn;
            chipColumn = null;
            if (e.Button == MouseButtons.Right) { CreateGroupPanelMenu(c).Show(panel, e.Location); return; }
            if (c == null || e.Button != MouseButtons.Left) return;
            if (!panel.ClientRectangle.Contains(e.Location)) { SetColumnGrouped(c, false); return; }
            if (CanSort(c)) SetColumnSort(c, c.SortOrder == ColumnSortOrder.Descending ? ColumnSortOrder.Ascending : ColumnSortOrder.Descending, true);
        }

        ContextMenuStrip CreateGroupPanelMenu(GridColumn c)
        {
            Func<GridStringId, string> s = id => GridLocalizer.Active.GetLocalizedString(id);
            var m = new ContextMenuStrip();
            if (c != null && CanGroup(c)) m.Items.Add(s(GridStringId.MenuColumnUnGroup), null, (o, e) => SetColumnGrouped(c, false));
            if (GroupCount > 0)
            {
                m.Items.Add(s(GridStringId.MenuGroupPanelFullExpand), null, (o, e) => ExpandAllGroups());
                m.Items.Add(s(GridStringId.MenuGroupPanelFullCollapse), null, (o, e) => CollapseAllGroups());
                if (OptionsCustomization.AllowGroup) m.Items.Add(s(GridStringId.MenuGroupPanelClearGrouping), null, (o, e) => ClearGrouping());
            }
            m.Items.Add(s(GridStringId.MenuGroupPanelHide), null, (o, e) => OptionsView.ShowGroupPanel = false);
            return m;
        }

        void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count) return;
            var c = shownColumns[e.ColumnIndex];
            if (e.Button == MouseButtons.Left && suppressHeaderClick) return;
            if (e.Button == MouseButtons.Left && CanSort(c))
            {
                var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                SetColumnSort(c, order, (Control.ModifierKeys & Keys.Shift) == Keys.Shift);
            }
            else if (e.Button == MouseButtons.Right && OptionsMenu.EnableColumnMenu)
            {
                var g = GridControl.Grid;
                var rect = g.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
                CreateColumnMenu(c).Show(g, new Point(rect.X + e.X, rect.Y + e.Y));
            }
        }

        bool CanSort(GridColumn c) { return OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort != DefaultBoolean.False; }
        bool CanGroup(GridColumn c) { return OptionsCustomization.AllowGroup && c.OptionsColumn.AllowGroup != DefaultBoolean.False; }

        // The column header menu; its captions come from GridLocalizer.Active.
        public ContextMenuStrip CreateColumnMenu(GridColumn c)
        {
            var loc = GridLocalizer.Active;
            Func<GridStringId, string> s = id => loc.GetLocalizedString(id);
            var m = new ContextMenuStrip();
            if (CanSort(c))
            {
                m.Items.Add(s(GridStringId.MenuColumnSortAscending), null, (o, e) => SetColumnSort(c, ColumnSortOrder.Ascending, false)).Enabled = c.SortOrder != ColumnSortOrder.Ascending;
                m.Items.Add(s(GridStringId.MenuColumnSortDescending), null, (o, e) => SetColumnSort(c, ColumnSortOrder.Descending, false)).Enabled = c.SortOrder != ColumnSortOrder.Descending;
                m.Items.Add(s(GridStringId.MenuColumnClearSorting), null, (o, e) => SetColumnSort(c, ColumnSortOrder.None, true)).Enabled = c.SortOrder != ColumnSortOrder.None && c.GroupIndex < 0;
                m.Items.Add(new ToolStripSeparator());
            }
            if (CanGroup(c))
            {
                if (c.GroupIndex >= 0) m.Items.Add(s(GridStringId.MenuColumnUnGroup), null, (o, e) => SetColumnGrouped(c, false));
                else m.Items.Add(s(GridStringId.MenuColumnGroup), null, (o, e) => SetColumnGrouped(c, true));
            }
            if (GroupCount > 0)
            {
                m.Items.Add(s(GridStringId.MenuGroupPanelFullExpand), null, (o, e) => ExpandAllGroups());
                m.Items.Add(s(GridStringId.MenuGroupPanelFullCollapse), null, (o, e) => CollapseAllGroups());
                if (OptionsCustomization.AllowGroup) m.Items.Add(s(GridStringId.MenuGroupPanelClearGrouping), null, (o, e) => ClearGrouping());
            }
            if (OptionsCustomization.AllowFilter && c.OptionsFilter.AllowFilter && c.FieldName.Length > 0)
            {
                m.Items.Add(new ToolStripSeparator());
                var filter = new ToolStripMenuItem(s(GridStringId.MenuColumnFilter));
                foreach (var v in DistinctValues(c).Take(40))
                {
                    var value = v;
                    var text = v.Value == null ? "(-)" : v.Key;
                    filter.DropDownItems.Add(text.Length > 0 ? text : "( )", null, (o, e) => c.FilterInfo = new ColumnFilterInfo(FilterFor(c.FieldName, value.Value), c.GetTextCaption() + ": " + text));
                }
                filter.Enabled = filter.DropDownItems.Count > 0;
                m.Items.Add(filter);
                if (columns.Any(x => !x.FilterInfo.IsEmpty)) m.Items.Add(s(GridStringId.MenuColumnClearFilter), null, (o, e) => ClearColumnsFilter());
            }
            if (OptionsMenu.EnableGroupPanelMenu)
                m.Items.Add(s(OptionsView.ShowGroupPanel ? GridStringId.MenuGroupPanelHide : GridStringId.MenuGroupPanelShow), null,
                    (o, e) => OptionsView.ShowGroupPanel = !OptionsView.ShowGroupPanel);
            m.Items.Add(new ToolStripSeparator());
            m.Items.Add(s(GridStringId.MenuColumnRemoveColumn), null, (o, e) => c.Visible = false).Enabled = shownColumns.Count > 1;
            m.Items.Add(s(GridStringId.MenuColumnBestFit), null, (o, e) => BestFit(c)).Enabled = !c.OptionsColumn.FixedWidth;
            m.Items.Add(s(GridStringId.MenuColumnBestFitAllColumns), null, (o, e) => BestFitColumns());
            // Column chooser: every column with a caption, checked when shown; toggling shows or hides it.
            var chooser = new ToolStripMenuItem(s(GridStringId.MenuColumnColumnCustomization));
            foreach (var col in columns.Where(x => x.GetTextCaption().Length > 0 && !IsGroupHidden(x)))
            {
                var column = col;
                var item = new ToolStripMenuItem(col.GetTextCaption()) { Checked = col.Visible, CheckOnClick = true };
                item.Click += (o, e) => { if (column.Visible && shownColumns.Count <= 1) return; column.Visible = !column.Visible; };
                chooser.DropDownItems.Add(item);
            }
            m.Items.Add(chooser);
            return m;
        }

        // Distinct display texts of a column over all records (before filtering), each with one underlying value.
        List<KeyValuePair<string, object>> DistinctValues(GridColumn c)
        {
            var seen = new Dictionary<string, object>();
            int n = list == null ? 0 : list.Count;
            for (int i = 0; i < n && seen.Count < 1000; i++)
            {
                var v = SourceValue(i, c.FieldName);
                var t = DisplayTextOf(GridControl.InvalidRowHandle, i, c, v);
                if (!seen.ContainsKey(t)) seen[t] = v;
            }
            return seen.OrderBy(p => p.Value, Comparer<object>.Create(ValueComparer.Compare)).ToList();
        }

        // A filter string matching one value, e.g. [Enabled] = False, [Name] = 'O''Neil', [Date] = #2024-01-31#.
        internal static string FilterFor(string field, object value)
        {
            var f = "[" + field + "]";
            if (value == null || value == DBNull.Value) return f + " Is Null";
            if (value is bool) return f + " = " + ((bool)value ? "True" : "False");
            if (value is DateTime) return f + " = #" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (value is int || value is long || value is short || value is decimal || value is double || value is float)
                return f + " = " + Convert.ToString(value, CultureInfo.InvariantCulture);
            return f + " = '" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }

        internal bool ProcessEditorKey(Keys keyData) { return activeEditor != null && ProcessKey(keyData); }

        internal bool ProcessKey(Keys keyData)
        {
            if (activeEditor != null)
            {
                if (keyData == Keys.Enter || keyData == Keys.Tab) { CloseEditor(); GridControl?.Grid.Focus(); return true; }
                if (keyData == Keys.Escape) { CancelEditor(); return true; }
                return false;
            }
            var grp = Group(focusedHandle);
            if (grp != null)
            {
                if (keyData == Keys.Right || keyData == Keys.Add) { SetRowExpanded(grp.Handle, true); return true; }
                if (keyData == Keys.Left || keyData == Keys.Subtract) { SetRowExpanded(grp.Handle, false); return true; }
            }
            if (keyData == Keys.F2 && IsDataRow(focusedHandle) && FocusedColumn != null) { ShowEditor(focusedHandle, FocusedColumn); return activeEditor != null; }
            return false;
        }

        public string NewItemRowText { get; set; } = "Click here to add a new row";
        public bool IsEditing { get { return activeEditor != null; } }
        public Control ActiveEditor { get { return activeEditor; } }

        bool CanEdit(int rowHandle, GridColumn c)
        {
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowFocus) return false;
            if (!IsDataRow(rowHandle) || GetRow(rowHandle) == null || c.FieldName.Length == 0) return false;
            return Accessor(c.FieldName).Exists;
        }

        public void ShowEditor() { if (FocusedColumn != null) ShowEditor(focusedHandle, FocusedColumn); }

        void ShowEditor(int rowHandle, GridColumn column)
        {
            CloseEditor();
            if (!CanEdit(rowHandle, column)) return;
            var rect = GetCellRect(rowHandle, column);
            var grid = GridControl;
            if (rect.IsEmpty || grid == null) return;
            var args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            try
            {
                CustomRowCellEdit?.Invoke(this, args);
                CustomRowCellEditForEditing?.Invoke(this, args);
            }
            catch (Exception ex) { Console.WriteLine("Grid: no editor for the cell: " + ex.Message); return; }
            var value = GetRowCellValue(rowHandle, column);
            Control ctl;
            if (args.RepositoryItem != null)
            {
                var be = args.RepositoryItem.CreateEditor();
                be.EditValue = value;
                ctl = be;
            }
            else ctl = new TextBox { Text = Convert.ToString(value, CultureInfo.CurrentCulture), BorderStyle = BorderStyle.FixedSingle };
            ctl.Bounds = rect;
            editHandle = rowHandle; editColumn = column; activeEditor = ctl;
            grid.Controls.Add(ctl);
            ctl.BringToFront();
            ctl.Leave += (s, e) => { if (ReferenceEquals(activeEditor, s)) CloseEditor(); };
            ctl.Focus();
        }

        public void CloseEditor() { CloseEditorCore(true); }
        public void CancelEditor() { CloseEditorCore(false); }
        /// <summary>
        /// Always returns true, because a value the row rejects is only written to the console by
        /// CloseEditorCore; the DevExpress PostEditor returns false when the value is not posted.
        /// </summary>
        public bool PostEditor() { if (activeEditor == null) return true; CloseEditorCore(true); return true; }

        void CloseEditorCore(bool post)
        {
            if (activeEditor == null || closingEditor) return;
            closingEditor = true;
            var ctl = activeEditor; var h = editHandle; var col = editColumn;
            activeEditor = null;
            try
            {
                if (post)
                {
                    var be = ctl as BaseEdit;
                    object value = be != null ? be.EditValue : (object)ctl.Text;
                    try { if (!Equals(value, GetRowCellValue(h, col))) SetRowCellValue(h, col, value); }
                    catch (Exception ex) { Console.WriteLine("Grid: value not accepted: " + (ex.InnerException ?? ex).Message); }
                }
            }
            finally
            {
                closingEditor = false;
                if (ctl.Parent != null) ctl.Parent.Controls.Remove(ctl);
                var g = GridControl?.Grid;
                if (g != null && g.IsHandleCreated) g.BeginInvoke(new Action(ctl.Dispose)); else ctl.Dispose();
                InvalidateRow(h);
            }
        }
        #endregion

        #region export
        internal List<GridExportWriter.Row> CollectExportRows(List<GridColumn> cols)
        {
            var result = new List<GridExportWriter.Row>();
            Action<List<object>> walk = null;
            walk = entries =>
            {
                foreach (var e in entries)
                {
                    var g = e as GroupInfo;
                    if (g != null)
                    {
                        result.Add(new GridExportWriter.Row { Level = g.Level, GroupText = GetGroupRowDisplayText(g.Handle) });
                        walk(g.Children);
                    }
                    else
                    {
                        int h = (int)e;
                        result.Add(new GridExportWriter.Row
                        {
                            Level = GroupCount,
                            Texts = cols.Select(c => GetRowCellDisplayText(h, c)).ToArray(),
                            Values = cols.Select(c => GetRowCellValue(h, c)).ToArray()
                        });
                    }
                }
            };
            walk(rootEntries);
            return result;
        }

        List<GridColumn> ExportColumns { get { return VisibleColumns; } }

        public void ExportToPdf(string filePath)
        {
            var cols = ExportColumns;
            GridExportWriter.WritePdf(filePath, cols.Select(c => c.GetTextCaption()).ToArray(), cols.Select(c => GetVisibleWidth(c)).ToArray(), CollectExportRows(cols));
        }

        public void ExportToXls(string filePath)
        {
            var cols = ExportColumns;
            GridExportWriter.WriteXls(filePath, cols.Select(c => c.GetTextCaption()).ToArray(), cols.Select(c => GetVisibleWidth(c)).ToArray(), CollectExportRows(cols));
        }

        /// <summary>
        /// Writes the same Excel 2003 XML as ExportToXls, not an Office Open XML workbook as
        /// DevExpress does.
        /// </summary>
        public void ExportToXlsx(string filePath) { ExportToXls(filePath); }

        // Copies the focused record (or, without one, every record) as tab-separated text with a header line.
        public void CopyToClipboard()
        {
            // DevExpress copies the selected rows or cells; this stub has no selection and goes by
            // the focused row alone.
            var cols = VisibleColumns;
            var lines = new List<string> { string.Join("\t", cols.Select(c => c.GetTextCaption())) };
            var handles = IsDataRow(focusedHandle) ? new[] { focusedHandle } : Enumerable.Range(0, handleSource.Count).ToArray();
            foreach (var h in handles) lines.Add(string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c))));
            Clipboard.SetText(string.Join(Environment.NewLine, lines));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null) { boundList.ListChanged -= List_ListChanged; boundList = null; }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
        public bool InGroupRow { get; internal set; }
        public bool InRowIndicator { get; internal set; }
        public bool InColumn { get; internal set; }
        public bool InColumnPanel { get; internal set; }
        public bool IsValid { get { return RowHandle != GridControl.InvalidRowHandle || Column != null; } }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Adds no bands: a banded view is laid out and painted exactly like a GridView here, unlike
    /// DevExpress, which arranges columns under band headers.
    /// </summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl ownerGrid) : base(ownerGrid) { }
    }

    public class BandedGridColumn : GridColumn
    {
        /// <summary>
        /// RowIndex and ColIndex are stored but never read by the layout, so they do not place the
        /// column as they do in a DevExpress banded view.
        /// </summary>
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }
}
