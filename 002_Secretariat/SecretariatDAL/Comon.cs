/*
 * Central plumbing for the DAL classes. Command gets a command from DorsanexConnectionManager and
 * turns an argument object's properties into parameters. Execute, Scalar and Query run that
 * command, then close the connection in finally only when they opened it themselves. Query and
 * ToType map each result column by name onto a writable property of the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace SecretariatDAL
{
    /// <summary>What every DAL class shares: run a parameterised statement and map rows onto models.</summary>
    public static class Comon
    {
        /// <summary>A command for sql; args' public properties become @-parameters of the same name.</summary>
        internal static SqlCommand Command(string sql, object args, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            SqlCommand cmd = DorsanexConnectionManager.ConfigureCommand(sqlcon, sqlTran, DatabaseName);
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            if (args != null)
                foreach (PropertyInfo p in args.GetType().GetProperties())
                {
                    object v = p.GetValue(args, null);
                    // SQL Server's datetime starts at 1753-01-01. An earlier value, such as an
                    // unset DateTime.MinValue, is therefore sent as NULL, like a null property.
                    if (v == null || (v is DateTime && (DateTime)v < new DateTime(1753, 1, 1))) v = DBNull.Value;
                    cmd.Parameters.AddWithValue("@" + p.Name, v);
                }
            return cmd;
        }

        internal static void Close(SqlCommand cmd, SqlConnection sqlcon, SqlTransaction sqlTran)
        {
            // A connection supplied by the caller is left open for the caller to close. With only
            // a transaction given, CloseConnection also leaves it open.
            if (sqlcon == null)
                DorsanexConnectionManager.CloseConnection(cmd.Connection, sqlTran);
        }

        /// <summary>
        /// With the default DatabaseName, ConfigureCommand leaves the connection on its own
        /// database and switches nothing. Returns the number of rows affected.
        /// </summary>
        internal static int Execute(string sql, object args, SqlConnection sqlcon = null, SqlTransaction sqlTran = null, string DatabaseName = "")
        {
            SqlCommand cmd = Command(sql, args, sqlcon, sqlTran, DatabaseName);
            try { return cmd.ExecuteNonQuery(); }
            finally { Close(cmd, sqlcon, sqlTran); }
        }

        internal static object Scalar(string sql, object args, SqlConnection sqlcon = null, SqlTransaction sqlTran = null, string DatabaseName = "")
        {
            SqlCommand cmd = Command(sql, args, sqlcon, sqlTran, DatabaseName);
            try
            {
                object v = cmd.ExecuteScalar();
                // A NULL result comes back as null. For example, Convert.ToInt32(null) in the
                // callers gives 0.
                return v == DBNull.Value ? null : v;
            }
            finally { Close(cmd, sqlcon, sqlTran); }
        }

        internal static List<T> Query<T>(string sql, object args, SqlConnection sqlcon = null, SqlTransaction sqlTran = null, string DatabaseName = "") where T : new()
        {
            SqlCommand cmd = Command(sql, args, sqlcon, sqlTran, DatabaseName);
            List<T> list = new List<T>();
            try
            {
                using (SqlDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        T item = new T();
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            // Column names are matched to properties ignoring case. Columns with
                            // no writable property, and NULL values, are skipped, so those
                            // properties keep the defaults from new T().
                            PropertyInfo p = typeof(T).GetProperty(r.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                            if (p != null && p.CanWrite && !r.IsDBNull(i))
                                p.SetValue(item, ToType(r.GetValue(i), p.PropertyType), null);
                        }
                        list.Add(item);
                    }
            }
            finally { Close(cmd, sqlcon, sqlTran); }
            return list;
        }

        internal static T First<T>(string sql, object args, SqlConnection sqlcon = null, SqlTransaction sqlTran = null, string DatabaseName = "") where T : class, new()
        {
            List<T> list = Query<T>(sql, args, sqlcon, sqlTran, DatabaseName);
            // Only the first row is used. Null means the query returned no rows.
            return list.Count > 0 ? list[0] : null;
        }

        internal static object ToType(object v, Type t)
        {
            if (v == null || v == DBNull.Value) return null;
            if (t.IsInstanceOfType(v)) return v;
            // A Guid can come from its 16 bytes or from its text form.
            if (t == typeof(Guid)) return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
            // Dates written to a string property get the yyyy/MM/dd form. Other values lose their
            // trailing spaces, so a char(10) value "AB" padded with spaces becomes "AB".
            if (t == typeof(string)) return v is DateTime ? ((DateTime)v).ToString("yyyy/MM/dd") : v.ToString().TrimEnd();
            // Text "1" is true; any other text is left to bool.Parse, which accepts "True" or
            // "False".
            if (t == typeof(bool) && v is string) return (string)v == "1" || bool.Parse((string)v);
            if (t == typeof(DateTime) && v is string) return DateTime.Parse((string)v, System.Globalization.CultureInfo.InvariantCulture);
            // Remaining cases are converted with the invariant culture, for example an int column
            // read into a decimal property.
            return Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>An optional id: Guid.Empty is stored as NULL.</summary>
        internal static object Id(Guid id)
        {
            // The null returned for Guid.Empty is then sent as DBNull by Command.
            return id == Guid.Empty ? null : (object)id;
        }

        /// <summary>A table or column name from the configuration tables, bracketed so it cannot break out of the statement.</summary>
        internal static string Name(string name)
        {
            // A closing bracket inside the name is doubled: "a]b" becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
