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
    static readonly Guid Admin = new Guid("7A5E0000-0000-4000-8000-000000000001");
    static readonly Guid Manager = new Guid("7A5E0000-0000-4000-8000-000000000002");
    static readonly Guid Clerk = new Guid("7A5E0000-0000-4000-8000-000000000003");
    static readonly Guid ClerkPosition = new Guid("7A5E0000-0000-4000-8000-000000000013");
    static readonly Guid Subject = new Guid("11111111-1111-1111-1111-111111111111");

    /// <summary>The globals as Program.Main and the admin's login set them.</summary>
    static LettersTests()
    {
        string con = "user id=sa;data source=127.0.0.1;persist security info=True;initial catalog=Jalnovo_Config;password=Jalnovo_123";
        CGlobalValue.sqlconectionString = con;
        CGlobalValue.DatabaseName = new SqlConnection(con).Database;
        CGlobalValue.User = UserDAL.Select("admin");
        CGlobalValue.GetPersonByUser();
        CGlobalValue.GetSettingID();
    }

    static object Sql(string sql, Guid id)
    {
        using (SqlConnection con = new SqlConnection(CGlobalValue.sqlconectionString))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            cmd.Parameters.AddWithValue("@id", id);
            con.Open();
            return cmd.ExecuteScalar();
        }
    }

    static T Get<T>(object form, string name)
    {
        for (Type t = form.GetType(); ; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(form);
        }
    }

    /// <summary>
    /// Clicks a form's button; each form it opens goes to the next answer: a message box gets its caption recorded and
    /// the button of that text pressed, another form is handed to the action. Returns the message boxes' captions.
    /// </summary>
    static List<string> Click(object form, string button, params object[] answers)
    {
        List<string> captions = new List<string>();
        HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        Queue<object> queue = new Queue<object>(answers);
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
            if (top == null || queue.Count == 0) return;
            seen.Add(top);
            object answer = queue.Dequeue();
            if (answer is string)
            {
                captions.Add(top.Text);
                Control b = All(top).FirstOrDefault(c => c is Button && c.Text == (string)answer);
                if (b != null) ((Button)b).PerformClick(); else top.Close();
            }
            else
                ((Action<Form>)answer)(top);
        };
        timer.Start();
        object x = Get<object>(form, button);
        if (x is ToolStripItem) ((ToolStripItem)x).PerformClick(); else ((Button)x).PerformClick();
        timer.Stop();
        Application.DoEvents();
        return captions;
    }

    static IEnumerable<Control> All(Control c)
    {
        foreach (Control x in c.Controls)
        {
            yield return x;
            foreach (Control y in All(x)) yield return y;
        }
    }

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
            Pick(Get<TextBox>(frm, "txtSubject"), "فیش حقوقی", Subject);
            Pick(Get<TextBox>(frm, "txtReceiver"), "مدیر عامل", Manager);
            Get<TextBox>(frm, "txtDocumentDesc").Text = desc;
            Click(frm, "btnOk");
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
            Pick(Get<TextBox>(frm, "txtSubject"), "فیش حقوقی", Subject);
            Get<TextBox>(frm, "txtDocumentDesc").Text = "بدون گیرنده";
            Assert.Equal(new[] { "توجه" }, Click(frm, "btnOk", "OK"));
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
        }

        LettersModel letter = AddLetter("نامه اول");
        object before = Sql("SELECT MAX(LetterNo) FROM Letters WHERE LetterKind = 2 AND LetterYear = " + letter.LetterYear + " AND GLetterID <> @id", letter.GLetterID);
        Assert.Equal(Admin, letter.GSenderID);
        Assert.Equal(before is int ? (int)before + 1 : 1, letter.LetterNo);
        Assert.Equal(letter.LetterYear + "/" + letter.LetterNo, letter.CLetterNo);
        Assert.Equal(letter.CLetterNo, Sql("SELECT CLetterNo FROM Letters WHERE GLetterID = @id AND LetterStatus = '1'", letter.GLetterID));
    }

    [Fact]
    public void Editor_UpdateSavesACopy_DeleteAsksAndDeletes()
    {
        LettersModel letter = AddLetter("پیش از اصلاح");
        using (frmIncomeLetter frm = new frmIncomeLetter(FormMode.Update, letter, FormMode.Insert))
        {
            frm.Show();
            Get<TextBox>(frm, "txtDocumentDesc").Text = "پس از اصلاح";
            Click(frm, "btnOk");
            Assert.Equal("پس از اصلاح", frm.IncomeLetter.DocumentDesc);
            Assert.Equal("پیش از اصلاح", letter.DocumentDesc);
        }
        Assert.Equal("پس از اصلاح", Sql("SELECT DocumentDesc FROM Letters WHERE GLetterID = @id", letter.GLetterID));

        using (frmIncomeLetter frm = new frmIncomeLetter(FormMode.Delete, letter, FormMode.Insert))
        {
            frm.Show();
            Click(frm, "btnOk", "No");
            Assert.NotNull(Sql("SELECT GLetterID FROM Letters WHERE GLetterID = @id", letter.GLetterID));
            Assert.Equal(new[] { "حذف" }, Click(frm, "btnOk", "Yes"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }
        Assert.Null(Sql("SELECT GLetterID FROM Letters WHERE GLetterID = @id", letter.GLetterID));
    }

    [Fact]
    public void InnerLetterMain_FinalizesALetterIntoOneReferral()
    {
        LettersModel letter = AddLetter("برای ثبت نهایی");
        using (FormInnerLetterMain main = new FormInnerLetterMain())
        {
            main.Show();
            BindingSource bs = Get<BindingSource>(main, "LettersBS");
            bs.Position = bs.List.Cast<LettersModel>().ToList().FindIndex(l => l.GLetterID == letter.GLetterID);
            Click(main, "btnFinal", "OK", "OK");
            Assert.Equal("2", ((LettersModel)bs.Current).LetterStatus);
            Assert.Equal(new[] { "توجه" }, Click(main, "btnEdit", "OK"));
            Click(main, "btnFinal", "OK", "OK");
        }
        Assert.Equal("2", Sql("SELECT LetterStatus FROM Letters WHERE GLetterID = @id", letter.GLetterID));
        Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 182 AND GReceiverID = '7A5E0000-0000-4000-8000-000000000002'", letter.GLetterID)));
    }

    [Fact]
    public void Erjah_RefersToAGroupsHolderAndAPerson_RefusingARowWithoutDescription()
    {
        LettersModel letter = AddLetter("برای ارجاع");
        ErjahDAL.Insert(1, 182, letter.GLetterID, letter.LetterNo, letter.DocumentDesc, 0, 1, 0, DateTime.Now, Admin, Manager, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
        Guid erjah = (Guid)Sql("SELECT GErjahID FROM Erjah WHERE GLetterID = @id", letter.GLetterID);
        Guid group = ErjahGroupDAL.Insert("گروه آزمایشی " + erjah);
        ErjahGroupDAL.InsertDetail(group, ClerkPosition, Clerk);

        using (FormErjah frm = new FormErjah(erjah))
        {
            frm.Show();
            Click(frm, "btnSelectFromGroup", (Action<Form>)(g =>
            {
                Get<BindingSource>(g, "erjahGroupMasterBS").List.Cast<ErjahGroupMasterModel>().Single(m => m.GErjahGroupID == group).Check = true;
                Click(g, "btnSubmit");
            }));
            GridEXRow[] rows = Get<GridEX>(frm, "grdErjeh").GetRows();
            GridEXRow clerk = rows.Single(r => ((ErjahModel)r.DataRow).GReceiverID == Clerk);
            Assert.Equal(RowCheckState.Checked, clerk.CheckState);
            GridEXRow manager = rows.Single(r => ((ErjahModel)r.DataRow).GReceiverID == Manager);
            manager.CheckState = RowCheckState.Checked;
            ((ErjahModel)manager.DataRow).Runevesht = true;
            ((ErjahModel)clerk.DataRow).ErjahDesc = "جهت اقدام";

            Click(frm, "btnSave", "OK");
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 181", letter.GLetterID)));

            ((ErjahModel)manager.DataRow).ErjahDesc = "جهت اطلاع";
            Click(frm, "btnSave", "OK");
        }
        Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 181 AND ErjahKind = 1 AND GReceiverID = '7A5E0000-0000-4000-8000-000000000003'", letter.GLetterID)));
        Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @id AND OperKind = 181 AND ErjahKind = 2 AND GReceiverID = '7A5E0000-0000-4000-8000-000000000002'", letter.GLetterID)));
        Assert.Equal(1, Convert.ToInt32(Sql("SELECT ErjahStatus FROM Erjah WHERE GErjahID = @id", erjah)));
    }

    [Fact]
    public void OtherReceiversAndCopies_AreKeptApart()
    {
        LettersModel letter = AddLetter("با رونوشت");
        using (frmOtherRonevesht frm = new frmOtherRonevesht(letter))
        {
            frm.Show();
            Click(frm, "btnAdd", (Action<Form>)(f => Click(f, "btnOk")));
            Assert.Equal(1, Get<BindingSource>(frm, "OtherBS").Count);
            Assert.Equal(new[] { "توجه" }, Click(frm, "btnAdd", (Action<Form>)(f => Click(f, "btnOk")), "OK"));
        }
        using (frmOtherRoneveshtLetter frm = new frmOtherRoneveshtLetter(letter))
        {
            frm.Show();
            Assert.Equal(0, Get<BindingSource>(frm, "OtherBS").Count);
        }
    }
}
