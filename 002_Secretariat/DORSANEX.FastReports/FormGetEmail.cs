/*
 * Collects the recipient, blind copy, sender, subject and body. The recipient is prefilled from
 * the caller and the sender from the SMTP From setting in the config file. OK copies the values to
 * properties only after every address parses.
 */
using System;
using System.Configuration;
using System.Net.Configuration;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;

namespace DORSANEX.FastReports
{
    /// <summary>گیرنده، موضوع و متن ایمیل گزارش</summary>
    public partial class FormGetEmail : Form
    {
        public string FirstEmailAddress { get; set; }
        public string SecondEmailAddress { get; set; }
        public string EmailSubject { get; set; }
        public string EmailText { get; set; }
        public string SenderEmail { get; set; }

        public FormGetEmail(string emailAddress)
        {
            InitializeComponent();
            txtFirstEmail.Text = emailAddress;
            SmtpSection smtp = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
            // With no smtp section the sender is left empty, and OK then refuses it.
            txtSenderEmail.Text = smtp == null ? "" : smtp.From;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Each MailAddress is built only to validate the text: malformed text throws
                // FormatException and empty text throws ArgumentException, and both are caught
                // below.
                new System.Net.Mail.MailAddress(txtFirstEmail.Text.Trim());
                new System.Net.Mail.MailAddress(txtSenderEmail.Text.Trim());
                // The blind copy is optional and is checked only when filled.
                if (txtSecondEmail.Text.Trim() != "") new System.Net.Mail.MailAddress(txtSecondEmail.Text.Trim());
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
            {
                FMessageBox.Show("آدرس ایمیل معتبر نیست", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FirstEmailAddress = txtFirstEmail.Text.Trim();
            SecondEmailAddress = txtSecondEmail.Text.Trim();
            // Subject and body keep their spaces, while the addresses are trimmed.
            EmailSubject = txtSubject.Text;
            EmailText = txtText.Text;
            SenderEmail = txtSenderEmail.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
