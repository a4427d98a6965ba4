using System.Windows.Forms;
using Xunit;

namespace StarFS.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithPlaceholderAndDisabledMenus()
        {
            Ui.Run(() =>
            {
                using (var form = new FormStarFS())
                {
                    form.Show();
                    var combo = form.Get<ComboBox>("comboBoxCategory");
                    Assert.Equal("-- ÖPPNA ELLER SKAPA EN NY DATABAS --", combo.SelectedItem.ToString());
                    foreach (string menu in new[] { "rapporterToolStripMenuItem", "importToolStripMenuItem", "exportToolStripMenuItem" })
                        Assert.False(form.Get<ToolStripMenuItem>(menu).Enabled, menu);
                }
            });
        }
    }
}
