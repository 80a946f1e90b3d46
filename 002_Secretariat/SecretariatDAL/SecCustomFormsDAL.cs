using System;
using System.Data;
using System.Text;
using SecretariatModel;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SecretariatDAL
{
    /// <summary>Custom forms (SecCustomForms): each keeps its records in its own table, one column a field, keyed by GTableID.</summary>
    public static class SecCustomFormsDAL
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

        public static SecCustomFormsModel Select(Guid GFormID)
        {
            return Comon.First<SecCustomFormsModel>("SELECT GFormID, FormName, FormDescription, TableName, ISNULL(ProcessName, '') AS ProcessName FROM SecCustomForms WHERE GFormID = @GFormID", new { GFormID });
        }
    }
}
