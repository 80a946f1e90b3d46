/*
 * Reads list definitions from SecCustomFormsListMaster, either one list by its id with the
 * caller's connection arguments, or every list ordered by ListName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class SecCustomFormsListMasterDAL
    {
        public static SecCustomFormsListMasterModel Select(Guid GSecCustomFormsListMasterID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // SELECT * returns every column, including ListKind and the Lov columns that
            // SecCustomValueDAL.ListTitle reads to choose where an item's title comes from.
            return Comon.First<SecCustomFormsListMasterModel>("SELECT * FROM SecCustomFormsListMaster WHERE GSecCustomFormsListMasterID = @GSecCustomFormsListMasterID",
                new { GSecCustomFormsListMasterID }, sqlcon, sqlTran, DatabaseName);
        }

        public static List<SecCustomFormsListMasterModel> SelectAll()
        {
            return Comon.Query<SecCustomFormsListMasterModel>("SELECT * FROM SecCustomFormsListMaster ORDER BY ListName", null);
        }
    }
}
