using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;

namespace DORSANEXBackupRestore
{
    /// <summary>پشتیبان گیری از بانک اطلاعاتی در فایلی که کاربر انتخاب می کند</summary>
    public partial class FormBackUp : Form
    {
        public FormBackUp(string catalog)
        {
            InitializeComponent();
            txtCatalog.Text = catalog;
            txtPath.Text = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), catalog + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".bak");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = txtPath.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                txtPath.Text = saveFileDialog1.FileName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (BackupRestore.Run("BACKUP DATABASE " + BackupRestore.Name(txtCatalog.Text) + " TO DISK = " + BackupRestore.Text(txtPath.Text) + " WITH INIT", "پشتیبان گیری"))
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }

    /// <summary>Runs a BACKUP / RESTORE statement from master; the database name and file cannot be parameters, so they are quoted.</summary>
    static class BackupRestore
    {
        internal static string Name(string name) { return "[" + name.Trim().Replace("]", "]]") + "]"; }
        internal static string Text(string text) { return "N'" + text.Trim().Replace("'", "''") + "'"; }

        internal static bool Run(string sql, string title)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Secretariat.CustomForm.Helper.RunQuery(sql, null, null, "master");
                FMessageBox.Show(title + " با موفقیت انجام شد", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                FMessageBox.Show("خطا در " + title + " : " + ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally { Cursor.Current = Cursors.Default; }
        }
    }
}
