/*
 * Applies one shared look to Janus GridEX grids and turns grid or FilterEditor filters into
 * formula strings made of {Table.Field} comparisons. The three GridSetting overloads set the same
 * font, colors, right-to-left layout and #,### number format on every root column; they differ
 * only in header lines, filter row and total row. The two GridFormatConditionSetting overloads add
 * row highlight rules. The two SetCRReport methods build clauses joined by And, and the
 * FilterEditor one hands each condition to GetCROperation. Nothing is stored between calls.
 */
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.FilterEditor;

namespace Secretariat
{
    public class JanusSetting
    {
        /// <summary>
        /// headerLines sets how many text lines each column header gets; this overload leaves
        /// filter mode and the total row as they were.
        /// </summary>
        public static void GridSetting(GridEX jg, int headerLines)
        {
            jg.Font = new Font("Tahoma", 8, FontStyle.Regular);
            jg.FilterRowFormatStyle.BackColor = Color.DarkSalmon;
            jg.AlternatingRowFormatStyle.BackColor = Color.Wheat;
            jg.AlternatingColors = true;
            jg.RootTable.HeaderLines = headerLines;
            jg.VisualStyle = VisualStyle.VS2005;
            jg.HeaderFormatStyle.BackColor = Color.DarkSalmon;
            jg.RightToLeft = RightToLeft.Yes;
            for (int i = 0; i <= jg.RootTable.Columns.Count - 1; i++)
            {
                // As a .NET custom numeric format, #,### shows 1234567 as 1,234,567, rounds 2.6 to
                // 3 and shows zero as blank text.
                jg.RootTable.Columns[i].FormatString = "#,###";
                jg.RootTable.Columns[i].TotalFormatString = "#,###";
            }

        }

        /// <summary>
        /// Same styling with a single header line; filterRow true turns on the automatic filter
        /// row, false removes it.
        /// </summary>
        public static void GridSetting(GridEX jg, bool filterRow)
        {
            jg.Font = new Font("Tahoma", 8, FontStyle.Regular);
            jg.FilterRowFormatStyle.BackColor = Color.DarkSalmon;
            jg.AlternatingRowFormatStyle.BackColor = Color.Wheat;
            jg.AlternatingColors = true;
            jg.RootTable.HeaderLines = 1;
            jg.VisualStyle = VisualStyle.VS2005;
            jg.HeaderFormatStyle.BackColor = Color.DarkSalmon;
            jg.RightToLeft = RightToLeft.Yes;

            if (filterRow) jg.FilterMode = FilterMode.Automatic; else jg.FilterMode = FilterMode.None;

            for (int i = 0; i <= jg.RootTable.Columns.Count - 1; i++)
            {
                jg.RootTable.Columns[i].FormatString = "#,###";
                jg.RootTable.Columns[i].TotalFormatString = "#,###";
            }

        }

        /// <summary>
        /// As the two-flag overload, plus the total row, whose cells use the same #,### total
        /// format.
        /// </summary>
        public static void GridSetting(GridEX jg, bool filterRow, bool totalRow)
        {
            jg.Font = new Font("Tahoma", 8, FontStyle.Regular);
            jg.FilterRowFormatStyle.BackColor = Color.DarkSalmon;
            jg.AlternatingRowFormatStyle.BackColor = Color.Wheat;
            jg.AlternatingColors = true;
            jg.RootTable.HeaderLines = 1;
            jg.VisualStyle = VisualStyle.VS2005;
            jg.HeaderFormatStyle.BackColor = Color.DarkSalmon;
            jg.RightToLeft = RightToLeft.Yes;

            if (filterRow) jg.FilterMode = FilterMode.Automatic; else jg.FilterMode = FilterMode.None;
            if (totalRow) jg.RootTable.TotalRow = InheritableBoolean.True; else jg.RootTable.TotalRow = InheritableBoolean.False;

            for (int i = 0; i <= jg.RootTable.Columns.Count - 1; i++)
            {
                jg.RootTable.Columns[i].FormatString = "#,###";
                jg.RootTable.Columns[i].TotalFormatString = "#,###";
            }

        }
        //افزودن شرایط فرمت
        public static void GridFormatConditionSetting(GridEX jg, GridEXColumn gcName, object gcValue, ConditionOperator co)
        {
            // Each call adds another condition to the root table, so repeated calls stack rules
            // rather than replace them; matching rows get a GreenYellow background.
            GridEXFormatCondition fc = new GridEXFormatCondition();
            fc.Column = gcName;
            fc.ConditionOperator = co;
            fc.Value1 = gcValue;
            fc.FormatStyle.BackColor = Color.GreenYellow;
            jg.RootTable.FormatConditions.Add(fc);
        }

