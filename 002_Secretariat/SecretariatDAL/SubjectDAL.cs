/*
 * Reads and checks letter subjects in the Subject table, a tree linked by GsParentID. IsDuplicate,
 * HasChild and UseLetter are the checks a caller can run before saving or deleting, since Delete
 * removes the row without checking anything.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    /// <summary>Letter subjects: a tree whose codes grow by 3 characters a level.</summary>
    public static class SubjectDAL
    {
        public static string SelectNameByCode(string sCode)
        {
            // When several subjects share a code, TOP 1 returns one of them in no set order; an
            // unknown code gives an empty string through Convert.ToString.
            return Convert.ToString(Comon.Scalar("SELECT TOP 1 sName FROM Subject WHERE sCode = @sCode", new { sCode }));
        }

        /// <summary>Another subject already has this code.</summary>
        public static bool IsDuplicate(SubjectModel item, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // Leaving out the subject's own GsID lets an edited subject keep its code, while a
            // subject not yet saved is compared with every row.
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM Subject WHERE sCode = @sCode AND GsID <> @GsID",
                new { item.sCode, item.GsID }, sqlcon, sqlTran, DatabaseName)) > 0;
        }

        public static bool HasChild(Guid GsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // Only direct children are counted.
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM Subject WHERE GsParentID = @GsID", new { GsID }, sqlcon, sqlTran, DatabaseName)) > 0;
        }

        public static bool UseLetter(Guid GsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM Letters WHERE GSubjectID = @GsID", new { GsID }, sqlcon, sqlTran, DatabaseName)) > 0;
        }

        public static void Delete(Guid GsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            Comon.Execute("DELETE FROM Subject WHERE GsID = @GsID", new { GsID }, sqlcon, sqlTran, DatabaseName);
        }

        public static List<SubjectModel> SelectAll()
        {
            // Ordering by sCode places each parent just before its children whenever child codes
            // extend the parent's code.
            return Comon.Query<SubjectModel>("SELECT GsID, GsParentID, sCode, sName FROM Subject ORDER BY sCode", null);
        }
    }
}
