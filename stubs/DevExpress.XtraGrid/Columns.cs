// Stand-in for DevExpress XtraGrid columns: GridColumn and its options, the column collection, sort and filter info.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal GridColumn Owner;
        bool fixedWidth;
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get { return fixedWidth; } set { fixedWidth = value; Owner?.Changed(true); } }
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    // A filter on one column: a criteria string such as "Enabled=False" or "[Name] = 'x' And [Count] > 2".
    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
        public ColumnFilterInfo() : this(string.Empty, string.Empty) { }
        public ColumnFilterInfo(string filterString) : this(filterString, filterString) { }
        public ColumnFilterInfo(string filterString, string displayText)
        {
            FilterString = filterString ?? string.Empty;
            DisplayText = string.IsNullOrEmpty(displayText) ? FilterString : displayText;
        }
        public string FilterString { get; private set; }
        public string DisplayText { get; private set; }
        public bool IsEmpty { get { return FilterString.Trim().Length == 0; } }
        public override string ToString() { return FilterString; }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly GridView view;
        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Items.Add(i); view.OnSortChanged(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount)
        {
            Items.Clear();
            foreach (var i in infos) Items.Add(i);
            view.SetGroupCountCore(groupCount);
            view.OnSortChanged();
        }
        public GridColumnSortInfo this[GridColumn column] { get { foreach (var i in this) if (i.Column == column) return i; return null; } }
        internal int IndexOf(GridColumn column) { for (int i = 0; i < Count; i++) if (this[i].Column == column) return i; return -1; }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); view.OnSortChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.OnSortChanged(); }
        protected override void SetItem(int index, GridColumnSortInfo item) { base.SetItem(index, item); view.OnSortChanged(); }
        protected override void ClearItems() { base.ClearItems(); view.OnSortChanged(); }
    }

    [DesignTimeVisible(false), ToolboxItem(false)]
    public class GridColumn : Component
    {
        string caption = string.Empty, fieldName = string.Empty;
        bool visible;
        int visibleIndex = -1, width = 75;
        internal long VisibleStamp;
        static long stampCounter;
        ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn { Owner = this };
            OptionsFilter = new OptionsColumnFilter();
            DisplayFormat = new FormatInfo();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
        }

        internal GridView ViewCore;
        public GridView View { get { return ViewCore; } }
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Changed(true); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed(false); } }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(true); } }
        public FormatInfo DisplayFormat { get; private set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public int AbsoluteIndex { get { return ViewCore == null ? -1 : ViewCore.Columns.IndexOf(this); } }

        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value ?? ColumnFilterInfo.Empty; if (ViewCore != null) ViewCore.OnFilterChanged(); }
        }

        internal void SetWidthCore(int value) { width = Math.Max(1, value); }
        internal void FilterInfoCore(ColumnFilterInfo value) { filterInfo = value ?? ColumnFilterInfo.Empty; }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(1, value); Changed(true); }
        }

        // The width the grid actually shows (the grid stretches non-fixed columns over its client width).
        public int VisibleWidth { get { return ViewCore != null ? ViewCore.GetVisibleWidth(this) : width; } }

        // A hidden column keeps its last position, so showing it again puts it back where it was.
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = ViewCore != null ? ViewCore.VisibleColumns.Count : 0;
                if (value) VisibleStamp = ++stampCounter;
                Changed(true, true);
            }
        }

        public int VisibleIndex
        {
            get { return visible && !(ViewCore != null && ViewCore.IsGroupHidden(this)) ? visibleIndex : -1; }
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                visible = value >= 0;
                VisibleStamp = ++stampCounter;
                Changed(true, true);
            }
        }

        internal int RawVisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }

        public ColumnSortOrder SortOrder
        {
            get { var i = ViewCore != null ? ViewCore.SortInfo[this] : null; return i == null ? ColumnSortOrder.None : i.SortOrder; }
            set { if (ViewCore != null) ViewCore.SetColumnSort(this, value, false); }
        }
        public int SortIndex { get { return ViewCore != null ? ViewCore.SortInfo.IndexOf(this) : -1; } }
        /// <summary>
        /// GroupIndex is read-only in this stub and is only derived from the column's place among
        /// the first GroupCount entries of SortInfo, unlike DevExpress, where setting GroupIndex
        /// groups the grid by the column.
        /// </summary>
        public int GroupIndex
        {
            get { int i = SortIndex; return i >= 0 && i < (ViewCore != null ? ViewCore.GroupCount : 0) ? i : -1; }
        }

        internal void Changed(bool layoutOnly, bool visibility = false)
        {
            if (ViewCore != null) ViewCore.OnColumnChanged(this, layoutOnly, visibility);
        }

        public string GetTextCaption() { return caption.Length > 0 ? caption : fieldName; }
        public override string ToString() { return GetTextCaption(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; }
        public GridColumn ColumnByName(string name) { foreach (var c in this) if (c.Name == name) return c; return null; }
        protected override void InsertItem(int index, GridColumn item)
        {
            if (item.ViewCore != null && item.ViewCore != view) item.ViewCore.Columns.Remove(item);
            item.ViewCore = view;
            base.InsertItem(index, item);
            view.OnColumnChanged(item, false, true);
        }
        protected override void RemoveItem(int index)
        {
            var c = this[index];
            base.RemoveItem(index);
            c.ViewCore = null;
            view.OnColumnChanged(c, false, true);
        }
        protected override void ClearItems()
        {
            foreach (var c in this) c.ViewCore = null;
            base.ClearItems();
            view.OnColumnChanged(null, false, true);
        }
    }
}
