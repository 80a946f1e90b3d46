// Stands in for the Janus GridEX table model (Janus.Windows.GridEX): GridEXTable, GridEXColumn, rows, cells,
// layouts, format styles, value lists, drop-downs, groups and conditions, held by a GridEX.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    /// <summary>A collection that tells its grid when it changes.</summary>
    public class GridEXOwnedCollection<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class GridEXTable
    {
        int headerLines = 1;
        InheritableBoolean totalRow;
        internal readonly Dictionary<GridEXColumn, GridEXFilterCondition> Conditions = new Dictionary<GridEXColumn, GridEXFilterCondition>();

        internal GridEXTable(GridEX grid)
        {
            GridEX = grid;
            Columns = new GridEXColumnCollection(this);
            FormatConditions.Changed = () => grid.Invalidate();
            Groups.Changed = () => grid.Refetch();
        }
        public GridEX GridEX { get; }
        public GridEXColumnCollection Columns { get; }
        public GridEXFormatConditionCollection FormatConditions { get; } = new GridEXFormatConditionCollection();
        public GridEXGroupCollection Groups { get; } = new GridEXGroupCollection();
        public int HeaderLines { get => headerLines; set { headerLines = value; GridEX.ApplyLook(); } }
        public InheritableBoolean TotalRow { get => totalRow; set { totalRow = value; GridEX.Refetch(); } }

        /// <summary>Filters the rows by the condition; a later condition on the same column replaces it.</summary>
        public void ApplyFilter(GridEXFilterCondition condition)
        {
            Conditions[condition.Column] = condition;
            GridEX.Refetch();
        }
    }

    public class GridEXColumnCollection : GridEXOwnedCollection<GridEXColumn>
    {
        readonly GridEXTable table;
        internal GridEXColumnCollection(GridEXTable table) { this.table = table; Changed = () => table.GridEX.ColumnsChanged(); }
        public GridEXColumn this[string key] => this.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        protected override void InsertItem(int index, GridEXColumn item) { item.Table = table; base.InsertItem(index, item); }
    }

    public class GridEXColumn
    {
        string caption, formatString, totalFormatString;
        int width, pos = -1;
        bool visible = true, hasValueList;
        AggregateFunction aggregate;
        GridEXDropDown dropDown;
        internal GridEXTable Table;
        internal DataGridViewColumn Col;
        internal PropertyDescriptor Prop;
        internal string FilterText, AppliedFilter;

        public string Key { get; set; }
        public string DataMember { get; set; }
        public string Caption { get => caption ?? Key; set { caption = value; if (Col != null) Col.HeaderText = value; } }
        public int Width { get => Col?.Width ?? width; set { width = value; if (Col != null && value > 0) Col.Width = value; } }
        public bool Visible { get => visible; set { visible = value; if (Col != null) Col.Visible = value; } }
        public int Position
        {
            get => Col?.DisplayIndex ?? pos;
            set { pos = value; if (Col?.DataGridView != null) Table.GridEX.MoveColumn(this, value); }
        }
        internal int StoredPosition { get => pos; set => pos = value; }
        public string FormatString { get => formatString; set { formatString = value; if (Col != null) Col.DefaultCellStyle.Format = value; } }
        public string TotalFormatString { get => totalFormatString; set { totalFormatString = value; Table?.GridEX.UpdateTotals(); } }
        public AggregateFunction AggregateFunction { get => aggregate; set { aggregate = value; Table?.GridEX.UpdateTotals(); } }
        public TypeCode DataTypeCode { get; set; }
        public FilterEditType FilterEditType { get; set; }
        public bool HasValueList { get => hasValueList; set { hasValueList = value; Table?.GridEX.BuildColumns(); } }
        public GridEXValueListItemCollection ValueList { get; } = new GridEXValueListItemCollection();
        public GridEXDropDown DropDown { get => dropDown; set { dropDown = value; Table?.GridEX.BuildColumns(); } }
        public EditType EditType { get; set; }
        public bool ActAsSelector { get; set; }
    }

    public class GridEXRow
    {
        readonly GridEX grid;
        internal GridEXRow(GridEX grid, object item, int position) { this.grid = grid; DataRow = item; Position = position; }
        /// <summary>The bound list item (a model object or a DataRowView); null on the filter row.</summary>
        public object DataRow { get; }
        public int Position { get; }
        public RowCheckState CheckState
        {
            get => grid.IsChecked(DataRow) ? RowCheckState.Checked : RowCheckState.Unchecked;
            set => grid.SetChecked(DataRow, value == RowCheckState.Checked);
        }
        public GridEXCellCollection Cells => new GridEXCellCollection(grid, this);
    }

    public class GridEXCellCollection
    {
        readonly GridEX grid; readonly GridEXRow row;
        internal GridEXCellCollection(GridEX grid, GridEXRow row) { this.grid = grid; this.row = row; }
        public GridEXCell this[int index] => this[grid.RootTable.Columns[index]];
        public GridEXCell this[string columnKey] => this[grid.RootTable.Columns[columnKey]];
        public GridEXCell this[GridEXColumn column] => new GridEXCell(grid, row, column);
    }

    public class GridEXCell
    {
        readonly GridEX grid; readonly GridEXRow row;
        internal GridEXCell(GridEX grid, GridEXRow row, GridEXColumn column) { this.grid = grid; this.row = row; Column = column; }
        public GridEXColumn Column { get; }
        public object Value { get => grid.CellValue(row.DataRow, Column); set => grid.SetCell(row, Column, value); }
        public string Text => row.DataRow == null ? Column.FilterText ?? "" : grid.FormattedText(Column, Value);
    }

    public class GridEXSelectedItem
    {
        internal GridEXSelectedItem(int position) { Position = position; }
        public int Position { get; }
    }
    public class GridEXSelectedItemCollection : List<GridEXSelectedItem> { }

    public class GridEXLayout
    {
        public bool IsCurrentLayout { get; set; }
        public string Key { get; set; }
        public string LayoutString { get; set; }
    }
    public class GridEXLayoutCollection : List<GridEXLayout> { }

    public class GridEXFormatStyle
    {
        Color backColor; TextAlignment alignment;
        internal Action Changed;
        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(); } }
        public Color BackColorGradient { get; set; }
        public TextAlignment TextAlignment { get => alignment; set { alignment = value; Changed?.Invoke(); } }
    }

    public class GridEXVisualStyleAreas
    {
        public VisualStyle HeadersStyle { get; set; }
        public VisualStyle ScrollBarsStyle { get; set; }
    }

    public class GridEXValueListItem
    {
        public GridEXValueListItem(object value, string text) { Value = value; Text = text; }
        public object Value { get; }
        public string Text { get; }
    }
    public class GridEXValueListItemCollection : BindingList<GridEXValueListItem> { }

    /// <summary>A drop-down list a column picks its values from (a grid that is never shown itself).</summary>
    public class GridEXDropDown : GridEX
    {
        internal GridEX Owner;
        public new GridEXColumnCollection Columns => RootTable.Columns;
        public GridEXGroupCollection Groups => RootTable.Groups;
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        internal override void OnBound() => Owner?.BuildColumns();
    }
    public class GridEXDropDownCollection : KeyedCollection<string, GridEXDropDown>
    {
        readonly GridEX owner;
        internal GridEXDropDownCollection(GridEX owner) { this.owner = owner; }
        public GridEXDropDown Add(string key)
        {
            var dd = new GridEXDropDown { Name = key, Owner = owner };
            Add(dd);
            return dd;
        }
        protected override string GetKeyForItem(GridEXDropDown item) => item.Name;
    }

    public class GridEXGroup
    {
        public GridEXGroup(GridEXColumn column) { Column = column; }
        internal GridEXColumn Column { get; }
    }
    public class GridEXGroupCollection : GridEXOwnedCollection<GridEXGroup> { }

    public class GridEXFilterCondition
    {
        /// <summary>
        /// Only one column, operator and first value are kept here. The library's filter condition
        /// can also carry a second value and nested conditions, which this stub cannot express.
        /// </summary>
        public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        {
            Column = column; ConditionOperator = conditionOperator; Value1 = value1;
        }
        internal GridEXColumn Column { get; }
        internal ConditionOperator ConditionOperator { get; }
        internal object Value1 { get; }
    }

    public class GridEXFormatCondition
    {
        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public GridEXFormatStyle FormatStyle { get; } = new GridEXFormatStyle();
    }
    public class GridEXFormatConditionCollection : GridEXOwnedCollection<GridEXFormatCondition> { }
}
