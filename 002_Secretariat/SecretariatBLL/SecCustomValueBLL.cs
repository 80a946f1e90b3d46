/*
 * Turns a custom form's list of field values into a single SQL row. The table name comes from the
 * form and is bracketed. Columns reads the table's real column names, and only values whose
 * FieldName matches one of them are written. Value converts each value's text into the typed
 * parameter for its FieldTypeCode. Insert makes the row under a new GTableID, and Update rewrites
 * selected columns of an existing row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using SecretariatDAL;
using SecretariatModel;

namespace SecretariatBLL
{
    /// <summary>Saves a custom form's values as one record (GTableID) of the form's table, a column per field.</summary>
    public class SecCustomValueBLL
    {
        /// <summary>A new record of every value the table has a column for; a form counter (type 10) gets the next number. Returns the record's id.</summary>
        public Guid Insert(SecCustomFormsModel form, List<SecCustomValueModel> values, string DatabaseName)
        {
            // The id is made here rather than by the database, so it can be returned without
            // reading it back.
            Guid id = Guid.NewGuid();
            string table = Table(form);
            List<string> columns = Columns(table, DatabaseName);
            StringBuilder names = new StringBuilder("GTableID"), vals = new StringBuilder("@GTableID");
            SqlCommand cmd = DorsanexConnectionManager.ConfigureCommand(null, null, DatabaseName);
            cmd.Parameters.AddWithValue("@GTableID", id);
            int i = 0;
            foreach (SecCustomValueModel v in values)
            {
                // Field names are matched case-insensitively; a value with no column of its name
                // is silently left out.
                if (!columns.Contains(v.FieldName.ToLowerInvariant())) continue;
                names.Append(", " + Comon.Name(v.FieldName));
                // For a type-10 field the column gets the table's current row count plus one,
                // computed inside the INSERT. For example, with 4 rows the new row gets 5. Its @p
                // parameter is still added and the index still advances, so later fields keep
                // distinct names.
                vals.Append(v.FieldTypeCode == 10 ? ", (SELECT COUNT(*) + 1 FROM " + table + ")" : ", @p" + i);
                cmd.Parameters.AddWithValue("@p" + i++, Value(v));
            }
            // Example: fields Title (type 1) and No (type 10) give "INSERT INTO [T] (GTableID,
            // [Title], [No]) VALUES (@GTableID, @p0, (SELECT COUNT(*) + 1 FROM [T]))".
            cmd.CommandText = "INSERT INTO " + table + " (" + names + ") VALUES (" + vals + ")";
            try { cmd.ExecuteNonQuery(); }
            finally { DorsanexConnectionManager.CloseConnection(cmd.Connection); }
            return id;
        }

        /// <summary>Writes the editable values (Status 1) and the dependent ones (type 8) to record GTableID.</summary>
        public void Update(Guid GTableID, SecCustomFormsModel form, List<SecCustomValueModel> values, string DatabaseName)
        {
            string table = Table(form);
            List<string> columns = Columns(table, DatabaseName);
            StringBuilder set = new StringBuilder();
            SqlCommand cmd = DorsanexConnectionManager.ConfigureCommand(null, null, DatabaseName);
            cmd.Parameters.AddWithValue("@GTableID", GTableID);
            int i = 0;
            foreach (SecCustomValueModel v in values)
            {
                // A value is written only if its Status is 1 or its type is 8, and its column
                // exists. Everything else keeps the value already stored.
                if ((v.Status != 1 && v.FieldTypeCode != 8) || !columns.Contains(v.FieldName.ToLowerInvariant())) continue;
                set.Append((set.Length > 0 ? ", " : "") + Comon.Name(v.FieldName) + " = @p" + i);
                cmd.Parameters.AddWithValue("@p" + i++, Value(v));
            }
            try
            {
                // When nothing qualifies, no statement runs. The return sits inside the try, so
                // the finally still closes the connection.
                if (set.Length == 0) return;
                cmd.CommandText = "UPDATE " + table + " SET " + set + " WHERE GTableID = @GTableID";
                cmd.ExecuteNonQuery();
            }
            finally { DorsanexConnectionManager.CloseConnection(cmd.Connection); }
        }

        static string Table(SecCustomFormsModel form)
        {
            return Comon.Name(BaseEntity.DecodeString(SecCustomFormsDAL.GetTableName(form)));
        }

        /// <summary>The table's column names, lower case.</summary>
        static List<string> Columns(string table, string DatabaseName)
        {
            List<string> list = new List<string>();
            // "WHERE 1 = 0" returns no rows, but the reader still carries the result's schema, so
            // every column name can be read cheaply.
            SqlCommand cmd = Comon.Command("SELECT * FROM " + table + " WHERE 1 = 0", null, null, null, DatabaseName);
            try
            {
                using (SqlDataReader r = cmd.ExecuteReader())
                    for (int c = 0; c < r.FieldCount; c++)
                        list.Add(r.GetName(c).ToLowerInvariant());
            }
            finally { DorsanexConnectionManager.CloseConnection(cmd.Connection); }
            return list;
        }

        /// <summary>The typed value of the text a control gave: empty is NULL, lists are ids, check boxes bits.</summary>
        static object Value(SecCustomValueModel v)
        {
            string s = v.FieldValue;
            // Both null and "" become DBNull, so an untouched control clears the column.
            if (string.IsNullOrEmpty(s)) return DBNull.Value;
            switch (v.FieldTypeCode)
            {
                // Type codes 2, 4, 7 and 9 are parsed into int, decimal, Guid and bool. Only the
                // decimal parse is fixed to the invariant culture: "12.5" gives 12.5m. Any other
                // code passes the text through unchanged.
                case 2: return int.Parse(s);
                case 4: return decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                case 7: return new Guid(s);
                case 9: return bool.Parse(s);
                default: return s;
            }
        }
    }
}
