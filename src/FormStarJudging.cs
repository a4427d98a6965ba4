/*
 * Runs the judging dialog for one skater at a time: the skater is whichever item is selected in
 * the passed-in ListView, and the judgement is stored in that participant's database row. The
 * constructor fills the "good" and "practice" text lists, the element rows and the presentation
 * rows from the database for the discipline, then calls LoadSkaterInfo. LoadSkaterInfo clears the
 * form, restores any saved judgement and writes the skater's details to text files. StoreJudgement
 * validates the selections and writes them back. The save, print and navigation buttons all go
 * through StoreJudgement and ChangeSkater, and the judgingChanged flag decides when to ask before
 * leaving unsaved work.
 */
using StarFS.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StarFS.Rapporter;

namespace StarFS
{
	public partial class FormStarJudging : Form
	{
		private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Open connection shared with the caller and used for every query and update here; the
		/// form never opens or closes it.
		/// </summary>
		private readonly SQLiteConnection con;
		/// <summary>
		/// The caller's list of skaters: SelectedItems[0] is always taken as the current skater,
		/// its Tag must be the int participant id, and SubItems 1 to 4 must exist.
		/// </summary>
		private readonly ListView LV;
		/// <summary>
		/// Limits on how many texts may be picked: per list (min and max) and in total
		/// (maxNrOfTexts), checked in ListBox_MouseClick (max only) and in StoreJudgement (both).
		/// </summary>
		private readonly int goodMin;
		private readonly int goodMax;
		private readonly int practiceMin;
		private readonly int practiceMax;
		private readonly int maxNrOfTexts;

		private string PrettyCase(string v)
		{
			// Lowercases before title-casing so all-caps headers are converted too, e.g. "BASIC
			// SKILLS" becomes "Basic Skills"; ToTitleCase alone leaves all-caps words as they are.
			return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(v.ToLower());
		}

		private readonly string category = string.Empty;
		private readonly string discipline = string.Empty;
		/// <summary>
		/// Scoring protocol: 5 shows the element rows, and 3 turns presentation rows into a
		/// three-button scale; other values only change what is shown where the code tests for 3 or
		/// 5.
		/// </summary>
		private readonly int protocol = 3;