        public static void GridFormatConditionSetting(GridEX jg, GridEXColumn gcName, object gcValue, ConditionOperator co, Color color)
        {
            // Same as the overload above, but with the caller's background color.
            GridEXFormatCondition fc = new GridEXFormatCondition();
            fc.Column = gcName;
            fc.ConditionOperator = co;
            fc.Value1 = gcValue;
            fc.FormatStyle.BackColor = color;
            jg.RootTable.FormatConditions.Add(fc);
        }

        public string SetCRReportFilterByJanusGrid(GridEX jg)
        {
            string CRFilter = "";
            // Filter cell i is read by the same index as column i.
            for (int i = 0; i <= jg.RootTable.Columns.Count - 1; i++)
            {
                if (jg.FilterRow.Cells[i].Text != "")
                {
                    if (CRFilter != "")
                    {
                        CRFilter += " And ";
                    }
                    // DataSource must be a BindingSource, or this cast throws; its DataMember
                    // names the table. For example, text ab in the filter cell of column F bound
                    // to table T gives {T.F} Like '*ab*', and further clauses follow after And.
                    CRFilter += "{" + ((BindingSource)jg.DataSource).DataMember + ".";
                    CRFilter += jg.FilterRow.Cells[i].Column.DataMember + "}";
                    CRFilter += " Like '*" + jg.FilterRow.Cells[i].Text + "*'";
                }
            }
            return (CRFilter);
        }

        public string SetCRReportFilterByJanusFilterEdit(FilterEditor fe, string dt)
        {
            string CRFilter = "";
            int i = 0;
            // dt is the table name placed inside the braces. A null FilterCondition yields an
            // empty string. The root condition adds a clause only when its Value1 is set, and each
            // child with a non-empty field key is appended after And.
            if (fe.FilterCondition != null)
            {
                if (fe.FilterCondition.Value1 != null)
                {
                    CRFilter += this.GetCROperation(dt, fe.FilterCondition.Field.Key, fe.FilterCondition.ConditionOperator.ToString(), fe.FilterCondition.Value1, fe.FilterCondition.Field.DataTypeCode.ToString());
                }
                for (i = 0; i <= fe.FilterCondition.Conditions.Count - 1; i++)
                {
                    if (fe.FilterCondition.Conditions[i].Field.Key != "")
                    {
                        if (CRFilter != "")
                        {
                            CRFilter += " And ";
                        }
                        CRFilter += this.GetCROperation(dt, fe.FilterCondition.Conditions[i].Field.Key, fe.FilterCondition.Conditions[i].ConditionOperator.ToString(),
                                                                    fe.FilterCondition.Conditions[i].Value1, fe.FilterCondition.Conditions[i].Field.DataTypeCode.ToString());
                    }
                }
            }
            return (CRFilter);
        }
        /// <summary>
        /// Maps a filter operator name to a formula clause. BeginsWith and Contains quote the value; the
        /// comparisons quote it only for fType "String", other types bare. An operator not listed returns an empty string.
        /// </summary>
        private string GetCROperation(string dtTable, string fName, string feOperation, object fValue, string fType)
        {
            string retVal = "";
            switch (feOperation)
            {
                case "BeginsWith":
                    // Compares the leftmost N characters, where N is the value's length. For the
                    // value "abc" this gives Left({T.F},3) = 'abc'.
                    retVal = "Left({" + dtTable + "." + fName + "}," + fValue.ToString().Length.ToString() + ") = '" + fValue + "'";
                    break;
                // Wraps the value in * wildcards for Like whatever fType is: ab gives {T.F} Like
                // '*ab*'.
                case "Contains":
                    retVal = "{" + dtTable + "." + fName + "} Like '*" + fValue + "*'";
                    break;
                // For field F of table T with value 5, fType String gives {T.F} = '5' and any
                // other fType gives {T.F} = 5.
                case "Equal":
                    if (fType == "String") retVal = "{" + dtTable + "." + fName + "} = '" + fValue + "'";
                    else retVal = "{" + dtTable + "." + fName + "} = " + fValue;
                    break;
                case "GreaterThan":
                    if (fType == "String") retVal = "{" + dtTable + "." + fName + "} >'" + fValue + "'";
                    else retVal = "{" + dtTable + "." + fName + "} >" + fValue;
                    break;
                case "GreaterThanOrEqualTo":
                    if (fType == "String") retVal = "{" + dtTable + "." + fName + "} >= '" + fValue + "'";
                    else retVal = "{" + dtTable + "." + fName + "} >=" + fValue;
                    break;
                case "LessThan":
                    if (fType == "String") retVal = "{" + dtTable + "." + fName + "} < '" + fValue + "'";
                    else retVal = "{" + dtTable + "." + fName + "} <" + fValue;
                    break;
                case "LessThanOrEqualTo":
                    if (fType == "String") retVal = "{" + dtTable + "." + fName + "} <= '" + fValue + "'";
                    else retVal = "{" + dtTable + "." + fName + "} <=" + fValue;
                    break;
            }
            return retVal;
        }
    }
}
