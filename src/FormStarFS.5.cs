/*
 * Checks imported competition data in the SQLite database and keeps a season start page up to date
 * on an FTP server. The three check methods each overwrite the CommandText of a command passed in
 * by the caller, run one query and gather every offending row into a single message. Two of them
 * stop the caller by throwing NotSupportedException, and the judge check only shows a warning.
 * UppdateraStartSida downloads the season's competition CSV and merges in one competition. If
 * anything changed, it renders a fresh HTML index and CSV and uploads both, using
 * GetIso8601WeekOfYear and EncloseCSV along the way.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using FluentFTP;
using System.Linq;
using Microsoft.VisualBasic.FileIO;
using CrystalDecisions.Shared;

namespace StarFS {
    #region Public class
    public partial class FormStarFS : Form {

        #region private methods

        #region checks

        /// <summary>
        /// Groups participants by category and keeps only categories whose count is above
        /// MAX_PARTICIPANTS. For example, 14 registered against a maximum of 12 gives the line
        /// "name: 14 deltagare. Får vara max 12 i klassen".
        /// </summary>
        private static void CheckIfThereAreToManyParticipants(SQLiteCommand cmd) {
            string FelText = string.Empty;

            cmd.CommandText = @"SELECT CATEGORY_NAME, COUNT(*) AS AntalAnmälda, BD.MAX_PARTICIPANTS
FROM PARTICIPANT P
INNER JOIN BASEDATA BD ON BD.CATEGORY_ID = P.CATEGORY_ID
GROUP BY BD.CATEGORY_ID
HAVING COUNT(*) > BD.MAX_PARTICIPANTS";

            using (SQLiteDataReader reader = cmd.ExecuteReader()) {
                while (reader.Read()) {
                    FelText = FelText + DBGetString(reader, "CATEGORY_NAME", "") + ": " + DBGetInt(reader, "AntalAnmälda", 0).ToString() + " deltagare. Får vara max " + DBGetInt(reader, "MAX_PARTICIPANTS", 0).ToString() + " i klassen\n";
                }
                reader.Close();
            }

            // Every offending category is listed in one exception, so the user can fix them all
            // before importing again.
            if (FelText != string.Empty) {
                throw new NotSupportedException("För många anmälda i nedanstående klass(er).\nFlytta deltagare till underklasser i IndTA och importera på nytt\n\n" + FelText);
            }
        }

        /// <summary>
        /// The upper bound is midnight after DATE_TO, not DATE_TO itself, so a start at any time on
        /// the last competition day still passes. A start on the day after DATE_TO is reported.
        /// </summary>
        private static void CheckThatStartTimesAreWithinCompetitionDates(SQLiteCommand cmd) {
            string FelText = string.Empty;

            cmd.CommandText = @"SELECT B.CATEGORY_NAME, B.DISCIPLINE
FROM CATEGORY CAT
INNER JOIN COMPETITION COMP ON COMP.COMPETITION_ID = CAT.COMPETITION_ID
INNER JOIN BASEDATA B ON B.CATEGORY_ID = CAT.CATEGORY_ID
WHERE START_TIME<DATE_FROM
 OR START_TIME>= DATE(DATE_TO, '+1 day')";

            using (SQLiteDataReader reader = cmd.ExecuteReader()) {
                while (reader.Read()) {
                    FelText = FelText + DBGetString(reader, "CATEGORY_NAME", "") + ", " + DBGetString(reader, "DISCIPLINE", "") + "\n";
                }
                reader.Close();
            }

            if (FelText != string.Empty) {
                throw new NotSupportedException("Starttiden för nedanstående klass(er) är utanför tävingens datum.\nJustera tidsschemat i Wizarden och importera på nytt\n\n" + FelText);
            }
        }

        /// <summary>
        /// IFNULL maps NULL to an empty string, so a missing value and a blank value are both
        /// caught. A category is flagged if either judge lacks a name or a club.
        /// </summary>
        private static void CheckThatWeHaveJudgesInAllCategories(SQLiteCommand cmd) {
            string FelText = string.Empty;

            cmd.CommandText = @"SELECT B.CATEGORY_NAME, B.DISCIPLINE
FROM CATEGORY CAT
INNER JOIN BASEDATA B ON B.CATEGORY_ID = CAT.CATEGORY_ID
WHERE IFNULL(JUDGE_1_NAME,'')='' OR IFNULL(JUDGE_1_CLUB,'')='' OR IFNULL(JUDGE_2_NAME,'')='' OR IFNULL(JUDGE_2_CLUB,'')=''";

            using (SQLiteDataReader reader = cmd.ExecuteReader()) {
                while (reader.Read()) {
                    FelText = FelText + DBGetString(reader, "CATEGORY_NAME", "") + ", " + DBGetString(reader, "DISCIPLINE", "") + "\n";
                }
                reader.Close();
            }

            // Only a warning, unlike the other checks, so the caller carries on after the dialog
            // is closed.
            if (FelText != string.Empty) {
                MessageBox.Show("Nedanstående klass(er) saknar 2 bedömnare.\n\n" + FelText, "Bedömare saknar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Moving Monday to Wednesday forward three days lands on that week's Thursday, or later.
        /// With FirstFourDayWeek, this makes GetWeekOfYear return the ISO week number. For example,
        /// a year-end Monday whose Thursday falls in the next year is counted as week 1 of that
        /// year.
        /// </summary>
        public static int GetIso8601WeekOfYear(DateTime time) {
            DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            if ((day >= DayOfWeek.Monday) && (day <= DayOfWeek.Wednesday)) {
                time = time.AddDays(3);
            }

            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        #endregion

        /// <summary>
        /// Prepares a field for the semicolon-delimited CSV written below. Null becomes an empty
        /// string. A value containing a quote, semicolon or newline is wrapped in quotes, with
        /// inner quotes doubled. For example, a"b becomes "a""b".
        /// </summary>
        public string EncloseCSV(string input) {
            if (input == null)
                return string.Empty;

            bool AddQuote = false;

            if (input.Contains("\"")) {
                AddQuote = true;
                input = input.Replace("\"", "\"\"");
            }

            if (input.Contains(';')) {
                AddQuote = true;
            }

            if (input.Contains("\n")) {
                AddQuote = true;
            }

            if (AddQuote) {
                input = "\"" + input + "\"";
            }

            return input;
        }

        #endregion

        #region Uppdatera startsida
        /// <summary>
        /// All paths live under Settings.FTPFolder in a folder named season-(season+1). Any failure
        /// is logged and shown in a dialog instead of being passed on to the caller.
        /// </summary>
        private void UppdateraStartSida(FtpClient client, int season, string id, string date, string name) {
            bool Uppdatera = false;

            try {
                DataTable dt = new DataTable("Competitions");
                dt.Columns.Add("DATE", typeof(string));
                dt.Columns.Add("ID", typeof(string));
                dt.Columns.Add("NAME", typeof(string));

                using (MemoryStream mem = new MemoryStream()) {
                    // Creates the season folder and this competition's subfolder if they are
                    // missing. Passing true to CreateDirectory also creates any missing parent
                    // folders.
                    if (!client.DirectoryExists(Settings.FTPFolder + season.ToString() + "-" + (season + 1).ToString())) {
                        client.CreateDirectory(Settings.FTPFolder + season.ToString() + "-" + (season + 1).ToString(), true);
                    }

                    if (!client.DirectoryExists(Settings.FTPFolder + season.ToString() + "-" + (season + 1).ToString() + "/" + id)) {
                        client.CreateDirectory(Settings.FTPFolder + season.ToString() + "-" + (season + 1).ToString() + "/" + id, true);                        
                    }

                    // The first competition of a season has no tavlingar.csv yet. The missing-file
                    // exception is swallowed, mem stays empty and the table starts out empty.
                    try {
                        client.DownloadStream(mem, Settings.FTPFolder + season.ToString() + "-" + (season + 1).ToString() + "/tavlingar.csv", 0);
                    }
                    catch (FluentFTP.Exceptions.FtpMissingObjectException) {

                    }
                    
                    
                    if (mem.Length != 0) {
                        mem.Position = 0;
                        // Reads with ISO-8859-1, the same encoding writer2 uses when uploading,
                        // and skips the header line. Each data row must have at least three
                        // fields, or the index throws and the user gets the error dialog.
                        using (TextFieldParser parser = new TextFieldParser(mem, Encoding.GetEncoding("ISO-8859-1"))) {
                            parser.SetDelimiters(";");
                            parser.CommentTokens = new string[] { "//" };
                            parser.ReadLine();

                            while (!parser.EndOfData) {
                                string[] rows = parser.ReadFields();
                                DataRow DR = dt.NewRow();
                                DR["DATE"] = rows[0];
                                DR["ID"] = rows[1];
                                DR["NAME"] = rows[2];
                                dt.Rows.Add(DR);
                            }
                        }
                    }
                }

                // Single quotes are doubled so an id containing ' cannot break the DataTable
                // filter expression. Only the first match is updated.
                DataRow[] foundRecords = dt.Select("ID='" + id?.Replace("'", "''") + "'");
                if (foundRecords.Count() != 0) {
                    // When the stored date and name already match, Uppdatera stays false and
                    // nothing is uploaded.
                    if (foundRecords[0]["DATE"].ToString() != date || foundRecords[0]["NAME"].ToString() != name) {
                        foundRecords[0]["DATE"] = date;
                        foundRecords[0]["NAME"] = name;
                        Uppdatera = true;
                    }
                }
                else {
                    DataRow DR = dt.NewRow();
                    DR["DATE"] = date;
                    DR["ID"] = id;
                    DR["NAME"] = name;
                    dt.Rows.Add(DR);
                    Uppdatera = true;
                }

                // The HTML page is written in UTF-8 to match its meta charset. The CSV is written
                // in ISO-8859-1 to match the reader above.
                if (Uppdatera) {
                    using (MemoryStream mem = new MemoryStream()) {
                        using (StreamWriter writer = new StreamWriter(mem, Encoding.UTF8)) {
                            using (MemoryStream mem2 = new MemoryStream()) {
                                using (StreamWriter writer2 = new StreamWriter(mem2, Encoding.GetEncoding("ISO-8859-1"))) {

                                    writer.WriteLine("<!DOCTYPE html>");
                                    writer.WriteLine("\t<html lang='sv'>");
                                    writer.WriteLine("\t<head>");
                                    writer.WriteLine("\t\t<meta charset='utf-8'>");
                                    writer.WriteLine("\t\t<meta name='description' content='Tävlingssida för Stjärntävlingar'>");
                                    writer.WriteLine("\t\t<meta name='keywords' content='Konståkning, Stjärntävling, Skatesweden'>");
                                    writer.WriteLine("\t\t<meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                                    writer.WriteLine("\t\t<link rel='stylesheet' href='../star.css'>");
                                    writer.WriteLine("\t\t<title>Tävlingssida Stjärntävlingar</title>");
                                    writer.WriteLine("\t</head>");

                                    writer.WriteLine("\t<body>");
                                    writer.WriteLine("\t\t<div class='main-div' align=center>");
                                    writer.WriteLine("\t\t\t<h2>Tävlingssida</h2>");
                                    writer.WriteLine("\t\t\t<h3>Stjärntävlingar</h3>");
                                    writer.WriteLine("\t\t\t<h4>" + season.ToString() + " - " + (season + 1).ToString() + "</h4>");

                                    writer.WriteLine("\t\t\t<table>");
                                    writer.WriteLine("\t\t\t\t<thead>");
                                    writer.WriteLine("\t\t\t\t\t<tr>");
                                    writer.WriteLine("\t\t\t\t\t\t<th class='vecka-rubrik'>Vecka</th>");
                                    writer.WriteLine("\t\t\t\t\t\t<th class='datum-rubrik'>Datum</th>");
                                    writer.WriteLine("\t\t\t\t\t\t<th class='tavlingslang-rubrik'>Tävling</th>");
                                    writer.WriteLine("\t\t\t\t\t</tr>");
                                    writer.WriteLine("\t\t\t\t</thead>");

                                    writer.WriteLine("\t\t\t\t<tbody>");

                                    writer2.WriteLine("Startdatum;Id;Namn på tävling");
                                    // DATE is a string column, so the sort is textual. Dates are
                                    // written back as yyyy-MM-dd, which sorts in date order.
                                    dt.DefaultView.Sort = "DATE, NAME, ID";

                                    // -99 is never a week number, so the first row always shows
                                    // its week. A later row leaves the week cell blank when its
                                    // week equals the previous row's.
                                    Int32 LastWeek = -99;

                                    foreach (DataRow DR in dt.DefaultView.ToTable().Rows) {
                                        DateTime DT = DateTimeTrim(DR["DATE"].ToString());
                                        string ID = DR["ID"].ToString();
                                        string NAME = DR["NAME"].ToString();

                                        int Week = GetIso8601WeekOfYear(DT);

                                        writer.WriteLine("\t\t\t\t\t<tr>");
                                        writer.Write("\t\t\t\t\t\t<td class='vecka'>");
                                        if (Week != LastWeek) {
                                            LastWeek = Week;
                                            writer.Write(Week.ToString());
                                        }
                                        writer.WriteLine("</td>");

                                        writer.WriteLine("\t\t\t\t\t\t<td class='datum'>" + DT.ToString("yyyy-MM-dd") + "</td>");
                                        // Id and name are HTML-encoded. The link is relative to
                                        // the season folder and points to the competition's own
                                        // index.htm.
                                        writer.WriteLine("\t\t\t\t\t\t<td class='tavlingslank'><a href='" + System.Net.WebUtility.HtmlEncode(ID) + "/index.htm'>" + System.Net.WebUtility.HtmlEncode(NAME) + "</a></td>");
                                        writer.WriteLine("\t\t\t\t\t</tr>");

                                        // The CSV gets one row per HTML row, with the date
                                        // normalised to yyyy-MM-dd, so the next run can read it
                                        // back.
                                        writer2.WriteLine(DT.ToString("yyyy-MM-dd") + ";" + EncloseCSV(ID) + ";" + EncloseCSV(NAME));
                                    }

                                    writer.WriteLine("\t\t\t\t</tbody>");

                                    writer.WriteLine("\n\t\t\t</table>");
                                    writer.WriteLine("\t\t\t<footer>Senaste uppdatering: " + System.DateTime.Now.ToString() + "</footer>");
                                    writer.WriteLine("\t\t</div>");
                                    writer.WriteLine("\t</body>");
                                    writer.WriteLine("</html>");
                                    // Flush pushes the buffered text into mem, and rewinding makes
                                    // the upload start at the first byte. Without both steps the
                                    // uploaded page would be empty or cut short.
                                    writer.Flush();
                                    mem.Position = 0;

                                    client.UploadStream(mem, Settings.FTPFolder + season.ToString() + "-" + (season + 1).ToString() + "/index.htm");

                                    // The same flush and rewind for the CSV, which is uploaded
                                    // after the HTML. If the HTML upload fails, the old CSV stays
                                    // on the server.
                                    writer2.Flush();
                                    mem2.Position = 0;

                                    client.UploadStream(mem2, Settings.FTPFolder + season.ToString() + "-" + (season + 1).ToString() + "/tavlingar.csv");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                // The full exception goes to the log. The dialog shows only the message, plus the
                // inner exception's message if there is one.
                Logger.Error(ex, "Fel vid skapande av startsida");

                string FelText = ex.Message;
                if (ex.InnerException != null) {
                    FelText = FelText + "\n" + ex.InnerException.Message;
                }

                MessageBox.Show("Fel vid skapande av startsida\n" + FelText, "Fel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
    #endregion

}