		public FormStarJudging(SQLiteConnection connection, ListView ListView, string Category, string Discipline, int GoodMin, int GoodMax, int PracticeMin, int PracticeMax, int MaxNrOfTexts, int Protocol)
		{
			InitializeComponent();
			if(Settings.FormStarJudging_FullScreen)
			{
				WindowState = FormWindowState.Maximized;
			}
			con = connection;
			LV = ListView;

			category = Category;
			discipline = Discipline;

			goodMin = GoodMin;
			goodMax = GoodMax;
			practiceMin = PracticeMin;
			practiceMax = PracticeMax;
			maxNrOfTexts = MaxNrOfTexts;
			protocol = Protocol;

			// Appends the allowed count to the group title, e.g. min 2 and max 4 give " (2 - 4
			// texter)", and min = max = 3 gives " (3 texter)".
			if(goodMin == goodMax)
			{
				gbGood.Text += " (" + goodMax.ToString() + " texter)";
			}
			else
			{
				gbGood.Text += " (" + goodMin.ToString() + " - " + goodMax.ToString() + " texter)";
			}
			if(practiceMin == practiceMax)
			{
				gbPractice.Text += " (" + practiceMax.ToString() + " texter)";
			}
			else
			{
				gbPractice.Text += " (" + practiceMin.ToString() + " - " + practiceMax.ToString() + " texter)";
			}

			labelNrOfGood.Text = string.Empty;
			labelNrOfPractice.Text = string.Empty;
			// Ladda arbetsrutinen med standardtexter. 
			try
			{
				Logger.Trace("Ladda texter för 'Detta gjorde du bra'");
				using(var c = new SQLiteCommand("SELECT * FROM TEXT_GOOD WHERE DISCIPLINE=$Discipline ORDER BY ROW", con))
				{
					c.Parameters.AddWithValue("$Discipline", discipline);
					using(SQLiteDataReader r = c.ExecuteReader())
					{
						var catNr = 1;
						while(r.Read())
						{
							var txt = FormStarFS.DBGetString(r, "GOODTEXT");
							listBoxGood.Items.Add(txt);
							// Rows starting with "***" are category headers; the first six get a
							// quick button whose Tag is the header's list index, and later headers
							// get no button.
							if(txt.StartsWith("***") && catNr <= 6)
							{
								var bt = gbGood.Controls["btnGoodCat" + catNr.ToString()] as Button;
								bt.Text = PrettyCase(txt.Replace("***", "").Trim());
								bt.Tag = listBoxGood.Items.Count - 1;
								bt.Visible = true;
								catNr++;
							}
						}
					}
				}
				Logger.Trace("Ladda texter för 'Detta behöver du träna på'");
				using(var c = new SQLiteCommand("SELECT * FROM TEXT_PRACTICE WHERE DISCIPLINE=$Discipline ORDER BY ROW", con))
				{
					c.Parameters.AddWithValue("$Discipline", discipline);
					using(SQLiteDataReader r = c.ExecuteReader())
					{
						var catNr = 1;
						while(r.Read())
						{
							var txt = FormStarFS.DBGetString(r, "PRACTICETEXT");
							listBoxPractice.Items.Add(txt);
							if(txt.StartsWith("***") && catNr <= 6)
							{
								var bt = gbPractice.Controls["btnPracticeCat" + catNr.ToString()] as Button;
								bt.Text = PrettyCase(txt.Replace("***", "").Trim());
								bt.Tag = listBoxPractice.Items.Count - 1;
								bt.Visible = true;
								catNr++;
							}
						}
					}
				}
				Logger.Trace("Ladda texter för 'Element'");
				if(protocol == 5)
				{
					gbElement.Visible = true;
					using(var c = new SQLiteCommand("SELECT * FROM ELEMENT WHERE DISCIPLINE=$Discipline ORDER BY ROW", con))
					{
						c.Parameters.AddWithValue("$Discipline", discipline);
						using(SQLiteDataReader r = c.ExecuteReader())
						{
							var elmNr = 1;
							// At most six element rows and four presentation rows have controls,
							// so extra database rows are read but ignored, and fewer rows leave
							// the remaining controls hidden.
							while(r.Read() && elmNr <= 6)
							{
								var txt = FormStarFS.DBGetString(r, "ELEMENT_TEXT");
								var tb = gbElement.Controls["tbElement" + elmNr.ToString()] as TextBox;
								tb.Text = txt;
								tb.Visible = true;
								var p = gbElement.Controls["panelElement" + elmNr.ToString()] as Panel;
								p.Visible = true;
								elmNr++;
							}
						}
					}
				}
				Logger.Trace("Ladda texter för 'Presentation'");
				using(var c = new SQLiteCommand("SELECT * FROM PRESENTATION WHERE DISCIPLINE=$Discipline ORDER BY ROW", con))
				{
					c.Parameters.AddWithValue("$Discipline", discipline);
					using(SQLiteDataReader r = c.ExecuteReader())
					{
						var preNr = 1;
						while(r.Read() && preNr <= 4)
						{
							var txt = FormStarFS.DBGetString(r, "PRESENTATION_TEXT");
							var tb = gbPresentation.Controls["tbPresentation" + preNr.ToString()] as TextBox;
							tb.Text = txt;
							tb.Visible = true;
							var p = gbPresentation.Controls["panelPresentation" + preNr.ToString()] as Panel;
							p.Visible = true;
							preNr++;
						}
					}
				}
				// For protocol 3 the first two buttons of each presentation row are hidden and
				// buttons 3–5 are relabelled 1–3; StoreJudgement stores the label text, so
				// LoadSkaterInfo adds 2 when restoring. The textboxes widen by 96 into the freed
				// space.
				if(Protocol == 3)
				{
					Logger.Trace("3-stjärnsbedömning, ta bort inledande knappar");
					rb_P1_1.Visible = false;
					rb_P1_2.Visible = false;
					rb_P1_3.Text = "1";
					rb_P1_4.Text = "2";
					rb_P1_5.Text = "3";
					rb_P2_1.Visible = false;
					rb_P2_2.Visible = false;
					rb_P2_3.Text = "1";
					rb_P2_4.Text = "2";
					rb_P2_5.Text = "3";
					rb_P3_1.Visible = false;
					rb_P3_2.Visible = false;
					rb_P3_3.Text = "1";
					rb_P3_4.Text = "2";
					rb_P3_5.Text = "3";
					rb_P4_1.Visible = false;
					rb_P4_2.Visible = false;
					rb_P4_3.Text = "1";
					rb_P4_4.Text = "2";
					rb_P4_5.Text = "3";
					tbPresentation1.Width += 96;
					tbPresentation2.Width += 96;
					tbPresentation3.Width += 96;
					tbPresentation4.Width += 96;
				}
			}
			catch(Exception)
			{
				// Rethrows after logging, so a failed text load aborts the form's construction.
				Logger.Error("Fel vi initiering av texter/knappar");
				throw;
			}

			LoadSkaterInfo();
		}

