/*
 * Edits one organisational position in insert, edit or delete mode through StructuresDAL. The
 * constructor fills the parent combo and the fields from the given item. In delete mode the fields
 * are disabled and OK deletes the record. Otherwise OK checks the code and name, writes the form's
 * values back into the same item object, and inserts or updates it, passing the previous holder to
 * the update. The holder is kept as a Guid in txtPerson.Tag, set by the employee picker or cleared
 * by the × button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// ايجاد، ويرايش و حذف يک سمت سازماني با سمت بالاتر و دارنده آن
    /// </summary>
    public partial class frmStructure : frmBase
    {
        private FormMode m_Mode;
        private StructuresModel m_Item;

        public frmStructure(FormMode mode, StructuresModel item)
        {
            InitializeComponent();
            m_Mode = mode;
            m_Item = item;
            // A position cannot sit under itself; the empty row is "no parent".
            List<StructuresModel> parents = StructuresDAL.SelectAll(false).FindAll(s => s.GstID != item.GstID || item.GstID == Guid.Empty);
            // The blank row sets only a display name. Its GstID is whatever the model defaults to,
            // and that value becomes GstParentID when the blank row is chosen.
            parents.Insert(0, new StructuresModel { stName = "" });
            cmbParent.DisplayMember = "stName";
            cmbParent.ValueMember = "GstID";
            cmbParent.DataSource = parents;
            // This is set after DataSource and ValueMember because SelectedValue is matched
            // against the bound GstID values.
            cmbParent.SelectedValue = item.GstParentID;
            txtCode.Text = item.stCode;
            txtName.Text = item.stName;
            txtPerson.Text = item.PersonName;
            // The holder's id travels in Tag and is cast back to Guid on save.
            txtPerson.Tag = item.GPersonID;
            if (mode == FormMode.Delete)
            {
                grp.Enabled = false;
                btnOk.Text = "حذف";
            }
        }

        private void btnPerson_Click(object sender, EventArgs e)
        {
            JalnovoPayroll.FormLovEmployee frm = new JalnovoPayroll.FormLovEmployee();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtPerson.Text = frm.Employee.empName + " " + frm.Employee.empFamily;
                txtPerson.Tag = frm.Employee.GempID;
            }
        }

        private void btnNoPerson_Click(object sender, EventArgs e)
        {
            txtPerson.Text = "";
            txtPerson.Tag = Guid.Empty;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_Mode == FormMode.Delete)
            {
                // No validation runs first, since the fields are disabled and their values are not
                // used.
                StructuresDAL.Delete(m_Item.GstID);
                DialogResult = DialogResult.OK;
                return;
            }
            if (txtCode.Text.Trim() == string.Empty || txtName.Text.Trim() == string.Empty)
            {
                FMessageBox.Show("کد و عنوان سمت را وارد نماييد", "خطاي ورود اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The holder before this edit is captured before m_Item is overwritten, so Update
            // receives both the old and the new holder.
            Guid oldPerson = m_Item.GPersonID;
            m_Item.stCode = txtCode.Text.Trim();
            m_Item.stName = txtName.Text.Trim();
            // Both casts expect a Guid. A null SelectedValue, when no row is selected, would throw
            // here.
            m_Item.GstParentID = (Guid)cmbParent.SelectedValue;
            m_Item.GPersonID = (Guid)txtPerson.Tag;
            if (m_Mode == FormMode.Insert)
                StructuresDAL.Insert(m_Item);
            else
                StructuresDAL.Update(m_Item, oldPerson);
            // The caller sees OK and can read the changed m_Item, because the form wrote into the
            // object it was given.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
