/*
 * Writes audit rows to the SecCustomFormsAudit table, and reads, filters, purges and creates that
 * table. Log is the single write path. With a caller's transaction it inserts at once through
 * DorsanexConnectionManager on that transaction. Without one it queues the insert on a thread-pool
 * task that opens its own connection from CGlobalValue.sqlconectionString. LogBatch, LogLogin,
 * LogLogout and LogFormAccess only shape arguments for Log. Both insert paths serialize old and
 * new data to JSON, cap its length, stamp user, machine and IP, and send failures to
 * AuditError.log instead of throwing. Every insert names the IPAddress, MachineName and
 * WindowsUser columns, so EnsureAuditTableExists must have run against the database before logging
 * can succeed.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SecretariatDAL; // چون از کانفیگ پروژه شما استفاده می‌کنید

namespace Secretariat
{
    /// <summary>
    /// Has no fields, so each call works only from its arguments, CGlobalValue and the database.
    /// </summary>
    public static class AuditHelper
    {
        /// <summary>
        /// ثبت یک رویداد حسابرسی در دیتابیس
        /// </summary>
        /// <param name="action">نوع عملیات: INSERT, UPDATE, DELETE, LOGIN, LOGOUT, FORM_ACCESS</param>
        /// <param name="tableName">نام جدول/تصویر فرم مثلاً SecCustomForms</param>
        /// <param name="recordId">شماره رکورد تغییر یافته</param>
        /// <param name="oldData">داده‌های قبل از تغییر (برای UPDATE و DELETE)</param>
        /// <param name="newData">داده‌های جدید (برای INSERT و UPDATE)</param>
        /// <param name="description">توضیحات تکمیلی</param>
        /// <param name="userId">شماره پرسنلی کاربر (اگر مشخص نباشد از CGlobalValue گرفته می‌شود)</param>
        public static void Log(
            string action,
            string tableName,
            string recordId,
            object oldData = null,
            object newData = null,
            string description = "",
            string userId = null,
            SqlConnection sqlcon = null,
            SqlTransaction sqlTran = null,
            string DatabaseName = ""
            )
        {
            // Any exception raised here, including one from the synchronous insert on a caller's
            // transaction, is written to AuditError.log and not rethrown, so a failed audit does
            // not abort the caller's work.
            try
            {
                // اگر تراکنش وجود دارد، به صورت همزمان اجرا می‌شود
                if (sqlTran != null)
                {
                    // Runs on the caller's thread so the row joins the caller's transaction and
                    // commits or rolls back with it.
                    SaveAudit(action, tableName, recordId, oldData, newData, description, userId, sqlcon, sqlTran, DatabaseName);
                }
                else
                {
                    // در غیر اینصورت به صورت غیرهمزمان اجرا می‌شود (Fire and Forget)
                    // تا فرآیند اصلی کاربر را کند نکند
                    Task.Run(() =>
                    {
                        try
                        {
                            // Seven arguments bind to the overload without optional parameters,
                            // which opens a fresh connection; any sqlcon or DatabaseName given to
                            // Log is not used on this path. The task is not awaited, so its errors
                            // can only reach the file log below.
                            SaveAudit(action, tableName, recordId, oldData, newData, description, userId);
                        }
                        catch (Exception ex)
                        {
                            // ذخیره خطای احتمالی در لاگ فایل (در صورت شکست دیتابیس)
                            WriteToFileLog("Audit Error: " + ex.Message);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures on the transaction path or while queuing the task;
                // errors inside the task are caught by the inner handler instead.
                WriteToFileLog("Audit Log Failed: " + ex.Message);
            }
        }

        /// <summary>
        /// دریافت جزئیات یک رکورد Audit با استفاده از ID عددی (compatibility)
        /// </summary>
        /// <param name="auditId">شماره شناسه Audit</param>
        /// <returns>DataRow شامل تمام اطلاعات Audit</returns>
        public static DataRow GetAuditDetail(int auditId)
        {
            // Borrows a command from DorsanexConnectionManager with no connection, transaction or
            // database name; the finally block hands the connection back even when Fill throws.
            SqlCommand sqlcmd = DorsanexConnectionManager.ConfigureCommand(null, null, "");
            sqlcmd.CommandType = CommandType.Text;
            string query = @"
SELECT TOP 1
    AuditID,
    AuditDate,
    UserID,
    UserFullName,
    ActionType,
    TableName,
    RecordID,
    OldData,
    NewData,
    Description,
    IPAddress,
    MachineName,
    WindowsUser
FROM SecCustomFormsAudit 
WHERE AuditID = @AuditID";

            sqlcmd.CommandText = query;
            sqlcmd.Parameters.AddWithValue("@AuditID", auditId);
            
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(sqlcmd))
                {
                    da.Fill(dt);
                }
            }
            finally
            {
                DorsanexConnectionManager.CloseConnection(sqlcmd.Connection);
            }
            // Returns null when no row has that AuditID; AuditID is the identity primary key, so
            // at most one row can match.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// دریافت جزئیات یک رکورد Audit با استفاده از GUID (current)
        /// </summary>
        /// <param name="auditGuid">شناسه GUID رکورد تغییر یافته (RecordID)؛ آخرین Audit آن برگردانده می‌شود</param>
        /// <returns>DataRow شامل تمام اطلاعات Audit</returns>
        public static DataRow GetAuditDetail(Guid auditGuid)
        {
            SqlCommand sqlcmd = DorsanexConnectionManager.ConfigureCommand(null, null, "");
            sqlcmd.CommandType = CommandType.Text;
            string query = @"
SELECT TOP 1
    AuditID,
    AuditDate,
    UserID,
    UserFullName,
    ActionType,
    TableName,
    RecordID,
    OldData,
    NewData,
    Description,
    IPAddress,
    MachineName,
    WindowsUser
FROM SecCustomFormsAudit 
WHERE RecordID = @RecordID
ORDER BY AuditID DESC";

            sqlcmd.CommandText = query;
            // AuditID is an INT identity, so a Guid names the audited record: Log stores its
            // Guid's text in RecordID. The newest audit row of that record is returned.
            sqlcmd.Parameters.AddWithValue("@RecordID", auditGuid.ToString());
            
            DataTable dt = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(sqlcmd))
                {
                    da.Fill(dt);
                }
            }
            finally
            {
                DorsanexConnectionManager.CloseConnection(sqlcmd.Connection);
            }
            // ORDER BY AuditID DESC makes TOP 1 the most recent insert for that RecordID; returns
            // null when the record was never audited.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Writes the audit row through DorsanexConnectionManager. Used only when Log receives a
        /// transaction.
        /// </summary>
        private static void SaveAudit(string action, string tableName, string recordId,
                                      object oldData, object newData, string description, string userId,
                                        SqlConnection sqlcon = null,
                                        SqlTransaction sqlTran = null,
                                        string DatabaseName = "")
        {
            // استفاده صحیح از ConfigureCommand برای حفظ تراکنش (در صورت وجود) یا ایجاد اتصال جدید
            SqlCommand sqlcmd = DorsanexConnectionManager.ConfigureCommand(sqlcon, sqlTran, DatabaseName);
            sqlcmd.CommandText = "INSERT INTO SecCustomFormsAudit";
            sqlcmd.CommandType = CommandType.Text;

            // تبدیل اشیاء به JSON
            string oldJson = oldData != null ? JsonConvert.SerializeObject(oldData, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.None
            }) : null;

            // Reference loops are skipped and null properties omitted, so the stored JSON holds
            // only non-null members on a single line; a null argument stores SQL NULL, not the
            // text null.
            string newJson = newData != null ? JsonConvert.SerializeObject(newData, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.None
            }) : null;

            // جلوگیری از خطای Truncation (دیتای بسیار طولانی)
            if (oldJson != null && oldJson.Length > 8000) oldJson = oldJson.Substring(0, 8000) + "... [TRUNCATED]";
            // A 9000-character JSON keeps its first 8000 characters plus the 15-character marker,
            // 8015 in all. Readers of OldData and NewData must therefore expect a cut-off string
            // ending in the marker rather than the complete JSON.
            if (newJson != null && newJson.Length > 8000) newJson = newJson.Substring(0, 8000) + "... [TRUNCATED]";

            // An explicit userId wins even when it is empty, since only null falls through; with
            // no userId and no signed-in user code the row records System.
            string currentUserId = userId ?? CGlobalValue.User_Code ?? "System";
            // The full name always comes from CGlobalValue, even when userId names a different
            // person.
            string currentUserName = CGlobalValue.User_Name ?? "System User";

            // کوئری صحیح که لیست ستون‌ها با مقادیر تطابق دارند
            string query = @"
INSERT INTO SecCustomFormsAudit 
    (AuditDate, UserID, UserFullName, ActionType, TableName, RecordID, 
     OldData, NewData, IPAddress, MachineName, WindowsUser, Description)
VALUES 
    (@AuditDate, @UserID, @UserFullName, @ActionType, @TableName, @RecordID,
     @OldData, @NewData, @IPAddress, @MachineName, @WindowsUser, @Description)";

            sqlcmd.CommandText = query;
            
            // Stamped from this machine's clock rather than the column's GETDATE() default;
            // CleanupOldLogs compares these values against the server clock.
            sqlcmd.Parameters.AddWithValue("@AuditDate", DateTime.Now);
            sqlcmd.Parameters.AddWithValue("@UserID", currentUserId);
            sqlcmd.Parameters.AddWithValue("@UserFullName", currentUserName);
            sqlcmd.Parameters.AddWithValue("@ActionType", action);
            sqlcmd.Parameters.AddWithValue("@TableName", tableName);
            // Nullable values are sent as DBNull.Value, because ADO.NET treats a parameter whose
            // value is null as not supplied.
            sqlcmd.Parameters.AddWithValue("@RecordID", (object)recordId ?? DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@OldData", (object)oldJson ?? DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@NewData", (object)newJson ?? DBNull.Value);
            // Performs a DNS lookup on every insert; GetLocalIPAddress always returns a string, so
            // this parameter is never null.
            sqlcmd.Parameters.AddWithValue("@IPAddress", GetLocalIPAddress());
            sqlcmd.Parameters.AddWithValue("@MachineName", Environment.MachineName);
            sqlcmd.Parameters.AddWithValue("@WindowsUser", Environment.UserName);
            sqlcmd.Parameters.AddWithValue("@Description", (object)description ?? DBNull.Value);

            // اجرا
            sqlcmd.ExecuteNonQuery();

            // بستن اتصال فقط اگر اتصال و تراکنش وارد تابع نشده باشند (یعنی در این تابع ایجاد شده باشند)
            if (sqlcon == null)
            {
                DorsanexConnectionManager.CloseConnection(sqlcmd.Connection, sqlTran);
            }
        }

        /// <summary>
        /// نسخه Fallback بدون کانفیگ DorsanexConnectionManager (برای اطمینان از کارکرد مستقل)
        /// </summary>
        private static void SaveAudit(string action, string tableName, string recordId, 
                                      object oldData, object newData, string description, string userId)
        {
            // Owns its connection: the using blocks close and dispose the connection and command
            // whether the insert succeeds or throws, so the background task leaves nothing open.
            using (SqlConnection sqlcon = new SqlConnection(CGlobalValue.sqlconectionString))
            {
                string query = @"
INSERT INTO SecCustomFormsAudit 
    (AuditDate, UserID, UserFullName, ActionType, TableName, RecordID, 
     OldData, NewData, IPAddress, MachineName, WindowsUser, Description)
VALUES 
    (@AuditDate, @UserID, @UserFullName, @ActionType, @TableName, @RecordID,
     @OldData, @NewData, @IPAddress, @MachineName, @WindowsUser, @Description)";

                using (SqlCommand sqlcmd = new SqlCommand(query, sqlcon))
                {
                    // تبدیل اشیاء به JSON
                    string oldJson = oldData != null ? JsonConvert.SerializeObject(oldData, new JsonSerializerSettings 
                    { 
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore, 
                        NullValueHandling = NullValueHandling.Ignore,
                        Formatting = Formatting.None
                    }) : null;

                    string newJson = newData != null ? JsonConvert.SerializeObject(newData, new JsonSerializerSettings 
                    { 
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore, 
                        NullValueHandling = NullValueHandling.Ignore,
                        Formatting = Formatting.None
                    }) : null;

                    // جلوگیری از خطای Truncation (دیتای بسیار طولانی)
                    if (oldJson != null && oldJson.Length > 8000) oldJson = oldJson.Substring(0, 8000) + "... [TRUNCATED]";
                    if (newJson != null && newJson.Length > 8000) newJson = newJson.Substring(0, 8000) + "... [TRUNCATED]";
                    // Same user fallback and truncation rules as the transactional overload; keep
                    // the two in step so both paths write identical rows.
                    string currentUserId = userId ?? CGlobalValue.User_Code ?? "System";
                    string currentUserName = CGlobalValue.User_Name ?? "System User";

                    sqlcmd.Parameters.AddWithValue("@AuditDate", DateTime.Now);
                    sqlcmd.Parameters.AddWithValue("@UserID", currentUserId);
                    sqlcmd.Parameters.AddWithValue("@UserFullName", currentUserName);
                    sqlcmd.Parameters.AddWithValue("@ActionType", action);
                    sqlcmd.Parameters.AddWithValue("@TableName", tableName);
                    sqlcmd.Parameters.AddWithValue("@RecordID", (object)recordId ?? DBNull.Value);
                    sqlcmd.Parameters.AddWithValue("@OldData", (object)oldJson ?? DBNull.Value);
                    sqlcmd.Parameters.AddWithValue("@NewData", (object)newJson ?? DBNull.Value);
                    sqlcmd.Parameters.AddWithValue("@IPAddress", GetLocalIPAddress());
                    sqlcmd.Parameters.AddWithValue("@MachineName", Environment.MachineName);
                    sqlcmd.Parameters.AddWithValue("@WindowsUser", Environment.UserName);
                    sqlcmd.Parameters.AddWithValue("@Description", (object)description ?? DBNull.Value);

                    // The connection opens only after all parameters are built, so JSON
                    // serialization and the DNS lookup do not hold it open.
                    sqlcon.Open();
                    sqlcmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// ثبت چندین رکورد در یک بار صدا
        /// </summary>
        public static void LogBatch(string action, string tableName, System.Collections.Generic.List<string> recordIds, 
                                    object data, string description = "", string userId = null,
                                    SqlConnection sqlcon = null,
                                    SqlTransaction sqlTran = null,
                                    string DatabaseName = "")
        {
            // A null or empty list logs nothing.
            if (recordIds == null || recordIds.Count == 0) return;
            
            foreach (string recordId in recordIds)
            {
                // Each id becomes its own Log call with oldData null and the same data as the new
                // value. With a transaction the rows are inserted in list order on that
                // transaction. Without one, each id is a separate background task, so rows may be
                // written in any order.
                Log(action, tableName, recordId, null, data, description, userId,sqlcon,sqlTran,DatabaseName);
            }
        }

        /// <summary>
        /// دریافت آدرس IP کاربر
        /// </summary>
        private static string GetLocalIPAddress()
        {
            try
            {
                // Returns the first IPv4 address DNS lists for this host, skipping IPv6 entries.
                // If there is none it returns the loopback text, and any lookup failure yields
                // Unknown.
                var host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (var ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
                return "127.0.0.1";
            }
            catch (Exception)
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// نوشتن در فایل لاگ (در صورت شکست دیتابیس)
        /// </summary>
        private static void WriteToFileLog(string message)
        {
            try
            {
                // Appends one timestamped line to AuditError.log in the application's base
                // directory, creating the file if needed. Any I/O failure is swallowed, so
                // reporting an error can never throw.
                string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AuditError.log");
                string logMessage = string.Format("{0:yyyy-MM-dd HH:mm:ss} - {1}{2}", DateTime.Now, message, Environment.NewLine);
                File.AppendAllText(logPath, logMessage);
            }
            catch
            {
                // خطای خاموش
            }
        }

        /// <summary>
        /// ثبت رویداد ورود کاربر به سیستم
        /// </summary>
        /// <param name="userId">شماره پرسنلی</param>
        /// <param name="userName">نام کاربر</param>
        /// <param name="success">آیا ورود موفق بود</param>
        /// <param name="reason">دلیل ناموفق بودن</param>
        public static void LogLogin(string userId, string userName, bool success, string reason = "")
        {
            // The success flag picks both the ActionType and the description; reason only appears
            // in the failure text.
            string actionType = success ? "LOGIN_SUCCESS" : "LOGIN_FAILED";
            string desc = success 
                ? $"ورود موفق کاربر {userName}" 
                : $"تلاش ناموفق برای ورود با شناسه {userId} - دلیل: {reason}";
            
            // The user id serves as both RecordID and UserID under TableName System, so login rows
            // can be found by either column.
            Log(actionType, "System", userId, null, null, desc, userId);
        }

        /// <summary>
        /// ثبت رویداد خروج کاربر از سیستم
        /// </summary>
        public static void LogLogout(string userId, string userName)
        {
            // Same layout as LogLogin, with ActionType LOGOUT.
            Log("LOGOUT", "System", userId, null, null, $"خروج کاربر {userName} از سیستم", userId);
        }

        /// <summary>
        /// ثبت دسترسی به فرم
        /// </summary>
        public static void LogFormAccess(string formId, string formName, string actionType)
        {
            string desc = $"دسترسی به فرم {formName} - عملیات: {actionType}";
            // No userId is passed, so UserID falls back to CGlobalValue.User_Code or System. The
            // actionType argument appears only in the description; the stored ActionType is always
            // FORM_ACCESS.
            Log("FORM_ACCESS", "SecCustomForms", formId, null, null, desc);
        }

        /// <summary>
        /// دریافت تاریخچه عملیات بر اساس فیلترها
        /// </summary>
        public static System.Data.DataTable GetAuditLogs(
            DateTime? fromDate = null,
            DateTime? toDate = null,
            string userId = null,
            string actionType = null,
            string tableName = null,
            string recordId = null)
        {
            SqlCommand sqlcmd = DorsanexConnectionManager.ConfigureCommand(null, null, "");
            sqlcmd.CommandType = CommandType.Text;

            // WHERE 1=1 lets each optional filter be appended with a leading AND, whichever subset
            // of filters is present.
            string query = @"
SELECT 
    AuditID,
    AuditDate,
    UserID,
    UserFullName,
    ActionType,
    TableName,
    RecordID,
    Description,
    IPAddress,
    MachineName,
    WindowsUser,
    OldData,
    NewData
FROM SecCustomFormsAudit 
WHERE 1=1";

            if (fromDate.HasValue)
            {
                query += " AND AuditDate >= @FromDate";
                // fromDate is cut to midnight, so its time of day is ignored.
                sqlcmd.Parameters.Add("@FromDate", SqlDbType.DateTime).Value = fromDate.Value.Date;
            }

            if (toDate.HasValue)
            {
                // تبدیل به بازه تا پایان روز
                query += " AND AuditDate < @ToDateEnd";
                // An exclusive bound at the next midnight keeps the whole toDate day: a toDate of
                // any day at 15:30 admits every row up to the end of that day and none from the
                // next.
                sqlcmd.Parameters.Add("@ToDateEnd", SqlDbType.DateTime).Value = toDate.Value.Date.AddDays(1);
            }

            // Null and empty strings both mean no filter, so this method cannot select rows whose
            // UserID is empty; the same applies to the filters below.
            if (!string.IsNullOrEmpty(userId))
            {
                query += " AND UserID = @UserID";
                sqlcmd.Parameters.AddWithValue("@UserID", userId);
            }

            if (!string.IsNullOrEmpty(actionType))
            {
                query += " AND ActionType = @ActionType";
                sqlcmd.Parameters.AddWithValue("@ActionType", actionType);
            }

            if (!string.IsNullOrEmpty(tableName))
            {
                query += " AND TableName = @TableName";
                sqlcmd.Parameters.AddWithValue("@TableName", tableName);
            }

            if (!string.IsNullOrEmpty(recordId))
            {
                query += " AND RecordID = @RecordID";
                sqlcmd.Parameters.AddWithValue("@RecordID", recordId);
            }

            // Newest first; rows with equal AuditDate come back in no defined order.
            query += " ORDER BY AuditDate DESC";

            sqlcmd.CommandText = query;

            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(sqlcmd))
                {
                    da.Fill(dt);
                }
            }
            finally
            {
                DorsanexConnectionManager.CloseConnection(sqlcmd.Connection);
            }

            // When nothing matches, the result is an empty table, not null.
            return dt;
        }

        /// <summary>
        /// حذف لاگ‌های قدیمی (بر اساس تعداد روز)
        /// </summary>
        public static int CleanupOldLogs(int daysToKeep = 90)
        {
            SqlCommand sqlcmd = DorsanexConnectionManager.ConfigureCommand(null, null, "");
            sqlcmd.CommandType = CommandType.Text;

            string query = @"
DELETE FROM SecCustomFormsAudit 
WHERE AuditDate < DATEADD(DAY, -@DaysToKeep, GETDATE())";

            sqlcmd.CommandText = query;
            // The cutoff is the server's current time minus daysToKeep days. With 90, rows older
            // than 90 days go; 0 removes every row before this moment; a negative value moves the
            // cutoff into the future and removes all rows up to it.
            sqlcmd.Parameters.AddWithValue("@DaysToKeep", daysToKeep);

            int deletedCount;
            try
            {
                deletedCount = sqlcmd.ExecuteNonQuery();
            }
            finally
            {
                DorsanexConnectionManager.CloseConnection(sqlcmd.Connection);
            }

            // Count of deleted rows as reported by ExecuteNonQuery.
            return deletedCount;
        }

        /// <summary>
        /// بررسی و ایجاد جدول Audit اگر وجود ندارد یا ستون‌های جدید اضافه کرد
        /// </summary>
        public static void EnsureAuditTableExists()
        {
            // ConfigureCommand is inside the try, so connection failures are also logged and shown
            // to the user rather than thrown.
            try
            {
                SqlCommand sqlcmd = DorsanexConnectionManager.ConfigureCommand(null, null, "");
                sqlcmd.CommandType = CommandType.Text;

                // اول ایجاد جدول اگر وجود ندارد
                string createQuery = @"
IF NOT EXISTS (SELECT * FROM sysobjects WHERE name='SecCustomFormsAudit' AND xtype='U')
BEGIN
    PRINT 'Creating SecCustomFormsAudit table...'
    
    CREATE TABLE SecCustomFormsAudit (
        AuditID INT IDENTITY(1,1) PRIMARY KEY,
        AuditDate DATETIME DEFAULT GETDATE(),
        UserID NVARCHAR(50),
        UserFullName NVARCHAR(100),
        ActionType NVARCHAR(50),
        TableName NVARCHAR(100),
        RecordID NVARCHAR(100),
        OldData NVARCHAR(MAX),
        NewData NVARCHAR(MAX),
        IPAddress NVARCHAR(45),
        MachineName NVARCHAR(100),
        WindowsUser NVARCHAR(100),
        Description NVARCHAR(500)
    );

    -- ایجاد ایندکس‌ها
    CREATE INDEX IX_Audit_UserID ON SecCustomFormsAudit(UserID);
    CREATE INDEX IX_Audit_Date ON SecCustomFormsAudit(AuditDate);
    CREATE INDEX IX_Audit_Table ON SecCustomFormsAudit(TableName);
    CREATE INDEX IX_Audit_Action ON SecCustomFormsAudit(ActionType);
    
    PRINT 'SecCustomFormsAudit table created successfully.'
END
ELSE
BEGIN
    -- بررسی و اضافه کردن ستون‌های جدید اگر لازم است
    DECLARE @columnCount INT;
    SELECT @columnCount = COUNT(*) 
    FROM sys.columns 
    WHERE object_id = OBJECT_ID('SecCustomFormsAudit') 
    AND name IN ('IPAddress', 'MachineName', 'WindowsUser');

    IF @columnCount < 3
    BEGIN
        PRINT 'Adding missing columns to SecCustomFormsAudit table...'
        
        IF NOT EXISTS (SELECT * FROM sys.columns WHERE name='IPAddress' AND object_id = OBJECT_ID('SecCustomFormsAudit'))
        BEGIN
            ALTER TABLE SecCustomFormsAudit ADD IPAddress NVARCHAR(45);
            PRINT 'Column IPAddress added.'
        END
        
        IF NOT EXISTS (SELECT * FROM sys.columns WHERE name='MachineName' AND object_id = OBJECT_ID('SecCustomFormsAudit'))
        BEGIN
            ALTER TABLE SecCustomFormsAudit ADD MachineName NVARCHAR(100);
            PRINT 'Column MachineName added.'
        END
        
        IF NOT EXISTS (SELECT * FROM sys.columns WHERE name='WindowsUser' AND object_id = OBJECT_ID('SecCustomFormsAudit'))
        BEGIN
            ALTER TABLE SecCustomFormsAudit ADD WindowsUser NVARCHAR(100);
            PRINT 'Column WindowsUser added.'
        END
    END
END";

                // One batch creates a missing table with its four indexes or, for an existing
                // table, adds whichever of IPAddress, MachineName and WindowsUser is absent.
                // Running it again on an up-to-date table changes nothing.
                sqlcmd.CommandText = createQuery;
                try
                {
                    sqlcmd.ExecuteNonQuery();
                }
                finally
                {
                    DorsanexConnectionManager.CloseConnection(sqlcmd.Connection);
                }
                
                // A success line is written to AuditError.log on every check, so that file records
                // routine checks as well as failures.
                WriteToFileLog("Audit table check completed successfully.");
            }
            catch (Exception ex)
            {
                // The error is reported but not rethrown. The caller carries on, and until the
                // table is fixed each Log call fails into the file log.
                string errorMsg = $"Error ensuring audit table exists: {ex.Message}";
                WriteToFileLog(errorMsg);
                
                // نمایش خطا به کاربر برای اطمینان از درک مشکل
                System.Windows.Forms.MessageBox.Show(
                    $"خطا در بررسی/ایجاد جدول Audit Trail:\n{ex.Message}\n\nلطفاً به مدیر سیستم اطلاع دهید.",
                    "خطای سیستم Audit",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                );
            }
        }
    }
}
