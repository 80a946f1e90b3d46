/*
 * Runs the letter editor, the inner letter list, the referral form and the other-receiver forms
 * directly, then checks what they leave in the Letters and Erjah tables. The static constructor
 * calls Ui.Login once before the first test. AddLetter is the shared setup: it fills subject,
 * receiver and description in a new editor in Insert mode, presses OK and returns the saved model,
 * which the tests then edit, delete, finalize or refer. Incoming adds a referral of OperKind 182
 * on such a letter, so the referral form has one to act on. Rows are looked up by the new letter's
 * GLetterID or referral ID, so rows from earlier runs do not change the counts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Secretariat;
using SecretariatDAL;
using SecretariatModel;
using Xunit;

/// <summary>Letters and referrals through their forms (issue 8), against the SQL Server stand-in's Jalnovo_Config.</summary>
public class LettersTests
{
    /// <summary>
    /// Fixed keys: Clerk and ClerkPosition go into the test group's detail, Subject into the
    /// subject picker; assertions later find the clerk's row by GReceiverID.
    /// </summary>
    static readonly Guid Clerk = new Guid("7A5E0000-0000-4000-8000-000000000003");
    static readonly Guid ClerkPosition = new Guid("7A5E0000-0000-4000-8000-000000000013");
    static readonly Guid Subject = new Guid("11111111-1111-1111-1111-111111111111");

    static LettersTests()
    {
        Ui.Login();
    }

    /// <summary>
    /// Fills both the shown text and Tag, so the box holds the chosen ID the way a picked entry
    /// would.
    /// </summary>
    static void Pick(TextBox box, string text, Guid id)
    {
        box.Text = text;
        box.Tag = id;
    }

    /// <summary>A new inner letter from the admin to the manager, saved by the editor in Insert mode.</summary>
    static LettersModel AddLetter(string desc)
    {
        using (frmIncomeLetter frm = new frmIncomeLetter(FormMode.Insert, new LettersModel(), LetterKind.InnerLetter, FormMode.Insert))
        {
            frm.Show();
            Pick(Ui.Get<TextBox>(frm, "txtSubject"), "فیش حقوقی", Subject);
            Pick(Ui.Get<TextBox>(frm, "txtReceiver"), "مدیر عامل", Ui.Manager);
            Ui.Get<TextBox>(frm, "txtDocumentDesc").Text = desc;
            Ui.Press(frm, "btnOk");
            // The OK result is asserted before the model is returned, so a refused save fails here
            // rather than in the calling test.
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            return frm.IncomeLetter;
        }
    }

    [Fact]
    public void Editor_RefusesALetterWithoutReceiver_AndNumbersANewOneFromTheSettings()
    {
        using (frmIncomeLetter frm = new frmIncomeLetter(FormMode.Insert, new LettersModel(), LetterKind.InnerLetter, FormMode.Insert))
        {
            frm.Show();
            Pick(Ui.Get<TextBox>(frm, "txtSubject"), "فیش حقوقی", Subject);
            Ui.Get<TextBox>(frm, "txtDocumentDesc").Text = "بدون گیرنده";
            // With no receiver picked, pressing OK must show exactly one message box, which is
            // answered OK, and the dialog result must not become OK.
            Assert.Equal(new[] { "توجه" }, Ui.Press(frm, "btnOk", "OK"));
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
        }

        LettersModel letter = AddLetter("نامه اول");
        // The highest LetterNo of kind 2 in the letter's year, the new letter excluded; null when
        // there is none, so the expectation falls back to 1.
        object before = Ui.Sql("SELECT MAX(LetterNo) FROM Letters WHERE LetterKind = 2 AND LetterYear = @year AND GLetterID <> @id", new { year = letter.LetterYear, id = letter.GLetterID });
        Assert.Equal(Ui.Admin, letter.GSenderID);
        // E.g. a previous maximum of 41 means the new letter must be 42; with no earlier letter in
        // that year it must be 1.
        Assert.Equal(before is int ? (int)before + 1 : 1, letter.LetterNo);
        // CLetterNo joins year and number with a slash, e.g. year Y and number 42 give Y/42.
        Assert.Equal(letter.LetterYear + "/" + letter.LetterNo, letter.CLetterNo);
        // The same CLetterNo must be stored on the letter's row with LetterStatus "1".
        Assert.Equal(letter.CLetterNo, Ui.Sql("SELECT CLetterNo FROM Letters WHERE GLetterID = @id AND LetterStatus = @status", new { id = letter.GLetterID, status = "1" }));
    }

    [Fact]
    public void Editor_UpdateSavesACopy_DeleteAsksAndDeletes()
    {
        LettersModel letter = AddLetter("پیش از اصلاح");
        using (frmIncomeLetter frm = new frmIncomeLetter(FormMode.Update, letter, FormMode.Insert))
        {
            frm.Show();
            Ui.Get<TextBox>(frm, "txtDocumentDesc").Text = "پس از اصلاح";
            Ui.Press(frm, "btnOk");
            // The new text is in frm.IncomeLetter while the model passed in keeps the old one, so
            // the form edits a copy, not the caller's object.
            Assert.Equal("پس از اصلاح", frm.IncomeLetter.DocumentDesc);
            Assert.Equal("پیش از اصلاح", letter.DocumentDesc);
        }
        Assert.Equal("پس از اصلاح", Ui.Sql("SELECT DocumentDesc FROM Letters WHERE GLetterID = @id", new { id = letter.GLetterID }));

        using (frmIncomeLetter frm = new frmIncomeLetter(FormMode.Delete, letter, FormMode.Insert))
        {
            frm.Show();
            // Answering No to the delete prompt leaves the row in place; the second press answers
            // Yes and the row is gone.
            Ui.Press(frm, "btnOk", "No");
            Assert.NotNull(Ui.Sql("SELECT GLetterID FROM Letters WHERE GLetterID = @id", new { id = letter.GLetterID }));
            Assert.Equal(new[] { "حذف" }, Ui.Press(frm, "btnOk", "Yes"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }
        Assert.Null(Ui.Sql("SELECT GLetterID FROM Letters WHERE GLetterID = @id", new { id = letter.GLetterID }));
    }

    [Fact]
    public void InnerLetterMain_FinalizesALetterIntoOneReferral()
    {
        LettersModel letter = AddLetter("برای ثبت نهایی");
        using (FormInnerLetterMain main = new FormInnerLetterMain())
        {
            main.Show();
            BindingSource bs = Ui.Get<BindingSource>(main, "LettersBS");
            // Makes the new letter the binding source's current item by its index in the list.
            bs.Position = bs.List.Cast<LettersModel>().ToList().FindIndex(l => l.GLetterID == letter.GLetterID);
            // Finalizing is answered OK twice and must set the current letter's LetterStatus to
            // "2".
            Ui.Press(main, "btnFinal", "OK", "OK");
            Assert.Equal("2", ((LettersModel)bs.Current).LetterStatus);
            // Editing a finalized letter is refused with one message box.
            Assert.Equal(new[] { "توجه" }, Ui.Press(main, "btnEdit", "OK"));
            // A second finalize must not add a referral: the count below still expects exactly one
            // of OperKind 182 to Ui.Manager.
            Ui.Press(main, "btnFinal", "OK", "OK");
        }
        Assert.Equal("2", Ui.Sql("SELECT LetterStatus FROM Letters WHERE GLetterID = @id", new { id = letter.GLetterID }));
        Assert.Equal(1, Convert.ToInt32(Ui.Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 182 AND GReceiverID = @receiver", new { id = letter.GLetterID, receiver = Ui.Manager })));
    }

    [Fact]
    public void Erjah_RefersToAGroupsHolderAndAPerson_RefusingARowWithoutDescription()
    {
        LettersModel letter = AddLetter("برای ارجاع");
        // An OperKind 182 referral from Ui.Admin to Ui.Manager, with Guid.Empty for the five
        // trailing IDs; the scalar lookup after it relies on this being the letter's only
        // referral.
        ErjahDAL.Insert(1, 182, letter.GLetterID, letter.LetterNo, letter.DocumentDesc, 0, 1, 0, DateTime.Now, Ui.Admin, Ui.Manager, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
        Guid erjah = (Guid)Ui.Sql("SELECT GErjahID FROM Erjah WHERE GLetterID = @id", new { id = letter.GLetterID });
        // The group's name includes the referral ID, so it is unique per run; its one detail row
        // is the clerk in ClerkPosition.
        Guid group = ErjahGroupDAL.Insert("گروه آزمایشی " + erjah);
        ErjahGroupDAL.InsertDetail(group, ClerkPosition, Clerk);

        using (FormErjah frm = new FormErjah(erjah))
        {
            frm.Show();
            // In the group dialog the new group is checked and submitted; the clerk's row must
            // then come back already checked.
            Ui.Press(frm, "btnSelectFromGroup", (Action<Form>)(g =>
            {
                Ui.Get<BindingSource>(g, "erjahGroupMasterBS").List.Cast<ErjahGroupMasterModel>().Single(m => m.GErjahGroupID == group).Check = true;
                Ui.Press(g, "btnSubmit");
            }));
            GridEXRow[] rows = Ui.Get<GridEX>(frm, "grdErjeh").GetRows();
            GridEXRow clerk = rows.Single(r => ((ErjahModel)r.DataRow).GReceiverID == Clerk);
            Assert.Equal(RowCheckState.Checked, clerk.CheckState);
            GridEXRow manager = rows.Single(r => ((ErjahModel)r.DataRow).GReceiverID == Ui.Manager);
            // The manager's row is checked with Runevesht set but left without a description,
            // while the clerk's row gets one.
            manager.CheckState = RowCheckState.Checked;
            ((ErjahModel)manager.DataRow).Runevesht = true;
            ((ErjahModel)clerk.DataRow).ErjahDesc = "جهت اقدام";

            // This save is refused as a whole: the manager's row has no description, and not even
            // the clerk's row of OperKind 181 is written.
            Ui.Press(frm, "btnSave", "OK");
            Assert.Equal(0, Convert.ToInt32(Ui.Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 181", new { id = letter.GLetterID })));

            ((ErjahModel)manager.DataRow).ErjahDesc = "جهت اطلاع";
            // With both descriptions set, the second save goes through.
            Ui.Press(frm, "btnSave", "OK");
        }
        // The clerk's row is stored with ErjahKind 1 and the manager's, the one with Runevesht,
        // with ErjahKind 2; the incoming referral's status becomes 1.
        Assert.Equal(1, Convert.ToInt32(Ui.Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 181 AND ErjahKind = 1 AND GReceiverID = @receiver", new { id = letter.GLetterID, receiver = Clerk })));
        Assert.Equal(1, Convert.ToInt32(Ui.Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 181 AND ErjahKind = 2 AND GReceiverID = @receiver", new { id = letter.GLetterID, receiver = Ui.Manager })));
        Assert.Equal(1, Convert.ToInt32(Ui.Sql("SELECT ErjahStatus FROM Erjah WHERE GErjahID = @id", new { id = erjah })));
    }

    /// <summary>A letter with one incoming referral from the manager to the admin; returns the referral's ID.</summary>
    static Guid Incoming(string desc)
    {
        LettersModel letter = AddLetter(desc);
        ErjahDAL.Insert(1, 182, letter.GLetterID, letter.LetterNo, letter.DocumentDesc, 0, 1, 0, DateTime.Now, Ui.Admin, Ui.Manager, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
        // The Guid cast relies on the letter having just this one referral.
        return (Guid)Ui.Sql("SELECT GErjahID FROM Erjah WHERE GLetterID = @id", new { id = letter.GLetterID });
    }

    [Fact]
    public void Erjah_FromAListOfReferrals_RefersTheirLetterAndMarksTheFirstHandled()
    {
        Guid erjah = Incoming("ارجاع از فهرست");
        ErjahModel incoming = ErjahDAL.Select(erjah);
        // This constructor takes a list of referrals instead of one ID; the referral written is on
        // their letter.
        using (FormErjah frm = new FormErjah(new List<ErjahModel> { incoming }))
        {
            frm.Show();
            GridEXRow row = Ui.Get<GridEX>(frm, "grdErjeh").GetRows()[0];
            row.CheckState = RowCheckState.Checked;
            ((ErjahModel)row.DataRow).ErjahDesc = "جهت اقدام";
            Ui.Press(frm, "btnSave", "OK");
        }
        // One new referral of OperKind 181 on the letter, and the incoming referral's status set
        // to 1.
        Assert.Equal(1, Ui.Count("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 181", new { id = incoming.GLetterID }));
        Assert.Equal(1, Convert.ToInt32(Ui.Sql("SELECT ErjahStatus FROM Erjah WHERE GErjahID = @id", new { id = erjah })));
    }

    /// <summary>Ends a custom edit of the current row's expiry cell, typed as text; returns the message boxes it showed.</summary>
    static List<string> TypeExpiry(GridEX grid, TextBox box, string text)
    {
        // Selecting ErjahDesc first makes the move to ShamsiExpireDate a real change of current
        // column, even if the expiry column was already current.
        grid.CurrentColumn = grid.RootTable.Columns["ErjahDesc"];
        grid.CurrentColumn = grid.RootTable.Columns["ShamsiExpireDate"];
        // BeginEdit is called only if the text box is not already hosted in the grid; the Same
        // assertion then requires that it is.
        if (box.Parent != grid)
            grid.BeginEdit(false);
        Assert.Same(grid, box.Parent);
        box.Text = text;
        // OnLeave is protected on Control, so it is called by reflection to end the edit as
        // leaving the box would.
        return Ui.Windows(() => typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty }));
    }

    [Fact]
    public void Erjah_RefusesAnInvalidExpiryDate_AndF2CopiesFromARowWithoutValues()
    {
        using (FormErjah frm = new FormErjah(Incoming("مهلت انجام")))
        {
            frm.Show();
            // Lets queued messages run after Show before the grid's current row is read.
            Application.DoEvents();
            GridEX grid = Ui.Get<GridEX>(frm, "grdErjeh");
            TextBox box = Ui.Get<TextBox>(frm, "txtExpireDate");
            ErjahModel first = (ErjahModel)grid.CurrentRow.DataRow;
            // A truncated date and one with month 13 and day 40 each show one message box with an
            // empty caption and leave the row's date null.
            Assert.Equal(new[] { "MessageBoxForm:" }, TypeExpiry(grid, box, "1403/1"));
            Assert.Equal(new[] { "MessageBoxForm:" }, TypeExpiry(grid, box, "1403/13/40"));
            Assert.Null(first.ShamsiExpireDate);
            // A well-formed date shows no box and sets both the Shamsi text and ExpireDate, its
            // Gregorian conversion by the same library.
            Assert.Empty(TypeExpiry(grid, box, "1403/05/10"));
            Assert.Equal("1403/05/10", first.ShamsiExpireDate);
            Assert.Equal(DPA.CommonLibrary.AHelper.ToMiladi("1403/05/10"), first.ExpireDate);

            // F2 copies the next row's date and description, which a new row does not have yet.
            first.ErjahDesc = "جهت اقدام";
            // F2 goes through the grid's protected OnKeyDown, first with the expiry column
            // current, then the description column; both values end up null, including the
            // description set just before.
            foreach (string column in new[] { "ShamsiExpireDate", "ErjahDesc" })
            {
                grid.CurrentColumn = grid.RootTable.Columns[column];
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.F2) });
            }
            Assert.Null(first.ShamsiExpireDate);
            Assert.Null(first.ErjahDesc);
        }
    }

    [Fact]
    public void OtherReceiversAndCopies_AreKeptApart()
    {
        LettersModel letter = AddLetter("با رونوشت");
        using (frmOtherRonevesht frm = new frmOtherRonevesht(letter))
        {
            frm.Show();
            // One add through the add dialog gives one row; a second identical add is refused with
            // one message box and adds nothing.
            Ui.Press(frm, "btnAdd", (Action<Form>)(f => Ui.Press(f, "btnOk")));
            Assert.Equal(1, Ui.Get<BindingSource>(frm, "OtherBS").Count);
            Assert.Equal(new[] { "توجه" }, Ui.Press(frm, "btnAdd", (Action<Form>)(f => Ui.Press(f, "btnOk")), "OK"));
        }
        using (frmOtherRoneveshtLetter frm = new frmOtherRoneveshtLetter(letter))
        {
            frm.Show();
            // The copies form on the same letter lists none of those rows, so the two lists are
            // stored apart.
            Assert.Equal(0, Ui.Get<BindingSource>(frm, "OtherBS").Count);
        }
    }
}
