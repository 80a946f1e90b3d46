using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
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
}
