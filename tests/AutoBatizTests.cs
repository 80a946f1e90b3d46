/*
 * Drives the configuration, login and company-selection forms of the AutoBatiz program against a
 * live database and checks what they write or return. The config tests save a temporary Config.txt
 * through FormConfig and read it back with the program's non-public IsOldest and Decript methods,
 * reached through reflection. The login tests share one caption list that every login attempt adds
 * to, so a test can assert which attempts raised an error. The first-login test adds its own user
 * row and removes it, together with its company link, in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoBatiz;
using DORSANEX.CommonLibrary;
using SalMali;
using UserAccess;
using Xunit;

public class AutoBatizTests
{
    // What Program.Main builds from a Config.txt pointing at the SQL Server stand-in.
    const string ConfigCon = "user id=sa;data source=127.0.0.1;persist security info=True;initial catalog=Jalnovo_Config;password=Jalnovo_123";

    /// <summary>
    /// Program is not public, so it is looked up by name in the assembly that holds FormConfig.
    /// </summary>
    static readonly Type ProgramType = typeof(FormConfig).Assembly.GetType("AutoBatiz.Program");

    static object CallProgram(string name, string arg)
    {
        // Only static non-public methods that take one string can be reached this way. A misspelt
        // name makes GetMethod return null, and the call then fails with NullReferenceException.
        // An exception thrown inside the method arrives wrapped in TargetInvocationException.
        return ProgramType.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { arg });
    }

    static string[] SaveConfig(bool encode)
    {
        // GetTempFileName already creates the empty file, so the form writes over a path that
        // exists.
        string file = Path.GetTempFileName();
        using (FormConfig frm = new FormConfig(file))
        {
            frm.Show();
            Application.DoEvents();
            Ui.Find<TextBox>(frm, "txtServerName").Text = "127.0.0.1";
            Ui.Find<TextBox>(frm, "txtPassword").Text = "Jalnovo_123";
            Ui.Find<TextBox>(frm, "txtTransferPort").Text = "8080";
            Ui.Find<RadioButton>(frm, encode ? "rdEncode" : "rdGeneral").Checked = true;
            // Saving must raise exactly one message with the expected caption and then close the
            // form with OK.
            Assert.Equal(new[] { "توجه" }, Ui.Boxes(frm, "btnSave"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }
        // A freshly saved file must not be reported as the old format.
        Assert.False((bool)CallProgram("IsOldest", file));
        string[] lines = File.ReadAllLines(file);
        File.Delete(file);
        return lines;
    }

    [Fact]
    public void ConfigTxtRoundTrip()
    {
        string[] plain = SaveConfig(false);
        Assert.Equal(14, plain.Length);
        // In plain mode the first five lines are the mode marker, the server, the user, the
        // password and the catalog. Index 8 holds the transfer port.
        Assert.Equal(new[] { "22", "127.0.0.1", "sa", "Jalnovo_123", "Jalnovo_Config" }, plain.Take(5));
        Assert.Equal("8080", plain[8]);

        string[] coded = SaveConfig(true);
        Assert.Equal("44", coded[0]);
        Assert.NotEqual("127.0.0.1", coded[1]);
        for (int i = 1; i <= 4; i++)
            Assert.Equal(plain[i], (string)CallProgram("Decript", coded[i]));
        Assert.Equal("8080", (string)CallProgram("Decript", coded[8]));
        Assert.Equal(plain[5], coded[5]);
    }

    [Fact]
    public void ConfigTxtWithShortFirstLineIsOld()
    {
        // A one-character first line (2 rather than 22) counts as the old format, and so does a
        // file with no lines at all.
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "2\r\nserver\r\n");
        Assert.True((bool)CallProgram("IsOldest", file));
        File.WriteAllText(file, "");
        Assert.True((bool)CallProgram("IsOldest", file));
        File.Delete(file);
    }

    [Fact]
    public void EmptyServerNameIsRefused()
    {
        string file = Path.GetTempFileName();
        // The temp file is removed first, so the check below can prove that the refused save wrote
        // nothing.
        File.Delete(file);
        using (FormConfig frm = new FormConfig(file))
        {
            frm.Show();
            Application.DoEvents();
            // A server name made only of a space counts as empty. One warning is raised, no file
            // appears and the form stays open.
            Ui.Find<TextBox>(frm, "txtServerName").Text = " ";
            Assert.Equal(new[] { "اخطار" }, Ui.Boxes(frm, "btnSave"));
            Assert.False(File.Exists(file));
            Assert.True(frm.Visible);
        }
    }

    /// <summary>
    /// The form is returned undisposed, so each caller owns it and disposes of it in a using block.
    /// Captions raised by btnOk are appended to the caller's list.
    /// </summary>
    static FormLogin Login(string user, string password, List<string> captions)
    {
        FormLogin frm = new FormLogin(ConfigCon, false, "Batiz");
        frm.Show();
        Application.DoEvents();
        Ui.Find<TextBox>(frm, "txtUserName").Text = user;
        Ui.Find<TextBox>(frm, "txtPassword").Text = password;
        captions.AddRange(Ui.Boxes(frm, "btnOk"));
        return frm;
    }

    [Fact]
    public void LoginChecksUserAndPassword()
    {
        List<string> captions = new List<string>();
        using (FormLogin ok = Login("admin", "admin", captions))
        {
            Assert.Equal(DialogResult.OK, ok.DialogResult);
            Assert.Equal("admin", ok.uID);
            Assert.Equal(1, ok.LanguageID);
        }
        // The correct pair raises no message. The two refusals below add one caption each, so the
        // list ends with two.
        Assert.Empty(captions);
        // This password differs from the correct one only in letter case, and it is still refused.
        using (FormLogin wrong = Login("admin", "Admin", captions))
        {
            Assert.Equal(DialogResult.None, wrong.DialogResult);
            Assert.True(wrong.Visible);
        }
        using (FormLogin unknown = Login("nobody", "admin", captions))
            Assert.Equal(DialogResult.None, unknown.DialogResult);
        Assert.Equal(new[] { "خطای ورود", "خطای ورود" }, captions);
    }

    [Fact]
    public void CompanyValuesReadBack()
    {
        using (FormSelcetCompany frm = new FormSelcetCompany("0", "admin", ConfigCon, 1000, "1405/09/23 10:00", "Batiz"))
        {
            frm.Show();
            Application.DoEvents();
            // Pressing OK must raise no message. UpdateVersion echoes the 1000 passed to the
            // constructor, and the other values come from the existing company row and its fiscal
            // year.
            Assert.Empty(Ui.Boxes(frm, "btnOk"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("Jalnovo_Config", frm.DataBaseName);
            Assert.Equal("شرکت نمونه", frm.CompanyName);
            Assert.Equal(1, frm.CompanyID);
            Assert.Equal(new Guid("6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E01"), frm.GCompanyID);
            Assert.Equal(1405, frm.yyear);
            Assert.Equal("1405/01/01", frm.FromDate);
            Assert.Equal("1405/12/29", frm.ToDate);
            Assert.Equal("021-88000000", frm.CompTel);
            Assert.Equal(1000, frm.UpdateVersion);
        }
    }

    [Fact]
    public void FirstLoginWithoutCompanyAbortsThenRecordsTheChoice()
    {
        // A random eight-character suffix keeps the user name unique on each run.
        string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Ui.Sql("INSERT INTO TUA_User (GuCode, uID, uPW, uName, uTitle) VALUES (NEWID(), @uID, @uPW, @uID, @uID)", new { uID = user, uPW = "p1" });
        try
        {
            List<string> captions = new List<string>();
            // With no company linked to the user, the login ends with Abort instead of OK.
            using (FormLogin frm = Login(user, "p1", captions))
                Assert.Equal(DialogResult.Abort, frm.DialogResult);
            // The company choice made here is what lets the same user log in next time, with no
            // message.
            using (FormSelcetCompany frmA = new FormSelcetCompany("0", "0", ConfigCon, "0", "Batiz"))
            {
                frmA.Show();
                Application.DoEvents();
                Assert.Empty(Ui.Boxes(frmA, "btnOk"));
                Assert.Equal(DialogResult.OK, frmA.DialogResult);
            }
            using (FormLogin frm = Login(user, "p1", captions))
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Empty(captions);
        }
        finally
        {
            // The company links are removed before the user row, and both deletes run even when an
            // assertion has failed.
            Ui.Sql("DELETE FROM TUA_UserCompany WHERE uID = @uID", new { uID = user });
            Ui.Sql("DELETE FROM TUA_User WHERE uID = @uID", new { uID = user });
        }
    }
}
