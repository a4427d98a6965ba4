/*
 * Opens a competition stored in an SQLite file and shows its classes (categories) and their start
 * lists in the main window. LoadDB closes any earlier connection, opens the file named in
 * dbFilename, checks the database version, sets the window title and then calls LoadCategories to
 * fill the class combo box. LoadParticipants takes a category id, reads that category's warm-up
 * group size, start time and judges, and then fills the list view with its participants. Each
 * participant is placed in a warm-up group by CalculateWGForStartNo, and the next one due to skate
 * is selected. The DBGet helpers turn NULL columns into defaults, and the Trim parsers return a
 * zero value instead of throwing.
 */
using FluentFTP;
using FluentFTP.Rules;
using Microsoft.VisualBasic;
using NLog;
using StarFS.Properties;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace StarFS
{
    public partial class FormStarFS : Form
    {
        #region Variables
        /// <summary>
        /// Path of the open competition file; LoadDB puts it into the connection string and the
        /// window title, so it must be set before LoadDB is called.
        /// </summary>
        private string dbFilename;

        /// <summary>
        /// Shared connection, replaced on each LoadDB call; LoadParticipants does nothing but clear
        /// the list while it is null.
        /// </summary>
        public SQLiteConnection con;
        #endregion

        #region Controls
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem arkivToolStripMenuItem;
        private ToolStripMenuItem öppnaToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem avslutaToolStripMenuItem;
        private ToolStripMenuItem redigeraToolStripMenuItem;
        private ToolStripMenuItem tävlingToolStripMenuItem;
        private ToolStripMenuItem klassToolStripMenuItem;
        private ToolStripMenuItem deltagareToolStripMenuItem;
        private ToolStripMenuItem rapporterToolStripMenuItem;
        private ToolStripMenuItem ÖversiktToolStripMenuItem;
        private ToolStripMenuItem deltagarförteckningToolStripMenuItem;
        private ToolStripMenuItem uppvärmningsgrupperToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem websidaToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem indTA20ToolStripMenuItem;
        private ToolStripMenuItem wizardToolStripMenuItem;
        private ToolStripMenuItem hjalpToolStripMenuItem;
        private ToolStripMenuItem omToolStripMenuItem;
        /// <summary>
        /// Holds CategoryComboItem entries; index 0 is always the placeholder with CategoryId -1
        /// added by LoadCategories.
        /// </summary>
        private ComboBox comboBoxCategory;
        private GroupBox groupBoxKlass;
        private Label labelStarttid;
        private TextBox tbJudges;
        private Label labelJudges;
        private TextBox tbStartTime;
        private GroupBox groupBoxStartlist;
        /// <summary>
        /// Each item's Tag holds the PARTICIPANT_ID, and the five columns are start no, name, club,
        /// music and coach, in the order LoadParticipants adds them.
        /// </summary>
        private ListView listViewParticipants;
        private ColumnHeader columnHeaderStartno;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderClub;
        private OpenFileDialog openFileDialogCompetition;
        private ToolStripMenuItem nyToolStripMenuItem;
        private SaveFileDialog saveFileDialogCompetition;
        private ColumnHeader columnHeaderMusic;
        private ColumnHeader columnHeaderCoach;
        private ImageList imageList1;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem diplomToolStripMenuItem;
        private ContextMenuStrip contextMenuStripParticipant;
        private ToolStripMenuItem toolStripMenuParticipantWithdrawn;
        private ToolStripMenuItem toolStripMenuParticipantNotWithdrawn;
        private OpenFileDialog openFileDialogIndTA;
        private ToolStripMenuItem bedömningToolStripMenuItem;
        private ToolStripMenuItem aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem;
        private ToolStripMenuItem spolschemaToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem indTAResultatToolStripMenuItem;
        private ToolStripMenuItem hemsidaToolStripMenuItem;
        private ToolStripMenuItem supportKontaktToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem resultatToolStripMenuItem;
        private ToolStripMenuItem resultatAktuellKlassToolStripMenuItem;
        private ToolStripMenuItem resultatAllaKlasserToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem resultatFörAvstämningendastSkärmToolStripMenuItem;
        private ToolStripMenuItem uppdateringFinnsToolStripMenuItem;
        private ToolStripMenuItem webbsidaToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem diplomAktuellKlassToolStripMenuItem;
        private ToolStripMenuItem diplomAllaKlasserToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem bakgrundsbildFörDiplomToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem genereraStartnummerFörAllaKlasserToolStripMenuItem;
        private OpenFileDialog openFileDialogWizard;
        private ToolStripMenuItem facebookGruppToolStripMenuItem;
        #endregion

        #region StaticFunctions
        /// <summary>
        /// Parses a date or date-time written in any of the listed invariant-culture formats after
        /// trimming; when none matches, TryParseExact leaves TempDT as default(DateTime), so
        /// DateTime.MinValue is returned and CalculateCategoryEndTime treats it as "not set".
        /// </summary>
        static public DateTime DateTimeTrim(string InString)
        {
            string[] formats = {"yyyy-MM-dd", "yyyyMMdd", "yyMMdd", "MMdd", "Mdd", "dd",
                                  "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HHmmss",
                                  "yyyyMMdd HH:mm:ss","yyyyMMdd HH:mm:ss", "yyyyMMdd HHmmss",
                                  "yy-MM-dd HH:mm:ss", "yy-MM-dd HH:mm:ss", "yy-MM-dd HHmmss",
                                  "yyMMdd HH:mm:ss", "'yyMMdd HH:mm:ss", "yyMMdd HHmmss",
                                  "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm", "yyyy-MM-dd HHmm",
                                  "yyyyMMdd HH:mm","yyyyMMdd HH:mm", "yyyyMMdd HHmm",
                                  "yy-MM-dd HH:mm","yy-MM-dd HH:mm", "yy-MM-dd HHmm",
                                  "yyMMdd HH:mm", "'yyMMdd HH:mm", "yyMMdd HHmm"};
            // Surrounding blanks would make every exact format fail; a null argument throws here.
            InString = InString.Trim();
            DateTime TempDT;
 
            // The success flag is ignored on purpose, since a failed parse already yields
            // DateTime.MinValue.
            DateTime.TryParseExact(InString, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out TempDT);
            return TempDT;
        }

        /// <summary>
        /// Parses a duration such as a warm-up or program length; the formats contain no date, so a
        /// match gets today's date and callers read only Hour, Minute and Second.
        /// </summary>
        static public DateTime TimeTrim(string InString)
        {
            string[] formats = { "mm:ss", "mm", "mss", "m:ss", "m",
                                 "HH:mm:ss","HHmmss", "H:mm:ss" };
            InString = InString.Trim();
            // A three-digit value like "130" gets a leading zero, giving "0130", which "mss" reads
            // as 1 minute 30 seconds; unpadded, the one-letter minute would take "13" and leave a
            // single digit for the seconds.
            if (InString.Length == 3 && !InString.Contains(":"))
                InString = "0" + InString;
            // A single digit like "5" becomes "05" and matches "mm", meaning 5 minutes.
            if (InString.Length == 1)
                InString = "0" + InString;

            DateTime TempDT;
            DateTime.TryParseExact(InString, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out TempDT);
            return TempDT;
        }

        /// <summary>
        /// Returns 0 for empty or non-numeric text, because TryParse sets the out value to 0 on
        /// failure; it parses with the current culture.
        /// </summary>
        static public int IntTrim(string InString)
        {
            InString = InString.Trim();
            int TempInt;
            int.TryParse(InString, out TempInt);
            return TempInt;
        }
        /// <summary>
        /// Escapes the XML special characters (&lt;, &gt;, &amp;, quotes, apostrophe) so names can
        /// be written into XML text.
        /// </summary>
        static private string XMLString(String inString)
        {
            return SecurityElement.Escape(inString);
        }
        /// <summary>
        /// Folds Swedish letters and é to ASCII and spaces to underscores, then replaces each run
        /// of invalid file-name characters and any trailing dots with one "_"; for example "Klass
        /// A." becomes "Klass_A_" and "A:B" becomes "A_B".
        /// </summary>
        private static string makeValidFileName(string name)
        {
            name = name.Replace("å", "a").Replace("ä", "a").Replace("ö", "o")
                .Replace("Å", "A").Replace("Ä", "A").Replace("Ö", "O")
                .Replace("é", "e").Replace("É", "E").Replace(" ", "_");
            var invalidFileNameChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            // The first alternative removes trailing dots (with any invalid characters just before
            // them), and the second removes runs of invalid characters anywhere.
            var invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidFileNameChars);
            return Regex.Replace(name, invalidRegStr, "_");
        }
        /// <summary>
        /// Gives the 1-based warm-up group for a start number, or 0 when any argument is zero or
        /// startNo is past the last group. Groups are made as even as possible, and the earlier
        /// ones are one smaller. Example: 10 participants, size 4, gives 3 groups with sizes 3, 3
        /// and 4, so startNo 7 lands in group 3.
        /// </summary>
        private static int CalculateWGForStartNo(int totalNoParticipants, int WGSize, int startNo)
        {
            int WG = 0;
            if (WGSize != 0 && totalNoParticipants != 0 && startNo != 0)
            {
                // Group count is rounded up: ceil(10 / 4) = 3.
                int NrOfWG = (int)Math.Ceiling((decimal)totalNoParticipants / (decimal)WGSize);
                // Largest group size once the participants are spread: ceil(10 / 3) = 4.
                int AveWGSize = (int)Math.Ceiling((decimal)totalNoParticipants / (decimal)NrOfWG);
                // How many groups must lose one place so that the sizes add up to the total: 4 * 3
                // - 10 = 2.
                int WGDiff = AveWGSize * NrOfWG - totalNoParticipants;
                // Index 0 is unused so group numbers can index the array directly.
                int[] WGDesc = new int[NrOfWG + 1];
                for (int i = 1; i <= NrOfWG; i++)
                {
                    // With WGDiff 2, groups 1 and 2 get 3 places and group 3 gets 4.
                    WGDesc[i] = AveWGSize - (i <= WGDiff ? 1 : 0);
                }
                //Loopa igenom uppvärmningsgrupper
                for (int i = 1; i <= NrOfWG; i++)
                {
                    // Steps through the groups, taking each group's size off startNo: 7 goes past
                    // group 1 (leaving 4) and past group 2 (leaving 1), then fits in group 3.
                    if (startNo <= WGDesc[i])
                    {
                        WG = i;
                        break;
                    }
                    else
                        startNo -= WGDesc[i];
                }
            }
            return WG;
        }
        //Set the image and font in the participant list
        private void SetListViewItemStatusFormat(ListViewItem LVItem, bool Skated, bool Withdrawn)
        {
            if (!Skated)
            {
                LVItem.StateImageIndex = -1;
                LVItem.ForeColor = SystemColors.WindowText;
                LVItem.Font = listViewParticipants.Font;
            }
            if (Skated)
            {
                LVItem.StateImageIndex = 1;
                LVItem.ForeColor = SystemColors.GrayText;
                LVItem.Font = listViewParticipants.Font;
            }
            if (Withdrawn)
            {
                LVItem.StateImageIndex = 2;
                LVItem.ForeColor = SystemColors.GrayText;
                // A withdrawn item gets its own struck-out copy of the list font.
                LVItem.Font = new Font(listViewParticipants.Font, FontStyle.Strikeout);
            }
        }
        //Load all categories in the combobox (one column)
        public static void LoadCategories(SQLiteConnection con, ComboBox CB)
        {
            try
            {
                CB.Items.Clear();

                CategoryComboItem CComboItem = new CategoryComboItem
                {
                    Category = "-- VÄLJ KLASS --",
                    Discipline = "",
                    NrOfParticipants = 0,
                    CategoryId = -1
                };
                CB.Items.Add(CComboItem);
                CB.SelectedIndex = 0;
                CB.Show();

                using (var cmd = new SQLiteCommand("SELECT BD.CATEGORY_NAME, BD.DISCIPLINE, BD.CATEGORY_ID,\n" +
                    "BD.GOOD_MIN, BD.GOOD_MAX, BD.PRACTICE_MIN, BD.PRACTICE_MAX, BD.MAX_TEXTS, BD.PROTOCOL,\n" +
                    "(SELECT COUNT(*) FROM PARTICIPANT P WHERE P.CATEGORY_ID=C.CATEGORY_ID) AS NrOfParticipants\n" +
                    "FROM CATEGORY C\n" +
                    "INNER JOIN BASEDATA BD ON BD.CATEGORY_ID=C.CATEGORY_ID\n" +
                    "ORDER BY IFNULL(START_TIME,'xxxxxx'), BD.CATEGORY_ID", con))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            CategoryComboItem CBCItem = new CategoryComboItem
                            {
                                Category = FormStarFS.DBGetString(reader, "CATEGORY_NAME", ""),
                                Discipline = FormStarFS.DBGetString(reader, "DISCIPLINE", ""),
                                NrOfParticipants = FormStarFS.DBGetInt(reader, "NrOfParticipants", 0),
                                CategoryId = FormStarFS.DBGetInt(reader, "CATEGORY_ID", 0),
                                GoodMin = FormStarFS.DBGetInt(reader, "GOOD_MIN", 0),
                                GoodMax = FormStarFS.DBGetInt(reader, "GOOD_MAX", 0),
                                PracticeMin = FormStarFS.DBGetInt(reader, "PRACTICE_MIN", 0),
                                PracticeMax = FormStarFS.DBGetInt(reader, "PRACTICE_MAX", 0),
                                MaxNrOfTexts = FormStarFS.DBGetInt(reader, "MAX_TEXTS", 0),
                                Protocol = FormStarFS.DBGetInt(reader, "PROTOCOL", 3)
                            };
                            CB.Items.Add(CBCItem);
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show("Fel vid laddning av klasser\n" + EX.Message, Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        //Populate ListParticipant with classparticipants and information of warmup groups and start list
        private void LoadParticipants(SQLiteConnection con, int categoryId, ListView LV)
        {
            LV.Groups.Clear();
            LV.Items.Clear();
            LV.Tag = null;
            int NextParticipantStartNo = 9999;
            if (con != null)
            {
                int GroupSize = 0;
                int NrOfParticipants = 0;
                using (var cmd = new SQLiteCommand(con))
                {
                    cmd.CommandText = "SELECT CATEGORY_ID, WARMUP_GROUP_SIZE, START_TIME, JUDGE_1_NAME, JUDGE_1_CLUB, JUDGE_2_NAME, JUDGE_2_CLUB,\n" +
                        "(SELECT COUNT(*) FROM PARTICIPANT P WHERE P.CATEGORY_ID=C.CATEGORY_ID) AS NrOfParticipants\n" +
                        "FROM CATEGORY C\n" +
                        "WHERE CATEGORY_ID = @CategoryId";
                    cmd.Parameters.AddWithValue("@CategoryId", categoryId);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns are read by position, so the order of the SELECT list must
                            // stay as it is; column 0 (CATEGORY_ID) is not read.
                            GroupSize = FormStarFS.DBGetInt(reader, 1, 0);
                            tbStartTime.Text = FormStarFS.DBGetString(reader, 2, "");
                            string Judge1Name = FormStarFS.DBGetString(reader, 3, "");
                            string Judge1Club = FormStarFS.DBGetString(reader, 4, "");
                            string Judge2Name = FormStarFS.DBGetString(reader, 5, "");
                            string Judge2Club = FormStarFS.DBGetString(reader, 6, "");
                            // The judges box turns red if any judge name or club is missing.
                            if (Judge1Name == string.Empty || Judge1Club == string.Empty || Judge2Name == string.Empty || Judge2Club == string.Empty)
                                tbJudges.BackColor = Color.Red;
                            else
                                tbJudges.BackColor = SystemColors.Control;
                            tbJudges.Text = Judge1Name + " (" + Judge1Club + ") / " + Judge2Name + " (" + Judge2Club + ")";
                            NrOfParticipants = FormStarFS.DBGetInt(reader, 7, 0);
                        }
                    }
                }

                // Groups are shown only once an item is actually put in one, so a list without
                // start numbers appears flat.
                LV.ShowGroups = false;
                if (GroupSize != 0)
                {
                    // Creates as many groups as CalculateWGForStartNo's NrOfWG, ceil(count /
                    // size), so the tags 1..N match the group numbers it returns; 10 participants
                    // in groups of 4 give 3 groups.
                    for (int i = 1; i <= Math.Ceiling((decimal)NrOfParticipants / (decimal)GroupSize); i++)
                    {
                        ListViewGroup LVG = new ListViewGroup
                        {
                            Tag = i.ToString(),
                            Header = "Uppvärmningsgrupp " + i.ToString()
                        };
                        LV.Groups.Add(LVG);
                    }
                }

                using (var cmd = new SQLiteCommand(con))
                {
                    // Participants without a start number sort last (as 999), then by club and
                    // last name; if either name part is NULL, the joined NAME is NULL and shows as
                    // empty.
                    cmd.CommandText = "SELECT PARTICIPANT_ID, START_NO, FIRSTNAME || ' ' || LASTNAME AS NAME, CLUBNAME, MUSIC, COACH, WITHDRAWN, PRESENTATIONSCORE FROM PARTICIPANT WHERE CATEGORY_ID=@CategoryId ORDER BY IFNULL(START_NO,999), CLUBNAME, LASTNAME";
                    cmd.Parameters.AddWithValue("@CategoryId", categoryId);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int WG = 0;
                            string StartNoStr;
                            // A NULL start number becomes 9999, leaves WG at 0 and an empty first
                            // column, so the item gets no group and no colour.
                            int StartNo = FormStarFS.DBGetInt(reader, "START_NO", 9999);
                            if (StartNo != 9999)
                            {
                                StartNoStr = StartNo.ToString();
                                WG = CalculateWGForStartNo(NrOfParticipants, GroupSize, StartNo);
                            }
                            else
                                StartNoStr = string.Empty;
                            ListViewGroup LVG = null;
                            foreach (ListViewGroup G in LV.Groups)
                            {
                                // Group tags are compared as strings; WG 0 matches no tag, so LVG
                                // stays null.
                                if (G.Tag.ToString() == WG.ToString())
                                {
                                    LVG = G;
                                    LV.ShowGroups = true;
                                }
                            }
                            ListViewItem LVItem = new ListViewItem(StartNoStr, LVG)
                            {
                                Tag = FormStarFS.DBGetInt(reader, "PARTICIPANT_ID", 0)
                            };
                            LVItem.SubItems.Add(FormStarFS.DBGetString(reader, "NAME", string.Empty));
                            LVItem.SubItems.Add(FormStarFS.DBGetString(reader, "CLUBNAME", string.Empty));
                            LVItem.SubItems.Add(FormStarFS.DBGetString(reader, "MUSIC", string.Empty));
                            LVItem.SubItems.Add(FormStarFS.DBGetString(reader, "COACH", string.Empty));

                            // A participant counts as skated once PRESENTATIONSCORE holds a value.
                            bool Skated = FormStarFS.DBGetString(reader, "PRESENTATIONSCORE", "") != "";
                            bool Withdrawn = FormStarFS.DBGetInt(reader, "WITHDRAWN", 0) != 0;
                            SetListViewItemStatusFormat(LVItem, Skated, Withdrawn);
                            // Keeps the lowest start number that is neither skated nor withdrawn,
                            // which is the one selected after loading.
                            if (!Skated && !Withdrawn && StartNo < NextParticipantStartNo)
                                NextParticipantStartNo = StartNo;
                            if (WG != 0)
                            {
                                // Five background colours repeat, so group 6 (6 % 5 = 1) gets the
                                // same colour as group 1.
                                switch (WG % 5)
                                {
                                    case 1:
                                        LVItem.BackColor = Color.FromArgb(192, 255, 255);
                                        break;
                                    case 2:
                                        LVItem.BackColor = Color.FromArgb(192, 192, 255);
                                        break;
                                    case 3:
                                        LVItem.BackColor = Color.FromArgb(255, 192, 255);
                                        break;
                                    case 4:
                                        LVItem.BackColor = Color.FromArgb(192, 255, 192);
                                        break;
                                    default:
                                        LVItem.BackColor = Color.FromArgb(255, 255, 192);
                                        break;
                                }
                            }

                            LV.Items.Add(LVItem);
                        }
                    }
                }

                // Start number and coach columns are sized to their headers, and name, club and
                // music to their content.
                LV.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                LV.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                LV.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                LV.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                LV.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                if (NextParticipantStartNo != 9999)
                {
                    // The next participant is looked up by the start-number text in the first
                    // column, then gets state image 0, focus and selection, and is scrolled into
                    // view.
                    ListViewItem LVI = LV.FindItemWithText(NextParticipantStartNo.ToString());
                    if (LVI != null)
                    {
                        LVI.StateImageIndex = 0;
                        LVI.Focused = true; LVI.Selected = true; LVI.EnsureVisible();
                    }
                }
                // Gives the list keyboard focus so the selected participant is ready for the next
                // action.
                LV.Select();
            }
        }
        /// <summary>
        /// Returns defaultValue when the column is NULL, otherwise reads it with GetInt32.
        /// </summary>
        public static int DBGetInt(SQLiteDataReader reader, int column, int defaultValue = 0)
        {
            if (reader.IsDBNull(column))
                return defaultValue; //If column in database is NULL -> fallback to default value
            else
                return reader.GetInt32(column);
        }
        /// <summary>
        /// Resolves the column name to its position; GetOrdinal throws if the column is not in the
        /// SELECT list.
        /// </summary>
        public static int DBGetInt(SQLiteDataReader reader, string columnname, int defaultValue = 0)
        {
            int i = reader.GetOrdinal(columnname);
            return DBGetInt(reader, i, defaultValue);
        }
        /// <summary>
        /// Returns defaultValue when the column is NULL, otherwise reads it with GetString.
        /// </summary>
        public static string DBGetString(SQLiteDataReader reader, int column, string defaultValue = "")
        {
            if (reader.IsDBNull(column))
                return defaultValue; //If column in database is NULL -> fallback to default value
            else
                return reader.GetString(column);
        }
        /// <summary>
        /// Resolves the column name to its position; GetOrdinal throws if the column is not in the
        /// SELECT list.
        /// </summary>
        public static string DBGetString(SQLiteDataReader reader, string columnname, string defaultValue = "")
        {
            int i = reader.GetOrdinal(columnname);
            return DBGetString(reader, i, defaultValue);
        }

        #endregion StaticFunctions

        #region OpenDB
        /// <summary>
        /// Needs dbFilename to be set. Exceptions from opening, the queries and the version check
        /// are not caught here, so they reach the caller.
        /// </summary>
        private void LoadDB()
        {
            listViewParticipants.Items.Clear();
            listViewParticipants.Tag = null;

            // Only an open connection is closed before a new one replaces it.
            if (con != null)
            {
                if (con.State == System.Data.ConnectionState.Open)
                    con.Close();
            }

            // FailIfMissing=True makes Open throw for a file that does not exist, rather than
            // creating an empty database.
            con = new SQLiteConnection("Data Source=" + dbFilename + "; Version=3; FailIfMissing=True;");
            con.Open();

            using (var cmd = new SQLiteCommand("SELECT EVENT_NAME, DB_VERSION FROM EVENT", con))
            {
                String EventName = string.Empty;
                using (var reader = cmd.ExecuteReader())
                {
                    // With no EVENT row, neither the name nor the version is read, and the version
                    // check does not run.
                    if (reader.HasRows)
                    {
                        reader.Read();
                        EventName = FormStarFS.DBGetString(reader, "EVENT_NAME", string.Empty);

                        int DbVersion = FormStarFS.DBGetInt(reader, "DB_VERSION", 0);
                        // Files below version 2201 are refused with an ArgumentException naming
                        // the DB_VERSION column.
                        if (DbVersion < 2201)
                            throw new ArgumentException("Fel version på databasen. Databasen är version:" + DbVersion.ToString() + "\nKrävs minst version 2201", "DB_VERSION");
                    }
                    reader.Close();
                }
                // Falls back to COMPETITION_NAME when EVENT gives no name, reusing the same
                // command object.
                if (EventName == String.Empty)
                {
                    //Hämta namnet på tävlingen från tabellen competition
                    cmd.CommandText = "SELECT COMPETITION_NAME FROM COMPETITION";
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            EventName = FormStarFS.DBGetString(reader, "COMPETITION_NAME", string.Empty);
                        }
                        reader.Close();
                    }
                }
                this.Text = "StarFS - " + EventName + " (" + dbFilename + ")";
            }

            // The menus are enabled only after the categories have loaded; an exception thrown
            // earlier leaves them as they were.
            LoadCategories(con, comboBoxCategory);
            importToolStripMenuItem.Enabled = true;
            redigeraToolStripMenuItem.Enabled = true;
            bedömningToolStripMenuItem.Enabled = true;
            rapporterToolStripMenuItem.Enabled = true;
            exportToolStripMenuItem.Enabled = true;
        }
        #endregion OpenDB

        #region CalculateTime
        /// <summary>
        /// Estimates when a class ends, or returns DateTime.MinValue when breakAfterGroup is
        /// non-zero or a needed time is missing. Only the Hour, Minute and Second of the duration
        /// arguments are used. Example: start 10:00, 2 groups, 8 participants, warm-up 6:00,
        /// program 2:30, judging 0:40, resurfacing 10:00 once gives 780 + 1440 + 320 + 600 = 3140
        /// s, so the end is 10:52:20.
        /// </summary>
        public static DateTime CalculateCategoryEndTime(DateTime startTime, int nrOfParticipants, int nrOfWarmupGroups, int breakAfterGroup, DateTime warmupTime, DateTime programTime, DateTime judgeTime, DateTime resurfaceTime, string[] resurfaceAfterGroups)
        {
            if (breakAfterGroup != 0)
                return DateTime.MinValue;
            // warmupTime is not checked; if it is MinValue, each group still adds the 30 extra
            // seconds.
            if (startTime != DateTime.MinValue && nrOfWarmupGroups != 0 && programTime != DateTime.MinValue && judgeTime != DateTime.MinValue && resurfaceTime != DateTime.MinValue)
            {
                DateTime CategoryEndTime = startTime;
                //Antag varje program tar 30 sekunder -> (pt * 60 + ps + 30)
                CategoryEndTime = CategoryEndTime.AddSeconds((warmupTime.Hour * 60 * 60 + warmupTime.Minute * 60 + warmupTime.Second + 30) * nrOfWarmupGroups);
                CategoryEndTime = CategoryEndTime.AddSeconds((programTime.Hour * 60 * 60 + programTime.Minute * 60 + programTime.Second + 30) * nrOfParticipants);
                // Judging time is added once per participant, with no extra margin.
                CategoryEndTime = CategoryEndTime.AddSeconds((judgeTime.Hour * 60 * 60 + judgeTime.Minute * 60 + judgeTime.Second) * nrOfParticipants);
                // Resurfacing is added once per entry in resurfaceAfterGroups; the entries' values
                // are not read, and a null array throws here.
                CategoryEndTime = CategoryEndTime.AddSeconds((resurfaceTime.Hour * 60 * 60 + resurfaceTime.Minute * 60 + resurfaceTime.Second) * resurfaceAfterGroups.Count());
                return CategoryEndTime;
            }
            else
                return DateTime.MinValue;
        }
        #endregion CalculateTime

    }
}
