/*
 * Inserts one ReportLog row per email or fax send, recording the target, subject, outcome, time
 * and message together with the global GuCode, then closes the connection whether or not the
 * insert succeeded.
 */
using System;
using DORSANEXLogic;

namespace DORSANEX.FastReports
{
    /// <summary>Writes each report sent by email or fax to ReportLog.</summary>
    public static class Logger
    {
        public static void SaveReportLog(SendType sendType, string to, string subject, ExecutiveResult result, DateTime date, string message)
        {
            System.Data.SqlClient.SqlCommand cmd = SecretariatDAL.DorsanexConnectionManager.ConfigureCommand(null, null, "");
            // The key comes from NEWID() on the server, so callers never supply an ID.
            cmd.CommandText = "INSERT INTO ReportLog (GReportLogID, SendType, SendTo, Subject, Result, LogDate, Message, GuCode) VALUES (NEWID(), @SendType, @SendTo, @Subject, @Result, @LogDate, @Message, @GuCode)";
            // Enums are stored by name, e.g. SendType.Fax is written as "Fax", not its number.
            cmd.Parameters.AddWithValue("@SendType", sendType.ToString());
            // A null value would leave the parameter unset and make the insert fail, so null text
            // is stored as an empty string.
            cmd.Parameters.AddWithValue("@SendTo", to ?? "");
            cmd.Parameters.AddWithValue("@Subject", subject ?? "");
            cmd.Parameters.AddWithValue("@Result", result.ToString());
            cmd.Parameters.AddWithValue("@LogDate", date);
            cmd.Parameters.AddWithValue("@Message", message ?? "");
            cmd.Parameters.AddWithValue("@GuCode", Secretariat.CGlobalValue.GuCode);
            // The connection is closed even when the insert throws, and the exception still
            // reaches the caller.
            try { cmd.ExecuteNonQuery(); }
            finally { SecretariatDAL.DorsanexConnectionManager.CloseConnection(cmd.Connection); }
        }
    }
}
