/*
 * Edits the schedule and judge data of every class in a grid and writes it back to SQLite. The
 * constructor loads CATEGORY joined with BASEDATA into a DataTable that is bound to the grid. The
 * save button first checks every start time, then updates each row inside one transaction and
 * closes the dialog with OK. The two other buttons act on the database at once for the current
 * row: one gives that class's skaters new random start numbers, and the other deletes the class
 * and its skaters, neither waiting for a save.
 */
using StarFS.Properties;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace StarFS
{
	public partial class FormEditCategories : Form
	{
		private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
		/// <summary>
		/// The caller's open connection; this form uses it but never closes it.
		/// </summary>
		private readonly SQLiteConnection con;
		/// <summary>
		/// One row per class as loaded; grid edits land here and the save walks these rows.
		/// </summary>
		private readonly DataTable categories = new DataTable("CATEGORY");

		public FormEditCategories(SQLiteConnection connection)
		{
			InitializeComponent();
			if(Settings.FormEditCategories_FullScreen)
			{
				WindowState = FormWindowState.Maximized;
			}
			con = connection;

			// The column names are the headings of the grid. The numbers are read as text too, so
			// that the input is read with the helpers of FormStarFS when it is saved.
			using(var adapter = new SQLiteDataAdapter("SELECT C.CATEGORY_ID, BD.CATEGORY_NAME AS Klass, BD.DISCIPLINE AS Disciplin, C.START_TIME AS Starttid,\n" +
				"CAST(C.WARMUP_GROUP_SIZE AS TEXT) AS Gruppstorlek, C.WARMUP_TIME AS Uppvärmning, C.PROGRAM_TIME AS Programtid, C.JUDGE_TIME AS Bedömningstid,\n" +
				"C.RESURFACE_TIME AS Spoltid, C.RESURFACE_AFTER_GROUP AS \"Spolning efter grupp\", CAST(C.BREAK_AFTER_GROUP AS TEXT) AS \"Paus efter grupp\",\n" +
				"C.BREAK_TIME AS \"Paus till\", C.JUDGE_1_NAME AS \"Bedömare 1\", C.JUDGE_1_CLUB AS \"Klubb bedömare 1\", C.JUDGE_2_NAME AS \"Bedömare 2\", C.JUDGE_2_CLUB AS \"Klubb bedömare 2\"\n" +
				"FROM CATEGORY C\n" +
				"INNER JOIN BASEDATA BD ON BD.CATEGORY_ID=C.CATEGORY_ID\n" +
				"ORDER BY IFNULL(C.START_TIME,'xxxxxx'), C.CATEGORY_ID", con))
			{
				adapter.Fill(categories);
			}
			// Hidden keeps the id in each row for the updates while the grid shows no column for
			// it.
			categories.Columns["CATEGORY_ID"].ColumnMapping = MappingType.Hidden;
			// Class and discipline come from BASEDATA and are never saved, so the grid may not
			// edit them.
			categories.Columns["Klass"].ReadOnly = true;
			categories.Columns["Disciplin"].ReadOnly = true;
			dgvCategories.DataSource = categories;
		}

		/// <summary>
		/// Gives the id of the class at the grid's current row, or 0 when no row is current; the
		/// delete button treats 0 as nothing chosen.
		/// </summary>
		private int SelectedCategoryId()
		{
			if(dgvCategories.CurrentRow == null)
			{
				return 0;
			}
			return Convert.ToInt32(((DataRowView)dgvCategories.CurrentRow.DataBoundItem)["CATEGORY_ID"]);
		}

		/// <summary>
		/// A cell holding DBNull gives an empty string through ToString, so both an empty cell and
		/// a blank one are stored as NULL.
		/// </summary>
		private static object TextOrNull(DataRow row, string column)
		{
			string text = row[column].ToString().Trim();
			return text == string.Empty ? (object)DBNull.Value : text;
		}

		/// <summary>
		/// An empty cell gives NULL; any other text is parsed by FormStarFS.TimeTrim and written
		/// back in format, so every row is stored in one layout.
		/// </summary>
		private static object TimeOrNull(DataRow row, string column, string format)
		{
			string text = row[column].ToString().Trim();
			return text == string.Empty ? (object)DBNull.Value : FormStarFS.TimeTrim(text).ToString(format);
		}

		private void BtnSpara_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnSpara_Click");
			// Commits the cell still being edited to the bound table; otherwise the last typed
			// value would be missed by the save.
			dgvCategories.EndEdit();
			string errText = string.Empty;
			// The first pass only checks: a non-empty start time that DateTimeTrim returns as
			// DateTime.MinValue is collected, and nothing is written if any is found.
			foreach(DataRow row in categories.Rows)
			{
				string startTime = row["Starttid"].ToString().Trim();
				if(startTime != string.Empty && FormStarFS.DateTimeTrim(startTime) == DateTime.MinValue)
				{
					errText += row["Klass"] + " " + row["Disciplin"] + ": " + startTime + "\n";
				}
			}
			if(errText != string.Empty)
			{
				MessageBox.Show("Felaktig starttid (åååå-mm-dd tt:mm) för klass(er):\n" + errText, Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// No DialogResult is set, so the dialog stays open with all edits kept.
				return;
			}

			// All rows are written in one transaction; if an update throws, disposing the
			// uncommitted transaction rolls back every row.
			using(var transaction = con.BeginTransaction())
			using(var cmd = new SQLiteCommand(con))
			{
				cmd.CommandText = "UPDATE CATEGORY SET START_TIME=$StartTime, WARMUP_GROUP_SIZE=$WarmupGroupSize, WARMUP_TIME=$WarmupTime, PROGRAM_TIME=$ProgramTime,\n" +
					"JUDGE_TIME=$JudgeTime, RESURFACE_TIME=$ResurfaceTime, RESURFACE_AFTER_GROUP=$ResurfaceAfterGroup, BREAK_AFTER_GROUP=$BreakAfterGroup, BREAK_TIME=$BreakTime,\n" +
					"JUDGE_1_NAME=$Judge1Name, JUDGE_1_CLUB=$Judge1Club, JUDGE_2_NAME=$Judge2Name, JUDGE_2_CLUB=$Judge2Club\n" +
					"WHERE CATEGORY_ID=$CategoryId";
				foreach(DataRow row in categories.Rows)
				{
					string startTime = row["Starttid"].ToString().Trim();
					// Cleared for each row, since AddWithValue would otherwise add the same names
					// again.
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("$CategoryId", row["CATEGORY_ID"]);
					// This time passed the check above, so it is stored in the yyyy-MM-dd HH:mm:ss
					// layout.
					cmd.Parameters.AddWithValue("$StartTime", startTime == string.Empty ? (object)DBNull.Value : FormStarFS.DateTimeTrim(startTime).ToString("yyyy-MM-dd HH:mm:ss"));
					// Group size goes through IntTrim even when empty; this form does not turn it
					// into NULL as it does the texts and times.
					cmd.Parameters.AddWithValue("$WarmupGroupSize", FormStarFS.IntTrim(row["Gruppstorlek"].ToString()));
					cmd.Parameters.AddWithValue("$WarmupTime", TimeOrNull(row, "Uppvärmning", "mm:ss"));
					cmd.Parameters.AddWithValue("$ProgramTime", TimeOrNull(row, "Programtid", "mm:ss"));
					cmd.Parameters.AddWithValue("$JudgeTime", TimeOrNull(row, "Bedömningstid", "mm:ss"));
					cmd.Parameters.AddWithValue("$ResurfaceTime", TimeOrNull(row, "Spoltid", "mm:ss"));
					cmd.Parameters.AddWithValue("$ResurfaceAfterGroup", TextOrNull(row, "Spolning efter grupp"));
					cmd.Parameters.AddWithValue("$BreakAfterGroup", FormStarFS.IntTrim(row["Paus efter grupp"].ToString()));
					// Pause until is a clock time, so it keeps hours, while the durations above
					// keep only minutes and seconds.
					cmd.Parameters.AddWithValue("$BreakTime", TimeOrNull(row, "Paus till", "HH:mm:ss"));
					cmd.Parameters.AddWithValue("$Judge1Name", TextOrNull(row, "Bedömare 1"));
					cmd.Parameters.AddWithValue("$Judge1Club", TextOrNull(row, "Klubb bedömare 1"));
					cmd.Parameters.AddWithValue("$Judge2Name", TextOrNull(row, "Bedömare 2"));
					cmd.Parameters.AddWithValue("$Judge2Club", TextOrNull(row, "Klubb bedömare 2"));
					cmd.ExecuteNonQuery();
				}
				transaction.Commit();
			}
			Logger.Debug("Sparat {Antal} klasser", categories.Rows.Count);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Renumbers the current class's skaters at once, outside the save, and asks first when any
		/// of them already has a number.
		/// </summary>
		private void BtnStartNo_Click(object sender, EventArgs e)
		{
			int categoryId = SelectedCategoryId();
			Logger.Trace("BtnStartNo_Click {Klass}", categoryId);
			using(var cmd = new SQLiteCommand("SELECT COUNT(START_NO) FROM PARTICIPANT WHERE CATEGORY_ID=$CategoryId", con))
			{
				cmd.Parameters.AddWithValue("$CategoryId", categoryId);
				// COUNT(START_NO) counts only non-NULL numbers, so the question appears only when
				// some skater has a number; No is the default button.
				if(Convert.ToInt32(cmd.ExecuteScalar()) != 0
					&& MessageBox.Show("Startnummer finns redan för klassen\nVill du skapa nya startnummer?", "Startnummer finns redan", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					return;
				}
				// Numbers 1..n in random order, as for all classes in the main window.
				cmd.CommandText = "UPDATE PARTICIPANT SET START_NO=P2.NR\n" +
					"FROM (SELECT PARTICIPANT_ID, ROW_NUMBER() OVER(ORDER BY hex(randomblob(5))) AS NR FROM PARTICIPANT WHERE CATEGORY_ID=$CategoryId) P2\n" +
					"WHERE P2.PARTICIPANT_ID=PARTICIPANT.PARTICIPANT_ID";
				// The $CategoryId parameter added for the count is still on the command and serves
				// the update too; the returned count is every skater of the class.
				int rows = cmd.ExecuteNonQuery();
				MessageBox.Show("Startnummer skapat för " + rows + " deltagare", "Startnummer skapade", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Deletes from the database at once rather than on save, so closing with Cancel afterwards
		/// does not bring the class back.
		/// </summary>
		private void BtnDelete_Click(object sender, EventArgs e)
		{
			int categoryId = SelectedCategoryId();
			if(categoryId == 0)
			{
				return;
			}
			DataRow row = ((DataRowView)dgvCategories.CurrentRow.DataBoundItem).Row;
			if(MessageBox.Show("Vill du ta bort klassen " + row["Klass"] + " " + row["Disciplin"] + " och alla dess deltagare?", Resources.CAPTION_DELETE_CATEGORY, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			Logger.Info("Ta bort klass {Klass}", categoryId);
			// Skaters go first, then the class, in one command text with two statements that share
			// $CategoryId.
			using(var cmd = new SQLiteCommand("DELETE FROM PARTICIPANT WHERE CATEGORY_ID=$CategoryId;\nDELETE FROM CATEGORY WHERE CATEGORY_ID=$CategoryId", con))
			{
				cmd.Parameters.AddWithValue("$CategoryId", categoryId);
				cmd.ExecuteNonQuery();
			}
			// Remove takes the row out of the table, so the save's loops never meet it; Delete
			// would leave a deleted row whose fields throw when they are read.
			categories.Rows.Remove(row);
		}
	}
}
