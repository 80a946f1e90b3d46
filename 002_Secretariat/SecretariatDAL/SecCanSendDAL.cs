using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    public static class SecCanSendDAL
    {
        /// <summary>The employees the secretariat may send letters for.</summary>
        public static List<SecCanSendModel> SelectByGSettingsID(Guid GSettingsID)
        {
            return Comon.Query<SecCanSendModel>(@"SELECT e.GempID AS GEmpId, e.empCode, e.empName, e.empFamily, e.empFather
FROM SecCanSend s INNER JOIN tblEmploy e ON s.GempID = e.GempID WHERE s.GSettingsID = @GSettingsID ORDER BY e.empFamily", new { GSettingsID });
        }
    }
}
