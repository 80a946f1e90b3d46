// Stands in for the Janus FilterEditor (Janus.Windows.FilterEditor): a control holding a filter condition
// (field, operator, value and sub-conditions) that callers read back.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Janus.Windows.FilterEditor
{
    public class FilterEditor : Control
    {
        public FilterCondition FilterCondition { get; set; }
    }

    public class FilterCondition
    {
        public FilterConditionField Field { get; set; }
        public Janus.Windows.GridEX.ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public FilterConditionCollection Conditions { get; } = new FilterConditionCollection();
    }

    public class FilterConditionCollection : Collection<FilterCondition> { }

    public class FilterConditionField
    {
        public string Key { get; set; }
        public TypeCode DataTypeCode { get; set; }
    }
}
