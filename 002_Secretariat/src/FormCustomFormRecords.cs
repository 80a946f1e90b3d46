/*
 * Lists the saved records of one custom form in a grid and opens FormCustomFormMainNew to add,
 * edit or view a record, or deletes the selected one after confirmation. Every path that can
 * change data reloads the grid from SecCustomValueDAL afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>سوابق یک فرم سفارشی: ثبت، ویرایش، مشاهده و حذف رکوردهای آن</summary>
    public partial class FormCustomFormRecords : frmBase
    {
        private readonly SecCustomFormsModel m_Form;

        public FormCustomFormRecords(SecCustomFormsModel form)
        {
            InitializeComponent();
            m_Form = form;
            Text = "سوابق فرم " + form.FormName;
            // recordsBS is created in InitializeComponent, so loading has to come after that call.
            LoadRecords();
        }

        private void LoadRecords()
        {
            recordsBS.DataSource = SecCustomValueDAL.SelectAll(m_Form);
        }

        private Guid CurrentID()
        {
            // Grid rows are DataRowViews whose GTableID column holds the record id. With no
            // current row the result is Guid.Empty, which the callers treat as nothing selected.
            return recordsBS.Current == null ? Guid.Empty : (Guid)((DataRowView)recordsBS.Current)["GTableID"];
        }

        private void Open(FormMode mode)
        {
            Guid id = mode == FormMode.Insert ? Guid.Empty : CurrentID();
            if (mode != FormMode.Insert && id == Guid.Empty)
                return;
            using (FormCustomFormMainNew frm = new FormCustomFormMainNew(mode, m_Form, id))
                frm.ShowDialog();
            // Reloads whatever the dialog returned, so a cancelled edit also refreshes the grid.
            LoadRecords();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Open(FormMode.Insert);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Open(FormMode.Update);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            Open(FormMode.View);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Guid id = CurrentID();
            if (id == Guid.Empty || FMessageBox.Show("آيا از حذف اين رکورد اطمينان داريد؟", "توجه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The old values are read before the delete so that the audit entry can still record
            // them.
            var old = SecCustomValueDAL.Select(id, m_Form, null, null, "");
            SecCustomValueDAL.Delete(id, m_Form);
            AuditHelper.Log("DELETE", m_Form.TableName, id.ToString(), old, null);
            LoadRecords();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
