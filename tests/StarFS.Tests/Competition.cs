using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace StarFS.Tests
{
    /// <summary>
    /// A main window with a new competition database made by Arkiv/Ny in a folder of its own.
    /// </summary>
    public sealed class Competition : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "starfs-" + Guid.NewGuid().ToString("N"));
        public readonly string DbFile;
        public FormStarFS Form;

        public Competition()
        {
            Ui.Reset();
            Directory.CreateDirectory(Folder);
            DbFile = Path.Combine(Folder, "tavling.db");
            Ui.Run(() =>
            {
                Form = new FormStarFS();
                Form.Show();
                Ui.AnswerFileDialog(DbFile);
                Form.Fire("NyToolStripMenuItem_Click");
            });
        }

        public static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        /// <summary>Import/IndTA 2.0 with an entries file from Data or a full path.</summary>
        public void ImportIndTA(string file = "anmalan.xml")
        {
            Ui.AnswerFileDialog(File.Exists(file) ? file : Data(file));
            Ui.Run(() => Form.Fire("IndTA20ToolStripMenuItem_Click"));
        }

        /// <summary>Import/Wizard with a saved wizard file from Data or a full path.</summary>
        public void ImportWizard(string file = "Saved_wizard.json")
        {
            Ui.AnswerFileDialog(File.Exists(file) ? file : Data(file));
            Ui.Run(() => Form.Fire("wizardToolStripMenuItem_Click"));
        }

        public SQLiteConnection Con => Form.con;

        public object Scalar(string sql)
        {
            using (var cmd = new SQLiteCommand(sql, Con))
                return cmd.ExecuteScalar();
        }

        public void Execute(string sql)
        {
            using (var cmd = new SQLiteCommand(sql, Con))
                cmd.ExecuteNonQuery();
        }

        public ComboBox Classes => Form.Get<ComboBox>("comboBoxCategory");

        public ListView StartList => Form.Get<ListView>("listViewParticipants");

        /// <summary>Chooses a class in the main window by the start of its display text.</summary>
        public void Choose(string category)
        {
            Ui.Run(() => Classes.SelectedItem = Classes.Items.Cast<object>().First(i => i.ToString().StartsWith(category)));
        }

        public void Dispose()
        {
            Ui.Run(() => Form.Dispose());
            Con?.Dispose();
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
