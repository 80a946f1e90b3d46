using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalnovoPayroll;
using JalnovoPayrollModel;
using Secretariat;
using SecretariatModel;
using Xunit;

/// <summary>The basic information screens (frmBasicInfoMenu's lists and pickers), driven as a user drives them.</summary>
public class BasicInfoTests
{
    static readonly Guid Dabirkhane = new Guid("7A5E0000-0000-4000-8000-000000000012");
    static readonly Guid SeedKelase = new Guid("11111111-1111-1111-1111-111111111111");

    static BasicInfoTests()
    {
        string con = "user id=sa;data source=127.0.0.1;persist security info=True;initial catalog=Jalnovo_Config;password=Jalnovo_123";
        CGlobalValue.sqlconectionString = con;
        CGlobalValue.DatabaseName = new SqlConnection(con).Database;
    }

    static object Sql(string sql, object args = null)
    {
        using (SqlConnection con = new SqlConnection(CGlobalValue.sqlconectionString))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            if (args != null)
                foreach (PropertyInfo p in args.GetType().GetProperties())
                    cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(args, null));
            con.Open();
            object v = cmd.ExecuteScalar();
            return v == DBNull.Value ? null : v;
        }
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    static void Click(Form form, string button) { Find<Button>(form, button).PerformClick(); }

    /// <summary>Makes the first row the predicate picks the current row of a list screen.</summary>
    static void Pick<T>(Form form, Func<T, bool> pick)
    {
        BindingSource bs = (BindingSource)Find<Janus.Windows.GridEX.GridEX>(form, "grdList").DataSource;
        bs.Position = bs.List.Cast<T>().ToList().FindIndex(x => pick(x));
    }

    static void PickNode(Form form, Func<SubjectModel, bool> pick)
    {
        TreeView tree = Find<TreeView>(form, "trvSubject");
        tree.SelectedNode = All(tree.Nodes).First(n => n.Tag is SubjectModel && pick((SubjectModel)n.Tag));
    }

    static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
    {
        return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
    }

    /// <summary>
    /// Runs act, which opens dialogs: each step runs once its form (by type name) is the topmost one; message boxes are
    /// closed as they come and their captions returned.
    /// </summary>
    static List<string> Drive(Action act, params object[] steps)
    {
        List<string> captions = new List<string>();
        int next = 0;
        Form top = null;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            List<Form> open = Application.OpenForms.Cast<Form>().ToList();
            Form box = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null) { captions.Add(box.Text); box.Close(); return; }
            if (next >= steps.Length) return;
            // The form must have been on top for a whole tick: a dialog just closed may still be running its loop.
            Form form = open.LastOrDefault(f => f.Visible), was = top;
            top = form;
            if (form == null || form != was || form.GetType().Name != (string)steps[next]) return;
            Action<Form> step = (Action<Form>)steps[next + 1];
            next += 2;
            form.BeginInvoke((Action)(() => step(form)));
        };
        timer.Start();
        try { act(); }
        finally { timer.Stop(); }
        Assert.Equal(steps.Length, next);
        return captions;
    }

    static T Shown<T>(T form) where T : Form
    {
        form.Show();
        Application.DoEvents();
        return form;
    }

    static void Type(Form f, string box, string text) { Find<TextBox>(f, box).Text = text; }

    [Fact]
    public void Kelase_AddsEditsAndDeletes_RefusingOneInUse()
    {
        string code = "K" + DateTime.Now.Ticks % 100000;
        using (frmKelaseMain frm = Shown(new frmKelaseMain(false)))
        {
            Drive(() => Click(frm, "btnAdd"), "frmBasicInfoItem", (Action<Form>)(f => { Type(f, "txtCode", code); Type(f, "txtName", "بایگانی مالی"); Click(f, "btnOk"); }));
            Guid id = (Guid)Sql("SELECT GkID FROM Kelase WHERE kCode = @code", new { code });

            Pick<BasicInfoModel>(frm, k => k.ID == id);
            Drive(() => Click(frm, "btnEdit"), "frmBasicInfoItem", (Action<Form>)(f => { Type(f, "txtName", "بایگانی اسناد"); Click(f, "btnOk"); }));
            Assert.Equal("بایگانی اسناد", Sql("SELECT kName FROM Kelase WHERE GkID = @id", new { id }));

            Guid letter = Guid.NewGuid();
            Sql("INSERT INTO Letters (GLetterID, GKelaseID) VALUES (@letter, @id)", new { letter, id });
            Pick<BasicInfoModel>(frm, k => k.ID == id);
            Assert.Equal(new[] { "اطلاع" }, Drive(() => Click(frm, "btnDelete")));
            Sql("DELETE FROM Letters WHERE GLetterID = @letter", new { letter });
            Drive(() => Click(frm, "btnDelete"), "frmBasicInfoItem", (Action<Form>)(f => Click(f, "btnOk")));
            Assert.Null(Sql("SELECT kName FROM Kelase WHERE GkID = @id", new { id }));
        }
    }

    [Fact]
    public void Baygani_TakesTheClassChosenInTheKelasePicker()
    {
        using (frmBaygani frm = Shown(new frmBaygani(Guid.NewGuid(), Guid.NewGuid())))
        {
            Drive(() => Click(frm, "btnKelase"), "frmKelaseMain", (Action<Form>)(f => { Pick<BasicInfoModel>(f, k => k.ID == SeedKelase); Click(f, "btnOk"); }));
            Assert.Equal("بایگانی شخصی", Find<TextBox>(frm, "txtKelase").Text);
            Assert.Equal(SeedKelase, Find<TextBox>(frm, "txtKelase").Tag);
        }
    }

    [Fact]
    public void Subject_AddsAChild_RefusesToDeleteItsParent_AndIsPicked()
    {
        string segment = (900 + DateTime.Now.Ticks % 99).ToString();
        using (frmSubjectMain frm = Shown(new frmSubjectMain(true)))
        {
            PickNode(frm, s => s.sCode == "002");
            Drive(() => Click(frm, "btnAdd"), "frmSubject", (Action<Form>)(f => { Type(f, "txtkCode", segment); Type(f, "txtkName", "فیش عیدی"); Click(f, "btnOk"); }));
            Assert.Equal("فیش عیدی", Sql("SELECT sName FROM Subject WHERE sCode = @c", new { c = "002" + segment }));

            PickNode(frm, s => s.sCode == "002");
            Assert.Equal(new[] { "اطلاع" }, Drive(() => Click(frm, "btnDelete"), "frmSubject", (Action<Form>)(f => { Click(f, "btnOk"); Click(f, "btnCancel"); })));
            PickNode(frm, s => s.sCode == "002" + segment);
            Drive(() => Click(frm, "btnDelete"), "frmSubject", (Action<Form>)(f => Click(f, "btnOk")));
            Assert.Null(Sql("SELECT sName FROM Subject WHERE sCode = @c", new { c = "002" + segment }));

            PickNode(frm, s => s.sCode == "002");
            Click(frm, "btnOk");
            Assert.Equal("فیش حقوقی", frm.currentSubject.sName);
        }
    }

    /// <summary>Adds an employee, places them in a new position under the secretariat, and finds the position among the outgoing ones.</summary>
    [Fact]
    public void Employee_TakesAPosition_AndIsNotDeletedWhileHoldingIt()
    {
        string code = "E" + DateTime.Now.Ticks % 100000;
        Guid emp;
        using (FormLovEmployee lov = Shown(new FormLovEmployee()))
        {
            Drive(() => Click(lov, "btnAdd"), "frmEmploy", (Action<Form>)(f => { Type(f, "txtCode", code); Type(f, "txtName", "سارا"); Type(f, "txtFamily", "رضایی"); Click(f, "btnOk"); }));
            emp = (Guid)Sql("SELECT GempID FROM tblEmploy WHERE empCode = @code", new { code });
        }
        using (frmStructureMain frm = Shown(new frmStructureMain(false)))
            Drive(() => Click(frm, "btnAdd"), "frmStructure", (Action<Form>)(f =>
            {
                Type(f, "txtCode", code); Type(f, "txtName", "بایگان");
                Find<ComboBox>(f, "cmbParent").SelectedValue = Dabirkhane;
                Click(f, "btnPerson");
            }), "FormLovEmployee", (Action<Form>)(f => { Pick<EmployModel>(f, e => e.GempID == emp); Click(f, "btnOk"); }),
               "frmStructure", (Action<Form>)(f => Click(f, "btnOk")));
        Guid st = (Guid)Sql("SELECT GStructureID FROM StructureToPerson WHERE GPersonID = @emp AND IsActive = 1", new { emp });
        Assert.Equal(Dabirkhane, Sql("SELECT GstParentID FROM Structures WHERE GstID = @st", new { st }));

        using (frmStructureMain outgoing = Shown(new frmStructureMain(LetterStructureType.OUTGOING)))
        {
            Pick<StructuresModel>(outgoing, s => s.GstID == st);
            Click(outgoing, "btnOk");
            Assert.Equal("سارا رضایی", outgoing.structureModel.PersonName);
        }
        using (FormLovEmployee lov = Shown(new FormLovEmployee()))
        {
            Pick<EmployModel>(lov, e => e.GempID == emp);
            Assert.Equal(new[] { "اطلاع" }, Drive(() => Click(lov, "btnDelete")));
        }
        Sql("DELETE FROM StructureToPerson WHERE GPersonID = @emp", new { emp });
        Sql("DELETE FROM Structures WHERE GstID = @st", new { st });
        Sql("DELETE FROM tblEmploy WHERE GempID = @emp", new { emp });
    }

    /// <summary>A new secretariat: its default receiver from the structure picker, its number format from FormGenerateLetterNoMain; then deleted.</summary>
    [Fact]
    public void Setting_IsAddedWithItsLetterNumberFormat_AndDeleted()
    {
        string code = "S" + DateTime.Now.Ticks % 10000;
        Action<Form> part(string caption) => f => { ListBox l = Find<ListBox>(f, "lstParts"); l.SelectedIndex = l.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == caption); Click(f, "btnAdd"); };
        using (FormSettingMain frm = Shown(new FormSettingMain(false)))
        {
            Drive(() => Click(frm, "btnAdd"), "frmSetting", (Action<Form>)(f =>
            {
                Type(f, "TxtDabirCode", code); Type(f, "txtDabirName", "دبیرخانه شعبه");
                Find<ComboBox>(f, "cmbKind").SelectedIndex = 0;
                Find<ComboBox>(f, "cmbSeperate").SelectedIndex = 1;
                Click(f, "btnStructure");
            }), "frmStructureMain", (Action<Form>)(f => { Pick<StructuresModel>(f, s => s.GstID == Dabirkhane); Click(f, "btnOk"); }),
                "frmSetting", (Action<Form>)(f => Click(f, "button1")),
                "FormGenerateLetterNoMain", part("سال"), "FormGenerateLetterNoMain", part("شماره رديف"),
                "FormGenerateLetterNoMain", (Action<Form>)(f => Click(f, "btnOk")),
                "frmSetting", (Action<Form>)(f => Click(f, "btnOk")));
            Guid id = (Guid)Sql("SELECT GSettingsID FROM Settings WHERE DabirCode = @code AND Ghaleb = '^Year-^Serial' AND GDefaultReceiverSematID = @Dabirkhane", new { code, Dabirkhane });
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM GenerateLetterNo WHERE GSettingsID = @id", new { id })));

            Pick<SettingsModel>(frm, s => s.GSettingsID == id);
            Drive(() => Click(frm, "btnDelete"), "frmSetting", (Action<Form>)(f => Click(f, "btnOk")));
            Assert.Null(Sql("SELECT DabirCode FROM Settings WHERE GSettingsID = @id", new { id }));
        }
    }

    /// <summary>A template names its receivers and subject; frmTemplateList gives back their ids (Guids) with a subject chosen in its own picker.</summary>
    [Fact]
    public void Template_IsAdded_AndTemplateListReturnsTheReceiverAndSubjectIds()
    {
        string name = "T" + DateTime.Now.Ticks % 100000;
        Guid admin = new Guid("7A5E0000-0000-4000-8000-000000000001"), leave = new Guid("33333333-3333-3333-3333-333333333333");
        using (frmTemplateMain frm = Shown(new frmTemplateMain()))
            Drive(() => Click(frm, "btnAdd"), "frmTemplate", (Action<Form>)(f => { Type(f, "txtName", name); Click(f, "btnSearchReceiver"); }),
                "frmStructureMain", (Action<Form>)(f => { Pick<StructuresModel>(f, s => s.GstID == Dabirkhane); Click(f, "btnOk"); }),
                "frmTemplate", (Action<Form>)(f => Click(f, "btnSearchReceiverPers")),
                "FormLovEmployee", (Action<Form>)(f => { Pick<EmployModel>(f, e => e.GempID == admin); Click(f, "btnOk"); }),
                "frmTemplate", (Action<Form>)(f => Click(f, "btnOk")));
        Assert.Equal("مدیر سیستم", Sql("SELECT Girande2 FROM Template WHERE TemplateName = @name", new { name }));

        using (frmTemplateList list = Shown(new frmTemplateList(1)))
        {
            BindingSource bs = (BindingSource)Find<Janus.Windows.GridEX.GridEX>(list, "grdTemplate").DataSource;
            bs.Position = bs.List.Cast<TemplateModel>().ToList().FindIndex(t => t.TemplateName == name);
            Drive(() => Click(list, "btnSearchSubject"), "frmSubjectMain", (Action<Form>)(f => { PickNode(f, s => s.GsID == leave); Click(f, "btnOk"); }));
            Click(list, "btnOk");
            Assert.Equal(Dabirkhane, list.GReceiverSematID);
            Assert.Equal(admin, list.GReceiverID);
            Assert.Equal(leave, list.GSubjectID);
        }
        Sql("DELETE FROM Template WHERE TemplateName = @name", new { name });
    }
}
