// Stands in for the Janus GridEXFieldChooserControl (Janus.Windows.GridEX): lists a grid's columns, a tick
// shows the column and no tick hides it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXFieldChooserControl : CheckedListBox
    {
        readonly List<GridEXColumn> columns = new List<GridEXColumn>();
        GridEX grid;

        public GridEXFieldChooserControl() { CheckOnClick = true; }

        public GridEX GridEX
        {
            get => grid;
            set
            {
                grid = value;
                Items.Clear();
                columns.Clear();
                if (value == null) return;
                foreach (GridEXColumn c in value.RootTable.Columns)
                {
                    if (c.ActAsSelector) continue;
                    columns.Add(c);
                    Items.Add(c.Caption ?? "", c.Visible);
                }
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (e.Index < columns.Count) columns[e.Index].Visible = e.NewValue == CheckState.Checked;
        }
    }
}
