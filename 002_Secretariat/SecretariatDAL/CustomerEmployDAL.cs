/*
 * Reads the combined customer and employee list from the View_CustomerEmploy view, sorted by name,
 * either whole or filtered by its type column.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    public static class CustomerEmployDAL
    {
        public static List<CustomerEmployModel> SelectAll()
        {
            return Comon.Query<CustomerEmployModel>("SELECT GCustomerID, CustNo, CustName, type FROM View_CustomerEmploy ORDER BY CustName", null);
        }

        /// <summary>1 customers, 2 employees.</summary>
        public static List<CustomerEmployModel> SelectBytype(int type)
        {
            // The type filter is passed as a parameter; an unknown value simply yields an empty
            // list.
            return Comon.Query<CustomerEmployModel>("SELECT GCustomerID, CustNo, CustName, type FROM View_CustomerEmploy WHERE type = @type ORDER BY CustName", new { type });
        }
    }
}
