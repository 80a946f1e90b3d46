/*
 * Dialog that files one letter under a Kelase the user picks: the caller supplies the letter and
 * erjah IDs, btnKelase_Click records the chosen Kelase, and btnOk_Click writes both updates and
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using SecretariatDAL;
using DORSANEX.CommonLibrary;
namespace Secretariat
{
    public partial class frmBaygani : frmBase
    {
        public frmBaygani(Guid GletterID, Guid erjahID)
        {
            InitializeComponent();
            m_ErjahID = erjahID;
            m_LetterID = GletterID;
        }

        private Guid m_LetterID;
        private Guid m_ErjahID;

        private void btnKelase_Click(object sender, EventArgs e)
        {
            frmKelaseMain Frm = new frmKelaseMain(true);
            if (Frm.ShowDialog() == DialogResult.OK)
            {
                // The name is only shown; the ID kept in Tag is what btnOk_Click checks and saves,
                // so Tag stays null until a Kelase is picked.
                this.txtKelase.Text = Frm.kelaseModel.kName;
                this.txtKelase.Tag = Frm.kelaseModel.GkID;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtKelase.Tag == null)
            {
                FMessageBox.Show("لطفا کلاسه بایگانی را انتخاب نمایید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (FMessageBox.Show("آیا مایل به بایگانی کردن این ارجاع میباشید", "توجه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The erjah status is set to 2 before the letter is filed with the chosen Kelase
                // ID, which is parsed back from the string form of Tag.
                ErjahDAL.UpdateStatus(m_ErjahID, 2,null,null,"");
                LettersDAL.Baygani(m_LetterID, new Guid(txtKelase.Tag.ToString()),"3",null,null,"");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