		/// <summary>
		/// Unchecks every score button and deselects every text, firing CheckedChanged/TextChanged
		/// and so setting judgingChanged, which LoadSkaterInfo then resets.
		/// </summary>
		private void ClearJudging()
		{
			Logger.Trace("ClearJudging");
			var ControlList = gbPresentation.Controls.OfType<Panel>().OrderBy(p => p.Name);
			foreach(var p in ControlList)
			{
				foreach(var r in p.Controls.OfType<RadioButton>().Where(r => r.Checked))
				{
					r.Checked = false;
				}
			}

			ControlList = gbElement.Controls.OfType<Panel>().OrderBy(p => p.Name);
			foreach(var p in ControlList)
			{
				foreach(var r in p.Controls.OfType<RadioButton>().Where(r => r.Checked))
				{
					r.Checked = false;
				}
			}

			tbFritext.Text = string.Empty;
			// Removes the first selected item until none are left, rather than iterating the live
			// SelectedItems collection while changing it.
			while(listBoxGood.SelectedItems.Count > 0)
			{
				listBoxGood.SelectedItems.Remove(listBoxGood.SelectedItems[0]);
			}
			while(listBoxPractice.SelectedItems.Count > 0)
			{
				listBoxPractice.SelectedItems.Remove(listBoxPractice.SelectedItems[0]);
			}
			listBoxGood.TopIndex = 0;
			listBoxPractice.TopIndex = 0;
		}

