/*
 * Asks for a date prefilled from AHelper.ToShamsi of now, converts it with AHelper.ToMiladi on OK
 * and keeps it in InDate as a yyyy-MM-dd string.
 */
using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;

namespace Secretariat
{
    /// <summary>تاریخی که در گزارش به جای DATE@ می نشیند</summary>
    public partial class frmGetInDate : frmBase
    {
        public string InDate { get; set; }

        public frmGetInDate()
        {
            InitializeComponent();
            txtInDate.Text = AHelper.ToShamsi(DateTime.Now);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DateTime d;
            // A failed conversion and a MinValue result both count as invalid, and the dialog
            // stays open.
            try { d = AHelper.ToMiladi(txtInDate.Text.Trim()); }
            catch (Exception) { d = DateTime.MinValue; }
            if (d == DateTime.MinValue)
            {
                FMessageBox.Show("تاریخ معتبر نیست", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            InDate = d.ToString("yyyy-MM-dd");
            DialogResult = DialogResult.OK;
        }
    }
}
