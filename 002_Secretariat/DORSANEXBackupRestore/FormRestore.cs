/*
 * Restores a database from a backup file. The catalog defaults to CGolobalValue.sqlcatalog, the
 * user picks a .bak file and confirms the overwrite, and then BackupRestore.Run executes the
 * restore.
 */
using System;
using System.Windows.Forms;

namespace DORSANEXBackupRestore
{
    /// <summary>بازیابی بانک اطلاعاتی از فایل پشتیبانی که کاربر انتخاب می کند</summary>
    public partial class FormRestore : Form
    {
        public FormRestore()
        {
            InitializeComponent();
            txtCatalog.Text = CGolobalValue.sqlcatalog;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtPath.Text = openFileDialog1.FileName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty path returns silently with no message. Only a Yes answer goes on to the
            // restore.
            if (txtPath.Text.Trim() == "" || DORSANEX.CommonLibrary.FMessageBox.Show("اطلاعات فعلی بانک " + txtCatalog.Text + " با اطلاعات فایل پشتیبان جایگزین می شود. ادامه می دهید؟", "بازیابی",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // WITH REPLACE lets the restore overwrite an existing database. On failure the form
            // stays open.
            if (BackupRestore.Run("RESTORE DATABASE @db FROM DISK = @path WITH REPLACE", txtCatalog.Text, txtPath.Text, "بازیابی"))
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
