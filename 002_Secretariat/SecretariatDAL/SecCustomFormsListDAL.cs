/*
 * Reads the items of one fixed list from SecCustomFormsList, ordered by ListValue, though only
 * GListID and ListDisplay are returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class SecCustomFormsListDAL
    {
        /// <summary>The items of a fixed list (ListKind 1).</summary>
        public static List<SecCustomFormsListModel> SelectAll(Guid GSecCustomFormsListMasterID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            // The connection, transaction and database arguments go to Comon.Query unchanged.
            return Comon.Query<SecCustomFormsListModel>("SELECT GListID, ListDisplay FROM SecCustomFormsList WHERE GSecCustomFormsListMasterID = @GSecCustomFormsListMasterID ORDER BY ListValue",
                new { GSecCustomFormsListMasterID }, sqlcon, sqlTran, DatabaseName);
        }
    }
}
