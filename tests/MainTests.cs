/*
 * Starts the application through its entry point and checks the main window's menus, tabs and page
 * tree, the FixTables upgrade and the UI-thread error handler against the Jalnovo_Config database.
 * Program.Main and Application_ThreadException are non-public, so they are found on the
 * application's assembly by reflection and invoked. The static constructor calls Ui.Login once
 * before the first test. The start test goes through the login form itself and compares audit row
 * counts before and after. The upgrade test builds a separate Jalnovo_Old catalog in an older
 * shape from scratch, runs the upgrade there and checks that each int link was copied into its
 * GUID column.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Secretariat;
using SecretariatDAL;
using SecretariatModel;
using Xunit;
using Timer = System.Windows.Forms.Timer;

/// <summary>Secretariat's start (Program.Main with the App.config the build copies) and the main window's jobs, on Jalnovo_Config.</summary>
public class MainTests
{
    static MainTests()
    {
        Ui.Login();
    }

    [Fact]
    public void Start_RefusesAWrongPassword_FillsTheGlobals_LogsInAndOut_AndFixTablesRunsAgain()
    {
        // Program.Main reads SQLCONFIG and SqlCon from the host's config: tests/App.config holds them.
        AuditHelper.EnsureAuditTableExists();
        string audit = "SELECT COUNT(*) FROM SecCustomFormsAudit WHERE RecordID = @user AND ActionType = @kind";
        // Baseline counts; one login and one logout must raise each by exactly one.
        int logins = Ui.Count(audit, new { user = "admin", kind = "LOGIN_SUCCESS" }), logouts = Ui.Count(audit, new { user = "admin", kind = "LOGOUT" });

        int tries = 0;
        bool mainShown = false;
        List<string> seen = Ui.Windows(() => typeof(CGlobalValue).Assembly.GetType("Secretariat.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null),
            null, f =>
            {
                // Closing the main window ends the run, and mainShown records that the login got
                // that far.
                if (f is frmMain)
                {
                    f.Close();
                    return mainShown = true;
                }
                // Does nothing while a message box is open or after two attempts, so the login
                // form is not refilled behind the error box.
                if (tries > 1 || Application.OpenForms.Cast<Form>().Any(m => m.GetType().Name == "MessageBoxForm"))
                    return false;
                Ui.Find<TextBox>(f, "txtUserName").Text = "admin";
                // tries 0 gives the wrong password and becomes 1; tries 1 gives the right one and
                // becomes 2, after which the check above stops further attempts.
                Ui.Find<TextBox>(f, "txtPassword").Text = tries++ == 0 ? "wrong" : "admin";
                Ui.Click(f, "btnOk");
                return false;
            });

        // The main window's entry may carry a caption after its type name, so any entry starting
        // with frmMain is cut to the bare name before comparing.
        Assert.Equal(new[] { "MessageBoxForm:خطای ورود", "frmMain" }, seen.Select(w => w.StartsWith("frmMain") ? "frmMain" : w));
        Assert.True(mainShown);
        Assert.Equal(Ui.Admin, CGlobalValue.Person.GempID);
        Assert.Equal(new Guid("6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E00"), JalnovoPayroll.CGolobalValue.GuCode);
        // year must be above 1400, a Shamsi year, and a settings ID must have been chosen.
        Assert.True(CGlobalValue.year > 1400 && CGlobalValue.GSettingID != Guid.Empty);
        // The logout row can be written after Main returns, so this waits up to 50 × 100 ms, five
        // seconds, for the count to change.
        for (int i = 0; i < 50 && Ui.Count(audit, new { user = "admin", kind = "LOGOUT" }) == logouts; i++)
            Thread.Sleep(100);
        Assert.Equal(logins + 1, Ui.Count(audit, new { user = "admin", kind = "LOGIN_SUCCESS" }));
        Assert.Equal(logouts + 1, Ui.Count(audit, new { user = "admin", kind = "LOGOUT" }));

        // The upgrade ran once at the start; a second run leaves the login's data readable.
        new FixTables(Ui.Con).SetNewDataChange();
        // After the upgrade runs a second time, reloading the person must still find Ui.Admin and
        // exactly one structure.
        CGlobalValue.GetPersonByUser();
        Assert.Equal(Ui.Admin, CGlobalValue.Person.GempID);
        Assert.Single(CGlobalValue.Structures);
    }

    [Fact]
    public void Menu_OpensEveryScreen()
    {
        using (frmMain frm = Ui.Main())
        {
            List<string> opened = new List<string>();
            // Top-level items other than mnuExit, each replaced by its drop-down items when it has
            // any.
            foreach (ToolStripMenuItem item in frm.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Where(i => i.Name != "mnuExit")
                .SelectMany(i => i.HasDropDownItems ? i.DropDownItems.Cast<ToolStripMenuItem>() : new[] { i }))
                opened.AddRange(Ui.Windows(item.PerformClick, frm).Select(s => s.Split(':')[0]).Where(t => t != "MessageBoxForm"));
            // frmQueryBuilder is expected three times, once for each of three menu items.
            Assert.Equal(new[] { "FormInnerLetterMain", "FormNews", "FormSmsReport", "FormToolsMenu", "frmBasicInfoMenu", "frmUsersMain",
                "FormMessageGroupMasterMain", "frmQueryBuilder", "frmQueryBuilder", "frmQueryBuilder", "FormSheetRange" }, opened);
        }
    }

    [Fact]
    public void CustomForms_TheUsersFormOpensToFillAndToAddAField()
    {
        using (frmMain frm = Ui.Main())
        {
            Ui.Find<TabControl>(frm, "tabMain").SelectedIndex = 1;
            // Lets the second tab's forms grid load before its data source is read.
            Application.DoEvents();
            BindingSource bs = (BindingSource)Ui.Find<Janus.Windows.GridEX.GridEX>(frm, "grdForms").DataSource;
            // Makes current the row whose FormName matches the fixed name, which Jalnovo_Config
            // must contain.
            bs.Position = bs.Cast<SecCustomFormToUserModel>().ToList().FindIndex(m => m.FormName == "درخواست نمونه");
            // Each button must open exactly one window, of the named type.
            Assert.Equal("FormCustomFormMainNew", Ui.Windows(Ui.Find<Button>(frm, "btnNewForm").PerformClick, frm).Single().Split(':')[0]);
            Assert.Equal("FormSecCustomField", Ui.Windows(Ui.Find<Button>(frm, "btnFields").PerformClick, frm).Single().Split(':')[0]);
        }
    }

    [Fact]
    public void PageTree_BranchIsAddedRenamedAndDeletedWithAllItsDescendants_ANewBranchTakesAFreeCode()
    {
        using (frmMain frm = Ui.Main())
        {
            Ui.Find<TabControl>(frm, "tabMain").SelectedIndex = 2;
            Application.DoEvents();
            TreeView tree = Ui.Find<TreeView>(frm, "tvPages");
            // The six-character random suffix keeps branch names unique, and every later name only
            // appends one digit, so the LIKE count finds them all.
            string name = "شاخه " + Guid.NewGuid().ToString("N").Substring(0, 6), root = tree.Nodes[0].Text;
            Func<TreeNode, string, TreeNode> node = null;
            // Depth-first search for the first node with the given text, null if none; node is
            // declared null first so the lambda can call itself.
            node = (n, text) => n.Text == text ? n : n.Nodes.Cast<TreeNode>().Select(c => node(c, text)).FirstOrDefault(c => c != null);
            // Selects the node whose text is on, clicks the button, then fills the name dialog
            // with text and confirms; deletes pass an empty name.
            Action<string, string, string> branch = (button, on, text) =>
            {
                tree.SelectedNode = node(tree.Nodes[0], on);
                Ui.Windows(Ui.Find<Button>(frm, button).PerformClick, frm, f => { Ui.Find<TextBox>(f, "txtkName").Text = text; Ui.Click(f, "btnOk"); return true; });
            };
            // Counts MainPage rows whose title starts with name, e.g. name0 to name4 give 5.
            Func<int> rows = () => Ui.Count("SELECT COUNT(*) FROM MainPage WHERE MainPageTitle LIKE @name", new { name = name + "%" });
            Func<string, object> code = title => Ui.Sql("SELECT MainPageCode FROM MainPage WHERE MainPageTitle = @title", new { title });

            branch("btnAddBranch", root, name);
            branch("btnRenameBranch", name, name + "0");
            Assert.NotNull(node(tree.Nodes[0], name + "0"));
            // Builds name0 with children name1 and name2, then name3 under name1 and name4 under
            // name3: five rows.
            branch("btnAddBranch", name + "0", name + "1");
            branch("btnAddBranch", name + "0", name + "2");
            branch("btnAddBranch", name + "1", name + "3");
            branch("btnAddBranch", name + "3", name + "4");
            Assert.Equal(5, rows());

            // The branch, its child and its grandchild go; the new branch is numbered past its remaining sibling.
            branch("btnDeleteBranch", name + "1", "");
            Assert.Null(node(tree.Nodes[0], name + "1"));
            // Deleting name1 also removes name3 and name4, leaving name0 and name2: two rows.
            Assert.Equal(2, rows());
            branch("btnAddBranch", name + "0", name + "5");
            // name5 is added beside the remaining name2 and must not take its MainPageCode.
            Assert.NotEqual(code(name + "2"), code(name + "5"));
            branch("btnDeleteBranch", name + "0", "");
            // Deleting name0 removes name2 and name5 with it.
            Assert.Equal(0, rows());
        }
    }

    [Fact]
    public void FixTables_OnAnOldDatabase_CopiesEveryIntLinkIntoItsGuidColumn_AndMakesTheLayoutView()
    {
        // A scratch catalog in the old shape: int keys beside their GUIDs, one row or two each, and no SecCustomViews.
        string con = Ui.Con.Replace("Jalnovo_Config", "Jalnovo_Old");
        // Opens a new connection for each statement and always adds @file with three bytes, which
        // only the AttachedFiles insert and check refer to.
        Func<string, object> sql = text =>
        {
            using (SqlConnection c = new SqlConnection(con))
            using (SqlCommand cmd = new SqlCommand(text, c))
            {
                cmd.Parameters.AddWithValue("@file", new byte[] { 1, 2, 3 });
                c.Open();
                return cmd.ExecuteScalar();
            }
        };
        Func<string, int> count = text => Convert.ToInt32(sql("SELECT COUNT(*) FROM " + text));
        // Dropping and recreating every table gives each run the same rows; their int columns
        // point at each other, e.g. letter 9 has sender 1, receiver 2, send type 3, subject 7,
        // kelase 8 and document 4.
        sql(@"DROP TABLE IF EXISTS Structures DROP TABLE IF EXISTS Persons DROP TABLE IF EXISTS Subject DROP TABLE IF EXISTS Kelase
DROP TABLE IF EXISTS SendReceive DROP TABLE IF EXISTS [Document] DROP TABLE IF EXISTS MainPage DROP TABLE IF EXISTS Letters
DROP TABLE IF EXISTS Erjah DROP TABLE IF EXISTS AttachedFiles DROP TABLE IF EXISTS Messages DROP TABLE IF EXISTS MessageAttachedFiles
DROP TABLE IF EXISTS SecCustomViews DROP VIEW IF EXISTS View_SecCustomView
CREATE TABLE Structures (stID int, GstID uniqueidentifier, stName nvarchar(100), stParentID int)
INSERT INTO Structures VALUES (1, 'A0000000-0000-0000-0000-000000000001', N'مدیریت', NULL)
INSERT INTO Structures VALUES (2, 'A0000000-0000-0000-0000-000000000002', N'دبیرخانه', 1)
CREATE TABLE Persons (PersonID int, GPersonID uniqueidentifier, PersonName nvarchar(50), stID int)
INSERT INTO Persons VALUES (1, 'B0000000-0000-0000-0000-000000000001', N'فرستنده', 1)
INSERT INTO Persons VALUES (2, 'B0000000-0000-0000-0000-000000000002', N'گیرنده', 2)
CREATE TABLE Subject (sID int, GsID uniqueidentifier, sCode nvarchar(30), sName nvarchar(100), GsParentID uniqueidentifier)
INSERT INTO Subject VALUES (7, 'C0000000-0000-0000-0000-000000000007', '007', N'موضوع', NULL)
CREATE TABLE Kelase (kID int, GkID uniqueidentifier, kCode nvarchar(50), kName nvarchar(50))
INSERT INTO Kelase VALUES (8, 'D0000000-0000-0000-0000-000000000008', '008', N'کلاسه')
CREATE TABLE SendReceive (srID int, GsrID uniqueidentifier, srName nvarchar(50))
INSERT INTO SendReceive VALUES (3, 'E0000000-0000-0000-0000-000000000003', N'پست')
CREATE TABLE [Document] (DocumentID int, GDocumentID uniqueidentifier, DocumentName nvarchar(50))
INSERT INTO [Document] VALUES (4, 'F0000000-0000-0000-0000-000000000004', N'مدرک')
CREATE TABLE MainPage (MainPageID int, GMainPageID uniqueidentifier, ParentID int, PersonID int, StructureID int, uCode int, MainPageTitle nvarchar(100))
INSERT INTO MainPage VALUES (5, 'A5000000-0000-0000-0000-000000000005', NULL, 1, 1, NULL, N'صفحه')
CREATE TABLE Letters (LetterID int, GLetterID uniqueidentifier, LetterNo int, SenderID int, SenderSematID int, ReceiverID int, ReceiverSematID int,
    SendRecID int, Atf int, Peyro int, SubjectID int, KelaseID int, DocumentID int, Category nvarchar(1))
INSERT INTO Letters VALUES (9, 'A9000000-0000-0000-0000-000000000009', 1, 1, 1, 2, 2, 3, NULL, NULL, 7, 8, 4, 'A')
CREATE TABLE Erjah (ErjahID int, ErjahNo int, LetterID int, SenderID int, ReceiverID int, SenderSematID int, ReceiverSematID int, MainPageID int)
INSERT INTO Erjah VALUES (1, 1, 9, 1, 2, 1, 2, 5)
CREATE TABLE AttachedFiles (GAttachedFilesID uniqueidentifier, LetterID int, FormID int, GFormID uniqueidentifier, GLetterID uniqueidentifier,
    AttacheFile image, FileName nvarchar(100), AttachedKind tinyint)
INSERT INTO AttachedFiles VALUES ('AF000000-0000-0000-0000-000000000001', 9, NULL, NULL, 'A9000000-0000-0000-0000-000000000009', @file, N'نامه.pdf', 1)
CREATE TABLE Messages (MessageID int, GMessageID uniqueidentifier, Sender int, MainPageID int, SubjectDesc nvarchar(100))
INSERT INTO Messages VALUES (6, 'A6000000-0000-0000-0000-000000000006', 1, 5, N'پیام')
CREATE TABLE MessageAttachedFiles (GAttachedFilesID uniqueidentifier, MessageID int, FileName nvarchar(100))
INSERT INTO MessageAttachedFiles VALUES ('AF000000-0000-0000-0000-000000000002', 6, N'پیوست.pdf')");

        // Runs the upgrade on the old catalog.
        new FixTables(con).SetNewDataChange();

        // Structure 2's int parent 1 must become structure 1's GUID.
        Assert.Equal("A0000000-0000-0000-0000-000000000001", sql("SELECT GstParentID FROM Structures WHERE stID = 2")?.ToString().ToUpper());
        // Each int link of letter 9 must be replaced by the GUID of the row it names, e.g.
        // SenderID 1 by person 1's GPersonID and SenderSematID 1 by structure 1's GstID.
        Assert.Equal(1, count(@"Letters WHERE GSenderID = 'B0000000-0000-0000-0000-000000000001' AND GSenderSematID = 'A0000000-0000-0000-0000-000000000001'
            AND GReceiverID = 'B0000000-0000-0000-0000-000000000002' AND GReceiverSematID = 'A0000000-0000-0000-0000-000000000002' AND GSendRecID = 'E0000000-0000-0000-0000-000000000003'
            AND GSubjectID = 'C0000000-0000-0000-0000-000000000007' AND GKelaseID = 'D0000000-0000-0000-0000-000000000008' AND GDocumentID = 'F0000000-0000-0000-0000-000000000004'"));
        // The referral's links (letter 9, persons 1 and 2, main page 5) must be carried the same
        // way.
        Assert.Equal(1, count(@"Erjah WHERE GLetterID = 'A9000000-0000-0000-0000-000000000009' AND GSenderID = 'B0000000-0000-0000-0000-000000000001'
            AND GReceiverID = 'B0000000-0000-0000-0000-000000000002' AND GMainPageID = 'A5000000-0000-0000-0000-000000000005'"));
        // The attachment's GOperID gets the letter's GUID, its file name moves to AttachedFilePath
        // and its bytes to FileData.
        Assert.Equal(1, count("AttachedFiles WHERE GOperID = 'A9000000-0000-0000-0000-000000000009' AND AttachedFilePath = N'نامه.pdf' AND FileData = @file"));
        // The message attachment's int MessageID 6 becomes message 6's GUID.
        Assert.Equal("A6000000-0000-0000-0000-000000000006", sql("SELECT GMessageID FROM MessageAttachedFiles")?.ToString().ToUpper());
        // The count runs only if the view exists with a CtrlSize column; on this fresh catalog it
        // finds no such rows.
        Assert.Equal(0, count("View_SecCustomView WHERE CtrlSize IS NOT NULL"));
    }

    /// <summary>A UI-thread error while the log file cannot be opened (here a folder stands in its place): the error's own message is shown.</summary>
    [Fact]
    public void UiThreadError_IsShownWhenTheLogFileCannotBeWritten()
    {
        string log = Path.Combine(Application.StartupPath, "Secretariat.Log");
        // A folder created at the log file's path makes opening that file fail.
        Directory.CreateDirectory(log);
        try
        {
            MethodInfo handler = typeof(CGlobalValue).Assembly.GetType("Secretariat.Program").GetMethod("Application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic);
            // The handler gets a TimeoutException and must show exactly one message box, captioned
            // with that error's text.
            Assert.Equal(new[] { "MessageBoxForm:کمبود زمان" }, Ui.Windows(() => handler.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new TimeoutException()) })));
        }
        finally
        {
            // Directory.Delete with no recursive flag removes only an empty folder, which this one
            // still is.
            Directory.Delete(log);
        }
    }
}
