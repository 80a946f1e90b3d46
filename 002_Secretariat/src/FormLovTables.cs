/*
 * A dialog for picking a custom table definition. The constructor loads every SecCustomTablesModel
 * record. When myform is true, it binds only the tables whose TableName starts with "UDT".
 * Choosing a row by button, double-click or Enter stores it in SecCustomTables and sets
 * DialogResult to OK.
 */
using DPA.CommonLibrary;
using SecretariatModel;
using SecretariatDAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Secretariat
{
    public partial class FormLovTables : frmBase
    {
        public SecCustomTablesModel SecCustomTables { get; set; }
        public FormLovTables(bool myform=false)
        {
            InitializeComponent();

            List<SecCustomTablesModel> tables = SecCustomTablesDAL.SelectAll();
            // For example, "UDT_Orders" is kept when myform is true and "Letters" is dropped; when
            // myform is false both are shown.
            if (myform)
                this.bsTables.DataSource = from p in tables
                                           where p.TableName.StartsWith("UDT")
                                           select p;
            else
                this.bsTables.DataSource = tables;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to return, so SecCustomTables keeps its previous value
            // and the dialog stays open.
            if (bsTables.Count == 0)
                return;

            this.SecCustomTables = (SecCustomTablesModel)this.bsTables.Current;

            this.DialogResult = DialogResult.OK;
        }
        private void grdPerson_DoubleClick(object sender, EventArgs e)
        {
            this.btnOk_Click(null, null);
        }

        private void grdPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.btnOk_Click(null, null);
            }
        }

        private void FormLovTables_Load(object sender, EventArgs e)
        {

            // Grid formatting is applied on Load, after the constructor has bound the data.
            AHelper.FarsiBuilt(this.grdPerson);
            AHelper.Grouping(this.grdPerson);
        }
    }
}
