/*
 * Checks that a competition database made from the template opens, fills and reopens in the main
 * window, and that a database whose stored version is too old is refused without changing the
 * window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StarFS.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void NewDatabaseFromTemplateOpensAndOpensAgain()
        {
            using (var c = new Competition())
            {
                Assert.True(File.Exists(c.DbFile));
                // Before any import the event name is empty, which leaves two spaces between the
                // dash and the bracketed path.
                Assert.Equal("StarFS -  (" + c.DbFile + ")", c.Form.Text);
                Assert.Equal("-- VÄLJ KLASS --", c.Classes.SelectedItem.ToString());
                Assert.True(c.Form.Get<ToolStripMenuItem>("importToolStripMenuItem").Enabled);

                c.ImportIndTA();
                // Reopening the same file after the import shows that the event name and the class
                // counts were stored in the file.
                Ui.AnswerFileDialog(c.DbFile);
                Ui.Run(() => c.Form.Fire("ÖppnaToolStripMenuItem_Click"));
                Assert.Equal("StarFS - Vinterstjärnan (" + c.DbFile + ")", c.Form.Text);
                Assert.Equal(new[] { "-- VÄLJ KLASS --", "Stjärna 1  - 3 deltagare", "Stjärna 3  - 2 deltagare" },
                    c.Classes.Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        [Fact]
        public void TooOldDatabaseIsRefused()
        {
            using (var c = new Competition())
            {
                string old = Path.Combine(c.Folder, "gammal.db");
                File.Copy(c.DbFile, old);
                // The copy is changed through ATTACH on the first competition's connection, so
                // only gammal.db gets version 2200 and the open database keeps its own version.
                c.Execute("ATTACH DATABASE '" + old + "' AS OLD; UPDATE OLD.EVENT SET DB_VERSION=2200; DETACH DATABASE OLD");
                using (var form = new Competition())
                {
                    Ui.AnswerFileDialog(old);
                    var error = Assert.Throws<Exception>(() => Ui.Run(() => form.Form.Fire("ÖppnaToolStripMenuItem_Click")));
                    // Assert.Throws needs exactly Exception, and the refusal text sits two inner
                    // exceptions down because the handler was called by reflection inside Ui.Run.
                    Assert.Contains("Fel version på databasen. Databasen är version:2200", error.InnerException.InnerException.Message);
                    Assert.Equal("-- VÄLJ KLASS --", form.Classes.SelectedItem.ToString());
                    Assert.DoesNotContain("gammal", form.Form.Text);
                }
            }
        }
    }
}
