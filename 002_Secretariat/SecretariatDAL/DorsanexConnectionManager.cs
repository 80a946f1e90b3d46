using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace SecretariatDAL
{
    public static class DorsanexConnectionManager
    {
        /// <summary>Inverse of AutoBatiz's Encript: the n-th character (from 1) was written as c * n + 12.</summary>
        public static string Decript(string encrypted)
        {
            StringBuilder sb = new StringBuilder(encrypted.Length);
            for (int i = 0; i < encrypted.Length; i++)
                sb.Append((char)((encrypted[i] - 12) / (i + 1)));
            return sb.ToString();
        }

        /// <summary>
        /// A command on the caller's connection and transaction, or, with none given, on a new open
        /// connection to CGlobalValue.sqlconectionString. A database name, when given, is switched to.
        /// </summary>
        public static SqlCommand ConfigureCommand(SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            if (sqlcon == null)
                sqlcon = sqlTran != null ? sqlTran.Connection : new SqlConnection(Secretariat.CGlobalValue.sqlconectionString);
            if (sqlcon.State != ConnectionState.Open)
                sqlcon.Open();
            if (!string.IsNullOrEmpty(DatabaseName) && sqlcon.Database != DatabaseName)
                sqlcon.ChangeDatabase(DatabaseName);
            SqlCommand cmd = sqlcon.CreateCommand();
            cmd.Transaction = sqlTran;
            return cmd;
        }

        /// <summary>Closes the connection unless a transaction still runs on it (its owner closes it).</summary>
        public static void CloseConnection(SqlConnection connection, SqlTransaction sqlTran = null)
        {
            if (connection != null && sqlTran == null)
                connection.Close();
        }
    }
}
