using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class UserDAL
    {
        const string Columns = "u.GuCode AS GUserID, u.uID, u.uName AS UserName, u.uTitle AS FullName";

        public static UserModel Select(string uID)
        {
            return Comon.First<UserModel>("SELECT " + Columns + " FROM TUA_User u WHERE u.uID = @uID", new { uID });
        }

        public static List<UserModel> SelectAllUserActive()
        {
            return Comon.Query<UserModel>("SELECT " + Columns + " FROM TUA_User u WHERE u.uActive = 1 ORDER BY u.uTitle", null);
        }

        public static List<UserModel> SelectMemberOfGroup(Guid GMessageGroupID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<UserModel>("SELECT " + Columns + " FROM MessageGroupDetail d INNER JOIN TUA_User u ON d.GUserID = u.GuCode WHERE d.GMessageGroupID = @GMessageGroupID ORDER BY u.uTitle",
                new { GMessageGroupID }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The user's section flags ('1' granted), one character a section, 100 characters.</summary>
        public static string GetPermition(Guid GUserID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            object per = Comon.Scalar("SELECT PerSheet FROM TUA_User WHERE GuCode = @GUserID", new { GUserID }, sqlcon, sqlTran, DatabaseName);
            return Convert.ToString(per).PadRight(100, '0');
        }

        public static void UpdatePerSheet(Guid GUserID, string permition, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            Comon.Execute("UPDATE TUA_User SET PerSheet = @permition WHERE GuCode = @GUserID", new { GUserID, permition }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The user's button flags on a form (UserButtonAccess positions), 100 characters; an admin has every button.</summary>
        public static string SelectButtonAccess(Guid GUserID, string FormCode)
        {
            if (Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM TUA_User WHERE GuCode = @GUserID AND isAdmin = 1", new { GUserID })) > 0)
                return new string('1', 100);
            return Convert.ToString(Comon.Scalar("SELECT BtnAccess FROM TUA_UserButtonAccess WHERE GuCode = @GUserID AND FormCode = @FormCode", new { GUserID, FormCode })).PadRight(100, '0');
        }
    }

    /// <summary>Links a login (TUA_User.GuCode) to its employee (tblEmploy.GempID), and the employee to its positions.</summary>
    public static class EmployToUserDAL
    {
        public static List<EmployToUserModel> Select(Guid GUserID)
        {
            return Comon.Query<EmployToUserModel>(@"SELECT eu.GId, eu.GempID AS GEmpId, e.empCode, e.empName, e.empFamily
FROM EmployToUser eu INNER JOIN tblEmploy e ON eu.GempID = e.GempID WHERE eu.GuCode = @GUserID", new { GUserID });
        }

        public static bool UseEmpInEmployToUser(Guid GEmpID)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM EmployToUser WHERE GempID = @GEmpID", new { GEmpID })) > 0;
        }

        public static bool UseUserInEmployToUser(Guid GUserID)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM EmployToUser WHERE GuCode = @GUserID", new { GUserID })) > 0;
        }

        public static void Insert(Guid GEmpID, Guid GUserID)
        {
            Comon.Execute("INSERT INTO EmployToUser (GId, GuCode, GempID) VALUES (NEWID(), @GUserID, @GEmpID)", new { GEmpID, GUserID });
        }

        public static void Delete(Guid GEmpID)
        {
            Comon.Execute("DELETE FROM EmployToUser WHERE GempID = @GEmpID", new { GEmpID });
        }

        /// <summary>The employee the user is linked to, or null.</summary>
        public static JalnovoPayrollModel.EmployModel SelectEmploy(Guid GUserID)
        {
            return Comon.First<JalnovoPayrollModel.EmployModel>(@"SELECT e.GempID, e.empCode, e.empName, e.empFamily, e.empFather
FROM EmployToUser eu INNER JOIN tblEmploy e ON eu.GempID = e.GempID WHERE eu.GuCode = @GUserID", new { GUserID });
        }

        /// <summary>The positions (structures) the employee holds now.</summary>
        public static List<StructuresModel> SelectStructures(Guid GempID)
        {
            return Comon.Query<StructuresModel>(@"SELECT s.GstID, s.stCode, s.stName, s.GstParentID
FROM StructureToPerson sp INNER JOIN Structures s ON sp.GStructureID = s.GstID WHERE sp.GPersonID = @GempID AND sp.IsActive = 1", new { GempID });
        }
    }

    public static class UserKartablDAL
    {
        public static List<UserKartablModel> SelectByUserID(Guid GUserID)
        {
            return Comon.Query<UserKartablModel>(@"SELECT k.GPersKarID, k.GUserID, k.GPersonID, e.empName + ' ' + e.empFamily AS PersonName
FROM UserKartabl k INNER JOIN tblEmploy e ON k.GPersonID = e.GempID WHERE k.GUserID = @GUserID", new { GUserID });
        }
    }

    public static partial class MessageGroupMasterDAL
    {
        /// <summary>The message groups the user made.</summary>
        public static List<MessageGroupMasterModel> SelectAll(Guid GUserID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<MessageGroupMasterModel>("SELECT GMessageGroupID, MessageGroupTitle FROM MessageGroupMaster WHERE GUserID = @GUserID ORDER BY MessageGroupTitle",
                new { GUserID }, sqlcon, sqlTran, DatabaseName);
        }
    }

    public static class SmsLogDAL
    {
        public static List<SmsReportModel> SelectAll(SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<SmsReportModel>("SELECT GSmsLogID, Mobile, SmsText, SendDate, SendStatus FROM SmsLog ORDER BY SendDate DESC", null, sqlcon, sqlTran, DatabaseName);
        }
    }
}
