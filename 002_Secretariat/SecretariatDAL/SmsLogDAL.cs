/*
 * Reads the whole SMS log for the report, newest SendDate first, over the caller's connection
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class SmsLogDAL
    {
        public static List<SmsReportModel> SelectAll(SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<SmsReportModel>("SELECT GSmsLogID, Mobile, SmsText, SendDate, SendStatus FROM SmsLog ORDER BY SendDate DESC", null, sqlcon, sqlTran, DatabaseName);
        }
    }
}
