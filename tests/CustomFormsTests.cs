using System;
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

/// <summary>Custom forms made, filled, edited, deleted (audited), their workflow started and resumed; on Jalnovo_Config.</summary>
public class CustomFormsTests
{
    const string Con = "user id=sa;data source=127.0.0.1;initial catalog=Jalnovo_Config;password=Jalnovo_123";
    static readonly Guid PersonList = new Guid("7A5E0000-0000-4000-8000-000000000071"), Manager = new Guid("7A5E0000-0000-4000-8000-000000000002");

    static CustomFormsTests()
    {
        CGlobalValue.sqlconectionString = Con;
        CGlobalValue.DatabaseName = "Jalnovo_Config";
        CGlobalValue.User = UserDAL.Select("admin");
        CGlobalValue.GetPersonByUser();
        AuditHelper.EnsureAuditTableExists();
    }

    const string Audit = "SELECT COUNT(*) FROM SecCustomFormsAudit WHERE RecordID = @id";

    static T Find<T>(Control c, string name) where T : Control
    {
        return (T)c.Controls.Find(name, true)[0];
    }

    static object Sql(string sql, object arg = null)
    {
        using (SqlConnection con = new SqlConnection(Con))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            cmd.Parameters.AddWithValue("@id", arg ?? DBNull.Value);
            con.Open();
            return cmd.ExecuteScalar();
        }
    }

    static void Click(Form f, string button)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList())
                box.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
        };
        timer.Start();
        try { Find<Button>(f, button).PerformClick(); }
        finally { timer.Stop(); }
    }

    static void Field(SecCustomFormsModel form, string name, int kind, string size = null, Guid list = default(Guid), string depend = null)
    {
        using (FormSecCustomField frm = new FormSecCustomField(FormMode.Insert, form, null))
        {
            frm.Show();
            Find<RadioButton>(frm, "rb" + kind).PerformClick();
            Find<TextBox>(frm, "txtFieldCaption").Text = Find<TextBox>(frm, "txtFieldName").Text = name ?? "None";
            Find<TextBox>(frm, "txtFieldOrder").Text = "1";
            if (size != null) Find<TextBox>(frm, "txtFieldSize" + kind).Text = size;
            if (list != Guid.Empty) Find<ComboBox>(frm, kind == 7 ? "cmbLovFieldValue" : "cmbLovFieldValueDepend").SelectedValue = list;
            if (depend != null) Find<TextBox>(frm, "txtDependent").Text = depend;
            Click(frm, "btnOk");
        }
    }

    /// <summary>A form over a new table (with a workflow when flow): number, person list and its dependent field.</summary>
    static SecCustomFormsModel NewForm(bool flow)
    {
        string xaml = Path.Combine(Path.GetTempPath(), "leave.xaml");
        File.WriteAllText(xaml, "<Activity x:Class=\"Leave\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" />");
        using (FormSelectKindNewForm frm = new FormSelectKindNewForm())
        {
            frm.Show();
            Find<TextBox>(frm, "txtFormName").Text = Find<TextBox>(frm, "txtFormCode").Text = "T1";
            Find<RadioButton>(frm, "rbNewTable").Checked = true;
            Find<TextBox>(frm, "txtTableName").Text = "Leave" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Find<TextBox>(frm, "txtProcessFile").Text = flow ? xaml : "";
            Click(frm, "btnCreate");
            Field(frm.SecCustomForms, "Days", 2, "3");
            Field(frm.SecCustomForms, "Deputy", 7, list: PersonList);
            Field(frm.SecCustomForms, null, 8, list: PersonList, depend: "empFamily");
            return SecCustomFormsDAL.Select(frm.SecCustomForms.GFormID);
        }
    }

    static FormCustomFormMainNew Open(FormCustomFormMainNew frm)
    {
        frm.Show();
        Application.DoEvents();
        return frm;
    }

    [Fact]
    public void Form_GetsAColumnPerField_AndTheDependentFieldFollowsItsList()
    {
        SecCustomFormsModel form = NewForm(false);
        var fields = SecCustomFormsDetailDAL.SelectAll(form.GFormID, Guid.Empty, null, null, "");
        Assert.Equal(new[] { "Days:2", "GDeputyID:7", "empFamily:8" }, fields.Select(f => f.FieldName + ":" + f.FieldTypeCode));
        Assert.Equal("empFamily", SecCustomFormsDetailDAL.SelectDependField(form.GFormID, fields[1].GFieldsID, null, null, "").Single().FieldName);
        Assert.Equal(4, SecCustomValueDAL.SelectAll(form).Columns.Count);
    }

    [Fact]
    public void Record_IsSavedEditedAndDeleted_WithItsAuditRows()
    {
        SecCustomFormsModel form = NewForm(false);
        using (FormCustomFormMainNew frm = Open(new FormCustomFormMainNew(FormMode.Insert, form, Guid.Empty)))
        {
            Find<TextBox>(frm, "txtDays").Text = "3";
            Find<TextBox>(frm, "txtGDeputyID").Tag = Manager.ToString();
            Find<TextBox>(frm, "txtempFamily8").Text = "عامل";
            Click(frm, "btnOk");
        }
        Guid id = (Guid)Sql("SELECT GTableID FROM " + form.TableName);
        Assert.Equal("عامل", Sql("SELECT empFamily FROM " + form.TableName));
        using (FormCustomFormMainNew frm = Open(new FormCustomFormMainNew(FormMode.Update, form, id)))
        {
            Assert.Equal("عامل", Find<TextBox>(frm, "txtempFamily8").Text);
            Find<TextBox>(frm, "txtDays").Text = "5";
            Click(frm, "btnOk");
        }
        Assert.Equal(5, Sql("SELECT Days FROM " + form.TableName));
        using (FormCustomFormRecords frm = new FormCustomFormRecords(form))
        {
            frm.Show();
            Click(frm, "btnDelete");
        }
        Assert.Equal(0, Sql("SELECT COUNT(*) FROM " + form.TableName));
        for (int i = 0; i < 50 && Convert.ToInt32(Sql(Audit, id.ToString())) < 3; i++)
            Thread.Sleep(100);
        Assert.Equal(3, Sql(Audit, id.ToString()));
    }

    [Fact]
    public void Workflow_TheReferralsFormSavedTwiceInTheKartabl_StartsThenResumesTheSameInstance()
    {
        SecCustomFormsModel form = NewForm(true);
        Guid erjah = Guid.NewGuid(), record = new SecretariatBLL.SecCustomValueBLL().Insert(form, new System.Collections.Generic.List<SecCustomValueModel>(), "");
        Ui.Sql("INSERT INTO Erjah (GErjahID, ErjahNo, Emergence, GFormID, GLetterID, GReceiverID) VALUES (@erjah, 1, 0, @form, @record, @admin)",
            new { erjah, form = form.GFormID, record, admin = Ui.Admin });
        using (frmMain main = Ui.Main())
            for (int run = 0; run < 2; run++)
            {
                BindingSource kartabl = Ui.Get<BindingSource>(main, "kartablBS");
                kartabl.Position = kartabl.Cast<ErjahModel>().ToList().FindIndex(e => e.GErjahID == erjah);
                Ui.Windows(Ui.Find<Button>(main, "btnActivity").PerformClick, main, f =>
                {
                    f.BeginInvoke((Action)(() => { Ui.Find<Button>(f, "btnOk").PerformClick(); f.Close(); }));
                    return true;
                });
            }
        string rows = "SELECT COUNT(*) FROM WorkFlowInstances w JOIN Erjah e ON w.InstanceID = e.WfInstanceId WHERE e.GErjahID = @erjah";
        Assert.Equal(2, Ui.Count(rows, new { erjah }));
        Assert.Equal(1, Ui.Count(rows + " AND w.Status = @status", new { erjah, status = "Closed" }));
        Assert.Equal(248, ErjahDAL.Select(erjah).OperKind);
    }
}
