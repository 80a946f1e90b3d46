/*
 * Drives the application's own windows against the Jalnovo_Config database from start to finish.
 * Each test fills a form through Ui's helpers, presses its button, and checks the result with
 * direct SQL or with the form's controls. The message group and grid template tests go through
 * Ui.Run on modal forms, and the backup test writes a file and restores it into a second catalog.
 * The report generator tests open the query builder from the main menu and work on it through
 * Drop, Shown, Load and Use, which reach private handlers and fields by reflection. Names that
 * must not clash are built from new Guids, and the last test removes its own rows in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Secretariat;
using SecretariatDAL;
using Xunit;

/// <summary>Issue 10's jobs on Jalnovo_Config: message groups, grid templates, backup and restore, the query builder's canvas and fax.</summary>
public class QueryBuilderTests
{
    /// <summary>
    /// Sets the globals the way the admin's login does before any test of the class runs, so every
    /// test starts from the admin's session.
    /// </summary>
    static QueryBuilderTests()
    {
        Ui.Login();
    }

    [Fact]
    public void MessageGroup_CreatedWithMembers_RenamedAndDeleted()
    {
        var group = new SecretariatModel.MessageGroupMasterModel();
        // The later steps use group.GMessageGroupID, so they rely on the insert form writing the
        // new key into this same model object.
        Assert.Equal(DialogResult.OK, Ui.Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Insert, group), "btnOk",
            f => Ui.Get<TextBox>(f, "txtMessageGroupTitle").Text = "گروه آزمون"));
        // Every user row of the grid is checked before OK, so the admin must turn up among the
        // group's members.
        Assert.Equal(DialogResult.OK, Ui.Run(new Secretariat.Messages.FormMessageGroupDetail(group), "btnOk",
            f => { foreach (GridEXRow r in Ui.Get<GridEX>(f, "grdUsers").GetRows()) r.CheckState = RowCheckState.Checked; }));
        Assert.Contains(UserDAL.SelectMemberOfGroup(group.GMessageGroupID, null, null, ""), u => u.uID == "admin");
        // Update mode with the same model; the new title is then read straight from
        // MessageGroupMaster, not through the form.
        Ui.Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Update, group), "btnOk", f => Ui.Get<TextBox>(f, "txtMessageGroupTitle").Text = "گروه آزمون ۲");
        Assert.Equal("گروه آزمون ۲", Ui.Sql("SELECT MessageGroupTitle FROM MessageGroupMaster WHERE GMessageGroupID = @a", new { a = group.GMessageGroupID }));
        Assert.Equal(DialogResult.OK, Ui.Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Delete, group), "btnOk"));
        // After the delete, no member rows may remain for the group's key.
        Assert.Equal(0, Convert.ToInt32(Ui.Sql("SELECT COUNT(*) FROM MessageGroupDetail WHERE GMessageGroupID = @a", new { a = group.GMessageGroupID })));
    }

    [Fact]
    public void GridTemplate_NamedOnOk_IsTheDefaultItKeeps()
    {
        // A fresh form name means no template is stored for it yet, so the one saved here must be
        // the default that the lookup returns.
        string form = "Form" + Guid.NewGuid().ToString("N");
        var tmpl = new ArgessAccWin.FormGridTmpl("Secretariat", form);
        Assert.Equal(DialogResult.OK, Ui.Run(tmpl, "btnOk", f => { Ui.Get<TextBox>(f, "txtTemplateName").Text = "قالب من"; Ui.Get<CheckBox>(f, "chkIsDefault").Checked = true; }));
        // The lookup uses the GuCode that Ui.Login set for the admin.
        Assert.Equal(tmpl.TemplateID, new ArgessAccBusiness.FormsPropertiesBLL().SelectDefualtTemplate("Secretariat", form, CGlobalValue.GuCode, "").TemplateID);
    }

    [Fact]
    public void Backup_ThenRestoreIntoAnotherCatalog()
    {
        // A unique file in the temp folder, so a repeated run never restores an older backup.
        string file = Path.Combine(Path.GetTempPath(), "h10_" + Guid.NewGuid().ToString("N") + ".bak");
        Assert.Equal(DialogResult.OK, Ui.Run(new DORSANEXBackupRestore.FormBackUp("Jalnovo_Config"), "btnOk", f => Ui.Get<TextBox>(f, "txtPath").Text = file));
        Assert.True(File.Exists(file));
        string catalog = "Jalnovo_Restored";
        // Restores the same file under a different catalog name, which leaves Jalnovo_Config
        // untouched.
        Assert.Equal(DialogResult.OK, Ui.Run(new DORSANEXBackupRestore.FormRestore(), "btnOk", f => { Ui.Get<TextBox>(f, "txtCatalog").Text = catalog; Ui.Get<TextBox>(f, "txtPath").Text = file; }));
        // Reuses the connection string with only its catalog swapped; finding the admin row shows
        // that the restored copy holds the users table's data.
        using (SqlConnection con = new SqlConnection(Ui.Con.Replace("Jalnovo_Config", catalog)))
        using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM TUA_User WHERE uID = @user", con))
        {
            cmd.Parameters.AddWithValue("@user", "admin");
            con.Open();
            Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
        }
    }

    /// <summary>The user's drop of a table from the base-table tree onto the canvas at (x, y) of the canvas; the event gives the screen point.</summary>
    static void Drop(Form f, string table, int x = 20, int y = 20)
    {
        // DragEventArgs carries screen coordinates, so the canvas point is converted with the
        // panel's PointToScreen; the placement check in the filter test relies on the handler
        // mapping it back.
        Point at = Ui.Find<Panel>(f, "pnlDesignArea").PointToScreen(new Point(x, y));
        // Calls the private drop handler by reflection with no sender; the dragged text is the
        // table name written twice around a hyphen.
        typeof(frmQueryBuilder).GetMethod("pnlDesignArea_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null,
            new DragEventArgs(new DataObject(DataFormats.Text, table + "-" + table), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
    }

    /// <summary>The user goes back to the design page and then to the grid page; the column's values as the grid shows them.</summary>
    static List<string> Shown(Form f, string column)
    {
        // Setting SelectedTab to the tab already selected raises no change, so the design page is
        // selected first to make the move to the grid page a real switch.
        Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageQuery");
        Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageTableView");
        // Reads the values from the grid's bound DataTable, as strings, in the order of its rows.
        return ((DataTable)Ui.Get<DataGrid>(f, "dataGrid1").DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();
    }

    [Fact]
    public void ReportGenerator_FromTheMenu_DateQuerySavedLoadedBackAndRunAgain_MailAndFax()
    {
        // title is filled inside the save callback and read after that window closes.
        string when = "2026-03-01", title = null;
        List<string> mail = null;
        // Every StructureToPerson row gets the later value except the admin's, which gets the
        // earlier one; with the cutoff between them, only the admin's rows fall on or before it.
        Ui.Sql("UPDATE StructureToPerson SET CreatedDate = CASE WHEN GPersonID = @admin THEN @early ELSE @late END", new { admin = Ui.Admin, early = "2026-02-01", late = "2026-04-01" });
        // Takes the expected count from the same join the saved report uses, so the grid can be
        // compared with it.
        int expected = Ui.Count("SELECT COUNT(*) FROM StructureToPerson s INNER JOIN tblEmploy e ON s.GPersonID = e.GempID WHERE s.CreatedDate <= @when", new { when });
        // A new folder name under the temp path; the final assertion expects exactly one PDF in it
        // after the fax.
        string outbox = Path.Combine(Path.GetTempPath(), "fax_" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("FAX_OUTBOX", outbox);
        using (frmMain main = Ui.Main())
        {
            List<string> titles = new List<string>();
            // Each window is only recorded by its caption and closed, so this checks that the two
            // menu items open their screens in this order.
            foreach (string kind in new[] { "mnuChartReport", "mnuGaugeReport" })
                Ui.Menu(main, kind, f => { titles.Add(f.Text); f.Close(); return true; });
            Assert.Equal(new[] { "گزارش نمودار گرافیکی", "گزارش نمودار عقربه ای" }, titles);

            // The gauge's needle stands at a COUNT query's value.
            double needle = -1;
            Ui.Menu(main, "mnuGaugeReport", f =>
            {
                // Code 2 in AggregateFunction, the sixth value, is expected to turn the employee
                // key into a count, as the needle check against COUNT(*) of tblEmploy shows.
                Drop(f, "tblEmploy");
                Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Add("TBLEMPLOY.[GEMPID]", true, null, null, null, 2);
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageTableView");
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageGauge");
                // The needle is the first pointer of the first circular gauge, read while the form
                // is still open.
                needle = Ui.Get<Dundas.Gauges.WinControl.GaugeContainer>(f, "gaugeContainer1").CircularGauges[0].Pointers[0].Value;
                f.Close();
                return true;
            });
            // needle starts at -1, so a gauge that never got a value fails here.
            Assert.Equal(Ui.Count("SELECT COUNT(*) FROM tblEmploy"), needle);

            // Two related tables dropped on the canvas, a date condition, saved.
            Ui.Menu(main, "mnuPrintReport", f =>
            {
                Assert.Equal("گزارش جدولی", f.Text);
                Drop(f, "tblEmploy");
                Drop(f, "StructureToPerson");
                Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Add("TBLEMPLOY.[EMPNAME]", true, null, null, null, 0);
                // The second value false and a filter of "<=" plus the cutoff form the date
                // condition; the saved query text must then hold the comparison with the value in
                // quotes.
                Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Add("STRUCTURETOPERSON.[CREATEDDATE]", false, null, null, null, 0, "<=" + when);
                // A Guid in the title makes the saved row findable with LIKE, and the trailing %
                // also allows for anything the save appends.
                title = f.Text = "گزارش " + Guid.NewGuid().ToString("N");
                // BeginInvoke holds the save until this timer tick returns, so the same timer can
                // answer the windows the save opens.
                f.BeginInvoke((Action)Ui.Get<ToolStripButton>(f, "btnSave").PerformClick);
                return true;
            });
            // MAX(ID) picks the newest row if several titles match.
            object id = Ui.Sql("SELECT MAX(ID) FROM p20_saveView WHERE Title LIKE @title", new { title = title + "%" });
            Assert.Contains("[CREATEDDATE]<='" + when + "'", (string)Ui.Sql("SELECT Query FROM p20_saveView WHERE ID = @id", new { id }));

            // Loaded back from «موارد ذخيره شده», it runs in the background with the same rows; mail and fax it.
            Ui.Menu(main, "mnuPrintReport", f =>
            {
                // Returning false leaves a window unanswered, so it is offered again on the next
                // tick; only the query builder is acted on.
                if (f.GetType() != typeof(frmQueryBuilder)) return false;
                TreeView saved = Ui.Find<TreeView>(f, "trvSavedItem");
                // Single fails the test when no node, or more than one, carries the saved ID in
                // its Tag.
                saved.SelectedNode = saved.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == id.ToString());
                // OnDoubleClick is protected, so reflection raises it the way a user's
                // double-click would.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(saved, new object[] { EventArgs.Empty });
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageTableView");
                // Checks the setup first: exactly one joined row may fall before the cutoff, or
                // the grid comparison below would prove little.
                Assert.Equal(1, expected);
                Assert.Equal(expected, ((DataTable)Ui.Get<DataGrid>(f, "dataGrid1").DataSource).Rows.Count);
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageFastReport");
                // Email and fax run after this tick ends; the Ui.Windows calls inside nest, and
                // only the innermost timer answers while they run.
                f.BeginInvoke((Action)(() =>
                {
                    // Any window other than the email form is closed and still recorded.
                    mail = Ui.Windows(Ui.Find<Button>(f, "btnEmail").PerformClick, f, m =>
                    {
                        if (!(m is DORSANEX.FastReports.FormGetEmail)) { m.Close(); return true; } // an error box
                        // With an empty first address, the send is expected to stop with a message
                        // box, which the check after the menu call requires next to the email
                        // form.
                        Ui.Find<TextBox>(m, "txtFirstEmail").Text = "";
                        // OK is pressed after this tick, and finally closes the email form even
                        // when the click throws or leaves the form open.
                        m.BeginInvoke((Action)(() => { try { Ui.Find<Button>(m, "btnOk").PerformClick(); } finally { m.Close(); } }));
                        return true;
                    });
                    // Ui.Click presses OK after this tick, and the timer closes any message boxes
                    // the fax opens.
                    Ui.Windows(Ui.Find<Button>(f, "btnSendFax").PerformClick, f, m => { Ui.Find<TextBox>(m, "txtFaxNumber").Text = "02112345678"; Ui.Click(m, "btnOk"); return true; });
                    f.Close();
                }));
                return true;
            });
            // The email form's caption varies, so only its type name is compared; the message box
            // entry keeps its caption.
            Assert.Equal(new[] { "FormGetEmail", "MessageBoxForm:توجه" }, mail.Select(w => w.StartsWith("FormGetEmail") ? "FormGetEmail" : w));
        }
        // GetFiles throws if the outbox folder was never created.
        Assert.Single(Directory.GetFiles(outbox, "*.pdf"));
    }

    /// <summary>The user double-clicks the saved query in «موارد ذخيره شده».</summary>
    static void Load(Form f, object id)
    {
        TreeView saved = Ui.Find<TreeView>(f, "trvSavedItem");
        saved.SelectedNode = saved.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == id.ToString());
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(saved, new object[] { EventArgs.Empty });
    }

    /// <summary>Runs use on the open report generator once its opening is done, so that the boxes it shows get answered; then closes it.</summary>
    static List<string> Use(frmMain main, Action<Form> use, ref Exception error)
    {
        // An exception thrown inside the deferred call would reach the message loop and not the
        // test, so it is kept here and handed out after the menu call returns.
        Exception failed = null;
        List<string> seen = Ui.Menu(main, "mnuPrintReport", f =>
        {
            // Other windows are refused and offered again; Windows handles message boxes itself.
            if (f.GetType() != typeof(frmQueryBuilder)) return false;
            // use runs after the opening tick returns, which leaves the timer free to answer the
            // windows it opens; closing in finally lets the menu call finish even when use throws.
            f.BeginInvoke((Action)(() =>
            {
                try { use(f); }
                catch (Exception ex) { failed = ex; }
                finally { f.Close(); }
            }));
            return true;
        });
        // Only the first failure across a test's several Use calls is kept.
        error = error ?? failed;
        // The query builder's caption holds the report title, so its entry is cut to the type
        // name, while message boxes keep their captions.
        return seen.Select(w => w.StartsWith("frmQueryBuilder") ? "frmQueryBuilder" : w).ToList();
    }

    [Fact]
    public void ReportGenerator_FromTheMenu_FiltersWithQuotesAndInLists_SortedQuerySavedAndLoadedBack_FailedQueryReturnsToDesign()
    {
        // The apostrophe in the employee name checks that a quote in a filter value does not break
        // the query; the eight-character key keeps names, codes and titles unique to each run.
        string key = Guid.NewGuid().ToString("N").Substring(0, 8), name = "O'Neil " + key, title = "گزارش " + key;
        Exception error = null;
        Point placed = Point.Empty;
        List<string> one = null, two = null, families = null;
        string after = null;
        string[] filters = null;
        // The inserted employee's code, family and father are all the key, so cleanup finds the
        // row by empCode and the sort check can recognise it.
        Ui.Sql("INSERT INTO tblEmploy (GempID, empCode, empName, empFamily, empFather) VALUES (NEWID(), @key, @name, @key, @key)", new { key, name });
        try
        {
            using (frmMain main = Ui.Main())
            {
                List<string> seen = Use(main, f =>
                {
                    // The table lands where it is dropped.
                    Drop(f, "tblEmploy", 40, 30);
                    // The canvas must hold exactly one table view, placed at the canvas point
                    // passed to Drop.
                    placed = Ui.Find<Panel>(f, "pnlDesignArea").Controls.OfType<HRTableView>().Single().Location;
                    // A row typed into the grid has no aggregate function; its filter holds a quote.
                    DataTable rows = Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"];
                    // AggregateFunction, the sixth value, is left null and the name goes in
                    // Filter; one must then list just the inserted employee.
                    rows.Rows.Add("TBLEMPLOY.[EMPNAME]", true, null, null, null, null, name);
                    one = Shown(f, "empName");
                    // IN with a value in each of two filter columns.
                    rows.Rows[0]["AggregateFunction"] = 5;
                    rows.Rows[0]["Filter1"] = "کارشناس";
                    two = Shown(f, "empName");
                    // The user's own query that the server refuses: its error is shown and the design page comes back.
                    Ui.Get<TextBox>(f, "txtQuery").Text = "SELECT * FROM NoSuchTable" + key;
                    Ui.Get<CheckBox>(f, "checkBox1").Checked = true;
                    Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageQuery");
                    Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageTableView");
                    // The failed run shows as the selected tab going back to TabPageQuery, and its
                    // error box appears in seen.
                    after = Ui.Find<TabControl>(f, "uiTab1").SelectedTab.Name;
                    // With no rows to show, the report page still opens.
                    Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageFastReport");
                }, ref error);
                Assert.Null(error);
                // Compared with the canvas point, not the screen point that Drop hands to the
                // handler.
                Assert.Equal(new Point(40, 30), placed);
                Assert.Equal(new[] { name }, one);
                Assert.Equal(new[] { "کارشناس", name }.OrderBy(n => n), two.OrderBy(n => n));
                Assert.Equal("TabPageQuery", after);
                Assert.Equal(new[] { "frmQueryBuilder", "MessageBoxForm:خطا" }, seen);

                // Two names, sorted by family descending, saved; loaded back, the filters and the order come back with them.
                Use(main, f =>
                {
                    Drop(f, "tblEmploy");
                    DataTable rows = Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"];
                    // Two values for the name column, one in Filter and one in Filter1.
                    rows.Rows.Add("TBLEMPLOY.[EMPNAME]", true, null, null, null, 0, name, "مدیر");
                    // The family row carries only ordering values, and the expected sort is family
                    // descending.
                    rows.Rows.Add("TBLEMPLOY.[EMPFAMILY]", true, null, 0, 1, 0);
                    f.Text = title;
                    // Clicked directly: use already runs outside the timer tick, so the timer can
                    // answer whatever the save opens.
                    Ui.Get<ToolStripButton>(f, "btnSave").PerformClick();
                }, ref error);
                // Runs before the IN query is saved, so title plus % cannot yet match that later
                // row.
                object id = Ui.Sql("SELECT MAX(ID) FROM p20_saveView WHERE Title LIKE @title", new { title = title + "%" });
                seen = Use(main, f =>
                {
                    Load(f, id);
                    // Joins each filter row's TableName, Filter, Filter1 and SortType with spaces,
                    // so empty values show as double spaces.
                    filters = Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Cast<DataRow>()
                        .Select(r => r["TableName"] + " " + r["Filter"] + " " + r["Filter1"] + " " + r["SortType"]).ToArray();
                    families = Shown(f, "empFamily");
                }, ref error);
                Assert.Null(error);
                Assert.Equal(new[] { "frmQueryBuilder" }, seen);
                // The loaded filters carry an "= " prefix, and the name comes back in upper case
                // with its apostrophe.
                Assert.Equal(new[] { "TBLEMPLOY.[EMPNAME] = " + name.ToUpper() + " = مدیر ", "TBLEMPLOY.[EMPFAMILY]   0" }, filters);
                // The inserted employee, whose family is the key, is expected last in the
                // descending order, after the two other matches.
                Assert.Equal(new[] { "عامل", "سیستم", key }, families);

                // An IN query, which the designer cannot show, still runs as it was saved.
                Use(main, f =>
                {
                    Drop(f, "tblEmploy");
                    // Code 5 with a single value saves an IN query.
                    Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Add("TBLEMPLOY.[EMPNAME]", true, null, null, null, 5, "کارشناس");
                    f.Text = title + " IN";
                    Ui.Get<ToolStripButton>(f, "btnSave").PerformClick();
                }, ref error);
                // The " IN" suffix tells this row apart from the one saved earlier under the same
                // title.
                id = Ui.Sql("SELECT MAX(ID) FROM p20_saveView WHERE Title LIKE @title", new { title = title + " IN%" });
                seen = Use(main, f =>
                {
                    Load(f, id);
                    one = Shown(f, "empName");
                }, ref error);
                Assert.Null(error);
                // Loading this query shows the query builder and one message box with an empty
                // caption.
                Assert.Equal(new[] { "frmQueryBuilder", "MessageBoxForm:" }, seen);
                // The saved IN query still returns exactly one employee with the given name.
                Assert.Equal(new[] { "کارشناس" }, one);
            }
        }
        finally
        {
            // Runs even when an assertion fails, and removes the inserted employee and every saved
            // report whose title starts with the run's title, the IN one included.
            Ui.Sql("DELETE FROM tblEmploy WHERE empCode = @key", new { key });
            Ui.Sql("DELETE FROM p20_saveView WHERE Title LIKE @title", new { title = title + "%" });
        }
    }
}
