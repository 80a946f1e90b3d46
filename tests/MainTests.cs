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
    const string Con = "user id=sa;data source=127.0.0.1;persist security info=True;initial catalog=Jalnovo_Config;password=Jalnovo_123";
    static readonly Guid AdminEmploy = new Guid("7A5E0000-0000-4000-8000-000000000001");

    static MainTests()
    {
        CGlobalValue.sqlconectionString = Con;
        CGlobalValue.DatabaseName = "Jalnovo_Config";
    }

    static T Find<T>(Control c, string name) where T : Control
    {
        return (T)c.Controls.Find(name, true)[0];
    }

    /// <summary>Clicks after the timer's tick returns, so the tick can answer the windows the click opens.</summary>
    static void Click(Form f, string button)
    {
        f.BeginInvoke((Action)Find<Button>(f, button).PerformClick);
    }

    static object Sql(string sql)
    {
        using (SqlConnection con = new SqlConnection(Con))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            con.Open();
            return cmd.ExecuteScalar();
        }
    }

    /// <summary>
    /// Runs act while a timer answers each window that opens (but main): a message box with box (None: closed), any other
    /// through answer until it returns true (it closes the window; none given: closed). Returns each answered window's type and caption.
    /// </summary>
    static List<string> Windows(Action act, Form main = null, Func<Form, bool> answer = null, DialogResult box = DialogResult.None)
    {
        List<string> seen = new List<string>();
        HashSet<Form> done = new HashSet<Form>();
        Timer timer = new Timer { Interval = 150 };
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible && !done.Contains(f)).ToList())
            {
                bool msg = f.GetType().Name == "MessageBoxForm";
                if (!msg && answer != null && !answer(f))
                    continue;
                done.Add(f);
                seen.Add(f.GetType().Name + ":" + f.Text);
                if (msg && box != DialogResult.None)
                    f.DialogResult = box;
                else if (msg || answer == null)
                    f.Close();
            }
        };
        timer.Start();
        try { act(); }
        finally { timer.Stop(); }
        Application.DoEvents();
        return seen;
    }

    static frmMain Main()
    {
        CGlobalValue.User_Code = "admin";
        CGlobalValue.User = UserDAL.Select("admin");
        CGlobalValue.GetPersonByUser();
        frmMain frm = new frmMain();
        frm.Show();
        Application.DoEvents();
        return frm;
    }

    [Fact]
    public void Start_RefusesAWrongPassword_FillsTheGlobals_LogsInAndOut_AndFixTablesRunsAgain()
    {
        // Program.Main reads SQLCONFIG and SqlCon from the host's config: tests/App.config holds them.
        AuditHelper.EnsureAuditTableExists();
        string audit = "SELECT COUNT(*) FROM SecCustomFormsAudit WHERE RecordID = 'admin' AND ActionType = ";
        int logins = Convert.ToInt32(Sql(audit + "'LOGIN_SUCCESS'")), logouts = Convert.ToInt32(Sql(audit + "'LOGOUT'"));

        int tries = 0;
        bool mainShown = false;
        List<string> seen = Windows(() => typeof(CGlobalValue).Assembly.GetType("Secretariat.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null),
            null, f =>
            {
                if (f is frmMain)
                {
                    f.Close();
                    return mainShown = true;
                }
                if (tries > 1 || Application.OpenForms.Cast<Form>().Any(m => m.GetType().Name == "MessageBoxForm"))
                    return false;
                Find<TextBox>(f, "txtUserName").Text = "admin";
                Find<TextBox>(f, "txtPassword").Text = tries++ == 0 ? "wrong" : "admin";
                Click(f, "btnOk");
                return false;
            });

        Assert.Equal(new[] { "MessageBoxForm:خطای ورود", "frmMain" }, seen.Select(w => w.StartsWith("frmMain") ? "frmMain" : w));
        Assert.True(mainShown);
        Assert.Equal(AdminEmploy, CGlobalValue.Person.GempID);
        Assert.Equal(new Guid("6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E00"), JalnovoPayroll.CGolobalValue.GuCode);
        Assert.True(CGlobalValue.year > 1400 && CGlobalValue.GSettingID != Guid.Empty);
        for (int i = 0; i < 50 && Convert.ToInt32(Sql(audit + "'LOGOUT'")) == logouts; i++)
            Thread.Sleep(100);
        Assert.Equal(logins + 1, Convert.ToInt32(Sql(audit + "'LOGIN_SUCCESS'")));
        Assert.Equal(logouts + 1, Convert.ToInt32(Sql(audit + "'LOGOUT'")));

        // The upgrade ran once at the start; a second run leaves the login's data readable.
        new FixTables(Con).SetNewDataChange();
        CGlobalValue.GetPersonByUser();
        Assert.Equal(AdminEmploy, CGlobalValue.Person.GempID);
        Assert.Single(CGlobalValue.Structures);
    }

    [Fact]
    public void Menu_OpensEveryScreen()
    {
        using (frmMain frm = Main())
        {
            List<string> opened = new List<string>();
            foreach (ToolStripMenuItem item in frm.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Where(i => i.Name != "mnuExit")
                .SelectMany(i => i.HasDropDownItems ? i.DropDownItems.Cast<ToolStripMenuItem>() : new[] { i }))
                opened.AddRange(Windows(item.PerformClick, frm).Select(s => s.Split(':')[0]).Where(t => t != "MessageBoxForm"));
            Assert.Equal(new[] { "FormInnerLetterMain", "FormNews", "FormSmsReport", "FormToolsMenu", "frmBasicInfoMenu", "frmUsersMain",
                "FormMessageGroupMasterMain", "frmQueryBuilder", "frmQueryBuilder", "frmQueryBuilder", "FormSheetRange" }, opened);
        }
    }

    [Fact]
    public void Kartabl_ListsAReferralToThePerson_ReferOpensIt_ArchiveTakesItOff()
    {
        string desc = "ارجاع " + Guid.NewGuid().ToString("N");
        Guid letter = new Guid("7A5E0000-0000-4000-8000-000000000111");
        ErjahDAL.Insert(2, 181, letter, "1", desc, 0, 1, 1, DateTime.Now, AdminEmploy, AdminEmploy);
        using (frmMain frm = Main())
        {
            GridEX_Select(frm, "grdKartabl", desc);
            Assert.Equal("FormErjah", Windows(Find<Button>(frm, "btnErjah").PerformClick, frm).Single().Split(':')[0]);
            List<string> seen = Windows(Find<Button>(frm, "btnBaygani").PerformClick, frm, f =>
            {
                Find<TextBox>(f, "txtKelase").Tag = Guid.NewGuid();
                Click(f, "btnOk");
                return true;
            }, DialogResult.Yes);
            Assert.Equal("frmBaygani", seen.First().Split(':')[0]);
            Assert.DoesNotContain(((BindingSource)Find<Janus.Windows.GridEX.GridEX>(frm, "grdKartabl").DataSource).Cast<ErjahModel>(), e => e.ErjahDesc == desc);
        }
    }

    static void GridEX_Select(frmMain frm, string grid, string desc)
    {
        BindingSource bs = (BindingSource)Find<Janus.Windows.GridEX.GridEX>(frm, grid).DataSource;
        bs.Position = bs.Cast<ErjahModel>().ToList().FindIndex(e => e.ErjahDesc == desc);
        Assert.Equal(desc, ((ErjahModel)bs.Current).ErjahDesc);
    }

    [Fact]
    public void CustomForms_TheUsersFormOpensToFillAndToAddAField()
    {
        using (frmMain frm = Main())
        {
            Find<TabControl>(frm, "tabMain").SelectedIndex = 1;
            Application.DoEvents();
            BindingSource bs = (BindingSource)Find<Janus.Windows.GridEX.GridEX>(frm, "grdForms").DataSource;
            bs.Position = bs.Cast<SecCustomFormToUserModel>().ToList().FindIndex(m => m.FormName == "درخواست نمونه");
            Assert.Equal("FormCustomFormMainNew", Windows(Find<Button>(frm, "btnNewForm").PerformClick, frm).Single().Split(':')[0]);
            Assert.Equal("FormSecCustomField", Windows(Find<Button>(frm, "btnFields").PerformClick, frm).Single().Split(':')[0]);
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
            string name = "شاخه " + Guid.NewGuid().ToString("N").Substring(0, 6), root = tree.Nodes[0].Text;
            Func<TreeNode, string, TreeNode> node = null;
            node = (n, text) => n.Text == text ? n : n.Nodes.Cast<TreeNode>().Select(c => node(c, text)).FirstOrDefault(c => c != null);
            Action<string, string, string> branch = (button, on, text) =>
            {
                tree.SelectedNode = node(tree.Nodes[0], on);
                Ui.Windows(Ui.Find<Button>(frm, button).PerformClick, frm, f => { Ui.Find<TextBox>(f, "txtkName").Text = text; Ui.Click(f, "btnOk"); return true; });
            };
            Func<int> rows = () => Ui.Count("SELECT COUNT(*) FROM MainPage WHERE MainPageTitle LIKE @name", new { name = name + "%" });
            Func<string, object> code = title => Ui.Sql("SELECT MainPageCode FROM MainPage WHERE MainPageTitle = @title", new { title });

            branch("btnAddBranch", root, name);
            branch("btnRenameBranch", name, name + "0");
            Assert.NotNull(node(tree.Nodes[0], name + "0"));
            branch("btnAddBranch", name + "0", name + "1");
            branch("btnAddBranch", name + "0", name + "2");
            branch("btnAddBranch", name + "1", name + "3");
            branch("btnAddBranch", name + "3", name + "4");
            Assert.Equal(5, rows());

            // The branch, its child and its grandchild go; the new branch is numbered past its remaining sibling.
            branch("btnDeleteBranch", name + "1", "");
            Assert.Null(node(tree.Nodes[0], name + "1"));
            Assert.Equal(2, rows());
            branch("btnAddBranch", name + "0", name + "5");
            Assert.NotEqual(code(name + "2"), code(name + "5"));
            branch("btnDeleteBranch", name + "0", "");
            Assert.Equal(0, rows());
        }
    }
}
