/*
 * Acts as a launcher. It makes sure a configuration file exists, showing FormConfig when the file
 * is missing or its first line is too short. It rebuilds WebShopSync.exe by copying it out and
 * back, and aborts if access is denied. It then reads up to 14 config lines, decodes them
 * according to the mode line, and builds a connection string for FormLogin and the company
 * selector. After a company is chosen, it writes both encoded connection strings into the target
 * program's .exe.config and starts that program with the settings as quoted arguments. The
 * remaining helpers map shares and copy files through net.exe, xcopy and cmd.exe.
 */
using System;
using System.Windows.Forms;
using UserAccess;
using System.IO;
using DORSANEX.CommonLibrary;
using System.Diagnostics;

namespace AutoBatiz
{
    static class Program
    {
        /// <summary>
        /// WinForms dialogs such as FormConfig and FormLogin need a single-threaded apartment, so
        /// this attribute must stay on Main.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

                string FileName = Application.StartupPath + "\\Config.txt";
                // The || short-circuits, so IsOldest only opens the file once it is known to
                // exist. Cancelling FormConfig ends the program before anything else runs.
                if (!File.Exists(FileName) || IsOldest(FileName))
                {
                    FormConfig frm = new FormConfig(FileName);
                    if (frm.ShowDialog()!=DialogResult.OK)
                        return;
                }
                    

                
                try
                {
                    if (!Directory.Exists(Application.StartupPath + "\\tmp"))
                        Directory.CreateDirectory(Application.StartupPath + "\\tmp");

                    // Copies the executable into tmp, deletes the original and copies it back.
                    // While WebShopSync.exe is running, the Delete fails with
                    // UnauthorizedAccessException, which the catch below turns into an error
                    // message and an exit.
                    File.Copy(Application.StartupPath + "\\WebShopSync.exe", Application.StartupPath + "\\tmp\\WebShopSync.exe", true);
                    File.Delete(Application.StartupPath + "\\WebShopSync.exe");
                    File.Copy(Application.StartupPath + "\\tmp\\WebShopSync.exe", Application.StartupPath + "\\WebShopSync.exe", true);
                    File.Delete(Application.StartupPath + "\\tmp\\WebShopSync.exe");
                }
                catch(Exception ex)
                {
                    // Every other exception, for example FileNotFoundException when
                    // WebShopSync.exe is absent, is swallowed, and startup continues.
                    if (ex is UnauthorizedAccessException)
                    {
                        FMessageBox.Show("برنامه در حال اجرا میباشد، لطفا از فایل اجرایی در مسیر دیگری استفاده نمائید.", "خطای باز شدن برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

            string UsedSqlCon = "";
            string zSqlCon = "";
            FileInfo configFile = new FileInfo(Application.StartupPath + "\\Config.txt");
            StreamReader sr = configFile.OpenText();
            string zSqlMode = "";
            string zServer = "";
            string zUser = "";
            string zPassWord = "";
            string zDataBase = "";
            string zTel = "";
            string zFax = "";
            string zCompanyID = "";
            string CompanyName = "";
            string zStaf = "";
            string zAdress = "";
            string Lang = "";
            string DestDir = "";
            string myComp = "";

            // Line positions are fixed: index 0 is the mode, 1–4 are server, user, password and
            // database, and 13 is the language. A shorter file leaves the remaining fields as
            // empty strings.
            int lineIndex = 0;

             while (sr.Peek() > -1)
            {
                switch (lineIndex)
                {
                    case 0:
                        zSqlMode = sr.ReadLine();
                        break;
                    case 1:
                        zServer = sr.ReadLine();
                        break;
                    case 2:
                        zUser = sr.ReadLine();
                        break;
                    case 3:
                        zPassWord = sr.ReadLine();
                        break;
                    case 4:
                        zDataBase = sr.ReadLine();
                        break;
                    case 5:
                        zTel = sr.ReadLine();
                        break;
                    case 6:
                        // The fax line is decoded here in every mode, unlike the fields decoded
                        // below, which are only decoded in modes "33" and "44".
                        zFax = Decript(sr.ReadLine());
                        break;
                    case 7:
                        zStaf = sr.ReadLine();
                        break;
                    case 8:
                        zCompanyID = sr.ReadLine();
                        break;
                    case 9:
                        zAdress = sr.ReadLine();
                        break;
                    case 10:
                        CompanyName = sr.ReadLine();
                        break;
                    case 11:
                        DestDir = sr.ReadLine();
                        break;
                    case 12:
                        myComp = sr.ReadLine();
                        break;
                    case 13:
                        Lang = sr.ReadLine();
                        break;

                }
                // At index 14 no case matches, so no line is read and the loop stops. Any lines
                // after the fourteenth are ignored.
                if (lineIndex > 13)
                {
                    break;
                }
                lineIndex++;
            }
            sr.Close();
            // Modes "33" and "44" store the fields encoded by Encript. The tel line is never
            // decoded, and the fax line was already decoded above.
            if (zSqlMode == "33" || zSqlMode == "44")
            {

                zUser = Decript(zUser);
                zServer = Decript(zServer);
                zDataBase = Decript(zDataBase);
                zPassWord = Decript(zPassWord);
                zStaf = Decript(zStaf);
                zAdress = Decript(zAdress);
                zCompanyID = Decript(zCompanyID);
                CompanyName = Decript(CompanyName);
                Lang = Decript(Lang);
                DestDir = Decript(DestDir);
                myComp = Decript(myComp);
            }

            // Modes "11" and "33" use Windows integrated security. Any other mode value uses the
            // stored user and password as a SQL login.
            if (zSqlMode == "11" || zSqlMode == "33")
                UsedSqlCon = "Data Source=" + zServer + ";Initial Catalog=" + zDataBase + ";Integrated Security=True";
            else
                UsedSqlCon = "user id=" + zUser + ";data source=" + zServer + ";persist security info=True;initial catalog=" + zDataBase + ";password=" + zPassWord;

            FormLogin frmLogin = new FormLogin(UsedSqlCon, false, "Batiz");
            DialogResult frmRes = frmLogin.ShowDialog();
            // Abort from FormLogin leads to a one-time company and fiscal-year selection made with
            // placeholder "0" ids. Afterwards the program always returns, so the user has to start
            // it again.
            if (frmRes == DialogResult.Abort)
            {
                if (FMessageBox.Show("کاربر گرامی!\r\nبنا به تغییرات عمده در سطح دسترسی کاربران و همچنین نحوه ورود به\r\nنرم افزار لازم است برای اولین بار، نام شرکت و سال مالی را انتخاب نمائید.\r\nو پس از اعمال تغییرات، مجددا با نام کاربری و رمز عبور همان شرکت وارد سیستم شوید.\r\nبا تشکر - شرکت نمونه سازان", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Information) ==
                          DialogResult.OK)
                {
                    SalMali.FormSelcetCompany frmSelectCompany = new SalMali.FormSelcetCompany("0","0",UsedSqlCon,"0","Batiz");
                    if (frmSelectCompany.ShowDialog() == DialogResult.OK)
                    {
                        FMessageBox.Show("کاربر گرامی!\r\nمراحل به روز رسانی به پایان رسید، پس از تائید، از برنامه خارج خواهید شد.\r\n                لطفا مجددا برنامه را باز نمائید.\r\nبا تشکر - شرکت نمونه سازان", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                return;
            }
            if (frmRes == DialogResult.OK)
            {
                // The target executable's name comes from ConfigContent. Its last write time
                // becomes the modification stamp passed to the selector.
                FileInfo exeFile = new FileInfo(Application.StartupPath + "\\" + ConfigContent.ExeFileName + ".exe");
                // The stamp is the string from AHelper.ToShamsi followed by hour and minute padded
                // to two digits, so 9:05 gives "... 09:05".
                string fModifDate = AHelper.ToShamsi(exeFile.LastWriteTime) + " " + exeFile.LastWriteTime.Hour.ToString().PadLeft(2, '0') + ":" + exeFile.LastWriteTime.Minute.ToString().PadLeft(2, '0');
                SalMali.FormSelcetCompany frmSelCom = new SalMali.FormSelcetCompany("0",frmLogin.uID,UsedSqlCon, int.Parse(Application.ProductVersion.Replace(".","")), fModifDate, "Batiz");
                if (frmSelCom.ShowDialog() == DialogResult.OK)
                {

                    // Same mode rule as the login connection string above, but the catalog is the
                    // database chosen in the selector rather than the one in Config.txt.
                    if (zSqlMode == "11" || zSqlMode == "33")
                        zSqlCon = "Data Source=" + zServer + ";Initial Catalog=" + frmSelCom.DataBaseName + ";Integrated Security=True";
                    else
                        zSqlCon = "user id=" + zUser + ";data source=" + zServer + ";persist security info=True;initial catalog=" + frmSelCom.DataBaseName + ";password=" + zPassWord;


                    FileInfo exeConfigFile = new FileInfo(Application.StartupPath + "\\" + ConfigContent.ExeFileName + ".exe.config");
                    // CreateText overwrites any existing .exe.config on every successful launch.
                    StreamWriter sw = exeConfigFile.CreateText();
                    sw.WriteLine(ConfigContent.StartFile);
                    // Each template has its "@@CNN" placeholder replaced with an encoded
                    // connection string: first the login-level UsedSqlCon, then the per-company
                    // zSqlCon.
                    sw.WriteLine(ConfigContent.ConfigSqlCon.Replace("@@CNN", Encript(UsedSqlCon)));
                    sw.WriteLine(ConfigContent.SqlCon.Replace("@@CNN", Encript(zSqlCon)));
                    sw.WriteLine(ConfigContent.EndFile);
                    sw.Close();
                    if (DestDir.EndsWith("\\"))
                        DestDir = DestDir.Substring(0, DestDir.Length - 1);
                    Process myProc = new Process();

                    // Twenty-four quoted, space-separated arguments are passed in a fixed order.
                    // Decoded credentials and both connection strings are among them.
                    myProc.StartInfo.FileName = Application.StartupPath + "\\" + ConfigContent.ExeFileName + ".exe";
                    myProc.StartInfo.Arguments = "\"" + zSqlCon + "\" \"" + frmSelCom.DataBaseName + "\" \"" + zServer + "\" ";
                    myProc.StartInfo.Arguments += "\"" + zUser + "\" \"" + zPassWord + "\" \"" + zDataBase + "\" ";
                    myProc.StartInfo.Arguments += "\"" + frmSelCom.CompTel + "\" \"" + frmSelCom.CompFax + "\" \"" + frmSelCom.CompanyID + "\" ";
                    myProc.StartInfo.Arguments += "\"" + frmSelCom.CompanyName + "\" \"" + frmSelCom.CompStaf + "\" \"" + frmSelCom.CompAdress + "\" ";
                    myProc.StartInfo.Arguments += "\"" + frmSelCom.yyear + "\" \"" + frmSelCom.FromDate + "\" \"" + frmSelCom.ToDate + "\" ";
                    myProc.StartInfo.Arguments += "\"" + frmSelCom.GCompanyID.ToString() + "\" \"" + frmSelCom.SystemType + "\" \"" + frmLogin.uID + "\" \"" + frmLogin.LanguageID + "\" ";
                    myProc.StartInfo.Arguments += "\"" + UsedSqlCon + "\" ";
                    myProc.StartInfo.Arguments += "\"" + DestDir + "\" \"" + myComp + "\" \"" + Lang + "\" \"" + frmSelCom.UpdateVersion.ToString() + "\"";

                    myProc.Start();
                }
            }
            


        }

        /// <summary>
        /// Returns true when the first line, once trimmed, is shorter than two characters. Valid
        /// mode codes such as "11" are two characters, so they pass. An empty file makes ReadLine
        /// return null, Trim throws, and the catch also returns true. An error from OpenText itself
        /// is not caught here.
        /// </summary>
        private static bool IsOldest(string fileName)
        {
            bool retVal = false;
            
            FileInfo file = new FileInfo(fileName);
            StreamReader sr = file.OpenText();
            try
            {
                string firstLine = sr.ReadLine();
                if (firstLine.Trim().Length < 2 )
                    retVal = true;
                
            }
            catch 
            {
                retVal = true;
            }
            sr.Close();
            return retVal;
        }
        /// <summary>
        /// Reverses Encript: the character at 1-based position i becomes (c - 12) / i using integer
        /// division. The encoded pair 'M' (77) and 144 decodes to (77-12)/1 = 65 'A' and (144-12)/2
        /// = 66 'B'.
        /// </summary>
        static string Decript(string Pass)
        {
            string Ret = "";
            int multiplier = 1;
            foreach (char c in Pass)
            {
                Ret = Ret + (char)((c - 12) / multiplier);
                multiplier++;
            }
            return Ret;
        }
        /// <summary>
        /// Each character at 1-based position i becomes c * i + 12, so "AB" gives 65*1+12 = 77 and
        /// 66*2+12 = 144. The char cast is unchecked by default, so a product above 65535 wraps and
        /// Decript cannot restore it.
        /// </summary>
        static string Encript(string Pass)
        {
            string Ret = "";
            int multiplier = 1;
            foreach (char c in Pass)
            {
                Ret = Ret + (char)(c * multiplier + 12);
                multiplier++;
            }
            return Ret;
        }



        /// <summary>
        /// Reconnects to the server's IPC$ share with the given credentials, then compares files
        /// one subdirectory level deep and in the top folder against DestPath. Once NewVersionFound
        /// becomes true it stays true, so every file scanned after the first difference is copied
        /// as well.
        /// </summary>
        static bool CheckIfNewVersion(string IPAddress, string SourcePath, string DestPath, string UserName, string Password)
        {
            bool NewVersionFound = false;
            try
            {
                // Any existing IPC$ connection is removed first, because Windows refuses a second
                // connection to the same server under different credentials. Each net.exe call
                // waits up to 10 seconds.
                ExecuteShellCommand("net.exe", "use \\\\" + IPAddress + "\\IPC$ /DELETE", 10000);
                ExecuteShellCommand("net.exe", "use \\\\" + IPAddress + "\\IPC$ /user:" + UserName + " " + Password, 10000);
                DirectoryInfo sourceDir = new DirectoryInfo(SourcePath);

                DirectoryInfo[] diSource = sourceDir.GetDirectories();
                DirectoryInfo diDest;
                FileInfo[] fiSource;
                FileInfo[] fiDest;
                foreach (DirectoryInfo d in diSource)
                {
                    sourceDir = new DirectoryInfo(d.FullName);
                    diDest = new DirectoryInfo(DestPath + "\\" + d.Name);

                    fiSource = sourceDir.GetFiles();
                    // If a matching destination subdirectory does not exist, GetFiles throws. The
                    // catch then shows the message and returns false, although files copied before
                    // that point stay copied.
                    fiDest = diDest.GetFiles();
                    foreach (System.IO.FileInfo srcFile in fiSource)
                    {
                        bool Found = false;
                        foreach (System.IO.FileInfo newFile in fiDest)
                        {
                            if (srcFile.Name == newFile.Name)
                            {
                                Found = true;
                                // Subdirectory files are compared by length and last write time,
                                // while the top folder below compares length and creation time.
                                if (srcFile.Length != newFile.Length || srcFile.LastWriteTime != newFile.LastWriteTime)
                                    NewVersionFound = true;
                                break;
                            }

                        }
                        if (!Found)
                            NewVersionFound = true;
                        if (NewVersionFound)
                            CopyFileForUpdateVersion(sourceDir, srcFile, diDest);
                    }

                }

                //for main folder
                sourceDir = new DirectoryInfo(SourcePath);
                diDest = new DirectoryInfo(DestPath);

                fiSource = sourceDir.GetFiles();
                fiDest = diDest.GetFiles();
                foreach (System.IO.FileInfo srcFile in fiSource)
                {
                    bool Found = false;
                    foreach (System.IO.FileInfo newFile in fiDest)
                    {
                        if (srcFile.Name == newFile.Name)
                        {
                            Found = true;
                            if (srcFile.Length != newFile.Length || srcFile.CreationTime != newFile.CreationTime)
                                NewVersionFound = true;
                            break;
                        }

                    }
                    if (!Found)
                        NewVersionFound = true;
                    if (NewVersionFound)
                        CopyFileForUpdateVersion(sourceDir, srcFile, diDest);
                }

            }
            catch (Exception ex)
            {
                FMessageBox.Show("امکان به روز رسانی وجود ندارد\r\n" + ex.Message, "خطا در بروز رسانی", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NewVersionFound = false;
            }
            
            return NewVersionFound;

        }

        private static void CopyFileForUpdateVersion(DirectoryInfo SourceDir, FileInfo srcFile, DirectoryInfo DestDir)
        {
            // The destination ends in a backslash so xcopy treats it as a directory without
            // prompting, and /y overwrites existing files without asking.
            ExecuteShellCommand("Xcopy.exe", "\"" + srcFile.FullName + "\" \"" + DestDir.FullName + "\\\" /y", 10000);
        }


        /// <summary>
        /// Connects to the share, copies one file and disconnects. SourcePath and DestPath are
        /// joined directly with FileName, so both must end with a separator. Exit codes are not
        /// checked, so a failed step does not stop the later ones.
        /// </summary>
        private static void CopyFileFromServerToMyComputer(string SourcePath, string DestPath, string FileName, string UserName, string Password)
        {

            string command = "NET USE \"" + SourcePath + "\" /delete";
            ExecuteCommand(command, 5000);

            command = "NET USE \"" + SourcePath + "\" /user:" + UserName + " " + Password;
            ExecuteCommand(command, 5000);

            command = " copy \"" + SourcePath + FileName + "\" \"" + DestPath + FileName + "\"";
            ExecuteCommand(command, 5000);

            command = "NET USE \"" + SourcePath + "\" /delete";
            ExecuteCommand(command, 5000);
        }

        /// <summary>
        /// Runs the command through cmd.exe /C with no window, starting in C:\. Returns the exit
        /// code, or -1 when the process has not ended within the timeout. Close only releases the
        /// handle and does not stop the process.
        /// </summary>
        public static int ExecuteCommand(string command, int timeout)
        {
            ProcessStartInfo processInfo = new ProcessStartInfo("cmd.exe", "/C " + command)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                WorkingDirectory = @"C:\"
            };
            Process process = Process.Start(processInfo);
            int exitCode = process.WaitForExit(timeout) ? process.ExitCode : -1;
            process.Close();
            return exitCode;
        }
        
        /// <summary>
        /// A timeout of 0 is treated as 30 seconds. The hidden window style applies because
        /// UseShellExecute keeps its .NET Framework default of true. The exit code is not returned,
        /// and a process still running after the timeout keeps running.
        /// </summary>
        public static void ExecuteShellCommand(string fileName, string Arguments, int timeout)
        {
            if (timeout == 0) timeout = 30000;
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.FileName = fileName;
            processInfo.Arguments = Arguments;
            processInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process proc = new Process();
            proc.StartInfo = processInfo;
            proc.Start();
            proc.WaitForExit(timeout);
        }
    }
}
