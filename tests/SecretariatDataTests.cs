/*
 * Tests AuditHelper and RepGenReportsToUserDAL directly against the Jalnovo_Config database, after
 * the same admin login as the window tests. The audit test writes rows under a unique table name,
 * with and without a caller's transaction, then reads them back by filter, by numeric ID and by
 * record Guid, and removes them with the cleanup call. The report link test inserts a report with
 * its group and links it to the admin twice. It then checks that one link, titled with the admin's
 * full name, is listed and then deleted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using Secretariat;
using SecretariatDAL;
using SecretariatModel;
using Xunit;

/// <summary>The first commit's AuditHelper and RepGenReportsToUserDAL against the SQL Server stand-in.</summary>
public class SecretariatDataTests
{
    static SecretariatDataTests()
    {
        Ui.Login();
    }

    [Fact]
    public void AuditHelper_CreatesItsTable_LogsAndReadsBack_AndCleansUp()
    {
        AuditHelper.EnsureAuditTableExists();
        // A second call must not fail once the audit table exists.
        AuditHelper.EnsureAuditTableExists();
        string table = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);

        using (SqlConnection con = new SqlConnection(Ui.Con))
        {
            con.Open();
            SqlTransaction tran = con.BeginTransaction();
            // Passes the caller's connection and transaction, so the row is written only when the
            // commit runs.
            AuditHelper.Log("UPDATE", table, "1", new { A = 1 }, new { A = 2 }, "با تراکنش", "admin", con, tran, "");
            tran.Commit();
        }
        AuditHelper.Log("DELETE", table, "2", new { A = 2 }, null, "بدون تراکنش", "admin");
        DataTable logs = null;
        // Polls every 100 ms, at most 50 times, until both rows can be read.
        for (int i = 0; i < 50 && (logs == null || logs.Rows.Count < 2); i++, Thread.Sleep(100))
            logs = AuditHelper.GetAuditLogs(DateTime.Today, DateTime.Today, "admin", null, table);

        Assert.Equal(2, logs.Rows.Count);
        Assert.Single(AuditHelper.GetAuditLogs(null, null, null, "UPDATE", table).Rows);
        DataRow row = AuditHelper.GetAuditDetail(Convert.ToInt32(logs.Select("ActionType = 'UPDATE'")[0]["AuditID"]));
        Assert.Equal("{\"A\":2}", row["NewData"]);

        // A record keyed by a Guid, as the custom forms log theirs: its newest audit row.
        Guid record = Guid.NewGuid();
        using (SqlConnection con = new SqlConnection(Ui.Con))
        {
            con.Open();
            SqlTransaction tran = con.BeginTransaction();
            AuditHelper.Log("INSERT", table, record.ToString(), null, new { A = 3 }, "", "admin", con, tran, "");
            AuditHelper.Log("UPDATE", table, record.ToString(), null, new { A = 4 }, "", "admin", con, tran, "");
            tran.Commit();
        }
        // The Guid overload returns the record's newest row, so the second log's data wins.
        Assert.Equal("{\"A\":4}", AuditHelper.GetAuditDetail(record)["NewData"]);
        // An age of 0 removes at least this test's rows.
        Assert.True(AuditHelper.CleanupOldLogs(0) >= 2);
        Assert.Empty(AuditHelper.GetAuditLogs(tableName: table).Rows);
    }

    [Fact]
    public void RepGenReportsToUser_IsInsertedOnce_ListedWithTheUsersName_AndDeleted()
    {
        Guid report = Guid.NewGuid(), group = Guid.NewGuid();
        Ui.Sql("INSERT INTO RepGenGroup (GRepGenGroupID, RepGenGroupName) VALUES (@group, N'گزارش ها'); INSERT INTO RepGenReports (GRepGenReportsId, ReportName, GRepGenGroupID) VALUES (@report, N'نامه ها', @group)", new { group, report });
        UserModel admin = UserDAL.Select("admin");
        RepGenReportsToUserModel link = new RepGenReportsToUserModel { GRepGenReportsId = report, GuCode = admin.GUserID };
        RepGenReportsToUserDAL.Insert(link);
        // The second insert of the same link must not add a row, since Single below requires
        // exactly one.
        RepGenReportsToUserDAL.Insert(link);

        Assert.Equal(admin.FullName, RepGenReportsToUserDAL.SelectByRepGenReportsID(report).Single().uTitle);
        RepGenReportsToUserDAL.Delete(link);
        Assert.Empty(RepGenReportsToUserDAL.SelectByRepGenReportsID(report));
    }
}
