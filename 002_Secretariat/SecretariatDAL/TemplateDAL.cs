/*
 * Stores letter templates in the Template table and resolves names into ids. SelectReceiver,
 * SelectReceiverPers and SelectSubject look up an exact name in Structures, tblEmploy and Subject
 * respectively, each returning the first matching id as an object for the caller to test and
 * convert.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    public static class TemplateDAL
    {
        public static List<TemplateModel> SelectAll(SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<TemplateModel>("SELECT GTemplateID, TemplateName, Girande1, Girande2, Subject FROM Template ORDER BY TemplateName", null, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The id of the position with this name, or null.</summary>
        public static object SelectReceiver(string stName, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // The name must match exactly, and with duplicate names one id is returned in no set
            // order.
            return Comon.Scalar("SELECT TOP 1 GstID FROM Structures WHERE stName = @stName", new { stName }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The id of the employee with this name (first name, or first and last name), or null.</summary>
        public static object SelectReceiverPers(string empName, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // The single parameter is matched against the first name alone and against the first
            // and last name joined by one space, so a first name shared by several employees
            // matches all of them and TOP 1 picks one of them.
            return Comon.Scalar("SELECT TOP 1 GempID FROM tblEmploy WHERE empName = @empName OR empName + ' ' + empFamily = @empName", new { empName }, sqlcon, sqlTran, DatabaseName);
        }

        public static object SelectSubject(string sName, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // This is the same exact-name lookup as SelectReceiver, applied to subjects.
            return Comon.Scalar("SELECT TOP 1 GsID FROM Subject WHERE sName = @sName", new { sName }, sqlcon, sqlTran, DatabaseName);
        }

        public static void Insert(TemplateModel item)
        {
            // The new id is written back to the item, so the caller holds it after the insert.
            item.GTemplateID = Guid.NewGuid();
            Comon.Execute("INSERT INTO Template (GTemplateID, TemplateName, Girande1, Girande2, Subject) VALUES (@GTemplateID, @TemplateName, @Girande1, @Girande2, @Subject)",
                new { item.GTemplateID, item.TemplateName, item.Girande1, item.Girande2, item.Subject });
        }

        public static void Update(TemplateModel item)
        {
            // Every template column is overwritten from the item.
            Comon.Execute("UPDATE Template SET TemplateName = @TemplateName, Girande1 = @Girande1, Girande2 = @Girande2, Subject = @Subject WHERE GTemplateID = @GTemplateID",
                new { item.GTemplateID, item.TemplateName, item.Girande1, item.Girande2, item.Subject });
        }

        public static void Delete(Guid GTemplateID)
        {
            Comon.Execute("DELETE FROM Template WHERE GTemplateID = @GTemplateID", new { GTemplateID });
        }
    }
}
