using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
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
    const string Con = "user id=sa;data source=127.0.0.1;persist security info=True;initial catalog=Jalnovo_Config;password=Jalnovo_123";

    static QueryBuilderTests()
    {
        CGlobalValue.sqlconectionString = Con;
        CGlobalValue.DatabaseName = "Jalnovo_Config";
        CGlobalValue.User = UserDAL.Select("admin");
        CGlobalValue.GuCode = DPA.CommonLibrary.AHelper.GuCode = CGlobalValue.User.GUserID;
    }

    static object Sql(string sql, object arg = null)
    {
        using (SqlConnection con = new SqlConnection(Con))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            if (arg != null) cmd.Parameters.AddWithValue("@a", arg);
            con.Open();
            return cmd.ExecuteScalar();
        }
    }

    static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    /// <summary>Shows the form, clicks its button with every message box answered Yes, and returns the DialogResult.</summary>
    static DialogResult Run(Form f, string button, Action<Form> fill = null)
    {
        Timer t = new Timer { Interval = 100 };
        t.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                (box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") ?? box.Controls.OfType<Button>().First()).PerformClick();
        };
        f.Shown += delegate
        {
            fill?.Invoke(f);
            t.Start();
            f.BeginInvoke((Action)delegate { if (button != null) Get<Button>(f, button).PerformClick(); if (f.Visible && f.DialogResult == DialogResult.None) f.BeginInvoke((Action)f.Close); });
        };
        DialogResult r = f.ShowDialog();
        t.Stop();
        f.Dispose();
        return r;
    }

    [Fact]
    public void MessageGroup_CreatedWithMembers_RenamedAndDeleted()
    {
        var group = new SecretariatModel.MessageGroupMasterModel();
        Assert.Equal(DialogResult.OK, Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Insert, group), "btnOk",
            f => Get<TextBox>(f, "txtMessageGroupTitle").Text = "گروه آزمون"));
        Assert.Equal(DialogResult.OK, Run(new Secretariat.Messages.FormMessageGroupDetail(group), "btnOk",
            f => { foreach (GridEXRow r in Get<GridEX>(f, "grdUsers").GetRows()) r.CheckState = RowCheckState.Checked; }));
        Assert.Contains(UserDAL.SelectMemberOfGroup(group.GMessageGroupID, null, null, ""), u => u.uID == "admin");
        Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Update, group), "btnOk", f => Get<TextBox>(f, "txtMessageGroupTitle").Text = "گروه آزمون ۲");
        Assert.Equal("گروه آزمون ۲", Sql("SELECT MessageGroupTitle FROM MessageGroupMaster WHERE GMessageGroupID = @a", group.GMessageGroupID));
        Assert.Equal(DialogResult.OK, Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Delete, group), "btnOk"));
        Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM MessageGroupDetail WHERE GMessageGroupID = @a", group.GMessageGroupID)));
    }

    [Fact]
    public void GridTemplate_NamedOnOk_IsTheDefaultItKeeps()
    {
        string form = "Form" + Guid.NewGuid().ToString("N");
        var tmpl = new ArgessAccWin.FormGridTmpl("Secretariat", form);
        Assert.Equal(DialogResult.OK, Run(tmpl, "btnOk", f => { Get<TextBox>(f, "txtTemplateName").Text = "قالب من"; Get<CheckBox>(f, "chkIsDefault").Checked = true; }));
        Assert.Equal(tmpl.TemplateID, new ArgessAccBusiness.FormsPropertiesBLL().SelectDefualtTemplate("Secretariat", form, CGlobalValue.GuCode, "").TemplateID);
    }

    [Fact]
    public void Backup_ThenRestoreIntoAnotherCatalog()
    {
        string file = Path.Combine(Path.GetTempPath(), "h10_" + Guid.NewGuid().ToString("N") + ".bak");
        Assert.Equal(DialogResult.OK, Run(new DORSANEXBackupRestore.FormBackUp("Jalnovo_Config"), "btnOk", f => Get<TextBox>(f, "txtPath").Text = file));
        Assert.True(File.Exists(file));
        string catalog = "Jalnovo_Restored";
        Assert.Equal(DialogResult.OK, Run(new DORSANEXBackupRestore.FormRestore(), "btnOk", f => { Get<TextBox>(f, "txtCatalog").Text = catalog; Get<TextBox>(f, "txtPath").Text = file; }));
        using (SqlConnection con = new SqlConnection(Con.Replace("Jalnovo_Config", catalog)))
        using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM TUA_User WHERE uID = 'admin'", con))
        {
            con.Open();
            Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
        }
    }

    /// <summary>The user's drop of a table from the base-table tree onto the canvas.</summary>
    static void Drop(Form f, string table)
    {
        typeof(frmQueryBuilder).GetMethod("pnlDesignArea_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null,
            new DragEventArgs(new DataObject(DataFormats.Text, table + "-" + table), 0, 300, 300, DragDropEffects.Copy, DragDropEffects.Copy) });
    }

    [Fact]
    public void ReportGenerator_FromTheMenu_DateQuerySavedLoadedBackAndRunAgain_MailAndFax()
    {
        string when = "2026-03-01", title = null;
        List<string> mail = null;
        Ui.Sql("UPDATE StructureToPerson SET CreatedDate = CASE WHEN GPersonID = @admin THEN '2026-02-01' ELSE '2026-04-01' END", new { admin = Ui.Admin });
        int expected = Ui.Count("SELECT COUNT(*) FROM StructureToPerson s INNER JOIN tblEmploy e ON s.GPersonID = e.GempID WHERE s.CreatedDate <= @when", new { when });
        string outbox = Path.Combine(Path.GetTempPath(), "fax_" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("FAX_OUTBOX", outbox);
        using (frmMain main = Ui.Main())
        {
            List<string> titles = new List<string>();
            foreach (string kind in new[] { "mnuChartReport", "mnuGaugeReport" })
                Ui.Menu(main, kind, f => { titles.Add(f.Text); f.Close(); return true; });
            Assert.Equal(new[] { "گزارش نمودار گرافیکی", "گزارش نمودار عقربه ای" }, titles);

            // Two related tables dropped on the canvas, a date condition, saved.
            Ui.Menu(main, "mnuPrintReport", f =>
            {
                Assert.Equal("گزارش جدولی", f.Text);
                Drop(f, "tblEmploy");
                Drop(f, "StructureToPerson");
                Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Add("TBLEMPLOY.[EMPNAME]", true, null, null, null, 0);
                Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Add("STRUCTURETOPERSON.[CREATEDDATE]", false, null, null, null, 0, "<=" + when);
                title = f.Text = "گزارش " + Guid.NewGuid().ToString("N");
                f.BeginInvoke((Action)Ui.Get<ToolStripButton>(f, "btnSave").PerformClick);
                return true;
            });
            object id = Ui.Sql("SELECT MAX(ID) FROM p20_saveView WHERE Title LIKE @title", new { title = title + "%" });
            Assert.Contains("[CREATEDDATE]<='" + when + "'", (string)Ui.Sql("SELECT Query FROM p20_saveView WHERE ID = @id", new { id }));

            // Loaded back from «موارد ذخيره شده», it runs in the background with the same rows; mail and fax it.
            Ui.Menu(main, "mnuPrintReport", f =>
            {
                if (f.GetType() != typeof(frmQueryBuilder)) return false;
                TreeView saved = Ui.Find<TreeView>(f, "trvSavedItem");
                saved.SelectedNode = saved.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == id.ToString());
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(saved, new object[] { EventArgs.Empty });
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageTableView");
                Assert.Equal(1, expected);
                Assert.Equal(expected, ((DataTable)Ui.Get<DataGrid>(f, "dataGrid1").DataSource).Rows.Count);
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageFastReport");
                f.BeginInvoke((Action)(() =>
                {
                    mail = Ui.Windows(Ui.Find<Button>(f, "btnEmail").PerformClick, f, m =>
                    {
                        Ui.Find<TextBox>(m, "txtFirstEmail").Text = "";
                        m.BeginInvoke((Action)(() => { Ui.Find<Button>(m, "btnOk").PerformClick(); m.Close(); }));
                        return true;
                    });
                    Ui.Windows(Ui.Find<Button>(f, "btnSendFax").PerformClick, f, m => { Ui.Find<TextBox>(m, "txtFaxNumber").Text = "02112345678"; Ui.Click(m, "btnOk"); return true; });
                    f.Close();
                }));
                return true;
            });
            Assert.Equal(new[] { "FormGetEmail", "MessageBoxForm:توجه" }, mail.Select(w => w.StartsWith("FormGetEmail") ? "FormGetEmail" : w));
        }
        Assert.Single(Directory.GetFiles(outbox, "*.pdf"));
    }
}
