// Stand-in for Telerik UI for WinForms: RadGridView (own columns, rows, cells, grouping, sorting) drawn on a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public enum NotifyCollectionChangedAction { Add, Remove, Replace, Move, Reset, Batch, ItemChanging, ItemChanged }
    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action) { Action = action; }
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList items) { Action = action; if (action == NotifyCollectionChangedAction.Remove) OldItems = items; else NewItems = items; }
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object item, int index) : this(action, new[] { item }) { NewStartingIndex = OldStartingIndex = index; }
        public NotifyCollectionChangedAction Action { get; }
        public IList NewItems { get; }
        public IList OldItems { get; }
        public int NewStartingIndex { get; } = -1;
        public int OldStartingIndex { get; } = -1;
    }

    public class SortDescriptor
    {
        public SortDescriptor() { }
        public SortDescriptor(string propertyName, ListSortDirection direction) { PropertyName = propertyName; Direction = direction; }
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class SortDescriptorCollection : Collection<SortDescriptor>
    {
        internal Action Changed;
        public void Add(string propertyName, ListSortDirection direction) => Add(new SortDescriptor(propertyName, direction));
        public bool Contains(string propertyName) => this.Any(d => d.PropertyName == propertyName);
        public void Remove(string propertyName) { foreach (var d in this.Where(x => x.PropertyName == propertyName).ToList()) Remove(d); }
        protected override void InsertItem(int index, SortDescriptor item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, SortDescriptor item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class GroupDescriptor
    {
        internal Action Changed;
        public GroupDescriptor() { GroupNames.Changed = () => Changed?.Invoke(); }
        public GroupDescriptor(string propertyName) : this() { GroupNames.Add(propertyName, ListSortDirection.Ascending); }
        public GroupDescriptor(string propertyName, ListSortDirection direction) : this() { GroupNames.Add(propertyName, direction); }
        public SortDescriptorCollection GroupNames { get; } = new SortDescriptorCollection();
        /// <summary>
        /// Format is only stored. ViewOrder always builds the group header from the column header
        /// text, a colon and the formatted key, unlike Telerik, which builds the header from this
        /// format string.
        /// </summary>
        public string Format { get; set; }
    }

    public class GroupDescriptorCollection : Collection<GroupDescriptor>
    {
        internal Action<NotifyCollectionChangedEventArgs> Changed;
        public void Add(string propertyName, ListSortDirection direction) => Add(new GroupDescriptor(propertyName, direction));
        protected override void InsertItem(int index, GroupDescriptor item) { base.InsertItem(index, item); item.Changed = () => Changed?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.ItemChanged)); Changed?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index)); }
        protected override void RemoveItem(int index) { var d = this[index]; base.RemoveItem(index); Changed?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, d, index)); }
        protected override void SetItem(int index, GroupDescriptor item) { base.SetItem(index, item); Changed?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, index)); }
        protected override void ClearItems() { bool had = Count > 0; base.ClearItems(); if (had) Changed?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }
    }
}

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum BestFitColumnMode { None, HeaderCells, DisplayedDataCells, AllCells, DisplayedCells }

    public class ViewDefinition { }
    public class TableViewDefinition : ViewDefinition { }

    public class GridViewColumn
    {
        internal GridViewTemplate Owner;
        internal void Changed() => Owner?.Grid?.UpdateColumn(this);
        string name, headerText; int width = 100; bool visible = true, readOnly; ContentAlignment textAlignment = ContentAlignment.MiddleLeft, headerAlignment = ContentAlignment.MiddleCenter;
        public string Name { get => string.IsNullOrEmpty(name) ? FieldName ?? "" : name; set => name = value; }
        public virtual string FieldName { get; set; }
        public string HeaderText { get => headerText ?? Name; set { headerText = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public bool IsVisible { get => visible; set { visible = value; Changed(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; Changed(); } }
        public ContentAlignment HeaderTextAlignment { get => headerAlignment; set { headerAlignment = value; Changed(); } }
        public int Index => Owner?.Columns.IndexOf(this as GridViewDataColumn) ?? -1;
        public bool IsAutoGenerated { get; internal set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowResize { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Name;
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { FieldName = fieldName; }
        public GridViewDataColumn(string uniqueName, string fieldName) { Name = uniqueName; FieldName = fieldName; }
        string format;
        public string FormatString { get => format; set { format = value; Changed(); } }
        public Type DataType { get; set; } = typeof(string);
        public System.Globalization.CultureInfo FormatInfo { get; set; }
        public string NullValue { get; set; }
        internal string Format(object v)
        {
            if (v == null || v is DBNull) return NullValue ?? "";
            if (!string.IsNullOrEmpty(format)) try { return string.Format(FormatInfo ?? System.Globalization.CultureInfo.CurrentCulture, format, v); } catch (FormatException) { }
            return Convert.ToString(v, FormatInfo ?? System.Globalization.CultureInfo.CurrentCulture);
        }
    }
    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        /// <summary>
        /// MaxLength is only stored. Cells are edited in a plain DataGridView text box with no
        /// length limit, unlike Telerik, whose editor stops input at MaxLength.
        /// </summary>
        public int MaxLength { get; set; }
    }
    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string fieldName) : base(fieldName) { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(decimal); }
        public int DecimalPlaces { get; set; } = 2;
        public decimal Minimum { get; set; } = decimal.MinValue;
        public decimal Maximum { get; set; } = decimal.MaxValue;
    }
    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { DataType = typeof(DateTime); }
        public GridViewDateTimeColumn(string fieldName) : base(fieldName) { DataType = typeof(DateTime); }
        /// <summary>
        /// Format is only stored. Dates are shown through FormatString or Convert.ToString and
        /// edited as plain text, unlike Telerik, which edits them in a date-time picker that uses
        /// this format.
        /// </summary>
        public DateTimePickerFormat Format { get; set; }
    }
    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { DataType = typeof(bool); }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        readonly GridViewTemplate owner;
        internal bool Quiet;
        internal GridViewColumnCollection(GridViewTemplate owner) { this.owner = owner; }
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name) ?? this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        public bool Contains(string name) => this[name] != null;
        public int IndexOf(string name) => IndexOf(this[name]);
        public GridViewDataColumn Add(string name) { var c = new GridViewTextBoxColumn(name); Add(c); return c; }
        public GridViewDataColumn Add(string name, string headerText, string fieldName) { var c = new GridViewTextBoxColumn(name, fieldName) { HeaderText = headerText }; Add(c); return c; }
        public void AddRange(params GridViewDataColumn[] columns) { foreach (var c in columns) Add(c); }
        public bool Remove(string name) { var c = this[name]; return c != null && Remove(c); }
        public void Move(int oldIndex, int newIndex)
        {
            var c = this[oldIndex];
            base.RemoveItem(oldIndex); base.InsertItem(newIndex, c);
            Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, c, newIndex));
        }
        void Notify(NotifyCollectionChangedEventArgs e) { if (Quiet) return; owner.Grid?.RefreshView(); CollectionChanged?.Invoke(this, e); }
        internal void RaiseReset() { owner.Grid?.RefreshView(); CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }
        protected override void InsertItem(int index, GridViewDataColumn item) { item.Owner = owner; base.InsertItem(index, item); Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index)); }
        protected override void RemoveItem(int index) { var c = this[index]; base.RemoveItem(index); Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, c, index)); c.Owner = null; }
        protected override void SetItem(int index, GridViewDataColumn item) { item.Owner = owner; base.SetItem(index, item); Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, index)); }
        protected override void ClearItems() { base.ClearItems(); Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }
    }

    public class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column) { RowInfo = row; ColumnInfo = column; }
        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }
        public object Value { get => RowInfo.GetValue(ColumnInfo); set => RowInfo.SetValue(ColumnInfo, value); }
        public bool ReadOnly { get; set; }
        public object Tag { get; set; }
        public bool IsSelected { get; set; }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        readonly GridViewRowInfo row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }
        GridViewColumnCollection Columns => row.ViewTemplate.Columns;
        public int Count => Columns.Count;
        /// <summary>
        /// Each indexer and the enumerator make a new GridViewCellInfo on every access. ReadOnly,
        /// Tag and IsSelected set on one are therefore lost at once and never reach the view,
        /// unlike Telerik, where a row keeps its cell objects and these settings take effect.
        /// </summary>
        public GridViewCellInfo this[int index] => new GridViewCellInfo(row, Columns[index]);
        public GridViewCellInfo this[string name] => Columns[name] is GridViewDataColumn c ? new GridViewCellInfo(row, c) : null;
        public GridViewCellInfo this[GridViewColumn column] => new GridViewCellInfo(row, (GridViewDataColumn)column);
        public IEnumerator<GridViewCellInfo> GetEnumerator() => Columns.Select(c => new GridViewCellInfo(row, c)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewRowInfo
    {
        internal Dictionary<GridViewDataColumn, object> Values = new Dictionary<GridViewDataColumn, object>();
        internal bool selected;
        public GridViewRowInfo(GridViewTemplate template) { ViewTemplate = template; Cells = new GridViewCellInfoCollection(this); }
        public GridViewTemplate ViewTemplate { get; internal set; }
        public GridViewCellInfoCollection Cells { get; }
        public object DataBoundItem { get; internal set; }
        public object Tag { get; set; }
        /// <summary>
        /// Height is only stored. Every row keeps the DataGridView row height, unlike Telerik,
        /// which applies a set Height to the row.
        /// </summary>
        public int Height { get; set; } = -1;
        public bool IsVisible { get; set; } = true;
        public virtual bool IsExpanded { get; set; }
        public GridViewRowInfo Parent { get; internal set; }
        public int Index => ViewTemplate?.Rows.IndexOf(this) ?? -1;
        public bool IsCurrent
        {
            get => ViewTemplate?.Grid?.CurrentRow == this;
            set { var g = ViewTemplate?.Grid; if (g == null) return; if (value) g.CurrentRow = this; else if (g.CurrentRow == this) g.CurrentRow = null; }
        }
        public bool IsSelected
        {
            get => selected;
            set { if (selected == value) return; var g = ViewTemplate?.Grid; if (value && g != null && !g.MultiSelect) g.ClearSelection(); selected = value; g?.SelectionUpdated(); }
        }
        internal virtual object GetValue(GridViewDataColumn c)
        {
            if (c == null) return null;
            var pd = ViewTemplate?.Property(c);
            if (DataBoundItem != null && pd != null) return pd.GetValue(DataBoundItem);
            return Values.TryGetValue(c, out var v) ? v : null;
        }
        internal virtual void SetValue(GridViewDataColumn c, object v)
        {
            var pd = ViewTemplate?.Property(c);
            if (DataBoundItem != null && pd != null) pd.SetValue(DataBoundItem, v ?? (DataBoundItem is System.Data.DataRowView ? DBNull.Value : null));
            else Values[c] = v;
            ViewTemplate?.Grid?.UpdateCell(this, c);
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewTemplate template) : base(template) { }
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo?.ViewTemplate) { }
    }

    public class GridViewInfo
    {
        public GridViewInfo(GridViewTemplate template) { ViewTemplate = template; }
        public GridViewTemplate ViewTemplate { get; }
        public GridViewRowInfo CurrentRow => ViewTemplate.Grid?.CurrentRow;
    }

    public class GridViewGroupRowInfo : GridViewRowInfo
    {
        internal GridViewGroupRowInfo(GridViewTemplate t, string header, object key, int level) : base(t) { HeaderText = header; Key = key; Level = level; IsExpanded = t.AutoExpandGroups; }
        public string HeaderText { get; }
        public object Key { get; }
        public int Level { get; }
        public List<GridViewRowInfo> ChildRows { get; } = new List<GridViewRowInfo>();
        internal override object GetValue(GridViewDataColumn c) => null;
        internal override void SetValue(GridViewDataColumn c, object v) { }
    }

    public class GridViewRowCollection : Collection<GridViewRowInfo>
    {
        readonly GridViewTemplate owner;
        internal GridViewRowCollection(GridViewTemplate owner) { this.owner = owner; }
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        internal void Load(IEnumerable<GridViewRowInfo> rows) { Items.Clear(); foreach (var r in rows) Items.Add(r); }
        public GridViewRowInfo AddNew()
        {
            var r = new GridViewDataRowInfo(owner);
            if (owner.List is IBindingList bl && bl.AllowNew) { var item = bl.AddNew(); (item as IEditableObject)?.EndEdit(); r.DataBoundItem = item; }
            base.Add(r);
            r.IsCurrent = true;
            return r;
        }
        public GridViewDataRowInfo Add(params object[] values)
        {
            var r = new GridViewDataRowInfo(owner);
            for (int i = 0; i < values.Length && i < owner.Columns.Count; i++) r.Values[owner.Columns[i]] = values[i];
            base.Add(r);
            return r;
        }
        public void AddRange(params GridViewRowInfo[] rows) { foreach (var r in rows) base.Add(r); }
        protected override void InsertItem(int index, GridViewRowInfo item)
        {
            item.ViewTemplate = owner;
            base.InsertItem(index, item);
            owner.Grid?.RefreshView();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }
        protected override void RemoveItem(int index)
        {
            var r = this[index];
            if (r.DataBoundItem != null && owner.List != null && !owner.List.IsReadOnly && !owner.List.IsFixedSize) owner.List.Remove(r.DataBoundItem);
            bool wasCurrent = r.IsCurrent;
            base.RemoveItem(index);
            if (wasCurrent) owner.Grid.CurrentRow = Count == 0 ? null : this[Math.Min(index, Count - 1)];
            owner.Grid?.RefreshView();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, r, index));
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            if (owner.Grid != null) { owner.Grid.CurrentRow = null; owner.Grid.RefreshView(); }
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        internal RadGridView Grid;
        internal IList List;
        PropertyDescriptorCollection props;
        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            GroupDescriptors.Changed = e => { Grid?.RefreshView(); Grid?.RaiseGroupByChanged(e); };
            SortDescriptors.Changed = () => Grid?.RefreshView();
        }
        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();
        public SortDescriptorCollection SortDescriptors { get; } = new SortDescriptorCollection();
        public GridViewTemplate MasterTemplate => this;
        public object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        object dataSource;
        /// <summary>
        /// DataMember is only stored. Bind never reads it, and setting it does not rebind, so rows
        /// and columns come from the data source itself, unlike Telerik, which binds to the named
        /// member of the source.
        /// </summary>
        public string DataMember { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        /// <summary>
        /// ViewDefinition is only stored. The grid is always laid out as a flat table, unlike
        /// Telerik, which lays the view out by the assigned definition.
        /// </summary>
        public ViewDefinition ViewDefinition { get; set; } = new TableViewDefinition();
        bool allowAdd = true, allowDelete = true, allowEdit = true, enableGrouping = true, showGrouped = true, showHeaders = true, showRowHeader = true;
        /// <summary>
        /// ApplySettings ignores AllowAddNewRow and AllowDeleteRow, and the DataGridView keeps
        /// AllowUserToAddRows and AllowUserToDeleteRows false. No new-row line appears and the user
        /// cannot delete rows, unlike Telerik, where these flags show a row for adding new items
        /// and allow deleting rows.
        /// </summary>
        public bool AllowAddNewRow { get => allowAdd; set { allowAdd = value; Grid?.ApplySettings(); } }
        public bool AllowDeleteRow { get => allowDelete; set { allowDelete = value; Grid?.ApplySettings(); } }
        public bool AllowEditRow { get => allowEdit; set { allowEdit = value; Grid?.ApplySettings(); } }
        public bool EnableGrouping { get => enableGrouping; set { enableGrouping = value; Grid?.RefreshView(); } }
        public bool ShowGroupedColumns { get => showGrouped; set { showGrouped = value; Grid?.RefreshView(); } }
        public bool ShowColumnHeaders { get => showHeaders; set { showHeaders = value; Grid?.ApplySettings(); } }
        public bool ShowRowHeaderColumn { get => showRowHeader; set { showRowHeader = value; Grid?.ApplySettings(); } }
        public bool AutoExpandGroups { get; set; }
        public bool AllowCellContextMenu { get; set; } = true;
        /// <summary>
        /// AllowColumnChooser, AllowColumnReorder, AllowRowHeaderContextMenu, AllowDragToGroup,
        /// AllowCopyPaste, AllowDrop, EnableFiltering, ShowFilteringRow and PageSize are only
        /// stored and change nothing. There is no column chooser, column drag-reordering,
        /// drag-to-group, filtering row or paging, unlike Telerik, where these settings turn those
        /// features on or off.
        /// </summary>
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowColumnHeaderContextMenu { get; set; } = true;
        public bool AllowColumnReorder { get; set; } = true;
        public bool AllowColumnResize { get; set; } = true;
        public bool AllowRowHeaderContextMenu { get; set; } = true;
        public bool AllowRowResize { get; set; } = true;
        public bool AllowDragToGroup { get; set; } = true;
        public bool AllowCopyPaste { get; set; } = true;
        public bool AllowDrop { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableSorting { get; set; } = true;
        public bool EnableAlternatingRowColor { get; set; }
        public bool ShowFilteringRow { get; set; } = true;
        public int PageSize { get; set; } = 20;
        public bool ReadOnly { get => !allowEdit; set => AllowEditRow = !value; }
        GridViewAutoSizeColumnsMode autoSize;
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => autoSize; set { autoSize = value; Grid?.ApplySettings(); } }
        public void ExpandAllGroups() { Grid?.ViewOrder(); foreach (var g in Grid?.Groups ?? new List<GridViewGroupRowInfo>()) g.IsExpanded = true; Grid?.RefreshView(); }
        public void BestFitColumns() => Grid?.BestFitColumns();
        public void Refresh() => Grid?.RefreshView();
        public void BeginInit() { }
        public void EndInit() { }

        internal PropertyDescriptor Property(GridViewDataColumn c) => props == null || c.FieldName == null ? null : props.Find(c.FieldName, true);

        void Bind()
        {
            var grid = Grid;
            grid?.BeginUpdate();
            Columns.Quiet = true;
            foreach (var c in Columns.Where(c => c.IsAutoGenerated).ToList()) Columns.Remove(c);
            List = dataSource == null ? null : dataSource is IListSource ls ? ls.GetList() : dataSource as IList;
            props = dataSource == null ? null : ListBindingHelper.GetListItemProperties(dataSource);
            if (props != null && AutoGenerateColumns)
                foreach (PropertyDescriptor pd in props)
                {
                    if (Columns.Any(c => c.FieldName == pd.Name)) continue;
                    var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    GridViewDataColumn col = t == typeof(bool) ? new GridViewCheckBoxColumn(pd.Name)
                        : t == typeof(DateTime) ? new GridViewDateTimeColumn(pd.Name)
                        : t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte) ? new GridViewDecimalColumn(pd.Name) { DecimalPlaces = t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? 2 : 0 }
                        : (GridViewDataColumn)new GridViewTextBoxColumn(pd.Name);
                    col.DataType = t; col.IsAutoGenerated = true;
                    Columns.Add(col);
                }
            Columns.Quiet = false;
            var rows = new List<GridViewRowInfo>();
            if (List != null) foreach (var item in List) rows.Add(new GridViewDataRowInfo(this) { DataBoundItem = item });
            Rows.Load(rows);
            Columns.RaiseReset();
            grid?.EndUpdate();
            if (grid != null) { grid.CurrentRow = Rows.Count > 0 ? grid.ViewOrder().OfType<GridViewDataRowInfo>().FirstOrDefault() ?? Rows[0] : null; grid.RaiseBindingComplete(); }
        }
    }

    public class MasterGridViewTemplate : GridViewTemplate { }

    public class GridCellElement : LightVisualElement
    {
        public GridViewColumn ColumnInfo { get; internal set; }
        public GridViewRowInfo RowInfo { get; internal set; }
        public object Value { get; internal set; }
        public int ColumnIndex => ColumnInfo?.Index ?? -1;
        public int RowIndex => RowInfo?.Index ?? -1;
        public bool IsCurrent { get; internal set; }
        public bool IsSelected { get; internal set; }
    }
    public class GridDataCellElement : GridCellElement { }
    public class GridGroupContentCellElement : GridCellElement { }
    public class GridHeaderCellElement : GridCellElement { }
    public class GridRowElement : LightVisualElement { public GridViewRowInfo RowInfo { get; internal set; } public bool IsCurrent { get; internal set; } public bool IsSelected { get; internal set; } }
    public class GridTableElement : LightVisualElement
    {
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cell) { CellElement = cell; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewColumn Column => CellElement.ColumnInfo;
        public int RowIndex => CellElement.RowIndex;
        public int ColumnIndex => CellElement.ColumnIndex;
    }
    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
    public class RowFormattingEventArgs : EventArgs
    {
        public RowFormattingEventArgs(GridRowElement row) { RowElement = row; }
        public GridRowElement RowElement { get; }
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column) { Row = row; Column = column; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
        public object Value { get => Column is GridViewDataColumn c ? Row?.GetValue(c) : null; set { if (Column is GridViewDataColumn c) Row?.SetValue(c, value); } }
    }
    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);
    public class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow) { OldRow = oldRow; CurrentRow = currentRow; }
        public GridViewRowInfo OldRow { get; }
        public GridViewRowInfo CurrentRow { get; }
    }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);
    public class GridViewCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template, NotifyCollectionChangedAction action, IList items) : base(action, items) { GridViewTemplate = template; }
        public GridViewTemplate GridViewTemplate { get; }
    }
    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);
    public class GridViewBindingCompleteEventArgs : EventArgs { }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(RadDropDownMenu menu, object provider) { ContextMenu = menu; ContextMenuProvider = provider; }
        public RadDropDownMenu ContextMenu { get; set; }
        public object ContextMenuProvider { get; }
    }

    // The grid: a Control holding a DataGridView that shows the template's rows in view order.
    public class RadGridView : RadControl
    {
        readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window,
            BorderStyle = BorderStyle.None, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, RowHeadersWidth = 24
        };
        GridViewRowInfo current;
        int updating, syncing;
        bool user, dirty, posted;
        internal List<GridViewGroupRowInfo> Groups = new List<GridViewGroupRowInfo>();

        public RadGridView()
        {
            MasterTemplate = new MasterGridViewTemplate { Grid = this };
            RootElement.Children.Add(GridViewElement);
            GridViewElement.Children.Add(TableElement);
            Controls.Add(dgv);
            dgv.SelectionChanged += (s, e) =>
            {
                if (syncing > 0) return;
                if (user && dgv.CurrentRow?.Tag is GridViewRowInfo r) CurrentRow = r;
                else if (dgv.IsHandleCreated) dgv.BeginInvoke((Action)SyncSelection);
            };
            dgv.MouseDown += (s, e) => user = true;
            dgv.MouseUp += (s, e) => user = false;
            dgv.KeyDown += (s, e) => user = true;
            dgv.KeyUp += (s, e) => user = false;
            dgv.CellFormatting += Dgv_CellFormatting;
            dgv.CellPainting += Dgv_CellPainting;
            dgv.RowPostPaint += Dgv_RowPostPaint;
            dgv.CellValueChanged += (s, e) =>
            {
                if (syncing > 0 || e.RowIndex < 0 || !(dgv.Rows[e.RowIndex].Tag is GridViewRowInfo r) || !(dgv.Columns[e.ColumnIndex].Tag is GridViewDataColumn c)) return;
                object v = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (c is GridViewDecimalColumn d && v != null && !(v is DBNull)) v = Math.Round(Math.Min(Math.Max(Convert.ToDecimal(v), d.Minimum), d.Maximum), d.DecimalPlaces);
                syncing++; try { r.SetValue(c, v); } finally { syncing--; }
                CellValueChanged?.Invoke(this, new GridViewCellEventArgs(r, c));
            };
            dgv.CellEndEdit += (s, e) => { if (Cell(e.RowIndex, e.ColumnIndex) is GridViewCellEventArgs a) CellEndEdit?.Invoke(this, a); };
            dgv.DataError += (s, e) => { e.ThrowException = false; };
            dgv.CellClick += (s, e) => { if (Cell(e.RowIndex, e.ColumnIndex) is GridViewCellEventArgs a) CellClick?.Invoke(this, a); };
            dgv.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && dgv.Rows[e.RowIndex].Tag is GridViewGroupRowInfo g) { g.IsExpanded = !g.IsExpanded; RefreshView(); return; }
                if (Cell(e.RowIndex, e.ColumnIndex) is GridViewCellEventArgs a) CellDoubleClick?.Invoke(this, a);
            };
            dgv.CellMouseDown += (s, e) => { if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && dgv.Rows[e.RowIndex].Tag is GridViewRowInfo r) CurrentRow = r; };
            dgv.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) Dgv_CellMouseClick(s, e); };
            dgv.ColumnHeaderMouseClick += Dgv_CellMouseClick; // Mono raises only this one for a header click
            dgv.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || !MasterTemplate.EnableSorting || !(dgv.Columns[e.ColumnIndex].Tag is GridViewDataColumn c) || !c.AllowSort) return;
                var d = SortDescriptors.FirstOrDefault(x => x.PropertyName == c.Name);
                SortDescriptors.Clear();
                if (d == null) SortDescriptors.Add(c.Name, ListSortDirection.Ascending);
                else if (d.Direction == ListSortDirection.Ascending) SortDescriptors.Add(c.Name, ListSortDirection.Descending);
            };
            dgv.ColumnWidthChanged += (s, e) => { if (syncing == 0 && e.Column.Tag is GridViewColumn c) { syncing++; c.Width = e.Column.Width; syncing--; } };
            dgv.Paint += (s, e) =>
            {
                if (dgv.Rows.Count > 0) return;
                var t = Localization.RadGridLocalizationProvider.CurrentProvider.GetLocalizedString("NoDataText");
                TextRenderer.DrawText(e.Graphics, t, Font, dgv.ClientRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            };
            dgv.Click += (s, e) => OnClick(e);
            dgv.DoubleClick += (s, e) => OnDoubleClick(e);
            dgv.KeyDown += (s, e) => OnKeyDown(e);
            dgv.KeyUp += (s, e) => OnKeyUp(e);
            dgv.KeyPress += (s, e) => OnKeyPress(e);
            dgv.MouseDown += (s, e) => OnMouseDown(e);
            dgv.MouseUp += (s, e) => OnMouseUp(e);
            ApplySettings();
        }

        public LightVisualElement GridViewElement { get; } = new LightVisualElement();
        public GridTableElement TableElement { get; } = new GridTableElement();
        public MasterGridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows => MasterTemplate.Rows;
        public GroupDescriptorCollection GroupDescriptors => MasterTemplate.GroupDescriptors;
        public SortDescriptorCollection SortDescriptors => MasterTemplate.SortDescriptors;
        public object DataSource { get => MasterTemplate.DataSource; set => MasterTemplate.DataSource = value; }
        public string DataMember { get => MasterTemplate.DataMember; set => MasterTemplate.DataMember = value; }
        public bool AutoGenerateColumns { get => MasterTemplate.AutoGenerateColumns; set => MasterTemplate.AutoGenerateColumns = value; }
        public int RowCount => Rows.Count;
        public int ColumnCount => Columns.Count;
        public bool AllowAddNewRow { get => MasterTemplate.AllowAddNewRow; set => MasterTemplate.AllowAddNewRow = value; }
        public bool AllowDeleteRow { get => MasterTemplate.AllowDeleteRow; set => MasterTemplate.AllowDeleteRow = value; }
        public bool AllowEditRow { get => MasterTemplate.AllowEditRow; set => MasterTemplate.AllowEditRow = value; }
        public bool ReadOnly { get => MasterTemplate.ReadOnly; set => MasterTemplate.ReadOnly = value; }
        public bool EnableGrouping { get => MasterTemplate.EnableGrouping; set => MasterTemplate.EnableGrouping = value; }
        public bool EnableFiltering { get => MasterTemplate.EnableFiltering; set => MasterTemplate.EnableFiltering = value; }
        public bool EnableSorting { get => MasterTemplate.EnableSorting; set => MasterTemplate.EnableSorting = value; }
        public bool EnableAlternatingRowColor { get => MasterTemplate.EnableAlternatingRowColor; set { MasterTemplate.EnableAlternatingRowColor = value; ApplySettings(); } }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => MasterTemplate.AutoSizeColumnsMode; set => MasterTemplate.AutoSizeColumnsMode = value; }
        /// <summary>
        /// ShowGroupPanel is only stored. No group panel is ever shown, and grouping happens only
        /// through GroupDescriptors, unlike Telerik, which shows a panel above the grid for
        /// dragging columns into groups.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        bool multi;
        public bool MultiSelect { get => multi; set { multi = value; dgv.MultiSelect = value; } }

        public event CurrentRowChangedEventHandler CurrentRowChanged;
        public event EventHandler SelectionChanged;
        public event CellFormattingEventHandler CellFormatting, ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        public event GridViewCellEventHandler CellClick, CellDoubleClick, CellValueChanged, CellEndEdit;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event GridViewCollectionChangedEventHandler GroupByChanged;
        public event GridViewBindingCompleteEventHandler DataBindingComplete;

        public GridViewRowInfo CurrentRow
        {
            get => current;
            set
            {
                if (current == value) { if (value != null && !value.selected) { value.IsSelected = true; } return; }
                var old = current;
                current = value;
                if (!MultiSelect) foreach (var r in AllRows()) r.selected = false;
                if (value != null) value.selected = true;
                SyncSelection();
                CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, value));
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public List<GridViewRowInfo> SelectedRows => AllRows().Where(r => r.selected).ToList();
        IEnumerable<GridViewRowInfo> AllRows() => Rows.Concat(Groups);
        internal void ClearSelection() { foreach (var r in AllRows()) r.selected = false; }
        internal void SelectionUpdated() { SyncSelection(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseGroupByChanged(NotifyCollectionChangedEventArgs e) => GroupByChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(MasterTemplate, e.Action, e.NewItems ?? e.OldItems));
        internal void RaiseBindingComplete() => DataBindingComplete?.Invoke(this, new GridViewBindingCompleteEventArgs());
        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; RefreshView(); } }
        public void EndUpdate(bool refresh) => EndUpdate();

        GridViewCellEventArgs Cell(int row, int col) => row >= 0 && dgv.Rows[row].Tag is GridViewRowInfo r ? new GridViewCellEventArgs(r, col >= 0 ? dgv.Columns[col].Tag as GridViewColumn : null) : null;

        static int CompareValues(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
        }
        static readonly IComparer<object> Comparer = Comparer<object>.Create(CompareValues);

        // Rows in display order: sorted by SortDescriptors, grouped by GroupDescriptors (group header rows first).
        internal List<GridViewRowInfo> ViewOrder(bool commit = true)
        {
            IEnumerable<GridViewRowInfo> rows = Rows.Where(r => r.IsVisible);
            IOrderedEnumerable<GridViewRowInfo> sorted = null;
            foreach (var sd in SortDescriptors)
            {
                var col = Columns[sd.PropertyName]; if (col == null) continue;
                Func<GridViewRowInfo, object> key = r => r.GetValue(col);
                sorted = sorted == null ? (sd.Direction == ListSortDirection.Ascending ? rows.OrderBy(key, Comparer) : rows.OrderByDescending(key, Comparer))
                    : (sd.Direction == ListSortDirection.Ascending ? sorted.ThenBy(key, Comparer) : sorted.ThenByDescending(key, Comparer));
            }
            var list = (sorted ?? rows).ToList();
            var old = Groups;
            var groups = new List<GridViewGroupRowInfo>();
            // Only the first name in each descriptor's GroupNames makes a grouping level, and a
            // descriptor whose first name matches no column is skipped. Telerik instead groups by
            // all names of one descriptor together at a single level.
            var levels = MasterTemplate.EnableGrouping ? GroupDescriptors.Where(g => g.GroupNames.Count > 0 && Columns[g.GroupNames[0].PropertyName] != null).Select(g => g.GroupNames[0]).ToList() : new List<SortDescriptor>();
            var result = new List<GridViewRowInfo>();
            void Emit(List<GridViewRowInfo> part, int level, GridViewRowInfo parent, string path)
            {
                if (level == levels.Count) { result.AddRange(part); return; }
                var col = Columns[levels[level].PropertyName];
                var keyed = part.GroupBy(r => r.GetValue(col) is DBNull ? null : r.GetValue(col));
                keyed = levels[level].Direction == ListSortDirection.Ascending ? keyed.OrderBy(g => g.Key, Comparer) : keyed.OrderByDescending(g => g.Key, Comparer);
                foreach (var g in keyed)
                {
                    var p = path + "/" + Convert.ToString(g.Key);
                    var gr = new GridViewGroupRowInfo(MasterTemplate, col.HeaderText + ": " + col.Format(g.Key), g.Key, level) { Parent = parent, Tag = p };
                    var prev = old.FirstOrDefault(o => (string)o.Tag == p);
                    if (prev != null) { gr.IsExpanded = prev.IsExpanded; gr.selected = prev.selected; if (commit && current == prev) current = gr; }
                    gr.ChildRows.AddRange(g);
                    groups.Add(gr);
                    result.Add(gr);
                    int before = result.Count;
                    Emit(g.ToList(), level + 1, gr, p);
                    if (!gr.IsExpanded || (parent != null && !parent.IsExpanded)) result.RemoveRange(before, result.Count - before);
                }
            }
            Emit(list, 0, null, "");
            if (commit) Groups = groups;
            return result;
        }

        internal HashSet<string> HiddenByGrouping() => MasterTemplate.ShowGroupedColumns || !MasterTemplate.EnableGrouping ? new HashSet<string>()
            : new HashSet<string>(GroupDescriptors.SelectMany(g => g.GroupNames).Select(n => n.PropertyName));

        internal void ApplySettings()
        {
            var t = MasterTemplate;
            if (t == null) return;
            dgv.ReadOnly = !t.AllowEditRow;
            dgv.ColumnHeadersVisible = t.ShowColumnHeaders;
            dgv.RowHeadersVisible = t.ShowRowHeaderColumn;
            dgv.AllowUserToResizeColumns = t.AllowColumnResize;
            dgv.AllowUserToResizeRows = t.AllowRowResize;
            dgv.AutoSizeColumnsMode = t.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = t.EnableAlternatingRowColor ? Color.FromArgb(240, 240, 240) : Color.Empty;
        }

        static DataGridViewContentAlignment Align(ContentAlignment a) => (DataGridViewContentAlignment)(int)a;

        internal void UpdateColumn(GridViewColumn c)
        {
            if (syncing > 0 || dirty) return;
            var dc = dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
            if (dc == null) return;
            syncing++;
            try
            {
                dc.HeaderText = c.HeaderText;
                if (dgv.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill) dc.Width = Math.Max(c.Width, 5);
                dc.Visible = c.IsVisible && !HiddenByGrouping().Contains(c.Name);
                dc.ReadOnly = c.ReadOnly;
                dc.DefaultCellStyle.Alignment = Align(c.TextAlignment);
                dc.HeaderCell.Style.Alignment = Align(c.HeaderTextAlignment);
                dgv.Invalidate();
            }
            finally { syncing--; }
        }

        internal void UpdateCell(GridViewRowInfo r, GridViewDataColumn c)
        {
            if (syncing > 0 || updating > 0 || dirty) return;
            var row = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => x.Tag == r);
            int ci = Columns.IndexOf(c);
            if (row == null || ci < 0 || ci >= dgv.Columns.Count) return;
            syncing++; try { row.Cells[ci].Value = r.GetValue(c); } finally { syncing--; }
        }

        // Marks the view stale; it is rebuilt once, when the message loop next runs (or when the handle is made).
        internal void RefreshView()
        {
            dirty = true;
            if (updating > 0 || posted || !IsHandleCreated) return;
            posted = true;
            BeginInvoke((Action)Flush);
        }
        internal void Flush() { posted = false; if (dirty && updating == 0) Rebuild(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Flush(); }

        // Rebuilds the DataGridView columns and rows from the template.
        void Rebuild()
        {
            dirty = false;
            syncing++;
            try
            {
                var hidden = HiddenByGrouping();
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                foreach (var c in Columns)
                {
                    DataGridViewColumn dc = c is GridViewCheckBoxColumn ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.Name = c.Name; dc.HeaderText = c.HeaderText; dc.Tag = c; dc.Width = Math.Max(c.Width, 5);
                    dc.Visible = c.IsVisible && !hidden.Contains(c.Name);
                    dc.ReadOnly = c.ReadOnly; dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (c is GridViewDecimalColumn) dc.ValueType = typeof(decimal);
                    dc.DefaultCellStyle.Alignment = Align(c.TextAlignment);
                    dc.HeaderCell.Style.Alignment = Align(c.HeaderTextAlignment);
                    var sd = SortDescriptors.FirstOrDefault(s => s.PropertyName == c.Name);
                    if (sd != null) dc.HeaderCell.SortGlyphDirection = sd.Direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                    dgv.Columns.Add(dc);
                }
                if (dgv.Columns.Count == 0) return;
                var rows = new List<DataGridViewRow>();
                foreach (var r in ViewOrder())
                {
                    var row = new DataGridViewRow { Tag = r };
                    row.CreateCells(dgv);
                    if (r is GridViewGroupRowInfo) { row.ReadOnly = true; row.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230); }
                    else for (int i = 0; i < Columns.Count; i++) { var v = r.GetValue(Columns[i]); row.Cells[i].Value = v is DBNull ? null : v; }
                    rows.Add(row);
                }
                dgv.Rows.AddRange(rows.ToArray());
            }
            finally { syncing--; }
            SyncSelection();
        }

        void SyncSelection()
        {
            if (updating > 0) return;
            syncing++;
            try
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    var r = row.Tag as GridViewRowInfo;
                    if (r == current && row.Cells.Count > 0)
                    {
                        var cell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                        if (cell != null && dgv.CurrentCell != cell) try { dgv.CurrentCell = cell; } catch (InvalidOperationException) { }
                    }
                    if (row.Selected != (r?.selected ?? false)) row.Selected = r?.selected ?? false;
                }
                if (current == null && dgv.CurrentCell != null) try { dgv.CurrentCell = null; } catch (InvalidOperationException) { }
            }
            finally { syncing--; }
        }

        public void BestFitColumns() => BestFitColumns(BestFitColumnMode.AllCells);
        /// <summary>
        /// The mode argument is ignored. Columns are always sized to fit all cells, unlike Telerik,
        /// which sizes them by the given mode.
        /// </summary>
        public void BestFitColumns(BestFitColumnMode mode)
        {
            Flush();
            if (dgv.Columns.Count == 0 || dgv.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill) return;
            dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            syncing++;
            try { foreach (DataGridViewColumn dc in dgv.Columns) if (dc.Tag is GridViewColumn c) c.Width = dc.Width; }
            finally { syncing--; }
        }

        void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // While dirty the rows may still hold items of a data source already replaced: they keep their values until the rebuild.
            if (dirty || e.RowIndex < 0 || e.ColumnIndex < 0 || !(dgv.Rows[e.RowIndex].Tag is GridViewRowInfo r) || r is GridViewGroupRowInfo) return;
            var c = dgv.Columns[e.ColumnIndex].Tag as GridViewDataColumn;
            var v = r.GetValue(c);
            // A new row element and cell element are made for every formatting call, so settings
            // made in RowFormatting or CellFormatting apply to that one cell only and never carry
            // over to other cells. Telerik reuses elements, so settings stay until they are reset.
            // Only ForeColor, BackColor and Font are copied back from the elements; other element
            // properties have no effect.
            var rowEl = new GridRowElement { RowInfo = r, IsCurrent = r == current, IsSelected = r.selected };
            RowFormatting?.Invoke(this, new RowFormattingEventArgs(rowEl));
            string text = c is GridViewCheckBoxColumn ? null : c.Format(v);
            var cell = new GridDataCellElement { ColumnInfo = c, RowInfo = r, Value = v, Text = text ?? "", Font = e.CellStyle.Font ?? Font, IsCurrent = rowEl.IsCurrent, IsSelected = rowEl.IsSelected };
            var font0 = cell.Font;
            var args = new CellFormattingEventArgs(cell);
            ViewCellFormatting?.Invoke(this, args);
            CellFormatting?.Invoke(this, args);
            foreach (var el in new LightVisualElement[] { rowEl, cell })
            {
                if (!el.ForeColor.IsEmpty) { e.CellStyle.ForeColor = el.ForeColor; e.CellStyle.SelectionForeColor = el.ForeColor; }
                if (!el.BackColor.IsEmpty && (el.DrawFill || el == cell)) e.CellStyle.BackColor = el.BackColor;
                if (el.Font != null && el.Font != font0) e.CellStyle.Font = el.Font;
            }
            if (text != null) { e.Value = cell.Text; e.FormattingApplied = true; }
        }

        void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(dgv.Rows[e.RowIndex].Tag is GridViewGroupRowInfo g)) return;
            e.PaintBackground(e.ClipBounds, g.selected);
            e.Handled = true;
        }

        // Group header text is drawn across the whole row once its cells are painted.
        void Dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!(dgv.Rows[e.RowIndex].Tag is GridViewGroupRowInfo g)) return;
            var cell = new GridGroupContentCellElement { RowInfo = g, Text = (g.IsExpanded ? "▼ " : "► ") + g.HeaderText, Font = new Font(Font, FontStyle.Bold), ForeColor = ForeColor };
            ViewCellFormatting?.Invoke(this, new CellFormattingEventArgs(cell));
            int x = e.RowBounds.X + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0) + 4 + g.Level * 16 - dgv.HorizontalScrollingOffset;
            using (var brush = new SolidBrush(g.selected ? SystemColors.HighlightText : (cell.ForeColor.IsEmpty ? ForeColor : cell.ForeColor)))
            using (var sf = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                e.Graphics.DrawString(cell.Text, cell.Font ?? Font, brush, new RectangleF(x, e.RowBounds.Y, Math.Max(e.RowBounds.Right - x, 1), e.RowBounds.Height), sf);
        }

        void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || ContextMenuStrip != null) return;
            var menu = new RadDropDownMenu();
            string T(string id) { var s = Localization.RadGridLocalizationProvider.CurrentProvider.GetLocalizedString(id); return string.IsNullOrEmpty(s) ? id : s; }
            if (e.RowIndex < 0 && e.ColumnIndex >= 0 && MasterTemplate.AllowColumnHeaderContextMenu && dgv.Columns[e.ColumnIndex].Tag is GridViewColumn col)
            {
                var asc = new RadMenuItem(T("SortAscendingMenuItem")); asc.Click += (s, a) => { SortDescriptors.Clear(); SortDescriptors.Add(col.Name, ListSortDirection.Ascending); };
                var desc = new RadMenuItem(T("SortDescendingMenuItem")); desc.Click += (s, a) => { SortDescriptors.Clear(); SortDescriptors.Add(col.Name, ListSortDirection.Descending); };
                var clear = new RadMenuItem(T("ClearSortingMenuItem")); clear.Click += (s, a) => SortDescriptors.Clear();
                menu.Items.AddRange(asc, desc, clear);
            }
            else if (e.RowIndex >= 0 && MasterTemplate.AllowCellContextMenu)
            {
                var copy = new RadMenuItem(T("CopyMenuItem"));
                var text = e.ColumnIndex >= 0 ? Convert.ToString(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue) : "";
                copy.Click += (s, a) => { if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text); };
                menu.Items.Add(copy);
            }
            else return;
            var args = new ContextMenuOpeningEventArgs(menu, this);
            ContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel && args.ContextMenu != null && args.ContextMenu.Items.Count > 0) args.ContextMenu.Show(dgv, dgv.PointToClient(Cursor.Position));
        }

        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); dgv.ContextMenuStrip = ContextMenuStrip; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); dgv.Font = Font; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); dgv.BackgroundColor = BackColor; }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); dgv.Enabled = Enabled; }
    }
}
