using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    public static class SecCanReciveDAL
    {
        /// <summary>The employees the given one can refer letters to: every other holder of a position.</summary>
        public static List<EmployModel> SelectByGStructIDAndGEmpID(Guid GempID)
        {
            return Comon.Query<EmployModel>(@"SELECT DISTINCT e.GempID, e.empCode, e.empName, e.empFamily, e.empFather
FROM tblEmploy e INNER JOIN StructureToPerson sp ON sp.GPersonID = e.GempID AND sp.IsActive = 1
WHERE e.GempID <> @GempID ORDER BY e.empFamily", new { GempID });
        }

        /// <summary>The employees the secretariat may receive letters for.</summary>
        public static List<SecCanReciveModel> SelectByGSettingsID(Guid GSettingsID)
        {
            return Comon.Query<SecCanReciveModel>(@"SELECT e.GempID AS GEmpId, e.empCode, e.empName, e.empFamily, e.empFather
FROM SecCanRecive r INNER JOIN tblEmploy e ON r.GempID = e.GempID WHERE r.GSettingsID = @GSettingsID ORDER BY e.empFamily", new { GSettingsID });
        }

        /// <summary>The holder of the parent position of the employee's position, or null.</summary>
        public static EmployModel ManagerOfEmploy(Guid GempID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.First<EmployModel>(@"SELECT TOP 1 e.GempID, e.empCode, e.empName, e.empFamily, e.empFather
FROM StructureToPerson sp INNER JOIN Structures s ON sp.GStructureID = s.GstID
INNER JOIN StructureToPerson mp ON mp.GStructureID = s.GstParentID AND mp.IsActive = 1
INNER JOIN tblEmploy e ON mp.GPersonID = e.GempID
WHERE sp.GPersonID = @GempID AND sp.IsActive = 1", new { GempID }, sqlcon, sqlTran, DatabaseName);
        }
    }
}
