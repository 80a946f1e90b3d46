/*
 * Shows the SMS log records from SmsLogDAL in a read-only grid, with Farsi layout, grouping and
 * manual filtering.
 */
using System;
using System.ComponentModel;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using static DORSANEX.CommonLibrary.AHelper;

namespace Secretariat
{
    public partial class FormSmsReport : frmBase
    {
        public FormSmsReport()
        {
            InitializeComponent();
        }


        private void grdPerson_ApplyingFilter(object sender, CancelEventArgs e)
        {
            // Filtering is handed to the shared helper for this grid.
            DataGridApplyingFilter(grdPerson, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormSmsReport_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdPerson);
            AHelper.Grouping(grdPerson);
            SMSLogBS.DataSource = SmsLogDAL.SelectAll(null, null, "");
        }
    }
}
