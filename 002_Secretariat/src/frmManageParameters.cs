/*
 * Edits a list of report parameters in a dialog. The constructor copies the caller's list into
 * Param, fills the field picker from the query builder's table and field strings, and binds
 * paramBS to the copy. Add and delete go through paramBS, so the grid and Param stay in step. OK
 * and Cancel only set DialogResult, and the caller reads Param afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;

namespace Secretariat
{
    /// <summary>پارامترهای گزارش: نام، فیلد، نوع و نوع مقایسه هر پارامتر</summary>
    public partial class frmManageParameters : frmBase
    {
        public List<RepGenReportParam> Param { get; set; }

        public frmManageParameters(QueryBuilderManager manager, List<RepGenReportParam> param)
        {
            InitializeComponent();
            // Copying the list means rows added or removed here leave the caller's list as it was.
            // A null argument gives an empty list.
            Param = new List<RepGenReportParam>(param ?? new List<RepGenReportParam>());
            foreach (string f in manager.getAllTableAndFields())
            {
                // Each entry is split on ';' and its second and third parts are joined with a dot,
                // so "x;Orders;Date" is listed as "Orders.Date". An entry with fewer than three
                // parts throws.
                string[] names = f.Split(';');
                cmbField.Items.Add(names[1] + "." + names[2]);
            }
            cmbParamType.SelectedIndex = 0;
            cmbOperatorType.SelectedIndex = 0;
            paramBS.DataSource = Param;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtParamName.Text.Trim() == "" || cmbField.Text == "")
            {
                FMessageBox.Show("نام پارامتر و فیلد آن را وارد نمایید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // ParamType and OperatorType hold the combo positions, not their texts, so reordering
            // those combo items changes what stored values mean.
            paramBS.Add(new RepGenReportParam { GRepGenParamId = Guid.NewGuid(), ParamName = txtParamName.Text.Trim(), FieldName = cmbField.Text,
                ParamType = cmbParamType.SelectedIndex, OperatorType = cmbOperatorType.SelectedIndex });
            txtParamName.Text = "";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (paramBS.Current != null)
                paramBS.RemoveCurrent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
