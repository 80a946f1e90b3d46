/*
 * Edits one letter template in a dialog. The constructor copies the template's name, receiver
 * position, receiver employee and subject into text boxes, and the three search buttons fill the
 * read-only boxes from picker dialogs. On save the trimmed name is required, the boxes are written
 * back into the model the caller passed in, and the DAL inserts or updates it by mode. In delete
 * mode the fields are locked and the button deletes by ID; DialogResult OK is what
 * frmTemplateMain's EditRow reports as success.
 */
using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// ايجاد، ويرايش و حذف يک الگوي نامه؛ گيرنده، پرسنل و موضوع از فهرست هاي خود انتخاب ميشوند
    /// </summary>
    public partial class frmTemplate : frmBase
    {
        private FormMode m_Mode;
        private TemplateModel m_Item;

        public frmTemplate(FormMode mode, TemplateModel item)
        {
            InitializeComponent();
            m_Mode = mode;
            m_Item = item;
            txtName.Text = item.TemplateName;
            txtReceiver.Text = item.Girande1;
            txtReceiverPers.Text = item.Girande2;
            txtSubject.Text = item.Subject;
            // Disabling the whole group leaves the fields visible but unchangeable, so they only
            // show what will be removed.
            if (mode == FormMode.Delete)
            {
                grp.Enabled = false;
                btnOk.Text = "حذف";
            }
        }

        private void btnSearchReceiver_Click(object sender, EventArgs e)
        {
            frmStructureMain frm = new frmStructureMain(true);
            if (frm.ShowDialog() == DialogResult.OK)
                txtReceiver.Text = frm.structureModel.stName;
        }

        /// <summary>Kept as name and family name, by which frmTemplateList finds the employee again.</summary>
        private void btnSearchReceiverPers_Click(object sender, EventArgs e)
        {
            JalnovoPayroll.FormLovEmployee frm = new JalnovoPayroll.FormLovEmployee();
            if (frm.ShowDialog() == DialogResult.OK)
                txtReceiverPers.Text = frm.Employee.empName + " " + frm.Employee.empFamily;
        }

        private void btnSearchSubject_Click(object sender, EventArgs e)
        {
            frmSubjectMain frm = new frmSubjectMain(true);
            if (frm.ShowDialog() == DialogResult.OK)
                txtSubject.Text = frm.currentSubject.sName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_Mode == FormMode.Delete)
            {
                // Deleting needs only the ID, so the name check below never applies here.
                TemplateDAL.Delete(m_Item.GTemplateID);
                DialogResult = DialogResult.OK;
                return;
            }
            // A blank or whitespace-only name keeps the dialog open with no change saved.
            if (txtName.Text.Trim() == string.Empty)
            {
                FMessageBox.Show("نام الگو را وارد نماييد", "خطاي ورود اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // m_Item is the caller's own object, so it holds the new values even if the DAL call
            // then fails.
            m_Item.TemplateName = txtName.Text.Trim();
            m_Item.Girande1 = txtReceiver.Text;
            m_Item.Girande2 = txtReceiverPers.Text;
            m_Item.Subject = txtSubject.Text;
            if (m_Mode == FormMode.Insert)
                TemplateDAL.Insert(m_Item);
            else
                TemplateDAL.Update(m_Item);
            DialogResult = DialogResult.OK;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the two receiver boxes are cleared; the name and subject stay.
            txtReceiver.Text = txtReceiverPers.Text = "";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
