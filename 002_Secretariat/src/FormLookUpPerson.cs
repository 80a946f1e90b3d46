/*
 * Lets the user choose one EmployModel from a list handed in by the caller. Confirming with the
 * button, a double-click or F5 copies the grid's current row into m_CurrentPerson and closes the
 * dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using JalnovoPayrollModel;

namespace Secretariat
{
    public partial class FormLookUpPerson : frmBase
    {
        public EmployModel m_CurrentPerson;
        public FormLookUpPerson(List<EmployModel> lst)
        {
            InitializeComponent();
            bsPerson.DataSource = lst;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (bsPerson.Count == 0) return;
            // Current follows the selected grid row because the grid is bound to bsPerson.
            m_CurrentPerson = (EmployModel)bsPerson.Current;
            DialogResult = DialogResult.OK;
        }

        private void grdPerson_DoubleClick(object sender, EventArgs e)
        {
            // Double-click and F5 reuse btnOk_Click, so the empty-list guard applies to every way
            // of choosing; the null arguments are never read.
            btnOk_Click(null, null);
        }

        private void GrdPerson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                btnOk_Click(null, null);
        }

        private void FormLookUpPerson_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdPerson);
            AHelper.Grouping(grdPerson);
        }
    }
}
