/*
 * Three tests drive screens opened from the main menu against the database. Each test inserts its
 * own rows, keyed by a fresh GUID or random text, and deletes them in a finally block, so a failed
 * assertion still removes them. The link test picks two employees in turn for one user and expects
 * only the first link to be kept. The sheet test unticks one section, checks the stored permission
 * string, then reopens the sheet to see the change read back. The news test builds a three-level
 * chain of pages and walks the tree down to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalnovoPayrollModel;
using Secretariat;
using SecretariatDAL;
using SecretariatModel;
using Xunit;

/// <summary>The users' screens from the main menu: users and their employees, the permission sheet, the news tree.</summary>
public class UsersTests
{
    [Fact]
    public void Users_LinkAUserToAnEmployee_ASecondLinkOfTheUserIsRefused()
    {
        // The first 20 hex digits of a new GUID fill every text column, so the cleanup filters
        // match only this run's rows.
        string key = Guid.NewGuid().ToString("N").Substring(0, 20);
        Guid user = Guid.NewGuid(), first = Guid.NewGuid(), second = Guid.NewGuid();
        Ui.Sql("INSERT INTO TUA_User (GuCode, uID, uPW, uName, uTitle, uActive) VALUES (@user, @key, @key, @key, @key, 1)", new { user, key });
        foreach (Guid emp in new[] { first, second })
            Ui.Sql("INSERT INTO tblEmploy (GempID, empCode, empName, empFamily, empFather) VALUES (@emp, @key, @key, @key, @key)", new { emp, key });
        try
        {
            List<string> seen = new List<string>();
            List<Guid> linked = null;
            using (frmMain main = Ui.Main())
                Ui.Menu(main, "mnuUsers", f =>
                {
                    BindingSource users = Ui.Get<BindingSource>(f, "UsersBS");
                    users.Position = users.Cast<UserModel>().ToList().FindIndex(u => u.GUserID == user);
                    foreach (Guid emp in new[] { first, second })
                        seen.AddRange(Ui.Windows(Ui.Find<Button>(f, "btnAddStructure").PerformClick, f, lov =>
                        {
                            BindingSource list = Ui.Get<BindingSource>(lov, "bsList");
                            list.Position = list.Cast<EmployModel>().ToList().FindIndex(e => e.GempID == emp);
                            Ui.Click(lov, "btnOk");
                            return true;
                        }));
                    // Read after both picks; only the first pick is expected to have become a
                    // link.
                    linked = Ui.Get<BindingSource>(f, "bsEmployToUser").Cast<EmployToUserModel>().Select(l => l.GEmpId).ToList();
                    f.Close();
                    return true;
                });
            // The second employee is free, so only the user's own link refuses it.
            Assert.Equal(new[] { "FormLovEmployee:پرسنل", "FormLovEmployee:پرسنل", "MessageBoxForm:توجه" }, seen);
            Assert.Equal(new[] { first }, linked);
        }
        finally
        {
            // Runs even when an assertion fails; link rows are removed before the employee and
            // user rows they name.
            Ui.Sql("DELETE FROM EmployToUser WHERE GuCode = @user", new { user });
            Ui.Sql("DELETE FROM tblEmploy WHERE empFamily = @key", new { key });
            Ui.Sql("DELETE FROM TUA_User WHERE GuCode = @user", new { user });
        }
    }

    [Fact]
    public void SheetRange_AnUntickedSectionIsSavedAndReadBack_TheFormsStay()
    {
        // A user of its own with every section and the sample form, logged in as the login sets the user.
        string key = Guid.NewGuid().ToString("N").Substring(0, 20);
        Guid user = Guid.NewGuid(), form = new Guid("7A5E0000-0000-4000-8000-000000000121");
        // Thirteen ones tick every section, so the subjects' box should open ticked.
        Ui.Sql("INSERT INTO TUA_User (GuCode, uID, uPW, uName, uTitle, uActive, PerSheet) VALUES (@user, @key, @key, @key, @key, 1, @per)", new { user, key, per = "1111111111111" });
        Ui.Sql("INSERT INTO SecCustomFormToUser (GFormToUserID, GFormID, GUserID, CreatedBy, CreatedDate, LastUpdatedBy, LastUpdatedDate) VALUES (NEWID(), @form, @user, @key, @key, @key, @key)", new { form, user, key });
        try
        {
            using (frmMain main = Ui.Main())
            {
                // The user is loaded by its login text, which is the key.
                CGlobalValue.User = UserDAL.Select(key);
                List<string> forms = new List<string>();
                // Opens the sheet, sets the subjects' box and saves; returns what the box showed on opening.
                Func<bool, bool> save = tick =>
                {
                    bool shown = false;
                    Ui.Menu(main, "mnuSheetRange", f =>
                    {
                        CheckBox box = Ui.Find<CheckBox>(f, "Chk3Subject");
                        shown = box.Checked;
                        box.Checked = tick;
                        forms.AddRange(Ui.Get<BindingSource>(f, "SecCustomFormToUserBS").Cast<SecCustomFormToUserModel>().Select(m => m.GFormID.ToString()));
                        Ui.Click(f, "btnOk");
                        return true;
                    });
                    return shown;
                };
                // The first opening shows the box ticked and saves it unticked. The third
                // character becomes 0 and the stored value is padded with zeros to 100 characters:
                // "1101111111111" followed by 87 zeros.
                Assert.True(save(false));
                Assert.Equal("1101111111111".PadRight(100, '0'), Ui.Sql("SELECT PerSheet FROM TUA_User WHERE GuCode = @user", new { user }));
                // The second opening reads the box back unticked, then ticks it again before
                // saving.
                Assert.False(save(true));
                // The one inserted form appears once on each of the two openings.
                Assert.Equal(new[] { form.ToString(), form.ToString() }, forms);
            }
        }
        finally
        {
            Ui.Sql("DELETE FROM SecCustomFormToUser WHERE GUserID = @user", new { user });
            Ui.Sql("DELETE FROM TUA_User WHERE GuCode = @user", new { user });
            Ui.Login();
        }
    }

    [Fact]
    public void News_ShowsTheUsersPagesInTheirPlaces()
    {
        // The GUID keeps the titles unique for the cleanup; the code is "00" and six digits, for
        // example "00123456".
        string name = "صفحه " + Guid.NewGuid().ToString("N"), code = "00" + new Random().Next(100000, 999999);
        List<string> shown = new List<string>();
        try
        {
            using (frmMain main = Ui.Main())
            {
                // A page, its child and its grandchild; each code adds two digits to its parent's.
                Guid? parent = null;
                for (int i = 0; i < 3; i++)
                {
                    Guid id = Guid.NewGuid();
                    // With code "00123456", the three pages get "00123456", "0012345611" and
                    // "001234561111", each pointing to the previous page's id.
                    Ui.Sql("INSERT INTO MainPage (GMainPageID, GParentID, MainPageCode, MainPageTitle, GuCode, ItemKind) VALUES (@id, @parent, @c, @t, @user, 0)",
                        new { id, parent = (object)parent ?? DBNull.Value, c = code + new string('1', 2 * i), t = name + i, user = CGlobalValue.User.GUserID });
                    parent = id;
                }
                Ui.Menu(main, "mnuNews", f =>
                {
                    TreeNode root = Ui.Find<TreeView>(f, "tvMain").Nodes[0];
                    // At each level it takes the first node whose text contains the title prefix,
                    // records it and descends into its children; it stops when a level has none.
                    for (TreeNodeCollection level = root.Nodes; level != null; )
                    {
                        TreeNode n = level.Cast<TreeNode>().FirstOrDefault(t => t.Text.Contains(name));
                        if (n != null) shown.Add(n.Text);
                        level = n == null ? null : n.Nodes;
                    }
                    f.Close();
                    return true;
                });
            }
            // Each node shows its code, " * ", and its title.
            Assert.Equal(new[] { code + " * " + name + 0, code + "11 * " + name + 1, code + "1111 * " + name + 2 }, shown);
        }
        finally
        {
            // The prefix with a trailing % matches all three titles.
            Ui.Sql("DELETE FROM MainPage WHERE MainPageTitle LIKE @name", new { name = name + "%" });
        }
    }
}
