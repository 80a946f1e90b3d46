/*
 * Lists one user's UserKartabl rows, each with its person's full name from tblEmploy; the inner
 * join drops rows whose person is missing there.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class UserKartablDAL
    {
        public static List<UserKartablModel> SelectByUserID(Guid GUserID)
        {
            return Comon.Query<UserKartablModel>(@"SELECT k.GPersKarID, k.GUserID, k.GPersonID, e.empName + ' ' + e.empFamily AS PersonName
FROM UserKartabl k INNER JOIN tblEmploy e ON k.GPersonID = e.GempID WHERE k.GUserID = @GUserID", new { GUserID });
        }
    }
}
