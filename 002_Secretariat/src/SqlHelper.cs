using System.Data;
using System.Data.SqlClient;
using SecretariatDAL;

namespace Secretariat
{
    public static class SqlHelper
    {
        /// <summary>Runs the query builder's query; its result sets become ds's tables.</summary>
        public static void FillData(string query, out DataSet ds)
        {
            ds = new DataSet();
            SqlCommand cmd = DorsanexConnectionManager.ConfigureCommand(null, null, "");
            cmd.CommandText = query;
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(ds);
            }
            finally { DorsanexConnectionManager.CloseConnection(cmd.Connection); }
        }
    }
}
