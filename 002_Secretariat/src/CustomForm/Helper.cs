/*
 * Both runners get a command from ConfigureCommand, on the caller's connection or transaction or
 * else on a new open connection, set its text, and pass it to Scalar, which reads the first column
 * of the first row as text and closes only a connection it opened itself.
 */
using System;
using System.Data.SqlClient;
using SecretariatDAL;

namespace Secretariat.CustomForm
{
    /// <summary>Runs a dependent field's command or query and gives the first value it returns as text ("" for none).</summary>
    public static class Helper
    {
        /// <summary>Runs the stored procedure with the parameters as @p0, @p1, ...</summary>
        public static string RunCommand(string command, string[] parameters, SqlConnection sqlcon = null, SqlTransaction sqlTran = null, string DatabaseName = "")
        {
            SqlCommand cmd = DorsanexConnectionManager.ConfigureCommand(sqlcon, sqlTran, DatabaseName);
            cmd.CommandText = "EXEC " + command;
            for (int i = 0; i < parameters.Length; i++)
            {
                // With two parameters the text becomes "EXEC name @p0, @p1"; each value is sent as
                // a string.
                cmd.CommandText += (i == 0 ? " @p" : ", @p") + i;
                cmd.Parameters.AddWithValue("@p" + i, parameters[i]);
            }
            return Scalar(cmd, sqlcon, sqlTran);
        }

        public static string RunQuery(string query, SqlConnection sqlcon = null, SqlTransaction sqlTran = null, string DatabaseName = "")
        {
            SqlCommand cmd = DorsanexConnectionManager.ConfigureCommand(sqlcon, sqlTran, DatabaseName);
            cmd.CommandText = query;
            return Scalar(cmd, sqlcon, sqlTran);
        }

        static string Scalar(SqlCommand cmd, SqlConnection sqlcon, SqlTransaction sqlTran)
        {
            // A missing row or a database null both come back as "".
            try { return Convert.ToString(cmd.ExecuteScalar()); }
            finally { if (sqlcon == null) DorsanexConnectionManager.CloseConnection(cmd.Connection, sqlTran); }
        }
    }
}
