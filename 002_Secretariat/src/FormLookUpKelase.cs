/*
 * Shows a caller-supplied list of KelaseModel rows in a read-only grid and lets the user pick one
 * with the button, a double-click or F5. The pick is stored in m_CurrentKelase and the form closes
 * with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatModel;

namespace Secretariat
{
    public partial class FormLookUpKelase : frmBase
    {
        /// <summary>
        /// Assigned only by btnOk_Click, so it stays null unless the dialog returned OK.
        /// </summary>
        public KelaseModel m_CurrentKelase;
        public FormLookUpKelase(List< KelaseModel> lst)
        {
            InitializeComponent();
            bsKelase.DataSource = lst;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // With an empty list, Current would be null, so the form stays open and sets no
            // result.
            if (bsKelase.Count == 0) return;
            m_CurrentKelase = (KelaseModel)bsKelase.Current;

            DialogResult = DialogResult.OK;
        }

        private void grdPerson_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(null, null);
        }

        private void GrdPerson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                btnOk_Click(null, null);
        }

        private void FormLookUpKelase_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdPerson);
            AHelper.Grouping(grdPerson);
        }


    }
}
