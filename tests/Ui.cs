using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Secretariat;
using SecretariatDAL;
using Timer = System.Windows.Forms.Timer;

/// <summary>What the tests share: the globals as the admin's login sets them, parameterised SQL, and driving the windows.</summary>
static class Ui
{
    public const string Con = "user id=sa;data source=127.0.0.1;persist security info=True;initial catalog=Jalnovo_Config;password=Jalnovo_123";
    public static readonly Guid Admin = new Guid("7A5E0000-0000-4000-8000-000000000001");
    public static readonly Guid Manager = new Guid("7A5E0000-0000-4000-8000-000000000002");

    static Ui()
    {
        Login();
    }

    /// <summary>The globals as Program.Main and frmLoginAdmin set them for admin.</summary>
    public static void Login()
    {
        CGlobalValue.sqlconectionString = Con;
        CGlobalValue.DatabaseName = "Jalnovo_Config";
        CGlobalValue.User_Code = "admin";
        CGlobalValue.User = UserDAL.Select("admin");
        CGlobalValue.GuCode = DPA.CommonLibrary.AHelper.GuCode = CGlobalValue.User.GUserID;
        CGlobalValue.GetPersonByUser();
        CGlobalValue.GetSettingID();
    }

    /// <summary>Runs sql with each property of args as a parameter @Name; returns the first value (null for none or NULL).</summary>
    public static object Sql(string sql, object args = null)
    {
        using (SqlConnection con = new SqlConnection(Con))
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

    public static int Count(string sql, object args = null)
    {
        return Convert.ToInt32(Sql(sql, args));
    }

    public static T Find<T>(Control c, string name) where T : Control
    {
        return (T)c.Controls.Find(name, true)[0];
    }

    /// <summary>A form's field (a component that is no control, such as a menu item or a binding source).</summary>
    public static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    /// <summary>Clicks after the caller's tick returns, so the tick can answer the windows the click opens.</summary>
    public static void Click(Form f, string button)
    {
        f.BeginInvoke((Action)Find<Button>(f, button).PerformClick);
    }

    static int depth;

    /// <summary>
    /// Runs act while a timer answers each window that opens (but main): a message box with box (None: closed), any other
    /// through answer until it returns true (it closes the window; none given: closed). Returns each answered window's type and caption.
    /// Of nested calls only the innermost answers.
    /// </summary>
    public static List<string> Windows(Action act, Form main = null, Func<Form, bool> answer = null, DialogResult box = DialogResult.None)
    {
        List<string> seen = new List<string>();
        HashSet<Form> done = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
        int level = ++depth;
        Timer timer = new Timer { Interval = 150 };
        timer.Tick += delegate
        {
            if (level != depth)
                return;
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible && !done.Contains(f)).ToList())
            {
                bool msg = f.GetType().Name == "MessageBoxForm";
                done.Add(f); // an answer may run a modal loop, in which this timer ticks again
                if (!msg && answer != null && !answer(f))
                {
                    done.Remove(f);
                    continue;
                }
                seen.Add(f.GetType().Name + ":" + f.Text);
                if (msg && box != DialogResult.None)
                    f.DialogResult = box;
                else if (msg || answer == null)
                    f.Close();
            }
        };
        timer.Start();
        try { act(); }
        finally { timer.Stop(); depth--; }
        Application.DoEvents();
        return seen;
    }

    /// <summary>The main window as the admin's login opens it.</summary>
    public static frmMain Main()
    {
        Login();
        frmMain frm = new frmMain();
        frm.Show();
        Application.DoEvents();
        return frm;
    }

    /// <summary>Opens a screen from the main window's menu (items and sub-items by name) and hands it to use while it is open.</summary>
    public static List<string> Menu(frmMain main, string item, Func<Form, bool> use, DialogResult box = DialogResult.None)
    {
        ToolStripMenuItem mi = main.MainMenuStrip.Items.Cast<ToolStripItem>().OfType<ToolStripMenuItem>()
            .SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>())).First(i => i.Name == item);
        return Windows(mi.PerformClick, main, use, box);
    }

    /// <summary>Clicks a shown form's button while every message box it opens is answered Yes (or OK).</summary>
    public static void Confirm(Form f, string button)
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList())
                box.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
        };
        timer.Start();
        try { Find<Button>(f, button).PerformClick(); }
        finally { timer.Stop(); }
    }

    /// <summary>Shows the form, clicks its button with every message box answered Yes, and returns the DialogResult.</summary>
    public static DialogResult Run(Form f, string button, Action<Form> fill = null)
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
            f.BeginInvoke((Action)delegate { if (button != null) Find<Button>(f, button).PerformClick(); if (f.Visible && f.DialogResult == DialogResult.None) f.BeginInvoke((Action)f.Close); });
        };
        DialogResult r = f.ShowDialog();
        t.Stop();
        f.Dispose();
        return r;
    }

    /// <summary>
    /// Runs act, which opens dialogs: each step runs once its form (by type name) is the topmost one; message boxes are
    /// closed as they come and their captions returned.
    /// </summary>
    public static List<string> Drive(Action act, params object[] steps)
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
        Xunit.Assert.Equal(steps.Length, next);
        return captions;
    }

    /// <summary>Clicks a shown form's button, closing every message box it opens; returns their captions.</summary>
    public static List<string> Boxes(Form form, string button)
    {
        return Windows(Find<Button>(form, button).PerformClick).Select(w => w.Substring(w.IndexOf(':') + 1)).ToList();
    }

    /// <summary>
    /// Clicks a form's button; each form it opens goes to the next answer: a message box gets its caption recorded and
    /// the button of that text pressed, another form is handed to the action. Returns the message boxes' captions.
    /// </summary>
    public static List<string> Press(object form, string button, params object[] answers)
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
}
