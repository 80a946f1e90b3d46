/*
 * Builds custom forms through their design dialogs, each over a freshly named table, then drives
 * the record screens that fill, edit and delete rows in that table. NewForm creates a form and
 * three fields through FormSecCustomField. It returns the form as reloaded from SecCustomFormsDAL,
 * and the tests pass that model to the record screens or query its TableName directly. The class
 * constructor logs in and makes sure the audit table exists before any test counts audit rows. The
 * workflow test adds a referral for a new record and opens it twice from the main form's kartabl.
 */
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
    /// <summary>
    /// Id of an existing person list. Both the list field and its dependent field draw from it.
    /// </summary>
    static readonly Guid PersonList = new Guid("7A5E0000-0000-4000-8000-000000000071");

    static CustomFormsTests()
    {
        Ui.Login();
        AuditHelper.EnsureAuditTableExists();
    }

    /// <summary>
    /// RecordID is matched against the record id as a string, so callers pass id.ToString().
    /// </summary>
    const string Audit = "SELECT COUNT(*) FROM SecCustomFormsAudit WHERE RecordID = @id";

    /// <summary>
    /// kind selects both the radio button named rb plus the kind and the size box named
    /// txtFieldSize plus the kind. A list id goes to cmbLovFieldValue for kind 7 and to
    /// cmbLovFieldValueDepend for any other kind. A null name is typed as None, yet with depend set
    /// the stored name is the depend column, as the first test checks.
    /// </summary>
    static void Field(SecCustomFormsModel form, string name, int kind, string size = null, Guid list = default(Guid), string depend = null)
    {
        using (FormSecCustomField frm = new FormSecCustomField(FormMode.Insert, form, null))
        {
            frm.Show();
            Ui.Find<RadioButton>(frm, "rb" + kind).PerformClick();
            Ui.Find<TextBox>(frm, "txtFieldCaption").Text = Ui.Find<TextBox>(frm, "txtFieldName").Text = name ?? "None";
            Ui.Find<TextBox>(frm, "txtFieldOrder").Text = "1";
            if (size != null) Ui.Find<TextBox>(frm, "txtFieldSize" + kind).Text = size;
            if (list != Guid.Empty) Ui.Find<ComboBox>(frm, kind == 7 ? "cmbLovFieldValue" : "cmbLovFieldValueDepend").SelectedValue = list;
            if (depend != null) Ui.Find<TextBox>(frm, "txtDependent").Text = depend;
            Ui.Confirm(frm, "btnOk");
        }
    }

    /// <summary>A form over a new table (with a workflow when flow): number, person list and its dependent field.</summary>
    static SecCustomFormsModel NewForm(bool flow)
    {
        string xaml = Path.Combine(Path.GetTempPath(), "leave.xaml");
        // An empty activity is enough to give the form a process file.
        File.WriteAllText(xaml, "<Activity x:Class=\"Leave\" xmlns=\"http://schemas.microsoft.com/netfx/2009/xaml/activities\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" />");
        using (FormSelectKindNewForm frm = new FormSelectKindNewForm())
        {
            frm.Show();
            Ui.Find<TextBox>(frm, "txtFormName").Text = Ui.Find<TextBox>(frm, "txtFormCode").Text = "T1";
            Ui.Find<RadioButton>(frm, "rbNewTable").Checked = true;
            // A random eight-hex suffix gives each call its own table. A test can therefore read
            // its single row without a WHERE clause.
            Ui.Find<TextBox>(frm, "txtTableName").Text = "Leave" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ui.Find<TextBox>(frm, "txtProcessFile").Text = flow ? xaml : "";
            Ui.Confirm(frm, "btnCreate");
            // Days is a kind 2 field of size 3, and Deputy is a kind 7 list field. The nameless
            // kind 8 field shows empFamily from the same list.
            Field(frm.SecCustomForms, "Days", 2, "3");
            Field(frm.SecCustomForms, "Deputy", 7, list: PersonList);
            Field(frm.SecCustomForms, null, 8, list: PersonList, depend: "empFamily");
            // The form is reloaded so the model carries what was saved rather than what the dialog
            // held.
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
        // The list field is stored as GDeputyID, and the dependent field under its depend column,
        // empFamily.
        Assert.Equal(new[] { "Days:2", "GDeputyID:7", "empFamily:8" }, fields.Select(f => f.FieldName + ":" + f.FieldTypeCode));
        Assert.Equal("empFamily", SecCustomFormsDetailDAL.SelectDependField(form.GFormID, fields[1].GFieldsID, null, null, "").Single().FieldName);
        // The value table has one column per field plus one more, so three fields give four
        // columns.
        Assert.Equal(4, SecCustomValueDAL.SelectAll(form).Columns.Count);
    }

    [Fact]
    public void Record_IsSavedEditedAndDeleted_WithItsAuditRows()
    {
        SecCustomFormsModel form = NewForm(false);
        using (FormCustomFormMainNew frm = Open(new FormCustomFormMainNew(FormMode.Insert, form, Guid.Empty)))
        {
            Ui.Find<TextBox>(frm, "txtDays").Text = "3";
            // A list field carries the chosen id in its Tag, not in its text.
            Ui.Find<TextBox>(frm, "txtGDeputyID").Tag = Ui.Manager.ToString();
            Ui.Find<TextBox>(frm, "txtempFamily8").Text = "عامل";
            Ui.Confirm(frm, "btnOk");
        }
        // The table is new, so it holds only this one row.
        Guid id = (Guid)Ui.Sql("SELECT GTableID FROM " + form.TableName);
        Assert.Equal("عامل", Ui.Sql("SELECT empFamily FROM " + form.TableName));
        using (FormCustomFormMainNew frm = Open(new FormCustomFormMainNew(FormMode.Update, form, id)))
        {
            Assert.Equal("عامل", Ui.Find<TextBox>(frm, "txtempFamily8").Text);
            Ui.Find<TextBox>(frm, "txtDays").Text = "5";
            Ui.Confirm(frm, "btnOk");
        }
        Assert.Equal(5, Ui.Sql("SELECT Days FROM " + form.TableName));
        using (FormCustomFormRecords frm = new FormCustomFormRecords(form))
        {
            frm.Show();
            Ui.Confirm(frm, "btnDelete");
        }
        Assert.Equal(0, Ui.Sql("SELECT COUNT(*) FROM " + form.TableName));
        // The audit count is polled up to 50 times at 100 ms, about five seconds, until it reaches
        // three: one row each for the save, the edit and the delete.
        for (int i = 0; i < 50 && Convert.ToInt32(Ui.Sql(Audit, new { id = id.ToString() })) < 3; i++)
            Thread.Sleep(100);
        Assert.Equal(3, Ui.Sql(Audit, new { id = id.ToString() }));
    }

    [Fact]
    public void Record_IsSaved_ByAUserWithoutAKartabl()
    {
        SecCustomFormsModel form = NewForm(false);
        // With no person set, the user has no kartabl. The finally block logs in again so that
        // later tests get the person back.
        CGlobalValue.Person = null;
        try
        {
            using (FormCustomFormMainNew frm = new FormCustomFormMainNew(FormMode.Insert, form, Guid.Empty))
            {
                Ui.Windows(frm.Show, frm);
                Ui.Find<TextBox>(frm, "txtDays").Text = "4";
                Ui.Confirm(frm, "btnOk");
            }
        }
        finally
        {
            Ui.Login();
        }
        Assert.Equal(4, Ui.Sql("SELECT Days FROM " + form.TableName));
    }

    /// <summary>The field dialog refuses a size or an order that is no whole number, and the dependent field's picker before a list is chosen.</summary>
    [Fact]
    public void FieldDialog_RefusesNonNumericSizeOrOrder_AndThePickerWithoutAList()
    {
        SecCustomFormsModel form = NewForm(false);
        using (FormSecCustomField frm = new FormSecCustomField(FormMode.Insert, form, null))
        {
            frm.Show();
            Ui.Find<TextBox>(frm, "txtFieldCaption").Text = Ui.Find<TextBox>(frm, "txtFieldName").Text = "Note";
            // Each pair makes one value non-numeric: first a size of ab, then an order of x.
            foreach (string[] sizeAndOrder in new[] { new[] { "ab", "1" }, new[] { "3", "x" } })
            {
                Ui.Find<TextBox>(frm, "txtFieldSize1").Text = sizeAndOrder[0];
                Ui.Find<TextBox>(frm, "txtFieldOrder").Text = sizeAndOrder[1];
                // Each refusal brings up a single window and leaves DialogResult at None, so the
                // dialog stays open for the next try.
                Assert.Single(Ui.Windows(Ui.Find<Button>(frm, "btnOk").PerformClick, frm));
                Assert.Equal(DialogResult.None, frm.DialogResult);
            }
            // btnSelectDepend, pressed with no list chosen, is refused in the same way.
            Assert.Single(Ui.Windows(Ui.Find<Button>(frm, "btnSelectDepend").PerformClick, frm));
        }
        // The form still has only the three fields that NewForm made, so none of the refused
        // attempts added one.
        Assert.Equal(3, SecCustomFormsDetailDAL.SelectAll(form.GFormID, Guid.Empty, null, null, "").Count);
    }

    [Fact]
    public void Workflow_TheReferralsFormSavedTwiceInTheKartabl_StartsThenResumesTheSameInstance()
    {
        SecCustomFormsModel form = NewForm(true);
        // The record is inserted with no values, only to obtain an id for the referral to point
        // to.
        Guid erjah = Guid.NewGuid(), record = new SecretariatBLL.SecCustomValueBLL().Insert(form, new System.Collections.Generic.List<SecCustomValueModel>(), "");
        // The referral ties the form and the record to the admin as receiver, which places it in
        // the admin's kartabl.
        Ui.Sql("INSERT INTO Erjah (GErjahID, ErjahNo, Emergence, GFormID, GLetterID, GReceiverID) VALUES (@erjah, 1, 0, @form, @record, @admin)",
            new { erjah, form = form.GFormID, record, admin = Ui.Admin });
        using (frmMain main = Ui.Main())
            for (int run = 0; run < 2; run++)
            {
                BindingSource kartabl = Ui.Get<BindingSource>(main, "kartablBS");
                // The referral is located by its id on each run before Activity is pressed.
                kartabl.Position = kartabl.Cast<ErjahModel>().ToList().FindIndex(e => e.GErjahID == erjah);
                Ui.Windows(Ui.Find<Button>(main, "btnActivity").PerformClick, main, f =>
                {
                    // BeginInvoke defers the OK click and the close until the opened form's
                    // message loop runs them, rather than running them inside this callback.
                    f.BeginInvoke((Action)(() => { Ui.Find<Button>(f, "btnOk").PerformClick(); f.Close(); }));
                    return true;
                });
            }
        string rows = "SELECT COUNT(*) FROM WorkFlowInstances w JOIN Erjah e ON w.InstanceID = e.WfInstanceId WHERE e.GErjahID = @erjah";
        // Both runs must leave rows under the single instance id stored on the referral, with
        // exactly one of them Closed. This shows the second run resumed that instance instead of
        // starting another.
        Assert.Equal(2, Ui.Count(rows, new { erjah }));
        Assert.Equal(1, Ui.Count(rows + " AND w.Status = @status", new { erjah, status = "Closed" }));
        Assert.Equal(248, ErjahDAL.Select(erjah).OperKind);
    }
}
