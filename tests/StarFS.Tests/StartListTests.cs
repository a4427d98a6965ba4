/*
 * Checks the main form's start list and the start-number and withdraw commands that change it.
 * Each test imports data into a Competition, adjusts rows with Execute, and drives the form
 * through Choose or fired handlers on the UI thread. It then reads either the ListView items or
 * the database through Scalar. Message boxes get No unless a DialogResult is queued in Ui.Answers,
 * and their text collects in Ui.Messages.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StarFS.Tests
{
    public class StartListTests
    {
        [Fact]
        public void ChoosingAClassShowsWarmupGroupsColoursAndTheNextSkater()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                // A presentation score marks number 1 as judged.
                c.Execute("UPDATE PARTICIPANT SET PRESENTATIONSCORE='231' WHERE START_NO=1");
                c.Choose("Stjärna 2");
                ListViewItem[] items = c.StartList.Items.Cast<ListViewItem>().ToArray();
                Assert.Equal(new[] { "1", "2", "3" }, items.Select(i => i.Text));
                Assert.Equal(new[] { "Rut Sten", "Maja Nord", "Olle Palm" }, items.Select(i => i.SubItems[1].Text));
                // 3 skaters in groups of at most 2: the smaller group first.
                Assert.Equal(new[] { "Uppvärmningsgrupp 1", "Uppvärmningsgrupp 2", "Uppvärmningsgrupp 2" }, items.Select(i => i.Group.Header));
                // Each warm-up group has its own background colour.
                Assert.Equal(Color.FromArgb(192, 255, 255), items[0].BackColor);
                Assert.Equal(Color.FromArgb(192, 192, 255), items[1].BackColor);
                // Number 1 is judged, so number 2 is the next skater.
                Assert.Equal(new[] { 1, 0, -1 }, items.Select(i => i.StateImageIndex));
                Assert.True(items[1].Selected);
                Assert.Equal("2026-12-20 09:00:00", c.Form.Get<TextBox>("tbStartTime").Text);
                Assert.Equal("Anna Ek (Umeå KK) / Bo Lind (Luleå KK)", c.Form.Get<TextBox>("tbJudges").Text);
            }
        }

        [Fact]
        public void StartNumbersForAllClassesAreOneToNAndAreNotMadeTwice()
        {
            using (var c = new Competition())
            {
                c.ImportIndTA();
                // Start numbers run from 1 within each class: five skaters get numbers, three in
                // class 1 and two in class 3.
                Ui.Run(() => c.Form.Fire("GenereraStartnummerFörAllaKlasserToolStripMenuItem_Click"));
                Assert.Contains("Startnummer skapade: Startnummer skapat för 5 deltagare", Ui.Messages);
                Assert.Equal("1,2,3", c.Scalar("SELECT group_concat(START_NO) FROM (SELECT START_NO FROM PARTICIPANT WHERE CATEGORY_ID=1 ORDER BY START_NO)"));
                Assert.Equal("1,2", c.Scalar("SELECT group_concat(START_NO) FROM (SELECT START_NO FROM PARTICIPANT WHERE CATEGORY_ID=3 ORDER BY START_NO)"));

                // Once any start number is set, a second run refuses, so this hand-set number
                // survives.
                c.Execute("UPDATE PARTICIPANT SET START_NO=7 WHERE INDTA_ID='1001'");
                Ui.Run(() => c.Form.Fire("GenereraStartnummerFörAllaKlasserToolStripMenuItem_Click"));
                Assert.Contains("Startnummer är redan skapat för klasserna", Ui.Messages.Last());
                // Compared as a long, so the value from Scalar must be an Int64 7 to be equal.
                Assert.Equal(7L, c.Scalar("SELECT START_NO FROM PARTICIPANT WHERE INDTA_ID='1001'"));
            }
        }

        [Fact]
        public void WithdrawAndUndoFromTheSkatersMenu()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                c.Execute("UPDATE PARTICIPANT SET PRESENTATIONSCORE='231', GOOD='Bra skär' WHERE START_NO=1 AND CATEGORY_ID=2");
                c.Choose("Stjärna 2");
                // One CancelEventArgs is reused for both openings of the context menu.
                var menu = new System.ComponentModel.CancelEventArgs();
                Ui.Run(() =>
                {
                    c.StartList.SelectedItems.Clear();
                    c.StartList.Items[0].Selected = true;
                    // Opening the context menu with the first skater selected sets which withdraw
                    // items are enabled.
                    c.Form.Call("ContextMenuStripParticipant_Opening", null, menu);
                    // A judged skater is withdrawn only after a yes.
                    c.Form.Fire("ToolStripMenuParticipantWithdrawn_Click");
                    Ui.Answers.Enqueue(DialogResult.Yes);
                    c.Form.Fire("ToolStripMenuParticipantWithdrawn_Click");
                });
                // Withdrawing sets WITHDRAWN to 1 and clears the presentation score and GOOD.
                Assert.Equal("1||", c.Scalar("SELECT WITHDRAWN || '|' || IFNULL(PRESENTATIONSCORE,'') || '|' || IFNULL(GOOD,'') FROM PARTICIPANT WHERE START_NO=1 AND CATEGORY_ID=2"));
                // State image 2 and a struck-out font mark a withdrawn skater.
                Assert.Equal(2, c.StartList.Items[0].StateImageIndex);
                Assert.True(c.StartList.Items[0].Font.Strikeout);

                Assert.False(menu.Cancel);
                Assert.True(c.Form.Get<ToolStripMenuItem>("toolStripMenuParticipantWithdrawn").Enabled);
                // The menu is opened again so that its items reflect the withdrawal.
                Ui.Run(() => c.Form.Call("ContextMenuStripParticipant_Opening", null, menu));
                Assert.True(c.Form.Get<ToolStripMenuItem>("toolStripMenuParticipantNotWithdrawn").Enabled);
                Assert.False(c.Form.Get<ToolStripMenuItem>("toolStripMenuParticipantWithdrawn").Enabled);

                Ui.Run(() => c.Form.Fire("ToolStripMenuParticipantNotWithdrawn_Click"));
                Assert.Equal(System.DBNull.Value, c.Scalar("SELECT WITHDRAWN FROM PARTICIPANT WHERE START_NO=1 AND CATEGORY_ID=2"));
                // The state image is -1, not the judged 1, because the scores were cleared on
                // withdrawal.
                Assert.Equal(-1, c.StartList.Items[0].StateImageIndex);
            }
        }
    }
}
