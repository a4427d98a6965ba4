/*
 * Tests the class register and the skater register opened from the main window's menus and start
 * list. EditClasses queues a callback that gets the class form and its private categories
 * DataTable, then fires the main window handler that opens the form. Edits are made on DataTable
 * rows or through the grid, saved with the form's button handler, and checked in CATEGORY and
 * PARTICIPANT and in the main window's start list, covering warm-up groups, start numbers, judge
 * display, bad input and deletions confirmed by a queued Yes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StarFS.Tests
{
    public class RegisterTests
    {
        private static void EditClasses(Competition c, string handler, Action<FormEditCategories, DataTable> edit)
        {
            // The callback is queued before the handler fires, so it runs on the form that the
            // handler shows.
            Ui.OnShown<FormEditCategories>(f => edit(f, f.Get<DataTable>("categories")));
            Ui.Run(() => c.Form.Fire(handler));
        }

        [Fact]
        public void ClassRegisterSetsStartTimeGroupsJudgesAndStartNumbers()
        {
            using (var c = new Competition())
            {
                c.ImportIndTA();
                // Blanking one judge club leaves class 1's judges incomplete, which turns the
                // judges box red.
                c.Execute("UPDATE CATEGORY SET JUDGE_2_CLUB=NULL WHERE CATEGORY_ID=1");
                c.Choose("Stjärna 1");
                Assert.Equal(Color.Red, c.Form.Get<TextBox>("tbJudges").BackColor);

                // Judging a class without judges offers the class register.
                Ui.Answers.Enqueue(DialogResult.Yes);
                // Activating a skater while judges are missing shows a message, and the queued Yes
                // opens the class register in place of the judging form.
                EditClasses(c, "ListViewParticipants_ItemActivate", (f, classes) =>
                {
                    DataRow row = classes.Select("CATEGORY_ID=1").Single();
                    // The start time is typed without seconds and stored with them, as the check
                    // below shows.
                    row["Starttid"] = "2026-12-19 09:00";
                    row["Gruppstorlek"] = "2";
                    row["Uppvärmning"] = "4:00";
                    row["Bedömare 1"] = "Cilla Dahl";
                    row["Klubb bedömare 2"] = "Piteå KK";
                    // The start-number button acts on the current row's class; the table row index
                    // is used as the grid row index, which needs the grid to show the rows in
                    // table order.
                    f.Get<DataGridView>("dgvCategories").CurrentCell = f.Get<DataGridView>("dgvCategories").Rows[classes.Rows.IndexOf(row)].Cells["Klass"];
                    f.Fire("BtnStartNo_Click");
                    f.Fire("BtnSpara_Click");
                });
                // Index 1 is the missing-judge message, shown before the class register opened.
                Assert.StartsWith("Bedömare saknas!: Bedömare saknas för klassen", Ui.Messages[1]);
                Assert.Contains("Startnummer skapade: Startnummer skapat för 3 deltagare", Ui.Messages);
                // Only the edited fields change: judge 1 gets a new name and judge 2 a new club.
                Assert.Equal("2026-12-19 09:00:00|2|04:00|Cilla Dahl|Piteå KK",
                    c.Scalar("SELECT START_TIME || '|' || WARMUP_GROUP_SIZE || '|' || WARMUP_TIME || '|' || JUDGE_1_NAME || '|' || JUDGE_2_CLUB FROM CATEGORY WHERE CATEGORY_ID=1"));

                c.Choose("Stjärna 1");
                Assert.Equal("2026-12-19 09:00:00", c.Form.Get<TextBox>("tbStartTime").Text);
                // Each judge shows as name with club in brackets, joined by a slash; with every
                // field filled the box returns to the Control colour.
                Assert.Equal("Cilla Dahl (Umeå KK) / Bo Lind (Piteå KK)", c.Form.Get<TextBox>("tbJudges").Text);
                Assert.Equal(SystemColors.Control, c.Form.Get<TextBox>("tbJudges").BackColor);
                ListViewItem[] items = c.StartList.Items.Cast<ListViewItem>().ToArray();
                Assert.Equal(new[] { "1", "2", "3" }, items.Select(i => i.Text));
                // With a group size of 2, the three skaters split into a group of one followed by
                // a group of two.
                Assert.Equal(new[] { "Uppvärmningsgrupp 1", "Uppvärmningsgrupp 2", "Uppvärmningsgrupp 2" }, items.Select(i => i.Group.Header));
            }
        }

        [Fact]
        public void ClassRegisterRefusesABadStartTimeAndReadsEmptyAndBadInputAsTheHelpersDo()
        {
            using (var c = new Competition())
            {
                c.ImportIndTA();
                EditClasses(c, "KlassToolStripMenuItem_Click", (f, classes) =>
                {
                    DataRow row = classes.Select("CATEGORY_ID=1").Single();
                    // A start time not in the yyyy-mm-dd hh:mm form refuses the save, names the
                    // class with its value and keeps the form open.
                    row["Starttid"] = "i morgon";
                    f.Fire("BtnSpara_Click");
                    Assert.Contains("Felaktig starttid (åååå-mm-dd tt:mm) för klass(er):\nStjärna 1 Singel: i morgon", Ui.Messages.Last());
                    Assert.True(f.Visible);

                    // An empty start time is stored as NULL and an unreadable group size as 0,
                    // after which the start list shows no warm-up groups.
                    row["Starttid"] = "";
                    row["Gruppstorlek"] = "fyra";
                    f.Fire("BtnSpara_Click");
                });
                Assert.Equal("null|0", c.Scalar("SELECT IFNULL(START_TIME,'null') || '|' || WARMUP_GROUP_SIZE FROM CATEGORY WHERE CATEGORY_ID=1"));
                c.Choose("Stjärna 1");
                Assert.All(c.StartList.Items.Cast<ListViewItem>(), i => Assert.Null(i.Group));
            }
        }

        [Fact]
        public void ClassRegisterDeletesAClassAfterAYes()
        {
            using (var c = new Competition())
            {
                c.ImportIndTA();
                EditClasses(c, "KlassToolStripMenuItem_Click", (f, classes) =>
                {
                    var grid = f.Get<DataGridView>("dgvCategories");
                    // The current cell is moved to class 3's grid row, since deleting acts on the
                    // current row.
                    grid.CurrentCell = grid.Rows[classes.Rows.IndexOf(classes.Select("CATEGORY_ID=3").Single())].Cells["Klass"];
                    // The first delete has no queued Yes and keeps the class; the second, after
                    // the Yes, removes it.
                    f.Fire("BtnDelete_Click");
                    Ui.Answers.Enqueue(DialogResult.Yes);
                    f.Fire("BtnDelete_Click");
                    f.Fire("BtnSpara_Click");
                });
                // Skip(1) passes over the first message, and the text before the first colon of
                // each of the two delete prompts is Ta bort klass.
                Assert.Equal(new[] { "Ta bort klass", "Ta bort klass" }, Ui.Messages.Skip(1).Select(m => m.Substring(0, m.IndexOf(':'))));
                Assert.Equal(0L, c.Scalar("SELECT COUNT(*) FROM CATEGORY WHERE CATEGORY_ID=3"));
                // Deleting the class also deleted its skaters.
                Assert.Equal(0L, c.Scalar("SELECT COUNT(*) FROM PARTICIPANT WHERE CATEGORY_ID=3"));
                // The main window's class list is refreshed and now holds only class 1.
                Assert.Equal(new[] { "-- VÄLJ KLASS --", "Stjärna 1  - 3 deltagare" }, c.Classes.Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        [Fact]
        public void SkaterRegisterAddsEditsAndDeletesSkaters()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                c.Choose("Stjärna 2");
                Ui.OnShown<FormEditParticipants>(f =>
                {
                    // The skater register opens on the class chosen in the main window.
                    Assert.Equal("Stjärna 2  - 3 deltagare", f.Get<ComboBox>("comboBoxCategory").SelectedItem.ToString());
                    var grid = f.Get<DataGridView>("dgvParticipants");
                    // Finds a grid row by first name; Single throws if none or more than one row
                    // match.
                    DataGridViewRow Skater(string name) => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Förnamn"].Value == name);
                    // A new skater is typed into the new row, cell by cell.
                    int typed = grid.NewRowIndex;
                    // Each cell goes through BeginEdit, the editing control's text and EndEdit as
                    // typing does, so the grid turns its new row into a real row.
                    foreach (var cell in new[] { ("Nr", "4"), ("Förnamn", "Ulla"), ("Efternamn", "Vik"), ("Klubb", "Piteå KK") })
                    {
                        grid.CurrentCell = grid.Rows[typed].Cells[cell.Item1];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = cell.Item2;
                        grid.EndEdit();
                    }
                    grid.CurrentCell = grid.Rows[typed].Cells["Musik"];
                    // The other skater's music is set directly on the cell value, without the
                    // editing control.
                    Skater("Maja").Cells["Musik"].Value = "Samba";
                    grid.CurrentCell = Skater("Olle").Cells["Förnamn"];
                    // A skater is deleted only after a yes.
                    f.Fire("BtnDelete_Click");
                    // Without a queued answer the first delete leaves the skater in the grid.
                    Assert.NotNull(Skater("Olle"));
                    Ui.Answers.Enqueue(DialogResult.Yes);
                    f.Fire("BtnDelete_Click");
                    // Saving with the new row current stores no empty skater.
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["Nr"];
                    f.Fire("BtnSpara_Click");
                });
                // The queued callback runs when this menu handler shows the skater register.
                Ui.Run(() => c.Form.Fire("DeltagareToolStripMenuItem_Click"));
                Assert.Equal("Ta bort deltagare: Vill du ta bort deltagaren Olle Palm?", Ui.Messages.Last());
                // The count stays at 3 because one skater was added and one deleted.
                Assert.Equal("Stjärna 2  - 3 deltagare", c.Classes.SelectedItem.ToString());
                // Each start-list line is the start number, sub-item 1 the name and sub-item 3 the
                // music, which the new skater lacks.
                Assert.Equal(new[] { "1 Rut Sten Tango", "2 Maja Nord Samba", "4 Ulla Vik " },
                    c.StartList.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[3].Text));
                // The typed skater was stored in the chosen class 2 with start number 4.
                Assert.Equal("2|4|Vik|Piteå KK", c.Scalar("SELECT CATEGORY_ID || '|' || START_NO || '|' || LASTNAME || '|' || CLUBNAME FROM PARTICIPANT WHERE FIRSTNAME='Ulla'"));
                // No empty skater was stored from the grid's new row.
                Assert.Equal(0L, c.Scalar("SELECT COUNT(*) FROM PARTICIPANT WHERE FIRSTNAME IS NULL"));
            }
        }
    }
}
