/*
 * Starts the application with the fa-IR culture and sends UI-thread exceptions to a handler that
 * logs them to a file and shows a Persian message chosen by exception type. Main decrypts two
 * configured connection strings and copies the data connection's details into shared static
 * globals for this and the payroll module. It then shows the admin login. On success it loads the
 * user, audits the login and copies the user id into the other modules' globals. It then derives
 * the Shamsi year, loads person, structure and settings data, and runs frmMain. On a connection
 * error or a failed login it shows a message and exits without starting the main form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using DORSANEX.CommonLibrary;
using System.IO;
using BussAndSale = BuyAndSale.CGolobalValue;
namespace Secretariat
{
    static class Program
    {
        /// <summary>
        /// Combined with Application.StartupPath and opened with FileMode.Append, so the file is
        /// created if it does not exist and entries accumulate across runs.
        /// </summary>
        private static string m_FileLog = "Secretariat.Log";

        // ReSharper disable once UnusedParameter.Local
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The exception is logged first, so every UI-thread exception reaches the file,
            // including ones that are never shown. It is then rethrown so the typed catch clauses
            // below choose the message; a log file that cannot be written does not replace it.
            try
            {
                try
                {
                    logExceptionInFile(e.Exception);
                }
                catch (Exception)
                {
                }
                throw (e.Exception);
            }
            catch (System.TimeoutException)
            {
                // Timeouts get a fixed message instead of the exception text.
                FMessageBox.Show("اتصال به سرور با کمبود زمان مواجه شده است", "کمبود زمان");
            }
            catch (SecretariatModel.CustomException ex)
            {
                // An unmapped ErrorId makes GetCustomError return an empty string, so an empty
                // message box is shown.
                FMessageBox.Show(GetCustomError(ex.ErrorId));
            }
            catch (Exception ex)
            {
                // The lowercase check hides any exception whose message contains "drag" in any
                // letter case; every other exception shows its raw message.
                if (!ex.Message.ToLower().Contains("drag"))
                    FMessageBox.Show(ex.Message, "یک استثنا رخ داده است ");
            }

        }

        /// <summary>
        /// Each entry has a separator line, the date without a time of day, the message, the
        /// source, and at most two levels of inner-exception messages. An error opening the file
        /// propagates to the caller.
        /// </summary>
        private static void logExceptionInFile(Exception exception)
        {
            StreamWriter f = new StreamWriter(File.Open(Application.StartupPath + "\\" + m_FileLog, FileMode.Append));
            f.WriteLine("================================================");
            f.WriteLine("---> Date : " + DateTime.Today.ToShortDateString());
            f.WriteLine("---> Message : " + exception.Message);
            f.WriteLine("---> Source : " + exception.Source);
            if (exception.InnerException != null)
            {
                f.WriteLine("---> InnerException : " + exception.InnerException.Message);

                if (exception.InnerException.InnerException != null)
                    f.WriteLine("---> InnerException2 : " + exception.InnerException.InnerException.Message);

            }
            f.Flush();
            f.Close();
            f.Dispose();
        }
        /// <summary>
        /// Appends the server, procedure, number and message of a CustomDetail, with no separator
        /// or date line.
        /// </summary>
        private static void logCustomExceptionInFile(SecretariatModel.CustomDetail Detail)
        {
            StreamWriter f = new StreamWriter(File.Open(Application.StartupPath + "\\" + m_FileLog, FileMode.Append));

            f.WriteLine("---> Server : " + Detail.Server);
            f.WriteLine("---> Procedure : " + Detail.Procedure);
            f.WriteLine("---> ErrorNumber : " + Detail.Number.ToString());
            f.WriteLine("---> cMessage : " + Detail.cMessage);

            f.Flush();
            f.Close();
            f.Dispose();
        }
        /// <summary>
        /// Database details combine the SQL message with the raw cMessage, Custom details reuse
        /// GetCustomError, and Exception details return immediately with a prefix. Any other
        /// ExceptionType yields an empty string.
        /// </summary>
        private static string GetStringError(SecretariatModel.CustomDetail detail)
        {
            string _Message = string.Empty;
            switch (detail.ExceptionType)
            {
                case SecretariatModel.ExceptionType.Database:

                    _Message = GetSqlError(detail.Number) + Environment.NewLine + detail.cMessage;
                    break;
                case SecretariatModel.ExceptionType.Custom:

                    _Message = GetCustomError(detail.ErrorId);
                    break;
                case SecretariatModel.ExceptionType.Exception:
                    return "استثنا:" + detail.cMessage;

            }
            return _Message;

        }

        /// <summary>
        /// Maps SqlClient error numbers to fixed Persian texts. Any unlisted number falls through
        /// to a generic text with the number appended; for example, 1205 gives that text followed
        /// by "1205".
        /// </summary>
        private static string GetSqlError(int Error)
        {
            switch (Error)
            {
                case 207:
                    return "نام فیلد صحیح نیست";
                case 515:
                    return "مقدار ارسالی به سمت بانک اطلاعاتی خالی است";
                case 547:
                    return "امکان ویرایش یا حذف وجود ندارد" +
                           Environment.NewLine +
                           " این اطلاعات دارای جزییات می باشد که در قسمت های دیگر سیستم استفاده شده است";
                case 548:
                    return "امکان درج اطلاعات وجود ندارد" +
                           Environment.NewLine +
                           "در بانک اطلاعاتی خطا رخ داده است";
                case 2601:
                    return "امکان درج اطلاعات وجود ندارد" +
                           Environment.NewLine +
                           "اطلاعات وارد شده قبلا موجود می باشد";
                case 8144:
                    return "روال ذخیره شده در بانک اطلاعاتی دارای آرگومانهای اضافی است";
                case 208:
                    return "روال ذخیره شده یا جدول مورد نظر در بانک اطلاعاتی وجود ندارد";
                case 2812:
                    return "روال ذخیره شده در بانک اطلاعاتی وجود ندارد";
                case 18456:
                    return "نام سرور بانک اطلاعاتی و یا نام کاربر جهت ورود به سرور بانک اطلاعاتی اشتباه می باشد";
                default:

                    return "شماره خطای بانک اطلاعاتی : " + Error.ToString();

            }
        }
        /// <summary>
        /// Unlisted CustomError values return string.Empty instead of throwing.
        /// </summary>
        private static string GetCustomError(SecretariatModel.CustomError customError)
        {
            switch (customError)
            {
                case SecretariatModel.CustomError.CantDelete:
                    return "امکان حذف وجود ندارد" +
                           Environment.NewLine +
                           "اطلاعات مورد نظر دارای جزییات می باشد که در قسمت های دیگر سیستم استفاده شده است";
                case SecretariatModel.CustomError.cantRegisterCost:
                    return "امکان ذخیره وجود ندارد" +
                           Environment.NewLine +
                           "یکی از جزییات سند دارای گروه تفضیلی نمی باشد یا گروه تفضیلی آن اشتباه است";
                case SecretariatModel.CustomError.DifferedAmount:
                    return "مبلغ های بدهکار و بستانکار یکی از جزییات سند یکسان نمی باشند ";
                case SecretariatModel.CustomError.EmptyDescription:
                    return "شرح یکی از جزییات سند وارد نشده است";
                case SecretariatModel.CustomError.InValidDBDB:
                    return "جمع بدهکار و بستانکار برابر نمیباشد";
                case SecretariatModel.CustomError.NoDetailItem:
                    return "جزییات سند خالی می باشد";
                case SecretariatModel.CustomError.IncreaseEighteen:
                    return "بدلیل بزرگتر بودن مجموع سطوح از عدد 25 امکان ذخیره وجود ندارد";
                case SecretariatModel.CustomError.OnUseTitle:
                    return "امکان حذف وجود ندارد" +
                           Environment.NewLine +
                           "در یکی از سند ها از این سرفصل استفاده شده است";
                case SecretariatModel.CustomError.CanDeleteTitle:
                    return "امکان حذف وجود ندارد " +
                           Environment.NewLine +
                           "این سرفصل دارای جزییات می باشد ";
                default:
                    return string.Empty;



            }



        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must be called before any window is created; with Automatic and no configuration
            // override, UI-thread exceptions reach the ThreadException handler instead of ending
            // the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.Automatic);
            Application.ThreadException += Application_ThreadException;
            // Both UI text lookup and number and date formatting on the main thread use fa-IR,
            // including the date written to the log file.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fa-IR");
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
            string _connstrAdmin;


            try
            {
                // SQLCONFIG becomes the login dialog's connection and SqlCon the data connection.
                // A missing entry makes the indexer return null, and the resulting exception lands
                // in the catch block below.
                _connstrAdmin = SecretariatDAL.DorsanexConnectionManager.Decript(System.Configuration.ConfigurationManager.ConnectionStrings["SQLCONFIG"].ConnectionString);
                string _ConnSt = SecretariatDAL.DorsanexConnectionManager.Decript(System.Configuration.ConfigurationManager.ConnectionStrings["SqlCon"].ConnectionString);


                // The connection is never opened: it is only constructed to parse Database and
                // DataSource out of the string, and a malformed string throws here and is caught.
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(_ConnSt);

                JalnovoPayroll.CGolobalValue.sqlcatalog = conn.Database;
                JalnovoPayroll.CGolobalValue.sqldata_source = conn.DataSource;
                JalnovoPayroll.CGolobalValue.sqlconectionString = _ConnSt;

                CGlobalValue.sqlconectionString = _ConnSt;
                CGlobalValue.DatabaseName = conn.Database;
            }
            catch (Exception x)
            {
                FMessageBox.Show("امكان اتصال به پايگاه داده نيست" + Environment.NewLine + x.Message);

                // No message loop is running yet, so the return is what actually ends Main.
                Application.Exit();
                return;
            }


            UserAccess.frmLoginAdmin loginDialog = new UserAccess.frmLoginAdmin(_connstrAdmin, false);

            DialogResult loginResult = loginDialog.ShowDialog();
            // Runs whatever the login result, before either LogLogin call writes to the audit
            // table.
            AuditHelper.EnsureAuditTableExists();
            if (loginResult == DialogResult.OK)
            {
                new FixTables(CGlobalValue.sqlconectionString).SetNewDataChange();
                CGlobalValue.User_Code = loginDialog.uID;
                // The user is loaded by the id the dialog returned. Its GUserID is copied into
                // this module's GuCode and into the payroll, BuyAndSale and DPA globals, so all of
                // them use the same user.
                CGlobalValue.User = SecretariatDAL.UserDAL.Select(loginDialog.uID);
                CGlobalValue.GuCode = CGlobalValue.User.GUserID;
                AuditHelper.LogLogin(CGlobalValue.User_Code, CGlobalValue.User_Name, true);

                //PayRoll
                JalnovoPayroll.CGolobalValue.GuCode = CGlobalValue.User.GUserID;
                BussAndSale.GuCode = CGlobalValue.User.GUserID;
                DPA.CommonLibrary.AHelper.GuCode = CGlobalValue.User.GUserID;

                // Takes the first four characters of the Shamsi date string as the year, so
                // ToShamsi must begin with a four-digit year or int.Parse throws.
                CGlobalValue.year = int.Parse(DORSANEX.CommonLibrary.AHelper.ToShamsi(DateTime.Now).Substring(0, 4));

                CGlobalValue.GetPersonByUser();

                // A missing structure or person only triggers a warning; startup still continues
                // into frmMain.
                if (CGlobalValue.Structures == null)
                {
                    DORSANEX.CommonLibrary.FMessageBox.Show("براي شما هيچ سمت سازماني تعريف نشده است", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (CGlobalValue.Person == null)
                {
                    DORSANEX.CommonLibrary.FMessageBox.Show("شما در اشخاص سازمان تعريف نشده ايد", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Settings are loaded last, then frmMain runs the message loop until it closes.
                CGlobalValue.GetSettingID();
                Application.Run(new frmMain());
            }
            else
            {
                // A failed attempt is audited with TriedUserID as both id and name, and the
                // DialogResult name (for example "Cancel") as the reason.
                AuditHelper.LogLogin(loginDialog.TriedUserID, loginDialog.TriedUserID, false, loginResult.ToString());
                DORSANEX.CommonLibrary.FMessageBox.Show("امكان اتصال به پايگاه داده نيست", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();

            }
        }


    }

}