		private void LoadSkaterInfo()
		{
			Logger.Trace("LoadSkaterInfo");
			ClearJudging();
			// Event triggers will set judgingChanged to true
			// But it shouldn't be true after ClearJudging

			judgingChanged = true;
			// Requires a selected item; with none selected this index throws.
			ListViewItem index = LV.SelectedItems[0];
			BackColor = index.BackColor;
			tbSkater.Text = index.Text + ". " + index.SubItems[1].Text;
			tbClub.Text = index.SubItems[2].Text;

			Logger.Trace("Ladda ev tidigare bedömning {DeltagarId}", index.Tag);
			using var c = new SQLiteCommand("SELECT ELEMENTSCORE, PRESENTATIONSCORE, COMMENT, GOOD, PRACTICE\n" +
				"FROM PARTICIPANT WHERE PARTICIPANT_ID=$Id", con);
			c.Parameters.AddWithValue("$Id", index.Tag);
			using SQLiteDataReader r = c.ExecuteReader();

			while(r.Read())
			{
				string et = FormStarFS.DBGetString(r, "ELEMENTSCORE");
				Logger.Trace("Elementscore: {ELEMENTSCORE}", et);
				// Each character of ELEMENTSCORE is the button number for the row at that
				// position, e.g. "435" checks rb_E1_4, rb_E2_3 and rb_E3_5.
				for(int i = 1; i <= et.Length; i++)
				{
					var pw = et[i - 1];
					var p = gbElement.Controls["panelElement" + i.ToString()] as Panel;
					var b = p.Controls["rb_E" + i.ToString() + "_" + pw.ToString()] as RadioButton;
					b.Checked = true;
				}
				string pt = FormStarFS.DBGetString(r, "PRESENTATIONSCORE");
				Logger.Trace("PresentationScore: {PRESENTATIONSCORE}", pt);
				for(int i = 1; i <= pt.Length; i++)
				{
					try
					{
						// Each character is parsed as a digit; under protocol 3 a stored "2"
						// becomes button 4, whose label is "2". A non-digit character, or a number
						// with no matching button, throws and is swallowed, leaving that row
						// unset.
						int pw = int.Parse((pt + "    ")[i - 1].ToString());
						if(protocol == 3)
						{
							pw += 2;
						}

						var p = gbPresentation.Controls["panelPresentation" + i.ToString()] as Panel;
						var b = p.Controls["rb_P" + i.ToString() + "_" + pw.ToString()] as RadioButton;
						b.Checked = true;
					}
					catch(Exception)
					{
					}
				}
				tbFritext.Text = FormStarFS.DBGetString(r, "COMMENT");
				Logger.Trace("Fri text: {COMMENT}", tbFritext.Text);
				string good = FormStarFS.DBGetString(r, "GOOD");
				Logger.Trace("Good: {GOOD}", good);
				// GOOD and PRACTICE hold the chosen texts joined by newlines; each line is matched
				// exactly against the current list, and a text no longer in the list is silently
				// dropped.
				string[] strGood = good.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
				for(int i = 0; i < strGood.Length; i++)
				{
					var idx = listBoxGood.Items.IndexOf(strGood[i]);
					if(idx != -1)
					{
						listBoxGood.SetSelected(idx, true);
					}
				}

				string practice = FormStarFS.DBGetString(r, "PRACTICE");
				Logger.Trace("Practice: {PRACTICE}", practice);
				string[] strPractice = practice.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
				for(int i = 0; i < strPractice.Length; i++)
				{
					var idx = listBoxPractice.Items.IndexOf(strPractice[i]);
					if(idx != -1)
					{
						listBoxPractice.SetSelected(idx, true);
					}
				}
			}
			UpdateNrOfStarsForSelectedText();
			// The flag was set to true before loading and the event handlers only ever set it to
			// true, so negating it always leaves false: restoring a stored judgement does not
			// count as an unsaved change.
			judgingChanged = !judgingChanged;

			// Previous/next are disabled only at the first and last list positions; skipping of
			// items in ChangeSkater is not considered here.
			btnPreviousSkater.Enabled = index.Index == 0 ? false : true;
			btnNextSkater.Enabled = index.Index == (LV.Items.Count - 1) ? false : true;

			// Skapa filer till OBS med aktuell deltagare

			var OBSDir = Settings.Folder_OBS;
			// An empty setting falls back to an "OBS" folder beside the database file; the files
			// are overwritten on every skater change so they always show the current skater.
			if(OBSDir == string.Empty)
			{
				OBSDir = Path.GetDirectoryName(con.FileName) + "\\OBS";
			}
			Directory.CreateDirectory(OBSDir);
			File.WriteAllText(OBSDir + "\\Startnummer.txt", index.Text);
			File.WriteAllText(OBSDir + "\\Namn.txt", index.SubItems[1].Text);
			File.WriteAllText(OBSDir + "\\Klubb.txt", index.SubItems[2].Text);
			File.WriteAllText(OBSDir + "\\Musik.txt", index.SubItems[3].Text);
			File.WriteAllText(OBSDir + "\\Tränare.txt", index.SubItems[4].Text);
			File.WriteAllText(OBSDir + "\\Klass.txt", category);
			File.WriteAllText(OBSDir + "\\Disciplin.txt", discipline);
		}

