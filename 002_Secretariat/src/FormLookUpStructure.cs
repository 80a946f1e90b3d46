/*
 * A modal picker whose constructor shows one of three grids by letter kind: senders for outgoing
 * letters, receivers for incoming ones, or employees for any other kind, each loaded through the
 * data access layer from global values. The button, a double-click or F5 on any grid all run
 * btnOk_Click. It copies the current row of the matching binding source into m_CurrentEmploy and
 * sets DialogResult to OK, which closes the modal dialog so the caller can read the chosen
 * employee.
 */
using ArgessPayrollModel;
using DPA.CommonLibrary;
using SecretariatModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SecretariatDAL;

namespace Secretariat
{
    public partial class FormLookUpStructure : frmBase
    {
        /// <summary>
        /// Holds the chosen person for the caller to read after an OK result; btnOk_Click builds it
        /// anew on each attempt.
        /// </summary>
        public ArgessPayrollModel.EmployModel m_CurrentEmploy;
        /// <summary>
        /// Set only by the LetterKind constructor; btnOk_Click switches on it to pick the binding
        /// source, so it must match the grid that constructor made visible.
        /// </summary>
        private LetterKind m_LetterKind;

        public FormLookUpStructure(List<SecretariatModel.StructuresModel> lst)
        {
            InitializeComponent();
        }


        public FormLookUpStructure(LetterKind letterKind)
        {
            InitializeComponent();
            m_LetterKind = letterKind;
            // All grids start hidden so that exactly one is shown and filled by the branch below.
            grdReciveInner.Visible = false;
            grdRecive.Visible = false;
            grdSend.Visible = false;
            if (letterKind == LetterKind.Income)
            {
                grdRecive.Visible = true;
                ReciveBS.DataSource = SecCanReciveDAL.SelectByGSettingsID(CGlobalValue.GSettingID);
            }
            else if(letterKind == LetterKind.Outcome)
            {
                SendBS.DataSource = SecCanSendDAL.SelectByGSettingsID(CGlobalValue.GSettingID);
                grdSend.Visible = true;
            }
            else
            {
                // This branch takes every kind other than Income and Outcome, and keys the query
                // on the current person's GempID rather than the settings ID.
                EmployBS.DataSource = SecCanReciveDAL.SelectByGStructIDAndGEmpID(CGlobalValue.Person.GempID);
                grdReciveInner.Visible = true;
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Replaced before the null checks, so an early return on an empty grid leaves a blank
            // model here, not the earlier choice.
            m_CurrentEmploy = new ArgessPayrollModel.EmployModel();
            switch (m_LetterKind)
            {
                
                case LetterKind.Outcome:
                    // Send and receive rows are different types, so their fields are copied one by
                    // one into an EmployModel; the inner case below uses the bound EmployModel
                    // itself.
                    if (SendBS.Current == null) return;
                    m_CurrentEmploy.GempID = ((SecCanSendModel)SendBS.Current).GEmpId;
                    m_CurrentEmploy.empCode = ((SecCanSendModel)SendBS.Current).empCode;
                    m_CurrentEmploy.empName = ((SecCanSendModel)SendBS.Current).empName;
                    m_CurrentEmploy.empFamily = ((SecCanSendModel)SendBS.Current).empFamily;
                    m_CurrentEmploy.empFather = ((SecCanSendModel)SendBS.Current).empFather;
                    break;
                case LetterKind.Income:
                    if (ReciveBS.Current == null) return;
                    m_CurrentEmploy.GempID = ((SecCanReciveModel)ReciveBS.Current).GEmpId;
                    m_CurrentEmploy.empCode = ((SecCanReciveModel)ReciveBS.Current).empCode;
                    m_CurrentEmploy.empName = ((SecCanReciveModel)ReciveBS.Current).empName;
                    m_CurrentEmploy.empFamily = ((SecCanReciveModel)ReciveBS.Current).empFamily;
                    m_CurrentEmploy.empFather = ((SecCanReciveModel)ReciveBS.Current).empFather;
                    break;
                case LetterKind.InnerLetter:
                    if (EmployBS.Current != null)
                    {
                        m_CurrentEmploy = (EmployModel)EmployBS.Current;
                    }
                    else
                    {
                        // Only the inner-letter case warns the user; the other two cases return
                        // silently and the dialog stays open.
                        FMessageBox.Show("هیچ پرسنلی انتخاب نشده است");
                        return;
                    }
                    DialogResult = DialogResult.OK;
                    break;
            }
            // A kind the switch does not match still reaches here and closes the dialog with the
            // blank model.
            DialogResult = DialogResult.OK;
        }

        private void FormLookUpStructure_Load(object sender, EventArgs e)
        {
            // Only the inner-letter grid gets these helpers on load.
            AHelper.FarsiBuilt(grdReciveInner);
            AHelper.Grouping(grdReciveInner);
        }

        private void GrdRecive_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(null, null);
        }

        private void GrdReciveInner_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(null, null);
        }

        private void GrdSend_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(null, null);
        }

        /// <summary>
        /// F5 is the keyboard route to the same selection as the button and double-click.
        /// </summary>
        private void GrdSend_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) btnOk_Click(null, null);
        }

        private void GrdRecive_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) btnOk_Click(null, null);
        }

        private void GrdReciveInner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) btnOk_Click(null, null);
        }
    }
}
