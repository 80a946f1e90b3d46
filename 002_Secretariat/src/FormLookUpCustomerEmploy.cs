/*
 * A pick-list dialog that binds customer and employee records to a grid and hands back the row the
 * user chooses. The parameterless constructor loads every record, and the int overload loads only
 * the records that SelectBytype returns for that type. The button, a double-click and F5 all go
 * through btnOk_Click, which copies the binding source's current item into m_CustomerEmploy and
 * sets DialogResult to OK. The caller reads m_CustomerEmploy after ShowDialog returns OK.
 */
using DPA.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;
using System;
using System.Windows.Forms;
namespace Secretariat
{
    public partial class FormLookUpCustomerEmploy : frmBase
    {
         
  /// <summary>
  /// Set only in btnOk_Click, so it stays null unless a row was confirmed.
  /// </summary>
  public CustomerEmployModel m_CustomerEmploy;
        private int _type = 0;
        public FormLookUpCustomerEmploy()
        {
            InitializeComponent();
            try
            {



                // InitializeComponent must run first because it creates CustomerEmployBS. The
                // loaded list replaces the design-time model type as the grid's data.
                CustomerEmployBS.DataSource = CustomerEmployDAL.SelectAll();
                this.Invalidate();

            }
            finally
            {
            }
        }
        public FormLookUpCustomerEmploy(int type)
        {
            InitializeComponent();
            try
            {
                _type = type;

                CustomerEmployBS.DataSource = CustomerEmployDAL.SelectBytype(_type);
                this.Invalidate();

            }
            finally
            {
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // With an empty list there is no current item, so nothing is stored and the dialog
            // stays open.
            if (CustomerEmployBS.Current == null)
                return;

            this.m_CustomerEmploy = (CustomerEmployModel)CustomerEmployBS.Current;

            this.DialogResult = DialogResult.OK;
        }

       
        private void FormLookUpCustomerEmploy_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(this.grdPerson);
            AHelper.Grouping(this.grdPerson);
           
           

        }
        private void grdPerson_DoubleClick(object sender, EventArgs e)
        {
            this.btnOk_Click(null, null);
        }

        private void GrdPerson_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer makes Enter move to the next cell, so F5 is the keyboard shortcut that
            // confirms the row.
            if (e.KeyCode == Keys.F5)
                this.btnOk_Click(null, null);
        }
    }
}
