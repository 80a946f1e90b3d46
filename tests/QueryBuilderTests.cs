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

    [Fact]
    public void Query_FromTwoRelatedTables_JoinsRunsAndFaxes()
    {
        var mgr = new QueryBuilderManager();
        var canvas = new Panel();
        canvas.CreateControl();
        mgr.Container = canvas;
        mgr.AddTable("tblEmploy", "پرسنل", 0, 0);
        mgr.AddTable("StructureToPerson", "سمت پرسنل", 200, 0);
        Assert.Single(mgr.AllLines);

        DataTable rows = new DataTable();
        foreach (string c in new[] { "TableName", "Alias", "Filter" }) rows.Columns.Add(c);
        rows.Columns.Add("output", typeof(bool)); rows.Columns.Add("SortType", typeof(int)); rows.Columns.Add("SortOrder", typeof(int)); rows.Columns.Add("AggregateFunction", typeof(int));
        for (int i = 1; i < 8; i++) rows.Columns.Add("Filter" + i);
        DataRow r = rows.NewRow(); r["TableName"] = "TBLEMPLOY.[empName]"; r["output"] = true; r["AggregateFunction"] = 0; rows.Rows.Add(r);
        string query = mgr.CreateQuery(rows);
        DataSet ds;
        SqlHelper.FillData(query, out ds);
        Assert.Contains("[GPersonID]", query);
        Assert.Equal(Convert.ToInt32(Sql("SELECT COUNT(*) FROM StructureToPerson s INNER JOIN tblEmploy e ON s.GPersonID = e.GempID")), ds.Tables[0].Rows.Count);

        string pdf = Path.GetTempFileName();
        string outbox = Path.Combine(Path.GetTempPath(), "h10_fax_" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("FAX_OUTBOX", outbox);
        typeof(frmQueryBuilder).GetMethod("SendFax", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmQueryBuilder)), new object[] { "02112345678", "دفتر", "گزارش", pdf });
        Assert.Single(Directory.GetFiles(outbox, "*.pdf"));
        Assert.Contains("Number: 02112345678", File.ReadAllText(Directory.GetFiles(outbox, "*.txt").Single()));
    }

    [Fact]
    public void SavedQuery_LoadedAndSteppedThrough_FillsTheResultGrid()
    {
        DataTable rows = null;
        Run(new frmQueryBuilder(ReportKind.PrintReport, "SELECT  TBLEMPLOY.[EMPNAME]  FROM  TBLEMPLOY,STRUCTURETOPERSON  WHERE (1=1) AND STRUCTURETOPERSON.[GPERSONID]  =  TBLEMPLOY.[GEMPID]"), null, f => f.BeginInvoke((Action)delegate
        {
            GridEX g = Get<GridEX>(f, "gridEX1");
            g.Focus();
            foreach (DataGridViewRow r in g.Rows) foreach (DataGridViewCell c in r.Cells) if (c.Visible) { g.CurrentCell = c; Application.DoEvents(); }
            try { Get<TabControl>(f, "uiTab1").SelectedTab = Get<TabPage>(f, "TabPageTableView"); } catch (NullReferenceException) { } // no result when the query fails
            rows = (DataTable)Get<DataGrid>(f, "dataGrid1").DataSource;
        }));
        Assert.NotNull(rows);
        Assert.Equal(Convert.ToInt32(Sql("SELECT COUNT(*) FROM StructureToPerson s INNER JOIN tblEmploy e ON s.GPersonID = e.GempID")), rows.Rows.Count);
    }
}
