using StarFS.Properties;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace StarFS
{
	public partial class FormEditParticipants : Form
	{
		private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
		private readonly SQLiteConnection con;
		private int categoryId;
		// Skaters deleted in the class shown, deleted from the database when the changes are saved.
		private readonly List<int> deleted = new List<int>();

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
			con = connection;
			// The grid is filled by code: Mono's grid bound to a table fails when a row is typed
			// into its new row. The column names are the headings of the grid.
			foreach(string column in new[] { "PARTICIPANT_ID", "Nr", "Förnamn", "Efternamn", "Klubb", "Musik", "Tränare", "Struken" })
			{
				dgvParticipants.Columns.Add(column, column);
			}
			dgvParticipants.Columns["PARTICIPANT_ID"].Visible = false;

			FormStarFS.LoadCategories(connection, comboBoxCategory);
			comboBoxCategory.SelectedIndex = Math.Max(0, comboBoxCategory.FindStringExact(category));
		}

		/// <summary>The cells of a row as text; a loaded row keeps the texts it was loaded with in its Tag.</summary>
		private static string[] Values(DataGridViewRow row)
		{
			return row.Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.Value).Trim()).ToArray();
		}

		private static object IntOrNull(string text)
		{
			return text == string.Empty ? (object)DBNull.Value : FormStarFS.IntTrim(text);
		}

		private static object TextOrNull(string text)
		{
			return text == string.Empty ? (object)DBNull.Value : text;
		}

		/// <summary>
		/// Writes the skaters of the class shown: a deleted one is deleted, a changed one updated and
		/// a typed one inserted. The grid's empty new row is not stored.
		/// </summary>
		private void SaveChanges()
		{
			dgvParticipants.EndEdit();
			int rows = 0;
			using(var transaction = con.BeginTransaction())
			using(var cmd = new SQLiteCommand(con))
			{
				foreach(int id in deleted)
				{
					cmd.CommandText = "DELETE FROM PARTICIPANT WHERE PARTICIPANT_ID=$Id";
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("$Id", id);
					rows += cmd.ExecuteNonQuery();
				}
				deleted.Clear();
				foreach(DataGridViewRow row in dgvParticipants.Rows)
				{
					string[] values = Values(row);
					if(row.IsNewRow || (row.Tag is string[] loaded && loaded.SequenceEqual(values)))
					{
						continue;
					}
					cmd.Parameters.Clear();
					if(row.Tag == null)
					{
						cmd.CommandText = "SELECT IFNULL(MAX(PARTICIPANT_ID),0)+1 FROM PARTICIPANT";
						values[0] = cmd.ExecuteScalar().ToString();
						cmd.CommandText = "INSERT INTO PARTICIPANT (PARTICIPANT_ID, CATEGORY_ID, START_NO, FIRSTNAME, LASTNAME, CLUBNAME, MUSIC, COACH, WITHDRAWN)\n" +
							"VALUES ($Id, $CategoryId, $StartNo, $FirstName, $LastName, $ClubName, $Music, $Coach, $Withdrawn)";
						cmd.Parameters.AddWithValue("$CategoryId", categoryId);
					}
					else
					{
						cmd.CommandText = "UPDATE PARTICIPANT SET START_NO=$StartNo, FIRSTNAME=$FirstName, LASTNAME=$LastName, CLUBNAME=$ClubName, MUSIC=$Music, COACH=$Coach, WITHDRAWN=$Withdrawn\n" +
							"WHERE PARTICIPANT_ID=$Id";
					}
					cmd.Parameters.AddWithValue("$Id", FormStarFS.IntTrim(values[0]));
					cmd.Parameters.AddWithValue("$StartNo", IntOrNull(values[1]));
					cmd.Parameters.AddWithValue("$FirstName", TextOrNull(values[2]));
					cmd.Parameters.AddWithValue("$LastName", TextOrNull(values[3]));
					cmd.Parameters.AddWithValue("$ClubName", TextOrNull(values[4]));
					cmd.Parameters.AddWithValue("$Music", TextOrNull(values[5]));
					cmd.Parameters.AddWithValue("$Coach", TextOrNull(values[6]));
					cmd.Parameters.AddWithValue("$Withdrawn", IntOrNull(values[7]));
					rows += cmd.ExecuteNonQuery();
				}
				transaction.Commit();
			}
			Logger.Debug("Sparat {Antal} deltagare", rows);
		}

		private void ComboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changes in the class shown before are kept when another class is chosen.
			SaveChanges();
			categoryId = (comboBoxCategory.SelectedItem as FormStarFS.CategoryComboItem).CategoryId;
			Logger.Trace("Ladda deltagare för klass {Klass}", categoryId);
			dgvParticipants.Rows.Clear();
			using(var cmd = new SQLiteCommand("SELECT PARTICIPANT_ID, START_NO, FIRSTNAME, LASTNAME, CLUBNAME, MUSIC, COACH, WITHDRAWN\n" +
				"FROM PARTICIPANT WHERE CATEGORY_ID=$CategoryId ORDER BY IFNULL(START_NO,999), CLUBNAME, LASTNAME", con))
			{
				cmd.Parameters.AddWithValue("$CategoryId", categoryId);
				using(SQLiteDataReader reader = cmd.ExecuteReader())
				{
					while(reader.Read())
					{
						var cells = new object[reader.FieldCount];
						reader.GetValues(cells);
						DataGridViewRow row = dgvParticipants.Rows[dgvParticipants.Rows.Add(cells.Select(Convert.ToString).ToArray())];
						row.Tag = Values(row);
					}
				}
			}
			// The placeholder "-- VÄLJ KLASS --" has no skaters to add to.
			dgvParticipants.AllowUserToAddRows = categoryId > 0;
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = dgvParticipants.CurrentRow;
			if(row == null || row.IsNewRow)
			{
				return;
			}
			if(MessageBox.Show("Vill du ta bort deltagaren " + row.Cells["Förnamn"].Value + " " + row.Cells["Efternamn"].Value + "?", Resources.CAPTION_DELETE_PARTICIPANT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Logger.Info("Ta bort deltagare {Id}", row.Cells["PARTICIPANT_ID"].Value);
				if(row.Tag != null)
				{
					deleted.Add(FormStarFS.IntTrim(row.Cells["PARTICIPANT_ID"].Value.ToString()));
				}
				dgvParticipants.Rows.Remove(row);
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
