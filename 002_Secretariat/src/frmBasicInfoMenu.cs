/*
 * Vertical menu form that fades in after opening and gives one button per definitions or settings
 * form; each handler opens its form modally with ShowDialog, so the menu waits until that form
 * closes. The designer starts the form at opacity 0.2 with an enabled 200 ms timer, and
 * timer1_Tick raises the opacity until the form is fully opaque. No handler reads the result of
 * the form it opens or shares state with it.
 */
using System;

namespace Secretariat
{
    /// <summary>
    /// فرم منوي اطلاعات پايه در قسمت دبيرخانه ميباشد
    /// <para>**جهت فراخواني از کادر محاوره‌اي با ()ShowDialog استفاده شود**</para>
    /// </summary>
    public partial class frmBasicInfoMenu : frmBase
    {
        public frmBasicInfoMenu()
        {
            InitializeComponent();
        }

        #region Methods

        #region Event

        /// <summary>
        /// Each tick adds 0.1, so the fade from 0.2 takes about eight ticks, roughly 1.6 seconds;
        /// disabling the timer once opacity reaches 1 stops further ticks after the form is opaque.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Opacity += 0.1;
            if (this.Opacity >= 1) this.timer1.Enabled = false;
        }

        #endregion

        private void btnSubject_Click(object sender, EventArgs e)
        {
            frmSubjectMain frm = new frmSubjectMain(true);
            frm.ShowDialog();
        }

        private void btnStructure_Click(object sender, EventArgs e)
        {
            frmStructureMain frm = new frmStructureMain(true);
            frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Passes false to frmKelaseMain, whereas frmBaygani passes true and then reads the chosen
        /// kelaseModel; here the dialog result is ignored.
        /// </summary>
        private void btnKelase_Click(object sender, EventArgs e)
        {
            frmKelaseMain frm = new frmKelaseMain(false);
            frm.ShowDialog();
        }

        private void btnResultPurSuit_Click(object sender, EventArgs e)
        {
            frmResultPurSuitMain frm = new frmResultPurSuitMain(false);
            frm.ShowDialog();
        }

        private void btnSendReceive_Click(object sender, EventArgs e)
        {
            frmSendReceiveMain frm = new frmSendReceiveMain();
            frm.ShowDialog();
        }

        private void btnPerson_Click(object sender, EventArgs e)
        {
            JalnovoPayroll.FormLovEmployee frm = new JalnovoPayroll.FormLovEmployee();
            frm.ShowDialog();
        }

        private void btnDocument_Click(object sender, EventArgs e)
        {
            frmDocumentMain frm = new frmDocumentMain();
            frm.ShowDialog();
        }

        private void btnEghdam_Click(object sender, EventArgs e)
        {
            frmEghdamMain frm = new frmEghdamMain(false);
            frm.ShowDialog();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            FormSettingMain frm = new FormSettingMain(false);
            frm.ShowDialog();
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            frmTemplateMain frm = new frmTemplateMain();
            frm.ShowDialog();

        }
    }
}
