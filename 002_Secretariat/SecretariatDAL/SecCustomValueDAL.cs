/*
 * Reads and deletes the records of a custom form, each one a row of the form's own table keyed by
 * GTableID. SelectAll builds its column list from the form's field rows and fills a DataTable.
 * Select reads one row, pairs each column with its field definition, and then resolves titles for
 * type-7 fields through SecCustomFormsListMasterDAL and LovDAL. Each method gets the table name
 * from SecCustomFormsDAL.GetTableName and strips its quoting with BaseEntity.DecodeString before
 * passing it to Comon.Name.
 */
using System;
using System.Data;
using System.Text;
using SecretariatModel;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SecretariatDAL
{
    public static class SecCustomValueDAL
    {
        /// <summary>The form's records: GTableID, then each field's column under its caption.</summary>
        public static DataTable SelectAll(SecCustomFormsModel form)
        {
            StringBuilder sql = new StringBuilder("SELECT GTableID");
            // The fields come in FieldOrder, so the result columns follow the form's field order
            // after GTableID, and each column is titled with its caption, or with its field name
            // when the caption is empty.
            foreach (SecCustomFormsDetailModel d in SecCustomFormsDetailDAL.SelectAll(form.GFormID, Guid.Empty, null, null, ""))
                sql.Append(", " + Comon.Name(d.FieldName) + " AS " + Comon.Name(string.IsNullOrEmpty(d.FieldCaption) ? d.FieldName : d.FieldCaption));
            DataSet ds;
            // GetTableName queries SecCustomForms only when form.TableName is null.
            Secretariat.SqlHelper.FillData(sql + " FROM " + Comon.Name(BaseEntity.DecodeString(SecCustomFormsDAL.GetTableName(form))), out ds);
            // Only the first result table is returned.
            return ds.Tables[0];
        }

        public static void Delete(Guid GTableID, SecCustomFormsModel form)
        {
            // Only the row in the form's own table is deleted here.
            Comon.Execute("DELETE FROM " + Comon.Name(BaseEntity.DecodeString(SecCustomFormsDAL.GetTableName(form))) + " WHERE GTableID = @GTableID", new { GTableID });
        }

        /// <summary>
        /// The stored values of record GTableID of the form's table, one per column. FieldValue is the stored text ("True"/"False"
        /// for check boxes, the id for lists); FieldDisplay is a list item's title.
        /// </summary>
        public static List<SecCustomValueModel> Select(Guid GTableID, SecCustomFormsModel form, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // A form that already carries ListDetail is used as it is, which saves a query;
            // otherwise the field rows are read over the same connection arguments.
            List<SecCustomFormsDetailModel> details = form.ListDetail ?? SecCustomFormsDetailDAL.SelectAll(form.GFormID, Guid.Empty, sqlcon, sqlTran, DatabaseName);
            List<SecCustomValueModel> values = new List<SecCustomValueModel>();
            SqlCommand cmd = Comon.Command("SELECT * FROM " + Comon.Name(BaseEntity.DecodeString(SecCustomFormsDAL.GetTableName(form))) + " WHERE GTableID = @GTableID",
                new { GTableID }, sqlcon, sqlTran, DatabaseName);
            try
            {
                // Only the first row is read, and when no row matches, the result is an empty
                // list.
                using (SqlDataReader r = cmd.ExecuteReader())
                    if (r.Read())
                        for (int c = 0; c < r.FieldCount; c++)
                        {
                            string name = r.GetName(c);
                            // GTableID is the key, not a field, so it gets no value entry.
                            if (name.Equals("GTableID", StringComparison.OrdinalIgnoreCase)) continue;
                            // Column and field names are matched without regard to case. A column
                            // with no field row still gets an entry, with only its name set and
                            // the other field data left at their defaults.
                            SecCustomFormsDetailModel d = details.Find(x => x.FieldName.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? new SecCustomFormsDetailModel { FieldName = name };
                            values.Add(new SecCustomValueModel
                            {
                                GFieldsID = d.GFieldsID, GFormID = form.GFormID, FieldCaption = d.FieldCaption, FieldName = name, FieldSize = d.FieldSize, FieldTypeCode = d.FieldTypeCode,
                                DependFieldName = d.DependFieldName, GSecCustomFormsListMasterID = d.GSecCustomFormsListMasterID,
                                FieldValue = r.IsDBNull(c) ? "" : (string)Comon.ToType(r.GetValue(c), typeof(string))
                            });
                        }
            }
            finally { Comon.Close(cmd, sqlcon, sqlTran); }
            // Titles are looked up only after the reader is closed, so the extra queries that
            // ListTitle runs never overlap an open reader. Only type-7 values that are not empty
            // are resolved.
            foreach (SecCustomValueModel v in values)
                if (v.FieldTypeCode == 7 && v.FieldValue != "")
                    v.FieldDisplay = ListTitle(v.GSecCustomFormsListMasterID, v.FieldValue, sqlcon, sqlTran, DatabaseName);
            return values;
        }

        static string ListTitle(Guid master, string value, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            SecCustomFormsListMasterModel list = SecCustomFormsListMasterDAL.Select(master, sqlcon, sqlTran, DatabaseName);
            // An unknown list gives an empty title.
            if (list == null) return "";
            // Any kind other than 2 is treated as a fixed list: the title is the ListDisplay of
            // the SecCustomFormsList item whose GListID equals the stored value.
            if (list.ListKind != 2)
                return Convert.ToString(Comon.Scalar("SELECT ListDisplay FROM SecCustomFormsList WHERE GListID = @value", new { value }, sqlcon, sqlTran, DatabaseName));
            // Kind 2 reads the title from the list's own table through LovDAL, using its display
            // and value columns; new Guid throws when the stored text is not a Guid.
            return LovDAL.SelectValueDepend(list.LovTableName, list.LovFieldDisplay, list.LovFieldValue, new Guid(value), sqlcon, sqlTran, DatabaseName);
        }
    }
}
