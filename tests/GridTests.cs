/*
 * Drives the main window's kartabl grid and the SMS report's grid through their buttons and filter
 * row, then checks the database rows and the grid rows the actions leave. The kartabl test seeds
 * three referrals that share one random description prefix, so it can find each row by cell value.
 * It makes one row current, refers it, makes another current and archives it, then reads each
 * referral's ErjahStatus back from the Erjah table. The SMS test seeds two log texts holding one
 * random key, one starting with it and one not, and expects the filter row to keep only the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Secretariat;
using SecretariatDAL;
using SecretariatModel;
using Xunit;

/// <summary>The GridEX stand-in as the screens use it: the kartabl reloading under its grid, the SMS report's filter row.</summary>
public class GridTests
{
    [Fact]
    public void Kartabl_ReferTheSecondOfThree_ThenArchiveAnother_ActsOnTheChosenRows()
    {
        // The random hex part makes each description unique, so the date update and the status
        // lookup each match exactly one row.
        string desc = "ارجاع " + Guid.NewGuid().ToString("N") + " ";
        Guid letter = Guid.NewGuid();
        for (int i = 1; i <= 3; i++)
        {
            ErjahDAL.Insert(i, 181, letter, "1", desc + i, 0, 1, 1, DateTime.Now, Ui.Admin, Ui.Admin);
            // The oldest referrals, so the three are the kartabl's last rows.
            Ui.Sql("UPDATE Erjah SET ErjahDate = @date WHERE ErjahDesc = @d", new { date = new DateTime(1990, 1, 4 - i), d = desc + i });
        }
        // Reads one referral's status by its unique description; the last assertion expects 0 for
        // the untouched row 1, 1 for the referred row 2 and 2 for the archived row 3.
        Func<int, int> status = i => Convert.ToInt32(Ui.Sql("SELECT ErjahStatus FROM Erjah WHERE ErjahDesc = @d", new { d = desc + i }));
        using (frmMain main = Ui.Main())
        {
            GridEX grid = Ui.Find<GridEX>(main, "grdKartabl");
            // Makes a row current by setting CurrentCell to the first visible cell of the single
            // row that has a cell equal to the description; Single throws if zero or two rows
            // match.
            Action<int> select = i => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
                .Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, desc + i))).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            select(2);
            Ui.Windows(Ui.Find<Button>(main, "btnErjah").PerformClick, main, f =>
            {
                // In the referral dialog, the manager's row is checked and given a description.
                GridEXRow row = Ui.Get<GridEX>(f, "grdErjeh").GetRows().First(r => ((ErjahModel)r.DataRow).GReceiverID == Ui.Manager);
                row.CheckState = RowCheckState.Checked;
                ((ErjahModel)row.DataRow).ErjahDesc = "جهت اقدام";
                // The save click is posted with BeginInvoke, so it runs from the message loop
                // after this callback has returned rather than inside it.
                f.BeginInvoke((Action)Ui.Get<ToolStripButton>(f, "btnSave").PerformClick);
                return true;
            }, DialogResult.OK);
            // The row is found again by value after the referral dialog, so the archive acts on
            // row 3 whatever order the grid now shows.
            select(3);
            List<string> seen = Ui.Windows(Ui.Find<Button>(main, "btnBaygani").PerformClick, main, f =>
            {
                // The archive form's class box gets a fresh Guid in its Tag and no text.
                Ui.Find<TextBox>(f, "txtKelase").Tag = Guid.NewGuid();
                Ui.Click(f, "btnOk");
                return true;
            }, DialogResult.Yes);
            // The archive form and then one message box are the windows expected to appear, in
            // that order.
            Assert.Equal(new[] { "frmBaygani:بایگانی", "MessageBoxForm:توجه" }, seen);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { status(1), status(2), status(3) });
        }
    }

    [Fact]
    public void SmsReport_FilterRowCommitFiltersByBeginsWith()
    {
        string key = Guid.NewGuid().ToString("N");
        // One text starts with the key and the other ends with it, so a contains filter would show
        // both and only a begins-with filter shows one.
        foreach (string text in new[] { key + " پیامک", "پیامک " + key })
            Ui.Sql("INSERT INTO SmsLog (GSmsLogID, SmsText, SendDate) VALUES (NEWID(), @text, GETDATE())", new { text });
        List<string> shown = null;
        using (frmMain main = Ui.Main())
            Ui.Menu(main, "mnuSmsReport", f =>
            {
                // The user types into the top row's SmsText cell, which only the filter row lets edit, and commits it.
                GridEX grid = Ui.Find<GridEX>(f, "grdPerson");
                grid.CurrentCell = grid.Rows[0].Cells["SmsText"];
                // If BeginEdit returns false, nothing is committed, shown holds every log row and
                // the assertion fails.
                if (grid.BeginEdit(false))
                {
                    grid.EditingControl.Text = key;
                    grid.EndEdit();
                    // Lets queued messages run after the commit, before the rows are read.
                    Application.DoEvents();
                }
                // Reads the SmsText of every row the grid still shows.
                shown = grid.GetRows().Select(r => ((SmsReportModel)r.DataRow).SmsText).ToList();
                f.Close();
                return true;
            });
        Assert.Equal(new[] { key + " پیامک" }, shown);
    }
}
