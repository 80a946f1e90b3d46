// Stands in for the Janus GridEX enums, event arguments and delegates (Janus.Windows.GridEX).
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// Each enum holds only the members this program names. The library's enums are larger; its
    /// VisualStyle, for one, also has Standard. So the members and numeric values here prove
    /// nothing about the library's.
    /// </summary>
    public enum InheritableBoolean { Default, True, False }
    public enum ConditionOperator { Equal, Contains, BeginsWith, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo }
    public enum FilterConditionOperator { Equal, Contains, BeginsWith }
    public enum FilterMode { None, Automatic, Manual }
    public enum FilterEditType { TextBox, MultipleValue }
    public enum ExportMode { AllRows }
    public enum AlphaMode { Opaque }
    public enum CellSelectionMode { SingleCell, EntireRow }
    public enum EnterKeyBehavior { None, NextCell }
    public enum NewRowPosition { BottomRow }
    public enum RowHeaderContent { Empty, RowPosition }
    public enum TextAlignment { Empty, Center }
    public enum TotalRowPosition { BottomFixed }
    public enum UpdateMode { CellUpdate }
    public enum VisualStyle { VS2005, Office2007, Office2010 }
    public enum AggregateFunction { None, Sum }
    public enum RowCheckState { Unchecked, Checked }
    public enum EditType { TextBox, Custom }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class InitCustomEditEventArgs : EventArgs
    {
        public InitCustomEditEventArgs(GridEXColumn column, char editChar, object value) { Column = column; EditChar = editChar; Value = value; }
        public GridEXColumn Column { get; }
        public char EditChar { get; }
        public object Value { get; }
        public Control EditControl { get; set; }
    }
    public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);

    public class EndCustomEditEventArgs : EventArgs
    {
        public EndCustomEditEventArgs(GridEXColumn column, GridEXRow row) { Column = column; Row = row; }
        public GridEXColumn Column { get; }
        public GridEXRow Row { get; }
        public bool DataChanged { get; set; }
        public object Value { get; set; }
    }
    public delegate void EndCustomEditEventHandler(object sender, EndCustomEditEventArgs e);

    public class RowDragEventArgs : EventArgs { }
    public delegate void RowDragEventHandler(object sender, RowDragEventArgs e);
}

namespace Janus.Windows.GridEX.EditControls
{
    // Secretariat imports this namespace without naming a type from it.
    internal static class NamespaceMarker { }
}
namespace Janus.Windows.UI.CommandBars
{
    internal static class NamespaceMarker { }
}
namespace Janus.Data
{
    internal static class NamespaceMarker { }
}