		private bool StoreJudgement()
		{
			bool retVal = false;
			try
			{
				Logger.Trace("StoreJudgement");

				int nrSelected = 0;
				string strGood = string.Empty;
				// Texts are joined with a trailing newline each and trimmed before storage,
				// matching the newline split used when loading.
				foreach(object item in listBoxGood.SelectedItems)
				{
					nrSelected++;
					strGood += item.ToString() + "\n";
				}
				int nrSelectedPractice = 0;
				string strPractice = string.Empty;
				foreach(object item in listBoxPractice.SelectedItems)
				{
					nrSelectedPractice++;
					strPractice += item.ToString() + "\n";
				}


				int nrOfPresentationPoints = 0;
				string presentationPoints = string.Empty;
				// Panels are ordered by name, so position in the stored string is the row number.
				// This is ordinal string order: a tenth panel would sort right after panel 1. Only
				// the panels shown, one for each row of the discipline, are scored.
				var ControlList = gbPresentation.Controls.OfType<Panel>().Where(p => p.Visible).OrderBy(p => p.Name);
				foreach(var p in ControlList)
				{
					nrOfPresentationPoints++;
					foreach(var r in p.Controls.OfType<RadioButton>().Where(r => r.Checked))
					{
						// A panel with no checked button adds no character, so the stored string
						// is shorter than the number of shown rows; the length checks below rely
						// on that.
						if(r.Checked)
						{
							presentationPoints += r.Text;
						}
					}
				}

				int nrOfElements = 0;
				string elementPoints = string.Empty;
				ControlList = gbElement.Controls.OfType<Panel>().Where(p => p.Visible).OrderBy(p => p.Name);
				foreach(var p in ControlList)
				{
					nrOfElements++;
					foreach(var r in p.Controls.OfType<RadioButton>().Where(r => r.Checked))
					{
						if(r.Checked)
						{
							elementPoints += r.Text;
						}
					}
				}

				string errText = string.Empty;
				if(nrSelected < goodMin)
				{
					errText += "Ni måste ange minst " + goodMin.ToString() + " \"Detta gjorde du bäst idag\"\n";
				}
				if(nrSelected > goodMax)
				{
					errText += "Ni får ange max " + goodMax.ToString() + " \"Detta gjorde du bäst idag\"\n";
				}

				if(nrSelectedPractice < practiceMin)
				{
					errText += "Ni måste ange minst " + practiceMin.ToString() + " \"Detta behöver du träna på till nästa gång\"\n";
				}
				if(nrSelectedPractice > practiceMax)
				{
					errText += "Ni får ange max " + practiceMax.ToString() + " \"Detta behöver du träna på till nästa gång\"\n";
				}

				if((nrSelected + nrSelectedPractice) > maxNrOfTexts)
				{
					errText += "Ni får ange max " + maxNrOfTexts.ToString() + " bedömningstexter totalt\n";
				}

				if(presentationPoints.Length != nrOfPresentationPoints)
				{
					errText += "Ni måste sätta poäng på alla Presentationsrader\n";
				}
				// Element rows only count when the element group is shown (protocol 5); otherwise
				// elementPoints stays empty and is stored as such.
				if(elementPoints.Length != nrOfElements && gbElement.Visible)
				{
					errText += "Ni måste sätta poäng på alla Element\n";
				}
				if(errText != string.Empty)
				{
					Logger.Error(errText);
					MessageBox.Show(errText + "Rätta/Komplettera och spara igen", Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Will return retVal = false
					throw new ArgumentOutOfRangeException();
				}

				Logger.Debug("Spara bedömning {Judging}", new { Id = (int)LV.SelectedItems[0].Tag, Elements = elementPoints, Presentation = presentationPoints, Comment = tbFritext.Text, Good = strGood, Practice = strPractice });

				SQLiteCommand c = new SQLiteCommand("UPDATE PARTICIPANT SET ELEMENTSCORE=$elementPoints, \n"
					+ "PRESENTATIONSCORE=$presentationScore, \n"
					+ "COMMENT=$comment, \n"
					+ "GOOD=$goodComments, \n"
					+ "PRACTICE=$practiceComment\n"
					+ "WHERE PARTICIPANT_ID=$Id", con);
				c.Parameters.AddWithValue("$Id", (int)LV.SelectedItems[0].Tag);
				c.Parameters.AddWithValue("$elementPoints", elementPoints);
				c.Parameters.AddWithValue("$presentationScore", presentationPoints);
				c.Parameters.AddWithValue("$comment", tbFritext.Text.Trim());
				c.Parameters.AddWithValue("$goodComments", strGood.Trim());
				c.Parameters.AddWithValue("$practiceComment", strPractice.Trim());
				int updRows = c.ExecuteNonQuery();
				Logger.Debug("Sparat i databas {AntalPoster} poster", updRows);

				var idx = LV.SelectedIndices[0];
				// Marks the saved skater in the caller's list with state image 1 and grey text.
				LV.Items[idx].StateImageIndex = 1;
				LV.Items[idx].ForeColor = System.Drawing.SystemColors.GrayText;
				LV.Items[idx].Font = LV.Font;
				// Only a successful update clears the flag, so a rejected save still prompts
				// before leaving.
				judgingChanged = false;
				retVal = true;
			}
			catch(ArgumentOutOfRangeException)
			{
			}
			catch(Exception ex)
			{
				Logger.Error(ex, "Fel vid sparande av bedömning");
				MessageBox.Show("Fel vid sparande av bedömning\n" + ex.Message, Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return retVal;
		}

		private void ChangeSkater(Int32 direction)
		{
			Logger.Trace("ChangeSkater {Direction}", direction);

			if(judgingChanged)
			{
				Logger.Trace("Byt deltagare utan att spara");
				var answer = MessageBox.Show("Är du säker att du vill byta deltagare utan att spara?", "Byt deltagare", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if(answer == DialogResult.No)
				{
					return;
				}
			}

			Int32 curIndex = LV.SelectedIndices[0];
			curIndex += direction;
			// Steps over items whose StateImageIndex is 2. For example, at index 3 going forward
			// with items 4 and 5 at state 2 and six items in all, curIndex reaches 6 and the
			// end-of-class question is asked.
			while(curIndex >= 0 && curIndex < LV.Items.Count && LV.Items[curIndex].StateImageIndex == 2)
			{
				curIndex += direction;
			}

			// Only the forward overrun asks to close; running past the start just keeps the
			// current skater.
			if(curIndex >= LV.Items.Count)
			{
				// Sista deltagare - avsluta klass?

				var answer = MessageBox.Show("Sista deltagaren bedömd. Vill du avsluta klassen?", "Avsluta klass", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(answer == DialogResult.Yes)
				{
					Close();
				}
			}
			if(curIndex >= 0 && curIndex < LV.Items.Count)
			{
				LV.Items[curIndex].Selected = true;
				LV.Items[curIndex].Focused = true;
				LV.Items[curIndex].EnsureVisible();
			}

			// Always reloads from the selected item, so when curIndex is out of range (or Close
			// was declined) the current skater is reloaded and any unsaved edits the user agreed
			// to drop are discarded.
			LoadSkaterInfo();

		}
		private void BtnSpara_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnSpara_Click");
			if(StoreJudgement())
			{
				// Setting DialogResult closes the modal form; judgingChanged is already false
				// after a save, so FormClosing does not prompt.
				DialogResult = DialogResult.OK;
			}
		}
		private void BtnPreviousSkater_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnPreviousSkater_Click");
			ChangeSkater(-1);
		}

		private void BtnNextSkater_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnNextSkater_Click");
			ChangeSkater(1);
		}

		private void ListBox_MouseClick(object sender, MouseEventArgs e)
		{
			var lb = sender as ListBox;
			// Clicks on empty space below the last item hit no row and are ignored.
			var indexPos = lb.IndexFromPoint(e.Location);
			if(indexPos == ListBox.NoMatches)
			{
				return;
			}
			Logger.Trace("ListBox_MouseClick {listbox}", new { listbox = lb.Name, text = lb.Items[indexPos].ToString() });
			// With MultiSimple selection the click has already toggled the item, so a header row
			// is deselected again straight away.
			if(lb.Items[indexPos].ToString().StartsWith("***"))
			{
				Logger.Trace("Markerat rubrikrad {Rad}", lb.Items[indexPos].ToString());
				lb.SelectedItems.Remove(lb.Items[indexPos]);
			}

			string errText = string.Empty;
			// Only maximums are enforced while clicking; minimums are left to StoreJudgement.
			// Removing the clicked item undoes the single selection that exceeded the limit.
			if(listBoxGood.SelectedIndices.Count > goodMax)
			{
				errText += "Ni får ange max " + goodMax.ToString() + " \"Detta gjorde du bäst idag\"\n";
			}
			if(listBoxPractice.SelectedIndices.Count > practiceMax)
			{
				errText += "Ni får ange max " + practiceMax.ToString() + " \"Detta behöver du träna på till nästa gång\"\n";
			}

			if((listBoxGood.SelectedIndices.Count + listBoxPractice.SelectedIndices.Count) > maxNrOfTexts)
			{
				errText += "Ni får ange max " + maxNrOfTexts.ToString() + " bedömningstexter totalt\n";
			}

			if(errText != string.Empty)
			{
				Logger.Trace(errText);
				MessageBox.Show(errText, "För många val", MessageBoxButtons.OK, MessageBoxIcon.Information);
				lb.SelectedItems.Remove(lb.Items[indexPos]);
			}
			UpdateNrOfStarsForSelectedText();
			// Set even when the click was undone, so any click in a list counts as a change.
			judgingChanged = true;
		}

		private void UpdateNrOfStarsForSelectedText()
		{
			// One star per selected text, space-separated: three selections show "* * *", none
			// shows an empty label.
			labelNrOfGood.Text = string.Concat(Enumerable.Repeat(" *", listBoxGood.SelectedIndices.Count)).Trim();
			labelNrOfPractice.Text = string.Concat(Enumerable.Repeat(" *", listBoxPractice.SelectedIndices.Count)).Trim();

		}

		private void BtnGoodCat_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnGoodCat_Click {Knapp}", ((Button)sender).Name);
			// Scrolls the list so the category header stored in the button's Tag becomes the top
			// visible row; selection is not changed.
			listBoxGood.TopIndex = (int)((Button)sender).Tag;
		}

		private void BtnPracticeCat_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnPracticeCat_Click {Knapp}", ((Button)sender).Name);
			listBoxPractice.TopIndex = (int)((Button)sender).Tag;
		}


