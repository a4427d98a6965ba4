/*
 * Checks the Rapporter menu end to end. Each test builds a Competition, imports its data, then
 * runs menu handlers on the UI thread through Ui.Run and reads what they produce. Preview fires
 * one handler and takes the title and viewer text of the newest FormPrintPreview, so report
 * content is checked as plain text with fields joined by " | ". The printing test reads Console
 * output instead. The last test calls LoadDataForReports directly to check the derived warm-up
 * groups, times, scores and places.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StarFS.Tests
{
    public class ReportTests
    {
        /// <summary>Runs a Rapporter menu handler and returns the title and text of the preview it opens.</summary>
        private static string Preview(Competition c, string handler)
        {
            // Filled in on the UI thread; Ui.Run waits for the action to finish, so the value is
            // set before the return.
            string text = null;
            Ui.Run(() =>
            {
                c.Form.Fire(handler);
                // Last picks the preview this handler just opened, so the preview must already be
                // open when the handler returns.
                Form preview = Application.OpenForms.OfType<FormPrintPreview>().Last();
                text = preview.Text + "\n" + preview.Get<TextBox>("crystalReportViewer1").Text;
                // Closing it keeps the Last of a later call from finding this stale preview.
                preview.Close();
            });
            return text;
        }

        [Theory]
        [InlineData("TidsschemaToolStripMenuItem_Click", "Tidsschema")]
        [InlineData("SpolschemaToolStripMenuItem_Click", "Spolschema")]
        [InlineData("DeltagarförteckningToolStripMenuItem_Click", "Deltagarförteckning")]
        [InlineData("UppvärmningsgrupperToolStripMenuItem_Click", "Uppvärmningsgrupper")]
        [InlineData("DiplomAllaKlasserToolStripMenuItem_Click", "Diplom")]
        [InlineData("ResultatlistaToolStripMenuItem_Click", "Resultatlista")]
        [InlineData("ResultatlistaFörKontrollejUtskriftToolStripMenuItem_Click", "Resultatlista för avstämning")]
        public void EveryReportShowsTheDataOfTheDatabase(string handler, string title)
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                string text = Preview(c, handler);
                // The title appears twice: once as the window caption and again at the start of
                // the viewer text.
                Assert.StartsWith(title + "\n" + title + "\n", text);
                Assert.Contains("Julstjärnan", text);
                // Maja Nord is in Stjärna 2 and Tea Uhr in Stjärna 4, so a report over all classes
                // must show both.
                Assert.Contains("Maja | Nord", text);
                Assert.Contains("Tea | Uhr", text);
            }
        }

        [Fact]
        public void DiplomaAndResultsForTheCurrentClassShowOnlyThatClass()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                // Selecting Stjärna 4 makes it the current class that both handlers report on.
                c.Choose("Stjärna 4");
                foreach (string handler in new[] { "DiplomAktuellKlassToolStripMenuItem_Click", "ResultatAktuellKlassToolStripMenuItem_Click" })
                {
                    string text = Preview(c, handler);
                    Assert.Contains("CategoryId: 4", text);
                    Assert.Contains("Tea | Uhr", text);
                    // Maja Nord skates in Stjärna 2, so her absence shows that the other classes
                    // are left out.
                    Assert.DoesNotContain("Maja | Nord", text);
                }
                // This line is checked only on the diploma.
                Assert.Contains("Singel | 6 | Spiral", Preview(c, "DiplomAktuellKlassToolStripMenuItem_Click"));
            }
        }

        [Fact]
        public void CurrentClassDiplomaAndResultsAreOffWhenNoClassIsSelected()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                Ui.Run(() =>
                {
                    // As when the class chosen before an edit is gone: the program ignores what the restore throws.
                    try { c.Classes.SelectedIndex = -1; } catch (NullReferenceException) { }
                    // The drop-down events run before the Enabled checks, because opening the
                    // menus is when the items are expected to be updated.
                    c.Form.Fire("DiplomToolStripMenuItem_DropDownOpening");
                    c.Form.Fire("ResultatToolStripMenuItem_DropDownOpened");
                    Assert.False(c.Form.Get<ToolStripMenuItem>("diplomAktuellKlassToolStripMenuItem").Enabled);
                    Assert.False(c.Form.Get<ToolStripMenuItem>("resultatAktuellKlassToolStripMenuItem").Enabled);
                    // Firing the click handlers directly, past the disabled items, must still open
                    // no preview.
                    c.Form.Fire("DiplomAktuellKlassToolStripMenuItem_Click");
                    c.Form.Fire("ResultatAktuellKlassToolStripMenuItem_Click");
                    Assert.Empty(Application.OpenForms.OfType<FormPrintPreview>());
                });
            }
        }

        [Fact]
        public void PrintAndNextPrintsTheJudgedSkatersDiplomaAndMovesOn()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                // Printing is captured from Console.Out, and the previous writer is kept so it can
                // be put back.
                TextWriter console = Console.Out;
                var printed = new StringWriter();
                Console.SetOut(printed);
                try
                {
                    JudgingTests.Judge(c, "Stjärna 2", f =>
                    {
                        f.Get<ListBox>("listBoxGood").SetSelected(1, true);
                        f.Get<ListBox>("listBoxGood").SetSelected(2, true);
                        f.Get<ListBox>("listBoxPractice").SetSelected(1, true);
                        JudgingTests.Score(f, "", "3213", 3);
                        f.Fire("BtnPrintAndNext_Click");
                        // Number 1, Rut Sten, was the one judged; after print and next the form
                        // shows number 2.
                        Assert.Equal("2. Maja Nord", f.Get<TextBox>("tbSkater").Text);
                        f.Close();
                    });
                }
                finally
                {
                    // Restored in finally, so a failing judgement does not leave later tests
                    // writing into this StringWriter.
                    Console.SetOut(console);
                }
                Assert.StartsWith("Diplom\n", printed.ToString());
                Assert.Contains("Rut | Sten", printed.ToString());
                // Only the judged skater's diploma is printed, not the next skater's.
                Assert.DoesNotContain("Maja | Nord", printed.ToString());
            }
        }

        [Fact]
        public void ReportDataHasWarmupGroupsTimesScoresAndPlaces()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                // A protocol 3 class stores no element scores, as the judging form saves them.
                c.Execute("UPDATE PARTICIPANT SET ELEMENTSCORE='', PRESENTATIONSCORE='3213' WHERE INDTA_ID='3003'");
                c.Execute("UPDATE PARTICIPANT SET ELEMENTSCORE='', PRESENTATIONSCORE='3333' WHERE INDTA_ID='3001'");
                // With one skater per warm-up group in Stjärna 4, the added start number 2 falls
                // in group 2, after the class's break.
                c.Execute("UPDATE CATEGORY SET WARMUP_GROUP_SIZE=1 WHERE CATEGORY_ID=4");
                c.Execute("INSERT INTO PARTICIPANT (PARTICIPANT_ID, CATEGORY_ID, START_NO, FIRSTNAME) VALUES (9, 4, 2, 'Ny')");
                DataSet ds = FormStarFS.LoadDataForReports(c.Con);
                DataRow category = ds.Tables["CATEGORY"].Select("CATEGORY_ID=2").Single();
                // Three skaters in groups of at most 2 give two groups.
                Assert.Equal(2, category["NrOfWarmupGroups"]);
                // The class ends when its last skater, number 3, ends at 09:31:30.
                Assert.Equal(new DateTime(2026, 12, 20, 9, 31, 30), category["EndTime"]);
                // Each skater becomes "start number, group, start, end, total, place" in
                // start-number order. '3213' totals 3+2+1+3 = 9 and '3333' totals 12, so 12 places
                // first, and the unscored number 3 totals 0 with place 9999.
                string[] skaters = ds.Tables["PARTICIPANT"].Select("CATEGORY_ID=2", "START_NO")
                    .Select(p => string.Join(" ", p["START_NO"], p["WarmupGroup"], ((DateTime)p["StartTime"]).ToString("HH:mm:ss"),
                        ((DateTime)p["EndTime"]).ToString("HH:mm:ss"), p["TotalScore"], p["Place"])).ToArray();
                // Warm-up 4:00 and 30 s before number 1; 15:00 resurfacing and a new warm-up after group 1.
                Assert.Equal(new[] { "1 1 09:04:30 09:07:00 9 2", "2 2 09:26:30 09:29:00 12 1", "3 2 09:29:00 09:31:30 0 9999" }, skaters);
                // Stjärna 4's break after group 1 lasts until 10:30 on the class's day; then warm-up 5:00 and 30 s.
                Assert.Equal(new DateTime(2026, 12, 20, 10, 35, 30), ds.Tables["PARTICIPANT"].Select("PARTICIPANT_ID=9").Single()["StartTime"]);
            }
        }
    }
}
