/*
 * Manages one letter's attachments through AttachedFilesDAL. Fill reads the letter's files and
 * binds them to the grid through AttachedFilesBS. Adding and deleting write through the DAL and
 * then call Fill to reload the whole list. Saving fetches the selected file's bytes from the DAL
 * and writes them to a path the user picks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace DORSANEX.General.Attachments
{
    /// <summary>A letter's attached files: add one from disk, list them, save one back to disk, delete one (not in Visit mode).</summary>
    public partial class frmAttachedFiles : Form
    {
        /// <summary>
        /// Set once in the constructor. Used for every select and insert, so the form only ever
        /// shows one letter's files.
        /// </summary>
        Guid m_LetterID;

        public frmAttachedFiles(Guid GLetterID, string letterNo, string memberNo, string documentDesc, string compName, FormMode mode)
        {
            InitializeComponent();
            m_LetterID = GLetterID;
            lblLetter.Text = compName + " - نامه شماره " + letterNo + " : " + documentDesc;
            // Visibility is decided only here. Fill changes only Enabled, so in Visit mode the
            // button stays hidden.
            btnDelete.Visible = mode != FormMode.Visit;
        }

        private void frmAttachedFiles_Load(object sender, EventArgs e)
        {
            // Runs before Fill binds the data.
            AHelper.FarsiBuilt(grdFiles);
            Fill();
        }

        void Fill()
        {
            AttachedFilesBS.DataSource = AttachedFilesDAL.SelectAll(m_LetterID);
            // Save and delete act on AttachedFilesBS.Current, so both are disabled when the list
            // is empty. For example, after the last file is deleted, Count is 0.
            btnSave.Enabled = btnDelete.Enabled = AttachedFilesBS.Count > 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only the name part is stored, e.g. C:\docs\scan.pdf becomes "scan.pdf". The
                    // whole file is read into memory first.
                    AttachedFilesDAL.Insert(m_LetterID, Path.GetFileName(dlg.FileName), File.ReadAllBytes(dlg.FileName));
                    Fill();
                }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            AttachedFilesModel file = (AttachedFilesModel)AttachedFilesBS.Current;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // Suggests the stored file name as the default save name.
                dlg.FileName = file.AttachedFilePath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // A null from SelectData writes an empty file instead of throwing.
                    File.WriteAllBytes(dlg.FileName, AttachedFilesDAL.SelectData(file.GAttachedFilesID) ?? new byte[0]);
                    FMessageBox.Show("فايل ذخيره شد", "توجه");
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Any answer but Yes, including closing the box, leaves the file in place.
            if (FMessageBox.Show("آيا از حذف اين فايل مطمئن هستيد؟", "حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            AttachedFilesDAL.Delete(((AttachedFilesModel)AttachedFilesBS.Current).GAttachedFilesID);
            Fill();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
