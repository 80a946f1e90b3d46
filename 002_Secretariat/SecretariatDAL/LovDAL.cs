using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    /// <summary>Searchable lists (ListKind 2) read another table: LovTableName, its id column LovFieldValue and title column LovFieldDisplay.</summary>
    public static class LovDAL
    {
        /// <summary>The items of the field's list: the list's own LovSelectQuery (id, title) or its table's id and title columns.</summary>
        public static List<LovModel> SelectAll(SecCustomFormsDetailModel detail)
        {
            SecCustomFormsListMasterModel m = SecCustomFormsListMasterDAL.Select(detail.GSecCustomFormsListMasterID, null, null, "");
            if (m == null) return new List<LovModel>();
            string sql = string.IsNullOrEmpty(m.LovSelectQuery)
                ? "SELECT " + Comon.Name(m.LovFieldValue) + " AS GLovID, " + Comon.Name(m.LovFieldDisplay) + " AS LovTitle FROM " + Comon.Name(m.LovTableName)
                : m.LovSelectQuery;
            SqlCommand cmd = Comon.Command(sql, null, null, null, "");
            List<LovModel> list = new List<LovModel>();
            try
            {
                using (SqlDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        list.Add(new LovModel { GLovID = (Guid)Comon.ToType(r.GetValue(0), typeof(Guid)), LovTitle = Convert.ToString(r.GetValue(1)) });
            }
            finally { Comon.Close(cmd, null, null); }
            return list;
        }

        /// <summary>Column DependFieldName of the LovTableName row whose LovFieldValue is GLovID.</summary>
        public static string SelectValueDepend(string LovTableName, string DependFieldName, string LovFieldValue, Guid GLovID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Convert.ToString(Comon.Scalar("SELECT TOP 1 " + Comon.Name(DependFieldName) + " FROM " + Comon.Name(LovTableName) + " WHERE " + Comon.Name(LovFieldValue) + " = @GLovID",
                new { GLovID }, sqlcon, sqlTran, DatabaseName));
        }
    }
}
