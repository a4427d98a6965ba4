/*
 * Drives the judging form from the main window: a class is chosen, a callback is queued for when
 * the form is shown, and the start list's ItemActivate handler opens the form for the marked
 * skater. Scores are entered by checking radio buttons named rb_E<row>_<score> and
 * rb_P<row>_<score>. The tests check what is saved in PARTICIPANT, the messages for refused saves
 * and unsaved changes, moving between skaters, and the name and class written to text files in the
 * OBS folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StarFS.Tests
{
    public class JudgingTests
    {
        /// <summary>Opens the judging form for the marked skater of a class, as a double click does.</summary>
        internal static void Judge(Competition c, string category, Action<FormStarJudging> judging)
        {
            // The class is chosen first, because the activated item belongs to the chosen class's
            // start list.
            c.Choose(category);
            // The callback must be registered before the handler fires, since the form appears
            // during that call.
            Ui.OnShown(judging);
            Ui.Run(() => c.Form.Fire("ListViewParticipants_ItemActivate"));
        }

        /// <summary>Checks one score button a row; a protocol 3 class shows buttons 3 to 5 as 1 to 3.</summary>
        internal static void Score(FormStarJudging f, string elements, string presentation, int protocol)
        {
            // Each character is one row's score: elements 345543 checks rb_E1_3, rb_E2_4, rb_E3_5
            // and so on up to rb_E6_3.
            for (int i = 1; i <= elements.Length; i++)
                f.Get<RadioButton>("rb_E" + i + "_" + elements[i - 1]).Checked = true;
            for (int i = 1; i <= presentation.Length; i++)
                f.Get<RadioButton>("rb_P" + i + "_" + (presentation[i - 1] - '0' + (protocol == 3 ? 2 : 0))).Checked = true;
        }

        [Fact]
        public void SavingStoresScoresAndTextsAndMarksTheSkaterJudged()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                Judge(c, "Stjärna 4", f =>
                {
                    // Stjärna 4 is judged with protocol 5, so the element box is shown.
                    Assert.True(f.Get<GroupBox>("gbElement").Visible);
                    Assert.Equal("Spiral", f.Get<TextBox>("tbElement6").Text);
                    Assert.Equal("Tolkning av musiken", f.Get<TextBox>("tbPresentation4").Text);
                    Button heading = f.Get<Button>("btnGoodCat2");
                    Assert.Equal("Piruetter", heading.Text);
                    Assert.Equal(3, heading.Tag);
                    // The fourth heading button is hidden because this discipline has fewer
                    // good-text headings.
                    Assert.False(f.Get<Button>("btnGoodCat4").Visible);
                    Assert.Equal("1. Tea Uhr", f.Get<TextBox>("tbSkater").Text);

                    // Two good texts and one practice text make three, meeting the minimum of 2
                    // good texts and staying within the total of 4 from the refusal test.
                    f.Get<ListBox>("listBoxGood").SetSelected(1, true);
                    f.Get<ListBox>("listBoxGood").SetSelected(2, true);
                    f.Get<ListBox>("listBoxPractice").SetSelected(5, true);
                    // The trailing space is gone in the stored COMMENT, so the text is trimmed on
                    // save.
                    f.Get<TextBox>("tbFritext").Text = "Fint! ";
                    Score(f, "345543", "5454", 5);
                    f.Fire("BtnSpara_Click");
                });
                // GOOD and PRACTICE hold the chosen texts joined by a newline.
                Assert.Equal("345543|5454|Fint!|Bra höjd i hoppen\nSäkra landningar|Öva på fler varv",
                    c.Scalar("SELECT ELEMENTSCORE || '|' || PRESENTATIONSCORE || '|' || COMMENT || '|' || GOOD || '|' || PRACTICE FROM PARTICIPANT WHERE INDTA_ID='4001'"));
                // StateImageIndex 1 on the first start-list item marks that skater as judged.
                Assert.Equal(1, c.StartList.Items[0].StateImageIndex);
                // Saving also writes the skater's name and class to Namn.txt and Klass.txt in an
                // OBS folder beside the database.
                Assert.Equal("Tea Uhr", File.ReadAllText(Path.Combine(c.Folder, "OBS", "Namn.txt")));
                Assert.Equal("Stjärna 4", File.ReadAllText(Path.Combine(c.Folder, "OBS", "Klass.txt")));
            }
        }

        [Fact]
        public void ADisciplineWithFewerRowsIsSavedWithAScoreForEachRowShown()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                // Deleting element row 6 and presentation row 4 leaves five element rows and three
                // presentation rows.
                c.Execute("DELETE FROM ELEMENT WHERE ROW=6");
                c.Execute("DELETE FROM PRESENTATION WHERE ROW=4");
                Judge(c, "Stjärna 4", f =>
                {
                    Assert.False(f.Get<Panel>("panelElement6").Visible);
                    f.Get<ListBox>("listBoxGood").SetSelected(1, true);
                    f.Get<ListBox>("listBoxGood").SetSelected(2, true);
                    f.Get<ListBox>("listBoxPractice").SetSelected(5, true);
                    Score(f, "34554", "545", 5);
                    f.Fire("BtnSpara_Click");
                });
                // Scores are stored as one digit per shown row, five for elements and three for
                // presentation.
                Assert.Equal("34554|545", c.Scalar("SELECT ELEMENTSCORE || '|' || PRESENTATIONSCORE FROM PARTICIPANT WHERE INDTA_ID='4001'"));
            }
        }

        [Fact]
        public void SavingIsRefusedWithTooFewOrTooManyTextsOrAnUnscoredRow()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                Judge(c, "Stjärna 2", f =>
                {
                    // Stjärna 2 is protocol 3: no element box, presentation buttons 1 and 2
                    // hidden, and button 3 labelled 1.
                    Assert.False(f.Get<GroupBox>("gbElement").Visible);
                    Assert.False(f.Get<RadioButton>("rb_P1_1").Visible);
                    Assert.Equal("1", f.Get<RadioButton>("rb_P1_3").Text);
                    var good = f.Get<ListBox>("listBoxGood");
                    good.SetSelected(1, true);
                    // One good text and three of four presentation rows scored; both faults are
                    // reported in one message.
                    Score(f, "", "123", 3);
                    f.Fire("BtnSpara_Click");
                    Assert.Contains("Ni måste ange minst 2 \"Detta gjorde du bäst idag\"", Ui.Messages.Last());
                    Assert.Contains("Ni måste sätta poäng på alla Presentationsrader", Ui.Messages.Last());

                    // Three good and two practice texts now make five, one over the total of 4,
                    // though all four rows are scored.
                    good.SetSelected(2, true);
                    good.SetSelected(5, true);
                    f.Get<ListBox>("listBoxPractice").SetSelected(1, true);
                    f.Get<ListBox>("listBoxPractice").SetSelected(2, true);
                    Score(f, "", "1233", 3);
                    f.Fire("BtnSpara_Click");
                    Assert.Contains("Ni får ange max 4 bedömningstexter totalt", Ui.Messages.Last());
                    // A refused save keeps the form open.
                    Assert.True(f.Visible);

                    // Leaving with unsaved changes asks first.
                    Ui.Answers.Enqueue(DialogResult.Yes);
                    // Closing with unsaved changes asks first, and the queued Yes lets the form
                    // close without saving.
                    f.Close();
                });
                Assert.Equal("Avbryt: Är du säker att du vill lämna utan att spara?", Ui.Messages.Last());
                // COUNT of a column counts only non-null values, so zero means no skater got a
                // presentation score.
                Assert.Equal(0L, c.Scalar("SELECT COUNT(PRESENTATIONSCORE) FROM PARTICIPANT"));
            }
        }

        [Fact]
        public void SaveAndNextMovesOnAndUnsavedChangesAskBeforeMoving()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                Judge(c, "Stjärna 2", f =>
                {
                    f.Get<ListBox>("listBoxGood").SetSelected(1, true);
                    f.Get<ListBox>("listBoxGood").SetSelected(2, true);
                    f.Get<ListBox>("listBoxPractice").SetSelected(1, true);
                    // Protocol 3 digits 3213 check buttons 5, 4, 3 and 5.
                    Score(f, "", "3213", 3);
                    // Save and next stores the scores and then loads skater 2.
                    f.Fire("BtnSaveAndNext_Click");
                    Assert.Equal("2. Maja Nord", f.Get<TextBox>("tbSkater").Text);

                    // One changed row makes skater 2 unsaved, so moving back asks first, and
                    // without a queued Yes the form stays on skater 2.
                    Score(f, "", "1", 3);
                    f.Fire("BtnPreviousSkater_Click");
                    Assert.Equal("Byt deltagare: Är du säker att du vill byta deltagare utan att spara?", Ui.Messages.Last());
                    Assert.Equal("2. Maja Nord", f.Get<TextBox>("tbSkater").Text);

                    Ui.Answers.Enqueue(DialogResult.Yes);
                    f.Fire("BtnPreviousSkater_Click");
                    Assert.Equal("1. Rut Sten", f.Get<TextBox>("tbSkater").Text);
                    // Back on skater 1, the stored first digit 3 shows as button 5 under the
                    // protocol 3 shift of 2.
                    Assert.True(f.Get<RadioButton>("rb_P1_5").Checked);
                    f.Close();
                });
                Assert.Equal("3213", c.Scalar("SELECT PRESENTATIONSCORE FROM PARTICIPANT WHERE INDTA_ID='3003'"));
                // Only skater 1 got scores; the discarded change to skater 2 was not stored.
                Assert.Equal(1L, c.Scalar("SELECT COUNT(PRESENTATIONSCORE) FROM PARTICIPANT"));
            }
        }
    }
}
