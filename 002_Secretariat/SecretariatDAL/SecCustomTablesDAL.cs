using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class SecCustomTablesDAL
    {
        /// <summary>The tables and views a searchable list (LOV) can read.</summary>
        public static List<SecCustomTablesModel> SelectAll()
        {
            return Comon.Query<SecCustomTablesModel>("SELECT GTableID, TableName, TableDesc FROM SecCustomTables ORDER BY TableName", null);
        }
    }
}
