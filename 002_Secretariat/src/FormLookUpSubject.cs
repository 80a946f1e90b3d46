/*
 * A modal picker listing the subjects passed to its constructor; the button, a double-click or F5
 * store the current row in m_CurrentSubject and close the dialog with OK.
 */
using DPA.CommonLibrary;
using SecretariatModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Secretariat
{
    public partial class FormLookUpSubject : frmBase
    {
        public SubjectModel m_CurrentSubject;

        public FormLookUpSubject(List<SubjectModel> lst)
        {
            InitializeComponent();
            bsSubject.DataSource = lst;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // With an empty list the dialog stays open and m_CurrentSubject keeps its earlier
            // value.
            if (bsSubject.Count == 0) return;
            m_CurrentSubject = (SubjectModel)bsSubject.Current;
            DialogResult = DialogResult.OK;
        }

        private void grdPerson_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(null, null);
        }

        private void GrdPerson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) btnOk_Click(null, null);
        }

        private void FormLookUpSubject_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdPerson);
            AHelper.Grouping(grdPerson);
        }
    }
}
