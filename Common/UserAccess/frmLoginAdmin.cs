namespace UserAccess
{
    /// <summary>Secretariat's login: FormLogin's check against TUA_User; a right login is OK whether or not a company is assigned.</summary>
    public class frmLoginAdmin : FormLogin
    {
        public frmLoginAdmin(string connectionString, bool flag)
            : base(connectionString, flag, "دبیرخانه")
        {
            CompanyRequired = false;
        }
    }
}
