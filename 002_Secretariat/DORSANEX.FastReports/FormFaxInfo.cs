/*
 * Collects the fax number, recipient and subject, starting from the number passed in. The values
 * are handed back through properties only when the number passes the check on OK.
 */
using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;

namespace DORSANEX.FastReports
{
    /// <summary>شماره فکس، گیرنده و موضوع فکس گزارش</summary>
    public partial class FormFaxInfo : Form
    {
        public string FaxNumber { get; set; }
        public string RecipientName { get; set; }
        public string Subject { get; set; }

        public FormFaxInfo(string faxNumber)
        {
            InitializeComponent();
            txtFaxNumber.Text = faxNumber;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string number = txtFaxNumber.Text.Trim();
            // Trimming every allowed character from both ends leaves text only if something else
            // is present: "+98 21-555" gives "" and is kept, while "021x5" gives "x" and is
            // refused.
            if (number == "" || number.Trim('+', '-', ' ', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9') != "")
            {
                FMessageBox.Show("شماره فکس معتبر نیست", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FaxNumber = number;
            RecipientName = txtRecipientName.Text.Trim();
            Subject = txtSubject.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
