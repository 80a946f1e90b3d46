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
    static QueryBuilderTests()
    {
        Ui.Login();
    }

    [Fact]
    public void MessageGroup_CreatedWithMembers_RenamedAndDeleted()
    {
        var group = new SecretariatModel.MessageGroupMasterModel();
        Assert.Equal(DialogResult.OK, Ui.Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Insert, group), "btnOk",
            f => Ui.Get<TextBox>(f, "txtMessageGroupTitle").Text = "گروه آزمون"));
        Assert.Equal(DialogResult.OK, Ui.Run(new Secretariat.Messages.FormMessageGroupDetail(group), "btnOk",
            f => { foreach (GridEXRow r in Ui.Get<GridEX>(f, "grdUsers").GetRows()) r.CheckState = RowCheckState.Checked; }));
        Assert.Contains(UserDAL.SelectMemberOfGroup(group.GMessageGroupID, null, null, ""), u => u.uID == "admin");
        Ui.Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Update, group), "btnOk", f => Ui.Get<TextBox>(f, "txtMessageGroupTitle").Text = "گروه آزمون ۲");
        Assert.Equal("گروه آزمون ۲", Ui.Sql("SELECT MessageGroupTitle FROM MessageGroupMaster WHERE GMessageGroupID = @a", new { a = group.GMessageGroupID }));
        Assert.Equal(DialogResult.OK, Ui.Run(new Secretariat.Messages.frmMessageGroupMaster(SecretariatModel.FormMode.Delete, group), "btnOk"));
        Assert.Equal(0, Convert.ToInt32(Ui.Sql("SELECT COUNT(*) FROM MessageGroupDetail WHERE GMessageGroupID = @a", new { a = group.GMessageGroupID })));
    }

    [Fact]
    public void GridTemplate_NamedOnOk_IsTheDefaultItKeeps()
    {
        string form = "Form" + Guid.NewGuid().ToString("N");
        var tmpl = new ArgessAccWin.FormGridTmpl("Secretariat", form);
        Assert.Equal(DialogResult.OK, Ui.Run(tmpl, "btnOk", f => { Ui.Get<TextBox>(f, "txtTemplateName").Text = "قالب من"; Ui.Get<CheckBox>(f, "chkIsDefault").Checked = true; }));
        Assert.Equal(tmpl.TemplateID, new ArgessAccBusiness.FormsPropertiesBLL().SelectDefualtTemplate("Secretariat", form, CGlobalValue.GuCode, "").TemplateID);
    }

    [Fact]
    public void Backup_ThenRestoreIntoAnotherCatalog()
    {
        string file = Path.Combine(Path.GetTempPath(), "h10_" + Guid.NewGuid().ToString("N") + ".bak");
        Assert.Equal(DialogResult.OK, Ui.Run(new DORSANEXBackupRestore.FormBackUp("Jalnovo_Config"), "btnOk", f => Ui.Get<TextBox>(f, "txtPath").Text = file));
        Assert.True(File.Exists(file));
        string catalog = "Jalnovo_Restored";
        Assert.Equal(DialogResult.OK, Ui.Run(new DORSANEXBackupRestore.FormRestore(), "btnOk", f => { Ui.Get<TextBox>(f, "txtCatalog").Text = catalog; Ui.Get<TextBox>(f, "txtPath").Text = file; }));
        using (SqlConnection con = new SqlConnection(Ui.Con.Replace("Jalnovo_Config", catalog)))
        using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM TUA_User WHERE uID = @user", con))
        {
            cmd.Parameters.AddWithValue("@user", "admin");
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
        Ui.Sql("UPDATE StructureToPerson SET CreatedDate = CASE WHEN GPersonID = @admin THEN @early ELSE @late END", new { admin = Ui.Admin, early = "2026-02-01", late = "2026-04-01" });
        int expected = Ui.Count("SELECT COUNT(*) FROM StructureToPerson s INNER JOIN tblEmploy e ON s.GPersonID = e.GempID WHERE s.CreatedDate <= @when", new { when });
        string outbox = Path.Combine(Path.GetTempPath(), "fax_" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("FAX_OUTBOX", outbox);
        using (frmMain main = Ui.Main())
        {
            List<string> titles = new List<string>();
            foreach (string kind in new[] { "mnuChartReport", "mnuGaugeReport" })
                Ui.Menu(main, kind, f => { titles.Add(f.Text); f.Close(); return true; });
            Assert.Equal(new[] { "گزارش نمودار گرافیکی", "گزارش نمودار عقربه ای" }, titles);

            // The gauge's needle stands at a COUNT query's value.
            double needle = -1;
            Ui.Menu(main, "mnuGaugeReport", f =>
            {
                Drop(f, "tblEmploy");
                Ui.Get<DataSet>(f, "dsFilterTable").Tables["FilterTable"].Rows.Add("TBLEMPLOY.[GEMPID]", true, null, null, null, 2);
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageTableView");
                Ui.Find<TabControl>(f, "uiTab1").SelectedTab = Ui.Get<TabPage>(f, "TabPageGauge");
                needle = Ui.Get<Dundas.Gauges.WinControl.GaugeContainer>(f, "gaugeContainer1").CircularGauges[0].Pointers[0].Value;
                f.Close();
                return true;
            });
            Assert.Equal(Ui.Count("SELECT COUNT(*) FROM tblEmploy"), needle);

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
                        if (!(m is DORSANEX.FastReports.FormGetEmail)) { m.Close(); return true; } // an error box
                        Ui.Find<TextBox>(m, "txtFirstEmail").Text = "";
                        m.BeginInvoke((Action)(() => { try { Ui.Find<Button>(m, "btnOk").PerformClick(); } finally { m.Close(); } }));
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
