/*
 * Checks the main window at start-up, the about box and exit, and that the manual and the diploma
 * background sit in the program's folder. The form tests run on the UI thread after Ui.Reset
 * clears the messages, answers and handlers that earlier tests left.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace StarFS.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithPlaceholderAndDisabledMenus()
        {
            Ui.Reset();
            Ui.Run(() =>
            {
                using (var form = new FormStarFS())
                {
                    form.Show();
                    var combo = form.Get<ComboBox>("comboBoxCategory");
                    // Before a database is opened, the class box holds only the placeholder, and
                    // the report, import and export menus are off.
                    Assert.Equal("-- ÖPPNA ELLER SKAPA EN NY DATABAS --", combo.SelectedItem.ToString());
                    foreach (string menu in new[] { "rapporterToolStripMenuItem", "importToolStripMenuItem", "exportToolStripMenuItem" })
                        Assert.False(form.Get<ToolStripMenuItem>(menu).Enabled, menu);
                    // The report menu is not struck out: the report runtime loads.
                    Assert.False(form.Get<ToolStripMenuItem>("rapporterToolStripMenuItem").Font.Strikeout);
                }
            });
            // No message box appeared while the window started.
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void AboutBoxShowsTheVersionAndAvslutaCloses()
        {
            Ui.Reset();
            Ui.Run(() =>
            {
                var form = new FormStarFS();
                form.Show();
                // Registered before the click because the about box is modal: Fire does not return
                // until the handler presses OK.
                Ui.OnShown<AboutBox.aboutBox>(about =>
                {
                    Assert.Equal("Version " + typeof(FormStarFS).Assembly.GetName().Version, about.Get<Label>("labelVersion").Text);
                    about.Get<Button>("okButton").PerformClick();
                });
                form.Fire("OmToolStripMenuItem_Click");
                form.Fire("AvslutaToolStripMenuItem_Click");
                // Closing a shown, non-modal form disposes it.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void ManualAndDiplomaBackgroundLieBesideTheProgram()
        {
            string folder = System.AppDomain.CurrentDomain.BaseDirectory;
            // Both files must lie under the test's base directory and begin with the %PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "StarFS Manual.pdf")));
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "Diplom", "Bakgrundsbild Diplom.pdf")));
        }
    }
}
