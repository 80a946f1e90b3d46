/*
 * A dialog that lists the selectable values for one custom-form field. The field model given to
 * the constructor is passed to LovDAL.SelectAll when the form loads, and the result is bound to
 * the grid. The button, a double-click and Enter all call btnOk_Click, which stores the current
 * LovModel in lovModel and sets DialogResult to OK.
 */
using DPA.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;
using System;
using System.Windows.Forms;

namespace Secretariat
{
    public partial class FormLov : frmBase
    {
        public SecCustomFormsDetailModel m_SecCustomFormsDetail { get; set; }
        public LovModel lovModel { get; set; }
        public FormLov(SecCustomFormsDetailModel mdl)
        {
            InitializeComponent();
            m_SecCustomFormsDetail = mdl;
            
        }
        private void FormLov_Load(object sender, EventArgs e)
        {

            AHelper.FarsiBuilt(this.grdPerson);
            AHelper.Grouping(this.grdPerson);
            // Loading happens here rather than in the constructor, after m_SecCustomFormsDetail
            // has been assigned.
            this.bsLov.DataSource = LovDAL.SelectAll(m_SecCustomFormsDetail);
            this.grdPerson.Focus();

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty list leaves lovModel unset.
            if (bsLov.Count == 0)
                return;

            this.lovModel = (LovModel)this.bsLov.Current;

            this.DialogResult = DialogResult.OK;
        }
        private void grdPerson_DoubleClick(object sender, EventArgs e)
        {
            this.btnOk_Click(null, null);
        }

        private void grdPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that the Enter key produces.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.btnOk_Click(null, null);
            }
        }
    }
}
