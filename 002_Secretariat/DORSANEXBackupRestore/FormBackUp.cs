/*
 * Backs up a database to a file. The form proposes a path built from the catalog name and the
 * current time and lets the user change it. Then BackupRestore.Run executes the statement;
 * FormRestore uses the same helper. Run reports success or failure to the user and returns the
 * outcome, and the dialog closes with OK only after a success.
 */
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
            // For catalog Sec this gives Sec_yyyyMMdd_HHmm.bak in the user's Documents folder,
            // with the current time filled in.
            txtPath.Text = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), catalog + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".bak");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Opens the dialog at the proposed path.
            saveFileDialog1.FileName = txtPath.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                txtPath.Text = saveFileDialog1.FileName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // WITH INIT overwrites any backup sets already in the file instead of appending. On
            // failure DialogResult stays unset, so the form stays open for another try.
            if (BackupRestore.Run("BACKUP DATABASE @db TO DISK = @path WITH INIT", txtCatalog.Text, txtPath.Text, "پشتیبان گیری"))
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }

    /// <summary>Runs a BACKUP / RESTORE statement from master with the database name and file as @db and @path.</summary>
    static class BackupRestore
    {
        /// <summary>
        /// Returns true only if the statement ran without an exception. Every failure is caught and
        /// shown here, never rethrown.
        /// </summary>
        internal static bool Run(string sql, string db, string path, string title)
        {
            try
            {
                // The finally block restores the cursor on both success and error.
                Cursor.Current = Cursors.WaitCursor;
                // The connection works from master, so it is not using the database being
                // restored.
                SecretariatDAL.Comon.Execute(sql, new { db = db.Trim(), path = path.Trim() }, null, null, "master");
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
