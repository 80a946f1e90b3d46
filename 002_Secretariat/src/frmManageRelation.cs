/*
 * Maintains column links between two tables, stored through RelationDAL. The two table combos list
 * the tables, picking a table reloads its column combo, and the grid shows every stored link. Add
 * and delete write straight to the database and then reload the whole grid from SelectAll. There
 * is no confirm step, and closing just leaves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;

namespace Secretariat
{
    /// <summary>ارتباط بین جداول پایه (p20_Relation) که با آوردن جدول به صفحه طراحی، خودکار وصل می شوند</summary>
    public partial class frmManageRelation : frmBase
    {

        public frmManageRelation(QueryBuilderManager manager)
        {
            InitializeComponent();
            // Each combo gets its own SelectTables result, so choosing a table in one does not
            // move the other's selection.
            cmbBaseTable.DataSource = RelationDAL.SelectTables();
            cmbRefTable.DataSource = RelationDAL.SelectTables();
            relationBS.DataSource = RelationDAL.SelectAll();
        }

        private void cmbBaseTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbBaseColumn.DataSource = RelationDAL.SelectColumns(cmbBaseTable.Text);
        }

        private void cmbRefTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbRefColumn.DataSource = RelationDAL.SelectColumns(cmbRefTable.Text);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Rejects a missing column on either side and a link from a table to itself.
            if (cmbBaseColumn.Text == "" || cmbRefColumn.Text == "" || cmbBaseTable.Text == cmbRefTable.Text)
            {
                FMessageBox.Show("دو جدول متفاوت و ستون هر یک را انتخاب نمایید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RelationDAL.Insert(cmbBaseTable.Text, cmbBaseColumn.Text, cmbRefTable.Text, cmbRefColumn.Text);
            relationBS.DataSource = RelationDAL.SelectAll();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The grid rows are DataRowView, so the link's key is read from its ID column. With no
            // current row, nothing is deleted.
            DataRowView row = relationBS.Current as DataRowView;
            if (row == null || FMessageBox.Show("آیا از حذف این ارتباط مطمئن هستید؟", "حذف", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            RelationDAL.Delete(Convert.ToInt32(row["ID"]));
            relationBS.DataSource = RelationDAL.SelectAll();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
