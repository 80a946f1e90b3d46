/*
 * Exercises the letters list form opened from the main menu: dropping onto its grid, and saving a
 * column layout that hides one column. Drag moves the cursor over the grid and calls a protected
 * Control drag method by reflection. While that call runs, it polls every 100 ms for a
 * MessageBoxForm, keeps its text and closes it, so a modal message cannot block the call. The drop
 * test seeds four inner letters, then aims once at the list's second row and once at the header
 * band. The layout test hides the first non-selector column through the field chooser, saves it as
 * a default template, checks the stored row and reopens the list. The finally block deletes the
 * template rows whatever the outcome.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Secretariat;
using SecretariatDAL;
using SecretariatModel;
using Xunit;
using Timer = System.Windows.Forms.Timer;

/// <summary>The letters list (FormInnerLetterMain) opened from the main window: drag and drop on its grid, its grid layout.</summary>
public class LetterListTests
{
    /// <summary>Puts the pointer at y in the grid and raises the grid's drag event (OnDragOver, OnDragDrop); returns the effect and the message shown.</summary>
    static Tuple<DragDropEffects, string> Drag(GridEX grid, string raise, int y)
    {
        // The real cursor and the event's coordinates both come from the same screen point,
        // halfway across the grid's width at height y.
        Cursor.Position = grid.PointToScreen(new Point(grid.Width / 2, y));
        // Move is the only allowed effect and Effect starts as None, so a Move read afterwards
        // means the handler set it.
        DragEventArgs e = new DragEventArgs(new DataObject(), 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Move, DragDropEffects.None);
        string text = null;
        // A WinForms timer ticks on this thread's message loop, which a modal box keeps pumping,
        // so it can close the box while the invoked handler is still blocked.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // ToList copies the matching forms first, because closing a form while enumerating
            // Application.OpenForms would change the collection.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // If several boxes appear during one call, text keeps only the last one read.
                text = Ui.Get<string>(box, "msgbox_text");
                box.Close();
            }
        };
        timer.Start();
        // OnDragOver and OnDragDrop are protected, hence the NonPublic reflection lookup; the
        // timer is stopped in finally so it stops firing after a throw as well.
        try { typeof(Control).GetMethod(raise, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e }); }
        finally { timer.Stop(); }
        // Effect is read after the call, so it holds whatever the handler set.
        return Tuple.Create(e.Effect, text);
    }

    [Fact]
    public void Drop_LandsOnTheLetterUnderThePointer()
    {
        for (int i = 0; i < 4; i++)
        {
            // LetterYear is the first four characters of today's Shamsi date string, its year.
            LettersModel m = new LettersModel { LetterKind = (byte)LetterKind.InnerLetter, DabirDate = DateTime.Now, GSenderID = Ui.Admin, GReceiverID = Ui.Manager, Checkideh = "کشیدن " + i,
                LetterYear = int.Parse(DPA.CommonLibrary.AHelper.ToShamsi(DateTime.Now).Substring(0, 4)) };
            LettersDAL.Insert(m, CGlobalValue.GSettingID);
            LettersDAL.Update(m);
        }
        string expected = null;
        object[] seen = null;
        using (frmMain main = Ui.Main())
            Ui.Menu(main, "mnuInnerLetter", form =>
            {
                GridEX grid = Ui.Find<GridEX>(form, "grdIncomeLetter");
                // Index 1 of the form's binding source is the letter expected under row position
                // 1; its drop message should be its Checkideh and LetterNo on two lines.
                LettersModel second = (LettersModel)Ui.Get<BindingSource>(form, "LettersBS")[1];
                expected = second.Checkideh + "\r\n" + second.LetterNo;
                // Scans y from the top until the grid reports row position 1 at mid-width, then
                // adds 5 pixels to land inside that row rather than on its edge; First throws if
                // that row is never visible.
                int y = Enumerable.Range(0, grid.Height).First(v => grid.RowPositionFromPoint(grid.Width / 2, v) == 1) + 5;
                // Over the column headers (y 5) no row is under the pointer.
                seen = new object[] { Drag(grid, "OnDragOver", y).Item1, Drag(grid, "OnDragDrop", y).Item2, Drag(grid, "OnDragOver", 5).Item1, Drag(grid, "OnDragDrop", 5).Item2 };
                form.Close();
                return true;
            });
        // Over the row, the expected results are Move and the letter's text; over the headers,
        // None and no message box at all.
        Assert.Equal(new object[] { DragDropEffects.Move, expected, DragDropEffects.None, null }, seen);
    }

    [Fact]
    public void GridSetting_HidesAColumnBesideTheGrid_AndTheListReopensWithoutIt()
    {
        // A unique template name lets the finally block delete only what this test saved.
        string template = "قالب " + Guid.NewGuid();
        string hidden = null;
        using (frmMain main = Ui.Main())
            try
            {
                Ui.Menu(main, "mnuInnerLetter", form =>
                {
                    GridEX grid = Ui.Find<GridEX>(form, "grdIncomeLetter");
                    Ui.Get<ToolStripButton>(form, "btnGridSetting").PerformClick();
                    // Single requires the settings button to have put exactly one Panel into the
                    // grid's parent, and that panel must start at the grid's left edge.
                    Panel panel = grid.Parent.Controls.OfType<Panel>().Single();
                    Assert.Equal(grid.Left, panel.Left);
                    GridEXFieldChooserControl chooser = panel.Controls.OfType<GridEXFieldChooserControl>().Single();
                    // The first column that is not a row selector; chooser item 0 is taken to be
                    // this column, which the Visible check right after confirms.
                    GridEXColumn column = grid.RootTable.Columns.Cast<GridEXColumn>().First(c => !c.ActAsSelector);
                    hidden = column.DataMember;
                    chooser.SetItemChecked(0, false);
                    Assert.False(column.Visible);
                    // The save button opens a dialog, where the template is named and marked
                    // default, so the next open of the list loads it.
                    Ui.Windows(panel.Controls.OfType<Button>().Single(b => b.Text == "ذخیره").PerformClick, main, f =>
                    {
                        Ui.Find<TextBox>(f, "txtTemplateName").Text = template;
                        Ui.Find<CheckBox>(f, "chkIsDefault").Checked = true;
                        Ui.Click(f, "btnOk");
                        return true;
                    });
                    form.Close();
                    return true;
                });
                // Exactly one stored property row must exist for the hidden column in this
                // template, with ColumnVisible 0.
                Assert.Equal(1, Ui.Count("SELECT COUNT(*) FROM FormGridExProperties p JOIN FormPropertyTemplates t ON p.TemplateID = t.TemplateID WHERE t.TemplateName = @template AND p.ColumnName = @hidden AND p.ColumnVisible = 0", new { template, hidden }));

                // Reopening the list checks that the default template is applied on load.
                Ui.Menu(main, "mnuInnerLetter", form =>
                {
                    Assert.False(Ui.Find<GridEX>(form, "grdIncomeLetter").RootTable.Columns.Cast<GridEXColumn>().Single(c => c.DataMember == hidden).Visible);
                    form.Close();
                    return true;
                });
            }
            finally
            {
                // Property rows are deleted first because they are found through their template's
                // name, which the second delete removes.
                Ui.Sql("DELETE FROM FormGridExProperties WHERE TemplateID IN (SELECT TemplateID FROM FormPropertyTemplates WHERE TemplateName = @template)", new { template });
                Ui.Sql("DELETE FROM FormPropertyTemplates WHERE TemplateName = @template", new { template });
            }
    }
}
