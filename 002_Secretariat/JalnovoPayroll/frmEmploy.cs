/*
 * Dialog for one employee, driven by the FormMode it is opened with. The constructor copies the
 * model into the text boxes, and in Delete mode it locks them. The OK button then either deletes
 * the row or validates and inserts or updates it through EmployDAL. DialogResult.OK tells the
 * caller that something was written.
 */
using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using JalnovoPayrollModel;
using SecretariatDAL;
using SecretariatModel;

namespace JalnovoPayroll
{
    /// <summary>
    /// ايجاد، ويرايش و حذف مشخصات يک پرسنل
    /// </summary>
    public partial class frmEmploy : Secretariat.frmBase
    {
        private FormMode m_Mode;
        private EmployModel m_Item;

        public frmEmploy(FormMode mode, EmployModel item)
        {
            InitializeComponent();
            m_Mode = mode;
            // m_Item is kept only for its GempID; the boxes' edits go into a new model on save.
            m_Item = item;
            txtCode.Text = item.empCode;
            txtName.Text = item.empName;
            txtFamily.Text = item.empFamily;
            txtFather.Text = item.empFather;
            if (mode == FormMode.Delete)
            {
                // Delete mode only shows the data; the OK button is relabelled and becomes the
                // delete action.
                grp.Enabled = false;
                btnOk.Text = "حذف";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_Mode == FormMode.Delete)
            {
                EmployDAL.Delete(m_Item.GempID);
                // On a modal form, setting DialogResult closes it and returns OK to ShowDialog.
                DialogResult = DialogResult.OK;
                return;
            }
            EmployModel item = new EmployModel { GempID = m_Item.GempID, empCode = txtCode.Text.Trim(), empName = txtName.Text.Trim(), empFamily = txtFamily.Text.Trim(), empFather = txtFather.Text.Trim() };
            // Values are trimmed first, so an all-space entry counts as empty. The father's name
            // is optional, matching the labels without an asterisk.
            if (item.empCode == string.Empty || item.empName == string.Empty || item.empFamily == string.Empty)
            {
                FMessageBox.Show("کد، نام و نام خانوادگي را وارد نماييد", "خطاي ورود اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The new model carries the original GempID, so on edit the row's own unchanged code
            // is not reported as a duplicate.
            if (EmployDAL.IsDuplicate(item))
            {
                FMessageBox.Show("کد پرسنلي تکراري است", "خطاي ورود اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Any mode other than Insert (and Delete, handled above) updates the row with m_Item's
            // id.
            if (m_Mode == FormMode.Insert)
                EmployDAL.Insert(item);
            else
                EmployDAL.Update(item);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves it as Cancel, so the list's EditRow
            // returns false.
            Close();
        }
    }
}
