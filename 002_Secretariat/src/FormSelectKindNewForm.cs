/*
 * Creates a custom form record in two stages: first the form's name, code, table and optional
 * process file, then its fields. CreateForm inserts the form and stores it in SecCustomForms.
 * After that it locks the first group, unlocks the field group, and later calls return at once.
 * Adding or editing a field opens FormSecCustomField and, on OK, reloads the grid from the
 * database. Closing returns OK whenever the form row was created, so the caller can tell a created
 * form from a plain cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>ایجاد فرم سفارشی جدید، با جدول جدید یا بر روی جدولی موجود، و تعریف فیلدهای آن</summary>
    public partial class FormSelectKindNewForm : frmBase
    {
        public SecCustomFormsModel SecCustomForms { get; set; }

        public FormSelectKindNewForm()
        {
            InitializeComponent();
        }

        private void btnSelectTable_Click(object sender, EventArgs e)
        {
            FormLovTables frm = new FormLovTables();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtTableName.Text = frm.SecCustomTables.TableName;
                // Picking a table from the lookup also switches to the existing-table option, so
                // no UDT_ prefix is added to it.
                rbExistTable.Checked = true;
            }
        }

        private void btnProcessFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtProcessFile.Text = openFileDialog1.FileName;
        }

        private bool CreateForm()
        {
            // This makes repeated Create and OK clicks harmless, because the row is inserted only
            // once.
            if (SecCustomForms != null)
                return true;
            if (txtFormName.Text.Trim() == "" || txtFormCode.Text.Trim() == "" || txtTableName.Text.Trim() == "")
            {
                FMessageBox.Show("نام، کد و جدول فرم را وارد نمایید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            string table = txtTableName.Text.Trim();
            // New tables get the prefix unless the typed name already starts with UDT. For
            // example, Letters becomes UDT_Letters, while UDTX stays as typed; existing tables
            // keep their name.
            if (rbNewTable.Checked && !table.StartsWith("UDT")) table = "UDT_" + table;
            SecCustomFormsModel form = new SecCustomFormsModel { FormName = txtFormName.Text.Trim(), FormDescription = txtFormDescription.Text.Trim(), TableName = table };
            try
            {
                byte[] process = null;
                if (txtProcessFile.Text.Trim() != "")
                {
                    // The process file is read whole, and its name without extension is stored as
                    // ProcessName. A read error falls into the catch below.
                    process = File.ReadAllBytes(txtProcessFile.Text.Trim());
                    form.ProcessName = Path.GetFileNameWithoutExtension(txtProcessFile.Text.Trim());
                }
                SecCustomFormsDAL.Insert(form, txtFormCode.Text.Trim(), rbNewTable.Checked, process, CGlobalValue.User_Name ?? "", AHelper.ToShamsi(DateTime.Now));
            }
            catch (Exception ex)
            {
                FMessageBox.Show("خطا در ایجاد فرم : " + ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // This is set only after a successful insert, so a failure leaves the first group open
            // for another try.
            SecCustomForms = form;
            grpForm.Enabled = false;
            grpFields.Enabled = true;
            return true;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            CreateForm();
        }

        private void ShowField(FormMode mode, SecCustomFormsDetailModel detail)
        {
            FormSecCustomField frm = new FormSecCustomField(mode, SecCustomForms, detail);
            if (frm.ShowDialog() == DialogResult.OK)
                fieldsBS.DataSource = SecCustomFormsDetailDAL.SelectAll(SecCustomForms.GFormID, Guid.Empty, null, null, "");
        }

        private void btnAddField_Click(object sender, EventArgs e)
        {
            ShowField(FormMode.Insert, null);
        }

        private void btnEditField_Click(object sender, EventArgs e)
        {
            if (fieldsBS.Current != null)
                ShowField(FormMode.Update, (SecCustomFormsDetailModel)fieldsBS.Current);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (CreateForm())
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = SecCustomForms == null ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
