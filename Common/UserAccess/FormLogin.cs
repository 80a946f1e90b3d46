using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;

namespace UserAccess
{
    /// <summary>
    /// Checks the user name and password against TUA_User of the database the connection string names.
    /// OK: right login and at least one company assigned; Abort: right login but no company yet.
    /// </summary>
    public partial class FormLogin : Form
    {
        private readonly string m_ConnectionString;

        /// <summary>
        /// The user of the last right login; the first-time company choice records it.
        /// </summary>
        internal static string LastUserID;

        public string uID { get; private set; }

        public int LanguageID { get; private set; }

        /// <summary>The user name as typed, for recording a refused or cancelled login.</summary>
        public string TriedUserID { get { return txtUserName.Text.Trim(); } }

        /// <summary>False where the program needs no company chosen first (frmLoginAdmin): a right login is then OK.</summary>
        protected bool CompanyRequired = true;

        public FormLogin(string connectionString, bool flag, string systemName)
        {
            InitializeComponent();
            m_ConnectionString = connectionString;
            Text = Text + " - " + systemName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string user = txtUserName.Text.Trim();
            try
            {
                using (SqlConnection con = new SqlConnection(m_ConnectionString))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("SELECT TOP 1 uPW, ISNULL(LanguageID, 1) AS LanguageID FROM TUA_User WHERE uID = @uID", con);
                    cmd.Parameters.AddWithValue("@uID", user);
                    string password = null;
                    int language = 1;
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            password = Convert.ToString(dr["uPW"]);
                            language = Convert.ToInt32(dr["LanguageID"]);
                        }
                    }
                    if (password == null || password != txtPassword.Text)
                    {
                        FMessageBox.Show("نام کاربری یا رمز عبور اشتباه است", "خطای ورود", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPassword.SelectAll();
                        txtPassword.Focus();
                        return;
                    }
                    cmd = new SqlCommand("SELECT COUNT(*) FROM TUA_UserCompany WHERE uID = @uID", con);
                    cmd.Parameters.AddWithValue("@uID", user);
                    int companies = Convert.ToInt32(cmd.ExecuteScalar());
                    uID = user;
                    LanguageID = language;
                    LastUserID = user;
                    DialogResult = companies == 0 && CompanyRequired ? DialogResult.Abort : DialogResult.OK;
                }
            }
            catch (SqlException ex)
            {
                FMessageBox.Show("ارتباط با بانک اطلاعاتی برقرار نشد\r\n" + ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
