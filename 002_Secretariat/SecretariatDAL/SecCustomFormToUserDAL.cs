using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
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
}
