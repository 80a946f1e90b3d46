/*
 * Drives the basic-information screens of the secretariat and payroll assemblies the way a user
 * does. It covers the list screens, their add, edit and delete dialogs, and the pickers that other
 * screens open. Each test types into dialogs and presses their buttons, then checks the result by
 * querying the tables, and removes what it added. A row is chosen on a list screen by moving the
 * grid's BindingSource, and in the subject tree by selecting a node. The class constructor logs in
 * once before any test runs, and several tests rely on existing rows whose ids are the two Guid
 * fields.
 */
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
    /// <summary>
    /// Id of an existing structure row. The tests use it as a parent position and as a default
    /// receiver, and only ever compare against it.
    /// </summary>
    static readonly Guid Dabirkhane = new Guid("7A5E0000-0000-4000-8000-000000000012");
    /// <summary>
    /// Id of an existing archive class, whose name the Baygani test expects back.
    /// </summary>
    static readonly Guid SeedKelase = new Guid("11111111-1111-1111-1111-111111111111");

    static BasicInfoTests()
    {
        Ui.Login();
    }

    /// <summary>Makes the first row the predicate picks the current row of a list screen.</summary>
    static void Pick<T>(Form form, Func<T, bool> pick)
    {
        BindingSource bs = (BindingSource)Ui.Find<Janus.Windows.GridEX.GridEX>(form, "grdList").DataSource;
        // FindIndex needs a List, hence ToList. The index is taken in the order of the bound list,
        // which is the order that Position counts in.
        bs.Position = bs.List.Cast<T>().ToList().FindIndex(x => pick(x));
    }

    static void PickNode(Form form, Func<SubjectModel, bool> pick)
    {
        TreeView tree = Ui.Find<TreeView>(form, "trvSubject");
        // First throws InvalidOperationException when no node matches. Nodes whose Tag is not a
        // SubjectModel are skipped.
        tree.SelectedNode = All(tree.Nodes).First(n => n.Tag is SubjectModel && pick((SubjectModel)n.Tag));
    }

    static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
    {
        // The walk is pre-order: each node comes before its children, so a matching parent is
        // found before any matching descendant.
        return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
    }

    static T Shown<T>(T form) where T : Form
    {
        // Pumping messages after Show lets the Load handlers fill the lists before the test
        // touches them.
        form.Show();
        Application.DoEvents();
        return form;
    }

    static void Type(Form f, string box, string text) { Ui.Find<TextBox>(f, box).Text = text; }

    [Fact]
    public void Kelase_AddsEditsAndDeletes_RefusingOneInUse()
    {
        // The tick count mod 100000 gives a code of K plus up to five digits that changes between
        // runs. The new row can then be found by that code once the dialog has saved it.
        string code = "K" + DateTime.Now.Ticks % 100000;
        using (frmKelaseMain frm = Shown(new frmKelaseMain(false)))
        {
            Ui.Drive(() => Ui.Find<Button>(frm, "btnAdd").PerformClick(), "frmBasicInfoItem", (Action<Form>)(f => { Type(f, "txtCode", code); Type(f, "txtName", "بایگانی مالی"); Ui.Find<Button>(f, "btnOk").PerformClick(); }));
            Guid id = (Guid)Ui.Sql("SELECT GkID FROM Kelase WHERE kCode = @code", new { code });

            // The row is reselected by id before each action, so edit and delete act on the new
            // class.
            Pick<BasicInfoModel>(frm, k => k.ID == id);
            Ui.Drive(() => Ui.Find<Button>(frm, "btnEdit").PerformClick(), "frmBasicInfoItem", (Action<Form>)(f => { Type(f, "txtName", "بایگانی اسناد"); Ui.Find<Button>(f, "btnOk").PerformClick(); }));
            Assert.Equal("بایگانی اسناد", Ui.Sql("SELECT kName FROM Kelase WHERE GkID = @id", new { id }));

            Guid letter = Guid.NewGuid();
            // A letter filed under the class puts it in use. The delete below is then expected to
            // yield a single caption and no dialog.
            Ui.Sql("INSERT INTO Letters (GLetterID, GKelaseID) VALUES (@letter, @id)", new { letter, id });
            Pick<BasicInfoModel>(frm, k => k.ID == id);
            Assert.Equal(new[] { "اطلاع" }, Ui.Drive(() => Ui.Find<Button>(frm, "btnDelete").PerformClick()));
            // Once the letter is gone, the same delete passes through its confirmation dialog and
            // the row can no longer be found.
            Ui.Sql("DELETE FROM Letters WHERE GLetterID = @letter", new { letter });
            Ui.Drive(() => Ui.Find<Button>(frm, "btnDelete").PerformClick(), "frmBasicInfoItem", (Action<Form>)(f => Ui.Find<Button>(f, "btnOk").PerformClick()));
            Assert.Null(Ui.Sql("SELECT kName FROM Kelase WHERE GkID = @id", new { id }));
        }
    }

    [Fact]
    public void Baygani_TakesTheClassChosenInTheKelasePicker()
    {
        using (frmBaygani frm = Shown(new frmBaygani(Guid.NewGuid(), Guid.NewGuid())))
        {
            // Inside the picker the existing class is selected and OK pressed. The caller then
            // shows its name in txtKelase and keeps its id in that box's Tag.
            Ui.Drive(() => Ui.Find<Button>(frm, "btnKelase").PerformClick(), "frmKelaseMain", (Action<Form>)(f => { Pick<BasicInfoModel>(f, k => k.ID == SeedKelase); Ui.Find<Button>(f, "btnOk").PerformClick(); }));
            Assert.Equal("بایگانی شخصی", Ui.Find<TextBox>(frm, "txtKelase").Text);
            Assert.Equal(SeedKelase, Ui.Find<TextBox>(frm, "txtKelase").Tag);
        }
    }

    [Fact]
    public void Subject_AddsAChild_RefusesToDeleteItsParent_AndIsPicked()
    {
        // Ticks mod 99 ranges from 0 to 98, so the segment runs from 900 to 998. With a remainder
        // of 5 the segment is 905, and the child under 002 is stored with code 002905.
        string segment = (900 + DateTime.Now.Ticks % 99).ToString();
        using (frmSubjectMain frm = Shown(new frmSubjectMain(true)))
        {
            PickNode(frm, s => s.sCode == "002");
            Ui.Drive(() => Ui.Find<Button>(frm, "btnAdd").PerformClick(), "frmSubject", (Action<Form>)(f => { Type(f, "txtkCode", segment); Type(f, "txtkName", "فیش عیدی"); Ui.Find<Button>(f, "btnOk").PerformClick(); }));
            // The child's code is the parent's code followed by the typed segment.
            Assert.Equal("فیش عیدی", Ui.Sql("SELECT sName FROM Subject WHERE sCode = @c", new { c = "002" + segment }));

            PickNode(frm, s => s.sCode == "002");
            // Deleting 002 while it has a child must give one caption. Cancel follows OK so that
            // the dialog is closed whether or not the refusal keeps it up.
            Assert.Equal(new[] { "اطلاع" }, Ui.Drive(() => Ui.Find<Button>(frm, "btnDelete").PerformClick(), "frmSubject", (Action<Form>)(f => { Ui.Find<Button>(f, "btnOk").PerformClick(); Ui.Find<Button>(f, "btnCancel").PerformClick(); })));
            PickNode(frm, s => s.sCode == "002" + segment);
            // The childless node is deleted after a single OK.
            Ui.Drive(() => Ui.Find<Button>(frm, "btnDelete").PerformClick(), "frmSubject", (Action<Form>)(f => Ui.Find<Button>(f, "btnOk").PerformClick()));
            Assert.Null(Ui.Sql("SELECT sName FROM Subject WHERE sCode = @c", new { c = "002" + segment }));

            PickNode(frm, s => s.sCode == "002");
            // With 002 selected, OK hands its SubjectModel back through currentSubject.
            Ui.Find<Button>(frm, "btnOk").PerformClick();
            Assert.Equal("فیش حقوقی", frm.currentSubject.sName);
        }
    }

    /// <summary>Adds an employee, places them in a new position under the secretariat, and finds the position among the outgoing ones.</summary>
    [Fact]
    public void Employee_TakesAPosition_AndIsNotDeletedWhileHoldingIt()
    {
        // The same code serves both the new employee and the new position.
        string code = "E" + DateTime.Now.Ticks % 100000;
        Guid emp;
        using (FormLovEmployee lov = Shown(new FormLovEmployee()))
        {
            Ui.Drive(() => Ui.Find<Button>(lov, "btnAdd").PerformClick(), "frmEmploy", (Action<Form>)(f => { Type(f, "txtCode", code); Type(f, "txtName", "سارا"); Type(f, "txtFamily", "رضایی"); Ui.Find<Button>(f, "btnOk").PerformClick(); }));
            emp = (Guid)Ui.Sql("SELECT GempID FROM tblEmploy WHERE empCode = @code", new { code });
        }
        // The name and handler pairs follow the order in which the dialogs open. The position
        // dialog opens the employee picker through btnPerson, control then returns to that same
        // position dialog, and the dialog is confirmed last.
        using (frmStructureMain frm = Shown(new frmStructureMain(false)))
            Ui.Drive(() => Ui.Find<Button>(frm, "btnAdd").PerformClick(), "frmStructure", (Action<Form>)(f =>
            {
                Type(f, "txtCode", code); Type(f, "txtName", "بایگان");
                Ui.Find<ComboBox>(f, "cmbParent").SelectedValue = Dabirkhane;
                Ui.Find<Button>(f, "btnPerson").PerformClick();
            }), "FormLovEmployee", (Action<Form>)(f => { Pick<EmployModel>(f, e => e.GempID == emp); Ui.Find<Button>(f, "btnOk").PerformClick(); }),
               "frmStructure", (Action<Form>)(f => Ui.Find<Button>(f, "btnOk").PerformClick()));
        // The employee's active link gives the new position. Its parent must be the structure
        // chosen in cmbParent.
        Guid st = (Guid)Ui.Sql("SELECT GStructureID FROM StructureToPerson WHERE GPersonID = @emp AND IsActive = 1", new { emp });
        Assert.Equal(Dabirkhane, Ui.Sql("SELECT GstParentID FROM Structures WHERE GstID = @st", new { st }));

        // The list built with LetterStructureType.OUTGOING must include the new position. It must
        // report the holder as first name and family name joined by a space.
        using (frmStructureMain outgoing = Shown(new frmStructureMain(LetterStructureType.OUTGOING)))
        {
            Pick<StructuresModel>(outgoing, s => s.GstID == st);
            Ui.Find<Button>(outgoing, "btnOk").PerformClick();
            Assert.Equal("سارا رضایی", outgoing.structureModel.PersonName);
        }
        using (FormLovEmployee lov = Shown(new FormLovEmployee()))
        {
            Pick<EmployModel>(lov, e => e.GempID == emp);
            // While the employee still holds the position, the delete is refused with one caption.
            Assert.Equal(new[] { "اطلاع" }, Ui.Drive(() => Ui.Find<Button>(lov, "btnDelete").PerformClick()));
        }
        // Cleanup removes the link first, then the position, then the employee: the reverse of
        // creation.
        Ui.Sql("DELETE FROM StructureToPerson WHERE GPersonID = @emp", new { emp });
        Ui.Sql("DELETE FROM Structures WHERE GstID = @st", new { st });
        Ui.Sql("DELETE FROM tblEmploy WHERE GempID = @emp", new { emp });
    }

    /// <summary>A new secretariat: its default receiver from the structure picker, its number format from FormGenerateLetterNoMain; then deleted.</summary>
    [Fact]
    public void Setting_IsAddedWithItsLetterNumberFormat_AndDeleted()
    {
        // Ticks mod 10000 keeps the code to S plus at most four digits.
        string code = "S" + DateTime.Now.Ticks % 10000;
        // Each call builds a handler that selects the lstParts entry with the given caption and
        // presses Add. The number-format screen is handled once per part, so the two calls below
        // add two parts in order.
        Action<Form> part(string caption) => f => { ListBox l = Ui.Find<ListBox>(f, "lstParts"); l.SelectedIndex = l.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == caption); Ui.Find<Button>(f, "btnAdd").PerformClick(); };
        using (FormSettingMain frm = Shown(new FormSettingMain(false)))
        {
            Ui.Drive(() => Ui.Find<Button>(frm, "btnAdd").PerformClick(), "frmSetting", (Action<Form>)(f =>
            {
                Type(f, "TxtDabirCode", code); Type(f, "txtDabirName", "دبیرخانه شعبه");
                Ui.Find<ComboBox>(f, "cmbKind").SelectedIndex = 0;
                // Separator index 1 gives the dash seen in the stored format. Index 0, used in the
                // edit below, gives a slash.
                Ui.Find<ComboBox>(f, "cmbSeperate").SelectedIndex = 1;
                Ui.Find<Button>(f, "btnStructure").PerformClick();
            }), "frmStructureMain", (Action<Form>)(f => { Pick<StructuresModel>(f, s => s.GstID == Dabirkhane); Ui.Find<Button>(f, "btnOk").PerformClick(); }),
                "frmSetting", (Action<Form>)(f => Ui.Find<Button>(f, "button1").PerformClick()),
                "FormGenerateLetterNoMain", part("سال"), "FormGenerateLetterNoMain", part("شماره رديف"),
                "FormGenerateLetterNoMain", (Action<Form>)(f => Ui.Find<Button>(f, "btnOk").PerformClick()),
                "frmSetting", (Action<Form>)(f => Ui.Find<Button>(f, "btnOk").PerformClick()));
            // The row is found only if the code, the format and the default receiver all match.
            // The year part, the separator and the serial part give ^Year-^Serial, and each chosen
            // part is stored as one GenerateLetterNo row, hence the count of two.
            Guid id = (Guid)Ui.Sql("SELECT GSettingsID FROM Settings WHERE DabirCode = @code AND Ghaleb = @format AND GDefaultReceiverSematID = @Dabirkhane", new { code, format = "^Year-^Serial", Dabirkhane });
            Assert.Equal(2, Convert.ToInt32(Ui.Sql("SELECT COUNT(*) FROM GenerateLetterNo WHERE GSettingsID = @id", new { id })));

            // Another separator keeps the field-name format, not the sample number.
            Pick<SettingsModel>(frm, s => s.GSettingsID == id);
            Ui.Drive(() => Ui.Find<Button>(frm, "btnEdit").PerformClick(), "frmSetting", (Action<Form>)(f =>
            {
                Ui.Find<ComboBox>(f, "cmbSeperate").SelectedIndex = 0;
                Ui.Find<Button>(f, "btnOk").PerformClick();
            }));
            // Switching to index 0 replaces only the separator, so ^Year-^Serial becomes
            // ^Year/^Serial.
            Assert.Equal("^Year/^Serial", Ui.Sql("SELECT Ghaleb FROM Settings WHERE GSettingsID = @id", new { id }));

            Pick<SettingsModel>(frm, s => s.GSettingsID == id);
            // The delete passes through the setting dialog's OK, after which the row is gone.
            Ui.Drive(() => Ui.Find<Button>(frm, "btnDelete").PerformClick(), "frmSetting", (Action<Form>)(f => Ui.Find<Button>(f, "btnOk").PerformClick()));
            Assert.Null(Ui.Sql("SELECT DabirCode FROM Settings WHERE GSettingsID = @id", new { id }));
        }
    }

    /// <summary>A secretariat saved before it had a number format is deleted all the same.</summary>
    [Fact]
    public void Setting_WithNoNumberFormat_IsDeleted()
    {
        Guid id = Guid.NewGuid();
        // The row is written directly, with no GenerateLetterNo rows, to match a secretariat that
        // never had a number format.
        Ui.Sql("INSERT INTO Settings (GSettingsID, DabirName, DabirCode, FirstInLetterNo, FirstOutLetterNo, GDefaultReceiverSematID, NextLetterNo, Seperate, AccYear) VALUES (@id, N'دبیرخانه بی فرمت', 'N1', 1, 1, @Dabirkhane, '0', '-', 1405)", new { id, Dabirkhane });
        using (FormSettingMain frm = Shown(new FormSettingMain(false)))
        {
            Pick<SettingsModel>(frm, s => s.GSettingsID == id);
            // The delete must raise no caption at all. Cancel follows OK so that the dialog is
            // closed if it is still open.
            Assert.Empty(Ui.Drive(() => Ui.Find<Button>(frm, "btnDelete").PerformClick(), "frmSetting", (Action<Form>)(f => { Ui.Find<Button>(f, "btnOk").PerformClick(); Ui.Find<Button>(f, "btnCancel").PerformClick(); })));
        }
        Assert.Null(Ui.Sql("SELECT DabirCode FROM Settings WHERE GSettingsID = @id", new { id }));
    }

    /// <summary>A template names its receivers and subject; frmTemplateList gives back their ids (Guids) with a subject chosen in its own picker.</summary>
    [Fact]
    public void Template_IsAdded_AndTemplateListReturnsTheReceiverAndSubjectIds()
    {
        string name = "T" + DateTime.Now.Ticks % 100000;
        // admin is the employee picked as the personal receiver. leave is the id of an existing
        // subject that the subject picker selects later.
        Guid admin = Ui.Admin, leave = new Guid("33333333-3333-3333-3333-333333333333");
        // The template dialog opens two pickers in turn, a structure and then an employee. It
        // returns to itself after each one and is confirmed last.
        using (frmTemplateMain frm = Shown(new frmTemplateMain()))
            Ui.Drive(() => Ui.Find<Button>(frm, "btnAdd").PerformClick(), "frmTemplate", (Action<Form>)(f => { Type(f, "txtName", name); Ui.Find<Button>(f, "btnSearchReceiver").PerformClick(); }),
                "frmStructureMain", (Action<Form>)(f => { Pick<StructuresModel>(f, s => s.GstID == Dabirkhane); Ui.Find<Button>(f, "btnOk").PerformClick(); }),
                "frmTemplate", (Action<Form>)(f => Ui.Find<Button>(f, "btnSearchReceiverPers").PerformClick()),
                "FormLovEmployee", (Action<Form>)(f => { Pick<EmployModel>(f, e => e.GempID == admin); Ui.Find<Button>(f, "btnOk").PerformClick(); }),
                "frmTemplate", (Action<Form>)(f => Ui.Find<Button>(f, "btnOk").PerformClick()));
        // Girande2 stores the picked employee's name as text, so the check is against the admin's
        // display name.
        Assert.Equal("مدیر سیستم", Ui.Sql("SELECT Girande2 FROM Template WHERE TemplateName = @name", new { name }));

        using (frmTemplateList list = Shown(new frmTemplateList(1)))
        {
            BindingSource bs = (BindingSource)Ui.Find<Janus.Windows.GridEX.GridEX>(list, "grdTemplate").DataSource;
            // This list's grid is grdTemplate rather than grdList, so Pick does not apply and the
            // position is set by hand.
            bs.Position = bs.List.Cast<TemplateModel>().ToList().FindIndex(t => t.TemplateName == name);
            Ui.Drive(() => Ui.Find<Button>(list, "btnSearchSubject").PerformClick(), "frmSubjectMain", (Action<Form>)(f => { PickNode(f, s => s.GsID == leave); Ui.Find<Button>(f, "btnOk").PerformClick(); }));
            Ui.Find<Button>(list, "btnOk").PerformClick();
            // After OK the list exposes ids: the receiver structure and the receiver person come
            // from the template, and the subject comes from the picker opened on this screen.
            Assert.Equal(Dabirkhane, list.GReceiverSematID);
            Assert.Equal(admin, list.GReceiverID);
            Assert.Equal(leave, list.GSubjectID);
        }

        // A subject picked for one row gives way to the next row's own subject.
        Guid other = Guid.NewGuid(), decree = new Guid("22222222-2222-2222-2222-222222222222");
        // The second template stores its subject only as text, so the decree id expected below has
        // to come from the list resolving that text.
        Ui.Sql("INSERT INTO Template (GTemplateID, TemplateName, Girande2, Subject) VALUES (@other, @name2, N'مدیر سیستم', N'احکام')", new { other, name2 = name + "b" });
        using (frmTemplateList list = Shown(new frmTemplateList(1)))
        {
            BindingSource bs = (BindingSource)Ui.Find<Janus.Windows.GridEX.GridEX>(list, "grdTemplate").DataSource;
            bs.Position = bs.List.Cast<TemplateModel>().ToList().FindIndex(t => t.TemplateName == name);
            Ui.Drive(() => Ui.Find<Button>(list, "btnSearchSubject").PerformClick(), "frmSubjectMain", (Action<Form>)(f => { PickNode(f, s => s.GsID == leave); Ui.Find<Button>(f, "btnOk").PerformClick(); }));
            // Moving to the second row after picking a subject for the first must drop the picked
            // subject in favour of that row's own subject.
            bs.Position = bs.List.Cast<TemplateModel>().ToList().FindIndex(t => t.GTemplateID == other);
            Ui.Find<Button>(list, "btnOk").PerformClick();
            Assert.Equal(decree, list.GSubjectID);
        }
        // Both templates are removed, one matched by name and the other by id.
        Ui.Sql("DELETE FROM Template WHERE TemplateName = @name OR GTemplateID = @other", new { name, other });
    }
}
