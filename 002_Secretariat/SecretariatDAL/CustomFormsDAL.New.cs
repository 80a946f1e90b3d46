using System;
using System.Data;
using System.Text;
using SecretariatModel;

namespace SecretariatDAL
{
    public static partial class SecCustomFormsDAL
    {
        /// <summary>
        /// Adds the custom form: over a new table (made with its GTableID key) or over an existing one (given a GTableID column
        /// when it has none), with its workflow definition. Sets and returns GFormID.
        /// </summary>
        public static Guid Insert(SecCustomFormsModel form, string FormCode, bool newTable, byte[] ProcessFile, string userName, string date)
        {
            string table = Comon.Name(BaseEntity.DecodeString(form.TableName));
            if (newTable)
            {
                Comon.Execute("CREATE TABLE " + table + " (GTableID uniqueidentifier NOT NULL PRIMARY KEY)", null);
                // Offered by FormLovTables from now on, for other forms and searchable lists.
                Comon.Execute("INSERT INTO SecCustomTables (GTableID, TableName, TableDesc) VALUES (NEWID(), @TableName, @FormName)", new { form.TableName, form.FormName });
            }
            else if (Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TableName AND COLUMN_NAME = 'GTableID'", new { form.TableName })) == 0)
                Comon.Execute("ALTER TABLE " + table + " ADD GTableID uniqueidentifier NULL", null);
            form.GFormID = Guid.NewGuid();
            Comon.Execute(@"INSERT INTO SecCustomForms (FormName, FormCode, FormDescription, TableName, CreatedBy, CreatedDate, LastUpdatedBy, LastUpdatedDate, GFormID, FormType, ProcessName, ProcessFile)
VALUES (@FormName, @FormCode, @FormDescription, @TableName, @userName, @date, @userName, @date, @GFormID, 1, @ProcessName, @ProcessFile)",
                new { form.FormName, FormCode, FormDescription = form.FormDescription ?? "", form.TableName, userName, date, form.GFormID, form.ProcessName, ProcessFile = (object)ProcessFile ?? System.Data.SqlTypes.SqlBinary.Null });
            return form.GFormID;
        }
    }

    public static partial class SecCustomValueDAL
    {
        /// <summary>The form's records: GTableID, then each field's column under its caption.</summary>
        public static DataTable SelectAll(SecCustomFormsModel form)
        {
            StringBuilder sql = new StringBuilder("SELECT GTableID");
            foreach (SecCustomFormsDetailModel d in SecCustomFormsDetailDAL.SelectAll(form.GFormID, Guid.Empty, null, null, ""))
                sql.Append(", " + Comon.Name(d.FieldName) + " AS " + Comon.Name(string.IsNullOrEmpty(d.FieldCaption) ? d.FieldName : d.FieldCaption));
            DataSet ds;
            Secretariat.SqlHelper.FillData(sql + " FROM " + Comon.Name(BaseEntity.DecodeString(SecCustomFormsDAL.GetTableName(form))), out ds);
            return ds.Tables[0];
        }

        public static void Delete(Guid GTableID, SecCustomFormsModel form)
        {
            Comon.Execute("DELETE FROM " + Comon.Name(BaseEntity.DecodeString(SecCustomFormsDAL.GetTableName(form))) + " WHERE GTableID = @GTableID", new { GTableID });
        }
    }
}