		private void FormStarJudging_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Also reached through Cancel and through ChangeSkater's Close call; answering No
			// keeps the form open with its edits.
			if(judgingChanged)
			{
				Logger.Debug("Lämna utan att spara");
				var answer = MessageBox.Show("Är du säker att du vill lämna utan att spara?", "Avbryt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if(answer == DialogResult.No)
				{
					e.Cancel = true;
				}
			}

		}

		private bool judgingChanged = false;
		/// <summary>
		/// Shared by every score button and by the free-text box's TextChanged, so any edit marks
		/// the judgement as unsaved.
		/// </summary>
		private void Rb_CheckedChanged(object sender, EventArgs e)
		{
			judgingChanged = true;
		}

		private void BtnPrintAndNext_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnPrintAndNext_Click");
			if(StoreJudgement())
			{
				// Printing only happens after a successful save, so the report is built from
				// freshly reloaded data that includes this judgement.
				DataSet ds = FormStarFS.LoadDataForReports(con);
				using(crDiplom r = new crDiplom())
				{
					r.Database.Tables["PRESENTATION"].SetDataSource(ds.Tables["PRESENTATION"]);
					r.Database.Tables["BASEDATA"].SetDataSource(ds.Tables["BASEDATA"]);
					r.Database.Tables["EVENT"].SetDataSource(ds.Tables["EVENT"]);
					r.Database.Tables["COMPETITION"].SetDataSource(ds.Tables["COMPETITION"]);
					r.Database.Tables["CATEGORY"].SetDataSource(ds.Tables["CATEGORY"]);
					r.Database.Tables["PARTICIPANT"].SetDataSource(ds.Tables["PARTICIPANT"]);
					r.Subreports[0].Database.Tables["ELEMENT"].SetDataSource(ds.Tables["ELEMENT"]);
					r.SetParameterValue("ParticipantId", (int)LV.SelectedItems[0].Tag);
					// CategoryId is given "no value" so the report is limited by ParticipantId
					// alone.
					r.ParameterFields["CategoryId"].CurrentValues.IsNoValue = true;
					r.ParameterFields["CategoryId"].HasCurrentValue = true;
					// Prints one copy to the report's default printer, then moves on to the next
					// skater just as Save & Next does.
					r.PrintToPrinter(1, false, 0, 0);
					r.Close();
				}
				ChangeSkater(1);
			}
		}

		private void BtnSaveAndNext_Click(object sender, EventArgs e)
		{
			Logger.Trace("BtnSaveAndNext_Click");
			// Moves on only when the save passed validation; otherwise the user stays on this
			// skater to correct it.
			if(StoreJudgement())
			{
				ChangeSkater(1);
			}
		}
	}
}
