/*
 * Lists companies in bsCompany when the form loads, and each change of the current company reloads
 * that company's financial years into bsYear, so the two lists stay in step through the binding
 * sources alone. OK copies the current company and year rows into the read-only properties, which
 * the caller reads after DialogResult is OK. In first-time mode OK also links the chosen company
 * to the user in TUA_UserCompany before the dialog closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;

namespace SalMali
{
    /// <summary>
    /// Chooses a company and one of its financial years. The six-argument form lists the companies
    /// assigned to the user; the five-argument form (first time) lists them all and assigns the
    /// chosen one to the user of the last right login.
    /// </summary>
    public partial class FormSelcetCompany : Form
    {
        private readonly string m_UserID;
        private readonly string m_ConnectionString;
        private readonly bool m_FirstTime;

        public string DataBaseName { get; private set; }
        public string CompTel { get; private set; }
        public string CompFax { get; private set; }
        public int CompanyID { get; private set; }
        public new string CompanyName { get; private set; }
        public string CompStaf { get; private set; }
        public string CompAdress { get; private set; }
        public int yyear { get; private set; }
        public string FromDate { get; private set; }
        public string ToDate { get; private set; }
        public Guid GCompanyID { get; private set; }
        public int SystemType { get; private set; }
        public int UpdateVersion { get; private set; }

        /// <summary>
        /// Takes the user from FormLogin.LastUserID, which the last right login set. Setting
        /// m_FirstTime makes Load list every company and makes OK write the link row.
        /// </summary>
        public FormSelcetCompany(string code, string userId, string connectionString, string version, string systemName)
        {
            InitializeComponent();
            m_UserID = UserAccess.FormLogin.LastUserID;
            m_ConnectionString = connectionString;
            m_FirstTime = true;
            Text = Text + " - " + systemName;
        }

        /// <summary>
        /// m_FirstTime stays false, so Load joins TUA_UserCompany on this userId and OK writes
        /// nothing to the database.
        /// </summary>
        public FormSelcetCompany(string code, string userId, string connectionString, int version, string modifiedDate, string systemName)
        {
            InitializeComponent();
            m_UserID = userId;
            m_ConnectionString = connectionString;
            Text = Text + " - " + systemName;
            lblVersion.Text = "نسخه " + version + " - " + modifiedDate;
        }

        /// <summary>
        /// Runs one query with a single parameter and returns its rows in a new table.
        /// SqlDataAdapter.Fill opens the closed connection and closes it again. A query that
        /// matches nothing gives an empty table, not null.
        /// </summary>
        private DataTable Fill(string sql, string name, object value)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(m_ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue(name, value);
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        private void FormSelcetCompany_Load(object sender, EventArgs e)
        {
            string sql = "SELECT c.GCompanyID, c.CompanyID, c.CompanyName, c.DataBaseName, c.CompTel, c.CompFax, c.CompStaf, c.CompAdress, c.SystemType, c.UpdateVersion FROM Company c ";
            if (!m_FirstTime)
                sql += "INNER JOIN TUA_UserCompany uc ON uc.GCompanyID = c.GCompanyID WHERE uc.uID = @uID ";
            // A null user ID becomes an empty string, so the parameter always has a value. In
            // first-time mode the query has no @uID and the parameter goes unused. Setting
            // DataSource raises CurrentChanged, which loads the first company's years.
            bsCompany.DataSource = Fill(sql + "ORDER BY c.CompanyID", "@uID", m_UserID ?? "");
            // The form stays open after this warning. With no current company, btnOk_Click will
            // not close the form, so only Cancel can.
            if (bsCompany.Count == 0)
                FMessageBox.Show("شرکتی برای این کاربر تعریف نشده است", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void bsCompany_CurrentChanged(object sender, EventArgs e)
        {
            DataRowView company = bsCompany.Current as DataRowView;
            // An empty company list gives no current row, and bsYear is left unchanged.
            if (company == null)
                return;
            // The newest year comes first and becomes the default: years 1401 and 1402 are listed
            // as 1402 then 1401.
            bsYear.DataSource = Fill("SELECT yyear, FromDate, ToDate FROM FinancialYear WHERE GCompanyID = @GCompanyID ORDER BY yyear DESC",
                "@GCompanyID", company["GCompanyID"]);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DataRowView company = bsCompany.Current as DataRowView;
            DataRowView year = bsYear.Current as DataRowView;
            // A company with no FinancialYear row leaves bsYear empty, so this check also stops OK
            // for that company.
            if (company == null || year == null)
            {
                FMessageBox.Show("شرکت و سال مالی را انتخاب نمائید", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // GCompanyID and the columns given to Convert.ToInt32 must be non-null, because the
            // cast and Convert throw on DBNull. NULL text columns become empty strings.
            GCompanyID = (Guid)company["GCompanyID"];
            CompanyID = Convert.ToInt32(company["CompanyID"]);
            CompanyName = company["CompanyName"].ToString();
            DataBaseName = company["DataBaseName"].ToString();
            CompTel = company["CompTel"].ToString();
            CompFax = company["CompFax"].ToString();
            CompStaf = company["CompStaf"].ToString();
            CompAdress = company["CompAdress"].ToString();
            SystemType = Convert.ToInt32(company["SystemType"]);
            UpdateVersion = Convert.ToInt32(company["UpdateVersion"]);
            yyear = Convert.ToInt32(year["yyear"]);
            FromDate = year["FromDate"].ToString();
            ToDate = year["ToDate"].ToString();
            // The properties are already set at this point. If the insert throws, DialogResult is
            // never set and the form stays open.
            if (m_FirstTime)
            {
                using (SqlConnection con = new SqlConnection(m_ConnectionString))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("INSERT INTO TUA_UserCompany (GUserCompanyID, uID, GCompanyID) VALUES (NEWID(), @uID, @GCompanyID)", con);
                    cmd.Parameters.AddWithValue("@uID", m_UserID);
                    cmd.Parameters.AddWithValue("@GCompanyID", GCompanyID);
                    cmd.ExecuteNonQuery();
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On cancel the properties keep their defaults: null strings and zeros.
            DialogResult = DialogResult.Cancel;
        }
    }
}
