using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    /// <summary>Custom forms (SecCustomForms): each keeps its records in its own table, one column a field, keyed by GTableID.</summary>
    public static partial class SecCustomFormsDAL
    {
        /// <summary>A reader over the form's ProcessFile (workflow XAML) and TableName; reading it to the end closes its connection.</summary>
        public static IDataReader GetProcessFile(Guid GFormID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            SqlCommand cmd = Comon.Command("SELECT ProcessFile, TableName FROM SecCustomForms WHERE GFormID = @GFormID", new { GFormID }, sqlcon, sqlTran, DatabaseName);
            return cmd.ExecuteReader(sqlcon == null && sqlTran == null ? CommandBehavior.CloseConnection : CommandBehavior.Default);
        }

        /// <summary>
        /// formMode "Insert": adds the field's column to the form's table and its row to SecCustomFormsDetail (the server refuses
        /// a column name the table already has); otherwise updates the field's row. Returns the field's id.
        /// </summary>
        public static Guid CreateField(SecCustomFormsDetailModel detail, SecCustomFormsModel form, string formMode, int i, int fieldSize)
        {
            Guid id = detail.GFieldsID;
            // A dependent field (8) asks no name: its column is named after the list column it shows, filled from its list's table.
            if (detail.FieldTypeCode == 8) { detail.FieldName = detail.DependFieldName; detail.DependFieldType = detail.DependFieldType == 0 ? 1 : detail.DependFieldType; }
            object args = new
            {
                GFieldsID = formMode == FormMode.Insert.ToString() ? (id = Guid.NewGuid()) : id, detail.GFormID, detail.FieldName, detail.FieldCaption, detail.FieldTypeCode,
                FieldSize = fieldSize, detail.FieldSizeDecimal, GSecCustomFormsListMasterID = Comon.Id(detail.GSecCustomFormsListMasterID), detail.DependFieldName,
                GParentFieldsID = Comon.Id(detail.GParentFieldsID), detail.Command, detail.DependFieldType, detail.FieldOrder, detail.IsVisible, detail.IsEnabled
            };
            if (formMode != FormMode.Insert.ToString())
            {
                Comon.Execute(@"UPDATE SecCustomFormsDetail SET FieldName = @FieldName, FieldCaption = @FieldCaption, FieldTypeCode = @FieldTypeCode, FieldSize = @FieldSize,
FieldSizeDecimal = @FieldSizeDecimal, GSecCustomFormsListMasterID = @GSecCustomFormsListMasterID, DependFieldName = @DependFieldName, GParentFieldsID = @GParentFieldsID,
Command = @Command, DependFieldType = @DependFieldType, FieldOrder = @FieldOrder, IsVisible = @IsVisible, IsEnabled = @IsEnabled WHERE GFieldsID = @GFieldsID", args);
                return id;
            }
            Comon.Execute("ALTER TABLE " + Comon.Name(BaseEntity.DecodeString(GetTableName(form))) + " ADD " + Comon.Name(detail.FieldName) + " " + SqlType(detail.FieldTypeCode, fieldSize, detail.FieldSizeDecimal) + " NULL", null);
            Comon.Execute(@"INSERT INTO SecCustomFormsDetail (GFieldsID, GFormID, FieldName, FieldCaption, FieldTypeCode, FieldSize, FieldSizeDecimal, GSecCustomFormsListMasterID, DependFieldName,
GParentFieldsID, Command, DependFieldType, FieldOrder, IsVisible, IsEnabled) VALUES (@GFieldsID, @GFormID, @FieldName, @FieldCaption, @FieldTypeCode, @FieldSize, @FieldSizeDecimal,
@GSecCustomFormsListMasterID, @DependFieldName, @GParentFieldsID, @Command, @DependFieldType, @FieldOrder, @IsVisible, @IsEnabled)", args);
            return id;
        }

        internal static string GetTableName(SecCustomFormsModel form)
        {
            return form.TableName ?? Convert.ToString(Comon.Scalar("SELECT TableName FROM SecCustomForms WHERE GFormID = @GFormID", new { form.GFormID }));
        }

        /// <summary>The column type of a field type (SecCustomFieldType codes).</summary>
        static string SqlType(int fieldTypeCode, int size, int decimals)
        {
            switch (fieldTypeCode)
            {
                case 2: case 10: return "int";
                case 4: return "decimal(18, " + decimals + ")";
                case 7: return "uniqueidentifier";
                case 9: return "bit";
                default: return "nvarchar(" + (size > 0 && size <= 4000 ? size.ToString() : "max") + ")";
            }
        }
    }

    public static class SecCustomFormsDetailDAL
    {
        const string Select = "SELECT d.*, t.FieldTypeName FROM SecCustomFormsDetail d LEFT JOIN SecCustomFieldType t ON d.FieldTypeCode = t.FieldTypeCode WHERE d.GFormID = @GFormID ";

        /// <summary>The form's fields in order, or only GFieldsID when it is not empty.</summary>
        public static List<SecCustomFormsDetailModel> SelectAll(Guid GFormID, Guid GFieldsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<SecCustomFormsDetailModel>(Select + (GFieldsID == Guid.Empty ? "" : "AND d.GFieldsID = @GFieldsID ") + "ORDER BY d.FieldOrder",
                new { GFormID, GFieldsID }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The dependent fields (type 8) filled from the list field GFieldsID: those over the same list.</summary>
        public static List<SecCustomFormsDetailModel> SelectDependField(Guid GFormID, Guid GFieldsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<SecCustomFormsDetailModel>(Select + @"AND d.FieldTypeCode = 8 AND d.GSecCustomFormsListMasterID =
(SELECT p.GSecCustomFormsListMasterID FROM SecCustomFormsDetail p WHERE p.GFieldsID = @GFieldsID) ORDER BY d.FieldOrder", new { GFormID, GFieldsID }, sqlcon, sqlTran, DatabaseName);
        }
    }

    public static class SecCustomViewDAL
    {
        /// <summary>How a workflow activity shows each field of its form.</summary>
        public static List<SecCustomViewModel> SelectAllByActivity(Guid GActivityID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<SecCustomViewModel>("SELECT GFieldsID, IsVisible, IsEnabled, frmSize, lblSize, CtrlSize, lblLocation, CtrlLocation FROM SecCustomViews WHERE GActivityID = @GActivityID",
                new { GActivityID }, sqlcon, sqlTran, DatabaseName);
        }
    }

    public static class SecCustomFormsListMasterDAL
    {
        public static SecCustomFormsListMasterModel Select(Guid GSecCustomFormsListMasterID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.First<SecCustomFormsListMasterModel>("SELECT * FROM SecCustomFormsListMaster WHERE GSecCustomFormsListMasterID = @GSecCustomFormsListMasterID",
                new { GSecCustomFormsListMasterID }, sqlcon, sqlTran, DatabaseName);
        }

        public static List<SecCustomFormsListMasterModel> SelectAll()
        {
            return Comon.Query<SecCustomFormsListMasterModel>("SELECT * FROM SecCustomFormsListMaster ORDER BY ListName", null);
        }
    }

    public static class SecCustomFormsListDAL
    {
        /// <summary>The items of a fixed list (ListKind 1).</summary>
        public static List<SecCustomFormsListModel> SelectAll(Guid GSecCustomFormsListMasterID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<SecCustomFormsListModel>("SELECT GListID, ListDisplay FROM SecCustomFormsList WHERE GSecCustomFormsListMasterID = @GSecCustomFormsListMasterID ORDER BY ListValue",
                new { GSecCustomFormsListMasterID }, sqlcon, sqlTran, DatabaseName);
        }
    }

    public static partial class SecCustomValueDAL
    {
        /// <summary>
        /// The stored values of record GTableID of the form's table, one per column. FieldValue is the stored text ("True"/"False"
        /// for check boxes, the id for lists); FieldDisplay is a list item's title.
        /// </summary>
        public static List<SecCustomValueModel> Select(Guid GTableID, SecCustomFormsModel form, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            List<SecCustomFormsDetailModel> details = form.ListDetail ?? SecCustomFormsDetailDAL.SelectAll(form.GFormID, Guid.Empty, sqlcon, sqlTran, DatabaseName);
            List<SecCustomValueModel> values = new List<SecCustomValueModel>();
            SqlCommand cmd = Comon.Command("SELECT * FROM " + Comon.Name(BaseEntity.DecodeString(SecCustomFormsDAL.GetTableName(form))) + " WHERE GTableID = @GTableID",
                new { GTableID }, sqlcon, sqlTran, DatabaseName);
            try
            {
                using (SqlDataReader r = cmd.ExecuteReader())
                    if (r.Read())
                        for (int c = 0; c < r.FieldCount; c++)
                        {
                            string name = r.GetName(c);
                            if (name.Equals("GTableID", StringComparison.OrdinalIgnoreCase)) continue;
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
            foreach (SecCustomValueModel v in values)
                if (v.FieldTypeCode == 7 && v.FieldValue != "")
                    v.FieldDisplay = ListTitle(v.GSecCustomFormsListMasterID, v.FieldValue, sqlcon, sqlTran, DatabaseName);
            return values;
        }

        static string ListTitle(Guid master, string value, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            SecCustomFormsListMasterModel list = SecCustomFormsListMasterDAL.Select(master, sqlcon, sqlTran, DatabaseName);
            if (list == null) return "";
            if (list.ListKind != 2)
                return Convert.ToString(Comon.Scalar("SELECT ListDisplay FROM SecCustomFormsList WHERE GListID = @value", new { value }, sqlcon, sqlTran, DatabaseName));
            return LovDAL.SelectValueDepend(list.LovTableName, list.LovFieldDisplay, list.LovFieldValue, new Guid(value), sqlcon, sqlTran, DatabaseName);
        }
    }

    public static class SecCustomFieldTypeDAL
    {
        public static SecCustomFieldTypeModel Select(int FieldTypeCode)
        {
            return Comon.First<SecCustomFieldTypeModel>("SELECT FieldTypeCode, FieldTypeName FROM SecCustomFieldType WHERE FieldTypeCode = @FieldTypeCode", new { FieldTypeCode });
        }
    }

    public static class SecCustomTablesDAL
    {
        /// <summary>The tables and views a searchable list (LOV) can read.</summary>
        public static List<SecCustomTablesModel> SelectAll()
        {
            return Comon.Query<SecCustomTablesModel>("SELECT GTableID, TableName, TableDesc FROM SecCustomTables ORDER BY TableName", null);
        }
    }

    /// <summary>The custom forms each user may open.</summary>
    public static class SecCustomFormToUserDAL
    {
        public static List<SecCustomFormToUserModel> SelectAll(Guid GUserID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<SecCustomFormToUserModel>(@"SELECT fu.GFormID, fu.GUserID, f.FormName, f.FormDescription, fu.CreatedBy, fu.CreatedDate, fu.LastUpdatedBy, fu.LastUpdatedDate
FROM SecCustomFormToUser fu INNER JOIN SecCustomForms f ON fu.GFormID = f.GFormID WHERE fu.GUserID = @GUserID ORDER BY f.FormName", new { GUserID }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>Replaces the user's forms with the list, in one transaction.</summary>
        public static void InsertAll(Guid GUserID, List<SecCustomFormToUserModel> list, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            SqlCommand cmd = DorsanexConnectionManager.ConfigureCommand(sqlcon, sqlTran, DatabaseName);
            SqlTransaction tran = sqlTran ?? cmd.Connection.BeginTransaction();
            try
            {
                Comon.Execute("DELETE FROM SecCustomFormToUser WHERE GUserID = @GUserID", new { GUserID }, cmd.Connection, tran);
                foreach (SecCustomFormToUserModel m in list)
                    Comon.Execute(@"INSERT INTO SecCustomFormToUser (GFormToUserID, GFormID, GUserID, CreatedBy, CreatedDate, LastUpdatedBy, LastUpdatedDate)
VALUES (NEWID(), @GFormID, @GUserID, @CreatedBy, @CreatedDate, @LastUpdatedBy, @LastUpdatedDate)",
                        new { m.GFormID, GUserID, CreatedBy = m.CreatedBy ?? "", CreatedDate = m.CreatedDate ?? "", LastUpdatedBy = m.LastUpdatedBy ?? "", LastUpdatedDate = m.LastUpdatedDate ?? "" }, cmd.Connection, tran);
                if (sqlTran == null) tran.Commit();
            }
            catch
            {
                if (sqlTran == null && tran.Connection != null) tran.Rollback();
                throw;
            }
            finally { Comon.Close(cmd, sqlcon, sqlTran); }
        }
    }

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
