using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    /// <summary>Links a login (TUA_User.GuCode) to its employee (tblEmploy.GempID), and the employee to its positions.</summary>
    public static class EmployToUserDAL
    {
        public static List<EmployToUserModel> Select(Guid GUserID)
        {
            // GuCode holds the user's id.
            return Comon.Query<EmployToUserModel>(@"SELECT eu.GId, eu.GempID AS GEmpId, e.empCode, e.empName, e.empFamily
FROM EmployToUser eu INNER JOIN tblEmploy e ON eu.GempID = e.GempID WHERE eu.GuCode = @GUserID", new { GUserID });
        }

        public static bool UseEmpInEmployToUser(Guid GEmpID)
        {
            // True when any user is linked to this employee.
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM EmployToUser WHERE GempID = @GEmpID", new { GEmpID })) > 0;
        }

        public static bool UseUserInEmployToUser(Guid GUserID)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM EmployToUser WHERE GuCode = @GUserID", new { GUserID })) > 0;
        }

        public static void Insert(Guid GEmpID, Guid GUserID)
        {
            // Each call adds a row, even if the same pair is already linked.
            Comon.Execute("INSERT INTO EmployToUser (GId, GuCode, GempID) VALUES (NEWID(), @GUserID, @GEmpID)", new { GEmpID, GUserID });
        }

        public static void Delete(Guid GEmpID)
        {
            // Removes every user link of this employee.
            Comon.Execute("DELETE FROM EmployToUser WHERE GempID = @GEmpID", new { GEmpID });
        }

        /// <summary>The employee the user is linked to, or null.</summary>
        public static JalnovoPayrollModel.EmployModel SelectEmploy(Guid GUserID)
        {
            // With no ORDER BY, if the user is linked to more than one employee, any one of them
            // may come back.
            return Comon.First<JalnovoPayrollModel.EmployModel>(@"SELECT e.GempID, e.empCode, e.empName, e.empFamily, e.empFather
FROM EmployToUser eu INNER JOIN tblEmploy e ON eu.GempID = e.GempID WHERE eu.GuCode = @GUserID", new { GUserID });
        }

        /// <summary>The positions (structures) the employee holds now.</summary>
        public static List<StructuresModel> SelectStructures(Guid GempID)
        {
            // Rows with IsActive other than 1 are left out.
            return Comon.Query<StructuresModel>(@"SELECT s.GstID, s.stCode, s.stName, s.GstParentID
FROM StructureToPerson sp INNER JOIN Structures s ON sp.GStructureID = s.GstID WHERE sp.GPersonID = @GempID AND sp.IsActive = 1", new { GempID });
        }
    }
}
