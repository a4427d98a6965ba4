using StarFS.Properties;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace StarFS
{
	public partial class FormEditParticipants : Form
	{
		private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
		private readonly SQLiteDataAdapter adapter;
		private DataTable participants;

		/// <summary>
		/// category is the display text of the class chosen in the main window; the form starts on
		/// that class.
		/// </summary>
		public FormEditParticipants(SQLiteConnection connection, string category)
		{
			InitializeComponent();
			if(Settings.FormEditSkaters_FullScreen)
			{
				WindowState = FormWindowState.Maximized;
			}
			// The column names are the headings of the grid. A new skater gets its id from the
			// database when it is saved.
			adapter = new SQLiteDataAdapter("SELECT PARTICIPANT_ID, CATEGORY_ID, START_NO AS Nr, FIRSTNAME AS Förnamn, LASTNAME AS Efternamn, CLUBNAME AS Klubb,\n" +
				"MUSIC AS Musik, COACH AS Tränare, WITHDRAWN AS Struken\n" +
				"FROM PARTICIPANT WHERE CATEGORY_ID=$CategoryId ORDER BY IFNULL(START_NO,999), CLUBNAME, LASTNAME", connection);
			adapter.SelectCommand.Parameters.AddWithValue("$CategoryId", 0);
			var builder = new SQLiteCommandBuilder(adapter) { ConflictOption = ConflictOption.OverwriteChanges };
			adapter.InsertCommand = builder.GetInsertCommand(true);
			adapter.UpdateCommand = builder.GetUpdateCommand(true);
			adapter.DeleteCommand = builder.GetDeleteCommand(true);

			FormStarFS.LoadCategories(connection, comboBoxCategory);
			comboBoxCategory.SelectedIndex = Math.Max(0, comboBoxCategory.FindStringExact(category));
		}

		private void SaveChanges()
		{
			if(participants != null)
			{
				dgvParticipants.EndEdit();
				BindingContext[participants].EndCurrentEdit();
				int rows = adapter.Update(participants);
				Logger.Debug("Sparat {Antal} deltagare", rows);
			}
		}

		private void ComboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changes in the class shown before are kept when another class is chosen.
			SaveChanges();
			int categoryId = (comboBoxCategory.SelectedItem as FormStarFS.CategoryComboItem).CategoryId;
			Logger.Trace("Ladda deltagare för klass {Klass}", categoryId);
			participants = new DataTable("PARTICIPANT");
			adapter.SelectCommand.Parameters["$CategoryId"].Value = categoryId;
			adapter.Fill(participants);
			participants.Columns["CATEGORY_ID"].DefaultValue = categoryId;
			participants.Columns["PARTICIPANT_ID"].ColumnMapping = MappingType.Hidden;
			participants.Columns["CATEGORY_ID"].ColumnMapping = MappingType.Hidden;
			dgvParticipants.DataSource = participants;
			// The placeholder "-- VÄLJ KLASS --" has no skaters to add to.
			dgvParticipants.AllowUserToAddRows = categoryId > 0;
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			if(dgvParticipants.CurrentRow == null || dgvParticipants.CurrentRow.IsNewRow)
			{
				return;
			}
			DataRow row = ((DataRowView)dgvParticipants.CurrentRow.DataBoundItem).Row;
			if(MessageBox.Show("Vill du ta bort deltagaren " + row["Förnamn"] + " " + row["Efternamn"] + "?", Resources.CAPTION_DELETE_PARTICIPANT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Logger.Info("Ta bort deltagare {Id}", row["PARTICIPANT_ID"]);
				row.Delete();
			}
		}

		private void BtnSpara_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnSpara_Click");
			SaveChanges();
			DialogResult = DialogResult.OK;
		}
	}
}
