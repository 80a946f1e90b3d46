/*
 * Reads users from TUA_User along with their access strings. The Columns constant maps table
 * columns to model names, and every user select uses it, so all user lists have the same shape.
 * Permission and button strings are padded with '0' to at least 100 characters, so a caller can
 * index any position below 100 without checking the length.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class UserDAL
    {
        /// <summary>
        /// Every query that uses these columns must alias TUA_User as u.
        /// </summary>
        const string Columns = "u.GuCode AS GUserID, u.uID, u.uName AS UserName, u.uTitle AS FullName";

        public static UserModel Select(string uID)
        {
            return Comon.First<UserModel>("SELECT " + Columns + " FROM TUA_User u WHERE u.uID = @uID", new { uID });
        }

        public static List<UserModel> SelectAllUserActive()
        {
            // Returns only active users, ordered by title.
            return Comon.Query<UserModel>("SELECT " + Columns + " FROM TUA_User u WHERE u.uActive = 1 ORDER BY u.uTitle", null);
        }

        public static List<UserModel> SelectMemberOfGroup(Guid GMessageGroupID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // The inner join leaves out group entries whose user row is missing.
            return Comon.Query<UserModel>("SELECT " + Columns + " FROM MessageGroupDetail d INNER JOIN TUA_User u ON d.GUserID = u.GuCode WHERE d.GMessageGroupID = @GMessageGroupID ORDER BY u.uTitle",
                new { GMessageGroupID }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The user's section flags ('1' granted), one character a section, 100 characters.</summary>
        public static string GetPermition(Guid GUserID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            object per = Comon.Scalar("SELECT PerSheet FROM TUA_User WHERE GuCode = @GUserID", new { GUserID }, sqlcon, sqlTran, DatabaseName);
            // A missing or null PerSheet becomes 100 '0' characters, granting nothing, and a
            // shorter string is filled with '0' up to 100: for example, '11' becomes '11' followed
            // by 98 zeros.
            return Convert.ToString(per).PadRight(100, '0');
        }

        public static void UpdatePerSheet(Guid GUserID, string permition, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // The string is stored as given, with no padding or length check.
            Comon.Execute("UPDATE TUA_User SET PerSheet = @permition WHERE GuCode = @GUserID", new { GUserID, permition }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The user's button flags on a form (UserButtonAccess positions), 100 characters; an admin has every button.</summary>
        public static string SelectButtonAccess(Guid GUserID, string FormCode)
        {
            // The admin flag skips the per-form lookup.
            if (Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM TUA_User WHERE GuCode = @GUserID AND isAdmin = 1", new { GUserID })) > 0)
                return new string('1', 100);
            // When the form has no row, every position is '0'.
            return Convert.ToString(Comon.Scalar("SELECT BtnAccess FROM TUA_UserButtonAccess WHERE GuCode = @GUserID AND FormCode = @FormCode", new { GUserID, FormCode })).PadRight(100, '0');
        }
    }
}
