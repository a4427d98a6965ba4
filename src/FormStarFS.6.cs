/*
 * Turns the loaded competition data into a small static website: an index page with a time
 * schedule, and for each category a participant list, a warm-up group page and, for protocol "5",
 * a results page. Each page is built in a MemoryStream. It is uploaded over FTP when a client is
 * passed, and saved under HTMLfolder when that is non-empty. The index stream stays open through
 * the whole category loop, and each category's index row is written last so its sub-pages can
 * decide which links it shows. A progress bar tracks the work, and any exception is logged and
 * shown to the user.
 */
using Microsoft.VisualBasic.Logging;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace StarFS
{
    public partial class FormStarFS : Form
    {

        /// <summary>
        /// Both destinations are optional. A null client skips every upload, the central start-page
        /// update, the association-competition check and the final link prompt. A null or empty
        /// HTMLfolder skips every local file. With both absent, the pages are built but go nowhere.
        /// The data set must contain COMPETITION, EVENT, CATEGORY, BASEDATA and PARTICIPANT tables,
        /// because they are indexed by name without checks.
        /// </summary>
        private void SkapaWebbsida(FluentFTP.FtpClient client, string HTMLfolder)
        {
            // All work is inside this try, including the deliberate NotSupportedException below.
            // Any failure is therefore logged and shown in a message box instead of reaching the
            // caller, and the finally block always hides the status strip.
            try
            {
                // Every page is built from this one data set. The Sort and RowFilter of its
                // DefaultViews are reassigned many times below and are left in their last state
                // when the method returns.
                DataSet ds = LoadDataForReports(con);
                // Export runs only when there is at least one table and at least one competition
                // row. The first COMPETITION row then supplies the dates, rink, place and fallback
                // names used below.
                if (ds.Tables.Count != 0 && ds.Tables["COMPETITION"].Rows.Count != 0)
                {
                        toolStripStatusLabel1.Text = "";
                        toolStripProgressBar1.Minimum = 0;
                        // Counts one step per category plus two per participant row, because each
                        // participant is visited once for the list page and once for the warm-up
                        // page. The results loop does not advance the bar. Example: 3 categories
                        // with 20 participants give a maximum of 43.
                        toolStripProgressBar1.Maximum = ds.Tables["CATEGORY"].Rows.Count + ds.Tables["PARTICIPANT"].Rows.Count * 2;
                        toolStripProgressBar1.Value = 0;
                        statusStrip1.Visible = true;

                        // The season folder is named after the season the start date falls in, and
                        // dates from January to June belong to the season that began the year
                        // before. Example: a start in March of year Y gives urlFolderYear Y-1 and
                        // folder "(Y-1)-Y". A start in September of year Y gives "Y-(Y+1)".
                        DateTime extracteddate = DateTimeTrim(ds.Tables["COMPETITION"].Rows[0]["DATE_FROM"].ToString());
                        int urlFolderYear = extracteddate.Year;
                        if (extracteddate.Month >= 1 && extracteddate.Month <= 6)
                            urlFolderYear -= 1;
                        // The sub-folder name comes from the event's INDTA_ID. When that comes
                        // back empty, the first competition's INDTA_ID is used instead. The same
                        // value appears in every remote path, in the start-page update and in the
                        // final link.
                        string urlSubFolder = XMLString(ds.Tables["EVENT"].Rows[0]["INDTA_ID"].ToString());
                        if (urlSubFolder == string.Empty)
                            urlSubFolder = XMLString(ds.Tables["COMPETITION"].Rows[0]["INDTA_ID"].ToString());
                        // A sub-folder ending in "Föreningstävlingar" is refused only when
                        // exporting over FTP, so a local-only export of the same data still
                        // proceeds. The exception goes to the catch below, which shows its message
                        // to the user.
                        if (urlSubFolder.EndsWith("Föreningstävlingar") && client != null)
                            throw new NotSupportedException("Föreningstävling kan inte exporteras till centrala webbplatsen");
                        // The event name heads every page and appears in every title. If it is
                        // empty, the first competition's name is used instead.
                        string EventName = XMLString(ds.Tables["EVENT"].Rows[0]["EVENT_NAME"].ToString());
                        if (EventName == string.Empty)
                            EventName = XMLString(ds.Tables["COMPETITION"].Rows[0]["COMPETITION_NAME"].ToString());

                        //Startsida för central webbplats
                        if (client != null)
                            UppdateraStartSida(client, urlFolderYear, urlSubFolder, extracteddate.ToString("yyyy-MM-dd"), EventName);

                        // The index page stays buffered until every category has been processed,
                        // so it can be written once to both destinations at the end. The writer
                        // must be flushed before the stream is rewound, or the buffered tail of
                        // the page would be missing from the upload and the local file.
                        using (MemoryStream webbmeso = new MemoryStream())
                        using (StreamWriter webbsw = new StreamWriter(webbmeso, Encoding.UTF8))
                        {

                        // Rink and place of the first competition are shown as two subheadings
                        // under the event name.
                        string CompetitionRink = XMLString(ds.Tables["COMPETITION"].Rows[0]["RINK"].ToString());
                        string CompetitionPlace = XMLString(ds.Tables["COMPETITION"].Rows[0]["PLACE"].ToString());

                        // Every page template links its stylesheet as ../../../star.css and its
                        // back links relatively. The pages therefore assume a fixed folder depth
                        // under the site root, and changing the remote layout means changing these
                        // paths in all four templates.
                        webbsw.WriteLine("<!DOCTYPE html>");
                        webbsw.WriteLine("<html lang='sv'>");
                        webbsw.WriteLine("\t<head>");
                        webbsw.WriteLine("\t\t<meta charset='utf-8'>");
                        webbsw.WriteLine("\t\t<meta name='description' content='Tävlingssida för " + EventName + "'>");
                        webbsw.WriteLine("\t\t<meta name='keywords' content='Konståkning, Stjärntävling, Skatesweden'>");
                        webbsw.WriteLine("\t\t<meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                        webbsw.WriteLine("\t\t<link rel='stylesheet' href='../../../star.css'>");
                        webbsw.WriteLine("\t\t<title>" + EventName + "</title>");
                        webbsw.WriteLine("\t</head>");
                        webbsw.WriteLine("\t<body>");
                        webbsw.WriteLine("\t\t<div class='main-div' align='center'>");
                        webbsw.WriteLine("\t\t\t<h2>" + EventName + "</h2>");
                        webbsw.WriteLine("\t\t\t<h3>" + CompetitionRink + "</h3>");
                        webbsw.WriteLine("\t\t\t<h3>" + CompetitionPlace + "</h3>");

                        // A one-day competition shows a single date. Otherwise the heading shows
                        // "from - to".
                        string DateFrom = Convert.ToDateTime(ds.Tables["COMPETITION"].Rows[0]["DATE_FROM"]).ToString("yyyy-MM-dd");
                        string DateTo = Convert.ToDateTime(ds.Tables["COMPETITION"].Rows[0]["DATE_TO"]).ToString("yyyy-MM-dd");
                        string Dates = DateFrom;
                        if (DateFrom != DateTo)
                            Dates += " - " + DateTo;
                        webbsw.WriteLine("\t\t\t<h4>" + Dates + "</h4>");

                        // The schedule table has six columns. Date-only rows separate the days,
                        // and one row per category carries the time, name and links.
                        webbsw.WriteLine("\t\t\t<table><caption><h3>Tidsschema</h3></caption>");
                        webbsw.WriteLine("\t\t\t\t<tr>");
                        webbsw.WriteLine("\t\t\t\t\t<th class='datum-rubrik'>Datum</th>");
                        webbsw.WriteLine("\t\t\t\t\t<th class='tid-rubrik'>Tid</th>");
                        webbsw.WriteLine("\t\t\t\t\t<th class='klass-rubrik'>Klass</th>");
                        webbsw.WriteLine("\t\t\t\t\t<th class='deltagare-rubrik'>Deltagarförteckning</th>");
                        webbsw.WriteLine("\t\t\t\t\t<th class='uppvarmning-rubrik'>Uppvärmningsgrupper</th>");
                        webbsw.WriteLine("\t\t\t\t\t<th class='resultat-rubrik'>Resultat</th>");
                        webbsw.WriteLine("\t\t\t\t</tr>");

                        // These two values drive the schedule grouping. A date row is written
                        // whenever the date changes, and a time is shown only on the first
                        // category that starts at it.
                        string previousdate = string.Empty;
                        string previoustime = string.Empty;

                        // Sorting by the first warm-up start, then START_TIME, then CATEGORY_ID
                        // puts the categories in schedule order, which the date and time grouping
                        // depends on. ToTable iterates over a sorted copy, so changing other
                        // tables' views inside the loop does not affect it.
                        ds.Tables["CATEGORY"].DefaultView.Sort = "StartFirstWarmupGroup ASC, START_TIME ASC, CATEGORY_ID ASC";
                        foreach (DataRow row in ds.Tables["CATEGORY"].DefaultView.ToTable().Rows)
                        {
                            // One progress step per category. Update repaints the strip, because
                            // this whole loop runs synchronously on the UI thread.
                            toolStripProgressBar1.Value += 1;
                            statusStrip1.Update();
                            string currentdate = Convert.ToDateTime(row["StartFirstWarmupGroup"]).ToString("yyyy-MM-dd");
                            // A warm-up start equal to DateTime.MinValue counts as having no date.
                            // Because previousdate starts empty, undated categories that sort
                            // first get no date row at all. Undated categories appearing after a
                            // dated one would get a single row with an empty date cell.
                            if (currentdate == "0001-01-01")
                                currentdate = string.Empty;
                            // A date change also resets previoustime, so the first category of
                            // each new date always shows its time.
                            if (currentdate != previousdate)
                            {
                                previousdate = currentdate;
                                previoustime = string.Empty;
                                webbsw.WriteLine("\t\t\t\t<tr>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='datum'>" + previousdate + "</td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='tid'></td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='klass'></td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='deltagare'></td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='uppvarmning'></td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='resultat'></td>");
                                webbsw.WriteLine("\t\t\t\t</tr>");
                            }
                            // Midnight is treated as having no time. A time equal to the previous
                            // category's time is blanked, so only the first category of a run
                            // shows it. Example: start times 09:00, 09:00 and 10:30 show as 09:00,
                            // blank and 10:30. previoustime is updated even for a category that is
                            // later left out of the index because it has no participants.
                            string currenttime = Convert.ToDateTime(row["StartFirstWarmupGroup"]).ToString("HH:mm:ss");
                            if (currenttime == "00:00:00")
                                currenttime = "";
                            if (currenttime == previoustime)
                                currenttime = string.Empty;
                            else previoustime = currenttime;

                            // Name, discipline and protocol come from the BASEDATA rows filtered
                            // to this category. If several rows match, the last one wins; if none
                            // match, all three stay empty, and an empty protocol means no results
                            // page.
                            int CATEGORY_ID = Convert.ToInt32(row["CATEGORY_ID"]);
                            string CategoryName = string.Empty;
                            string CategoryDiscipline = string.Empty;
                            string CategoryProtocol = string.Empty;
                            ds.Tables["BASEDATA"].DefaultView.RowFilter = "CATEGORY_ID=" + CATEGORY_ID;
                            foreach (DataRow brow in ds.Tables["BASEDATA"].DefaultView.ToTable().Rows)
                            {
                                CategoryName = XMLString(brow["CATEGORY_NAME"].ToString());
                                CategoryDiscipline = XMLString(brow["DISCIPLINE"].ToString());
                                CategoryProtocol = brow["PROTOCOL"].ToString();
                            }
                            // The discipline is appended in parentheses unless it is "Singel" or
                            // empty. Example: a name N with discipline D becomes "N (D)".
                            if (CategoryDiscipline != "Singel" && CategoryDiscipline != string.Empty)
                                CategoryName += " (" + CategoryDiscipline + ")";

                            // Counts the participant rows of this category. An index row is
                            // written only when the count is non-zero. A category without
                            // participants still gets its list file, and for protocol "5" also a
                            // results file, but no index entry and no warm-up file.
                            int numberOfParticipants = 0;

                            //Deltagarförteckning per klass
                            using (MemoryStream meso = new MemoryStream())
                            using (StreamWriter sw = new StreamWriter(meso, Encoding.UTF8))
                            {
                                // The participant-list page is built and written for every
                                // category, even one without participants.
                                sw.WriteLine("<!DOCTYPE html>");
                                sw.WriteLine("<html lang='sv'>");
                                sw.WriteLine("\t<head>");
                                sw.WriteLine("\t\t<meta charset='utf-8'>");
                                sw.WriteLine("\t\t<meta name='description' content='Tävlingssida för " + EventName + "'>");
                                sw.WriteLine("\t\t<meta name='keywords' content='Konståkning, Stjärntävling, Skatesweden'>");
                                sw.WriteLine("\t\t<meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                                sw.WriteLine("\t\t<link rel='stylesheet' href='../../../star.css'>");
                                sw.WriteLine("\t\t<title>" + EventName + " - " + CategoryName + "</title>");
                                sw.WriteLine("\t</head>");
                                sw.WriteLine("\t<body>");
                                sw.WriteLine("\t\t<div class='main-div'  align='center'>");
                                sw.WriteLine("\t\t\t<h2>" + EventName + "</h2>");
                                sw.WriteLine("\t\t\t<h3>" + CategoryName + "</h3>");
                                sw.WriteLine("\t\t\t<table><caption><h3>Deltagarförteckning</h3></caption>");
                                sw.WriteLine("\t\t\t\t<tr>");
                                sw.WriteLine("\t\t\t\t\t<th class='nr-rubrik'>Nr</th>");
                                sw.WriteLine("\t\t\t\t\t<th class='namn-rubrik'>Namn</th>");
                                sw.WriteLine("\t\t\t\t\t<th class='klubb-rubrik'>Klubb</th>");
                                sw.WriteLine("\t\t\t\t</tr>");
                                // The list is ordered by WITHDRAWN first, then club, surname and
                                // first name. Sort and RowFilter are reassigned before each of the
                                // three loops, because all three share this one DefaultView.
                                // Leaving one out would reuse the previous page's order or
                                // category filter.
                                ds.Tables["PARTICIPANT"].DefaultView.Sort = "WITHDRAWN, CLUBNAME ASC, LASTNAME, FIRSTNAME";
                                ds.Tables["PARTICIPANT"].DefaultView.RowFilter = "CATEGORY_ID=" + CATEGORY_ID;
                                // i is a running position in the list, not the start number, and
                                // withdrawn rows are numbered too.
                                int i = 1;
                                foreach (DataRow prow in ds.Tables["PARTICIPANT"].DefaultView.ToTable().Rows)
                                {
                                    // This is the first of the two progress steps per participant
                                    // row.
                                    toolStripProgressBar1.Value += 1; statusStrip1.Update();
                                    numberOfParticipants++;
                                    string PartName = XMLString(prow["FIRSTNAME"].ToString() + " " + prow["LASTNAME"].ToString());
                                    string ClubName = XMLString(prow["CLUBNAME"].ToString());
                                    sw.WriteLine("\t\t\t\t<tr>");
                                    sw.WriteLine("\t\t\t\t\t<td class='nr'>" + i.ToString() + "</td>");
                                    sw.WriteLine("\t\t\t\t\t<td class='namn'>" + PartName + "</td>");
                                    sw.WriteLine("\t\t\t\t\t<td class='klubb'>" + ClubName + "</td>");
                                    sw.WriteLine("\t\t\t\t</tr>");
                                    i++;
                                }
                                sw.WriteLine("\t\t\t</table>");
                                sw.WriteLine("\t\t\t<p class='tillbaka'><a href='index.htm'>Tillbaka</a></p>");
                                // The footer shows the local time at which the page was generated,
                                // formatted with the current culture.
                                sw.WriteLine("\t\t\t<footer>Senaste uppdatering: " + DateTime.Now.ToString() + "</footer>");
                                sw.WriteLine("\t\t</div>");
                                sw.WriteLine("\t</body>");
                                sw.WriteLine("</html>");
                                // Flush before rewinding. Without it, text still held in the
                                // StreamWriter's buffer would be missing from the uploaded or
                                // saved file.
                                sw.Flush();

                                if (client != null)
                                {
                                    // The writer left the position at the end of the stream, so it
                                    // is rewound before upload. The remote path is the FTP folder,
                                    // season folder, sub-folder and "CAT" plus the id padded to at
                                    // least three digits plus "EN.HTM". An existing file is
                                    // overwritten. Example: id 7 gives CAT007EN.HTM, and id 1234
                                    // gives CAT1234EN.HTM.
                                    meso.Position = 0;
                                    client.UploadStream(meso, Settings.FTPFolder + urlFolderYear.ToString() + "-" + (urlFolderYear + 1) + "/" + urlSubFolder + "/CAT" + CATEGORY_ID.ToString("000") + "EN.HTM", FluentFTP.FtpRemoteExists.Overwrite, true);
                                }
                                // The same buffer is copied again for the local file, so the
                                // stream is rewound once more. The file name is joined to the
                                // folder with a backslash, and an existing file is replaced.
                                if (!string.IsNullOrEmpty(HTMLfolder))
                                    using (Stream file = File.Create(HTMLfolder + "\\CAT" + CATEGORY_ID.ToString("000") + "EN.HTM")) { meso.Position = 0; meso.CopyTo(file); }
                            }

                            //Uppvärmningsgrupper per klass
                            bool WarmupGroups = false;
                            // The warm-up page is always built in memory, but it is written and
                            // linked only if the loop below sets WarmupGroups.
                            using (MemoryStream megsso = new MemoryStream())
                            using (StreamWriter sw = new StreamWriter(megsso, Encoding.UTF8))
                            {
                                sw.WriteLine("<!DOCTYPE html>");
                                sw.WriteLine("<html lang='sv'>");
                                sw.WriteLine("\t<head>");
                                sw.WriteLine("\t\t<meta charset='utf-8'>");
                                sw.WriteLine("\t\t<meta name='description' content='Tävlingssida för " + EventName + "'>");
                                sw.WriteLine("\t\t<meta name='keywords' content='Konståkning, Stjärntävling, Skatesweden'>");
                                sw.WriteLine("\t\t<meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                                sw.WriteLine("\t\t<link rel='stylesheet' href='../../../star.css'>");
                                sw.WriteLine("\t\t<title>" + EventName + " - " + CategoryName + "</title>");
                                sw.WriteLine("\t</head>");
                                sw.WriteLine("\t<body>");
                                sw.WriteLine("\t\t<div class='main-div' align='center'>");
                                sw.WriteLine("\t\t\t<h2>" + EventName + "</h2>");
                                sw.WriteLine("\t\t\t<h3>" + CategoryName + "</h3>");
                                // Start-number order lists the skaters in skating order. The group
                                // headings below depend on all rows of a warm-up group being
                                // consecutive in this order; otherwise a group would get several
                                // headings.
                                ds.Tables["PARTICIPANT"].DefaultView.Sort = "START_NO, CLUBNAME ASC, LASTNAME, FIRSTNAME"; //order by startno
                                ds.Tables["PARTICIPANT"].DefaultView.RowFilter = "CATEGORY_ID=" + CATEGORY_ID;
                                // previewarmupGroup at -1 means that no row has been seen yet.
                                // latestSkateOff holds the end time of the last listed row and
                                // becomes the start time of any resurfacing or break row.
                                int previewarmupGroup = -1;
                                DateTime latestSkateOff = DateTime.MinValue;

                                foreach (DataRow prow in ds.Tables["PARTICIPANT"].DefaultView.ToTable().Rows)
                                {
                                    // This is the second progress step per participant row; the
                                    // strip is not repainted here.
                                    toolStripProgressBar1.Value += 1;
                                    // These five columns are converted without null checks. A
                                    // missing value throws, and the exception aborts the whole
                                    // export through the catch, leaving the files already written
                                    // in place.
                                    DateTime start = Convert.ToDateTime(prow["StartTime"]);
                                    DateTime end = Convert.ToDateTime(prow["EndTime"]);
                                    int startnr = Convert.ToInt32(prow["START_NO"]);
                                    int withdrn = Convert.ToInt32(prow["WITHDRAWN"]);
                                    int wuGroup = Convert.ToInt32(prow["WarmupGroup"]);
                                    string PartName = XMLString(prow["FIRSTNAME"].ToString() + " " + prow["LASTNAME"].ToString());
                                    string ClubName = XMLString(prow["CLUBNAME"].ToString());

                                    // This runs only for the first row. The date of that skater's
                                    // start heads the page unless it equals DateTime.MinValue's
                                    // date, and the table header follows. A category without
                                    // participants therefore gets only the closing table tag.
                                    if (previewarmupGroup == -1)
                                    {
                                        string startDate = start.ToString("yyyy-MM-dd");
                                        if (startDate != DateTime.MinValue.ToString("yyyy-MM-dd"))
                                            sw.WriteLine("\t\t\t<h4>" + start.ToString("yyyy-MM-dd") + "</h4>");
                                        sw.WriteLine("\t\t\t<table><caption><h3>Uppvärmningsgrupper</h3></caption>");
                                        sw.WriteLine("\t\t\t\t<tr>");
                                        sw.WriteLine("\t\t\t\t\t<th class='tid-rubrik'>Tid</th>");
                                        sw.WriteLine("\t\t\t\t\t<th class='startnr-rubrik'>Nr</th>");
                                        sw.WriteLine("\t\t\t\t\t<th class='namn-rubrik'>Namn</th>");
                                        sw.WriteLine("\t\t\t\t\t<th class='klubb-rubrik'>Klubb</th>");
                                        sw.WriteLine("\t\t\t\t</tr>");
                                    }
                                    // A new group begins whenever WarmupGroup differs from the
                                    // previous row. Pauses scheduled after the previous group are
                                    // written before the new group's heading.
                                    if (wuGroup != previewarmupGroup)
                                    {
                                        // RESURFACE_AFTER_GROUP is a semicolon-separated list of
                                        // group numbers. Wrapping both the list and the searched
                                        // number in semicolons makes the match exact. Example:
                                        // "2;14" becomes ";2;14;". A previous group of 4 searches
                                        // for ";4;" and does not match the 4 inside 14, while
                                        // group 14 matches.
                                        string checkstr = ";" + row["RESURFACE_AFTER_GROUP"].ToString() + ";";
                                        if (checkstr.IndexOf(";" + previewarmupGroup.ToString() + ";") >= 0)
                                        {
                                            // Only the minutes and seconds of RESURFACE_TIME are
                                            // used, as a duration added to the last end time; its
                                            // hours are ignored. Example: last end 10:12:00 and
                                            // RESURFACE_TIME 00:15:30 give a row
                                            // "10:12:00-10:27:30". latestSkateOff then moves to
                                            // 10:27:30, so a following break starts after
                                            // resurfacing.
                                            DateTime ResurfaceStart = Convert.ToDateTime(row["RESURFACE_TIME"]);
                                            var minutes = latestSkateOff.AddMinutes(ResurfaceStart.Minute);
                                            DateTime ResurfaceEnd = minutes.AddSeconds(ResurfaceStart.Second);
                                            sw.WriteLine("\t\t\t\t<tr class='spolpaus'>");
                                            sw.WriteLine("\t\t\t\t\t<td class='tid'>" + latestSkateOff.ToString("HH:mm:ss") + "-" + ResurfaceEnd.ToString("HH:mm:ss") + "</td>");
                                            sw.WriteLine("\t\t\t\t\t<td></td>");
                                            sw.WriteLine("\t\t\t\t\t<td class='spolpaus-text' colspan='2'>Spolpaus</td>");
                                            sw.WriteLine("\t\t\t\t</tr>");
                                            latestSkateOff = ResurfaceEnd;
                                        }
                                        // BREAK_AFTER_GROUP holds a single group number. Unlike
                                        // resurfacing, BREAK_TIME is used as the clock time at
                                        // which the break ends, not as a duration. latestSkateOff
                                        // is not moved past the break.
                                        int BreakAfterGroup = Convert.ToInt32(row["BREAK_AFTER_GROUP"]);
                                        if (BreakAfterGroup == previewarmupGroup)
                                        {
                                            DateTime BreakEnd = Convert.ToDateTime(row["BREAK_TIME"]);
                                            sw.WriteLine("\t\t\t\t<tr class='paus'>");
                                            sw.WriteLine("\t\t\t\t\t<td class='tid'>" + latestSkateOff.ToString("HH:mm:ss") + "-" + BreakEnd.ToString("HH:mm:ss") + "</td>");
                                            sw.WriteLine("\t\t\t\t\t<td></td>");
                                            sw.WriteLine("\t\t\t\t\t<td class='paus-text' colspan='2'>Paus</td>");
                                            sw.WriteLine("\t\t\t\t</tr>");
                                        }

                                        // Group 1 starts its warm-up at the category's
                                        // StartFirstWarmupGroup. Later groups are timed backwards
                                        // from their first skater's start.
                                        DateTime WarmupStart = Convert.ToDateTime(row["StartFirstWarmupGroup"]);
                                        DateTime WarmupTime = Convert.ToDateTime(row["WARMUP_TIME"]);

                                        if (wuGroup != 1)
                                        {
                                            // A later group starts warming up one warm-up length,
                                            // taken from the minutes and seconds of WARMUP_TIME,
                                            // plus 30 seconds before its first skater. Example:
                                            // first skater at 11:00:00 with WARMUP_TIME 00:06:00
                                            // gives a start of 10:53:30.
                                            var minutes2 = start.AddMinutes(-WarmupTime.Minute);
                                            minutes2 = minutes2.AddSeconds(-WarmupTime.Second);
                                            WarmupStart = minutes2.AddSeconds(-30);
                                        }

                                        // The end is the start plus the warm-up length. In the
                                        // example above the row reads "10:53:30-10:59:30", leaving
                                        // the 30-second gap before the first skater.
                                        var minutes3 = WarmupStart.AddMinutes(WarmupTime.Minute);
                                        DateTime WarmupEnd = minutes3.AddSeconds(WarmupTime.Second);

                                        string WarmupNumber = "Uppvärmningsgrupp " + wuGroup.ToString();
                                        // When other categories share the warm-up, group 1 is
                                        // labelled as a shared warm-up listing them in
                                        // parentheses. Later groups keep the numbered label.
                                        var CategoriesWithSameWG = row["CategoriesWithSameWG"].ToString();
                                        if (CategoriesWithSameWG != "" && wuGroup == 1)
                                            WarmupNumber = "Gemensam uppvärmning (" + XMLString(CategoriesWithSameWG.ToString()) + ")";
                                        sw.WriteLine("\t\t\t\t<tr class='uppvarmningsgrupp'>");
                                        sw.WriteLine("\t\t\t\t\t<td class='tid'>" + WarmupStart.ToString("HH:mm:ss") + "-" + WarmupEnd.ToString("HH:mm:ss") + "</td>");
                                        sw.WriteLine("\t\t\t\t\t<td></td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='uppvarmningsgrupp-nr' colspan='2'>" + XMLString(WarmupNumber) + "</td>");
                                        sw.WriteLine("\t\t\t\t</tr>");
                                        // Remembered so that further rows of the same group add no
                                        // heading, and so that the next group's resurfacing and
                                        // break checks compare against this group.
                                        previewarmupGroup = wuGroup;
                                    }
                                    // WITHDRAWN > 0 is shown struck through and a negative value
                                    // is shown as an anonymous slot, with start number and times
                                    // but no name. Such a slot leaves the flag as it is, so a class
                                    // of only such slots gets no warm-up page.
                                    if (withdrn > 0)
                                    {
                                        WarmupGroups = true;
                                        sw.WriteLine("\t\t\t\t<tr class='struken'>");
                                        sw.WriteLine("\t\t\t\t\t<td class='tid'>Struken</td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='startnr'><del>" + startnr.ToString() + "</del></td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='namn'><del>" + PartName + "</del></td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='klubb'><del>" + ClubName + "</del></td>");
                                        sw.WriteLine("\t\t\t\t</tr>");
                                    }
                                    else if (withdrn < 0)
                                    {
                                        sw.WriteLine("\t\t\t\t<tr>");
                                        sw.WriteLine("\t\t\t\t\t<td class='tid'>" + start.ToString("HH:mm:ss") + "-" + end.ToString("HH:mm:ss") + "</td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='startnr'>" + startnr.ToString() + "</td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='namn'>&nbsp;</td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='klubb'>&nbsp;</td>");
                                        sw.WriteLine("\t\t\t\t</tr>");
                                    }
                                    else
                                    {
                                        WarmupGroups = true;
                                        sw.WriteLine("\t\t\t\t<tr>");
                                        sw.WriteLine("\t\t\t\t\t<td class='tid'>" + start.ToString("HH:mm:ss") + "-" + end.ToString("HH:mm:ss") + "</td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='startnr'>" + startnr.ToString() + "</td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='namn'>" + PartName + "</td>");
                                        sw.WriteLine("\t\t\t\t\t<td class='klubb'>" + ClubName + "</td>");
                                        sw.WriteLine("\t\t\t\t</tr>");
                                    }

                                    // Every row, including withdrawn and anonymous ones, moves
                                    // latestSkateOff to its EndTime. A pause after a group
                                    // therefore starts where the group's last listed row ends.
                                    latestSkateOff = end;
                                }
                                sw.WriteLine("\t\t\t</table>");
                                // Main and assistant judge, each with name and club, are taken
                                // from the category row. The same line appears on the results
                                // page.
                                sw.WriteLine("\t\t\t<p class='bedomare'>Huvudbedömare: " + XMLString(row["JUDGE_1_NAME"].ToString() + ", " + row["JUDGE_1_CLUB"]?.ToString()) + "<br>Medbedömare: " + XMLString(row["JUDGE_2_NAME"].ToString() + ", " + row["JUDGE_2_CLUB"]?.ToString()) + "</p>");

                                sw.WriteLine("\t\t\t<p class='tillbaka'><a href='index.htm'>Tillbaka</a></p>");
                                sw.WriteLine("\t\t\t<footer>Senaste uppdatering: " + DateTime.Now.ToString() + "</footer>");
                                sw.WriteLine("\t\t</div>");
                                sw.WriteLine("\t</body>");
                                sw.WriteLine("</html>");
                                sw.Flush();
                                sw.Flush();

                                // If the flag stayed false, nothing is uploaded or saved, and the
                                // index row below gets an empty warm-up cell.
                                if (WarmupGroups)
                                {
                                    if (client != null)
                                    {
                                        megsso.Position = 0;
                                        client.UploadStream(megsso, Settings.FTPFolder + urlFolderYear.ToString() + "-" + (urlFolderYear + 1) + "/" + urlSubFolder + "/SEG" + CATEGORY_ID.ToString("000") + ".HTM", FluentFTP.FtpRemoteExists.Overwrite, true);
                                    }
                                    if (!string.IsNullOrEmpty(HTMLfolder))
                                        using (Stream file = File.Create(HTMLfolder + "\\SEG" + CATEGORY_ID.ToString("000") + ".HTM")) { megsso.Position = 0; megsso.CopyTo(file); }
                                }
                            }
                            // A results page exists only for categories whose BASEDATA protocol is
                            // the text "5". Results starts true and is cleared below if any
                            // non-withdrawn skater has not skated yet.
                            bool Results = false;
                            if (CategoryProtocol == "5")
                            {
                                Results = true;
                                //Resultat per klass
                                using (MemoryStream meso = new MemoryStream())
                                using (StreamWriter sw = new StreamWriter(meso, Encoding.UTF8))
                                {
                                    sw.WriteLine("<!DOCTYPE html>");
                                    sw.WriteLine("<html lang='sv'>");
                                    sw.WriteLine("\t<head>");
                                    sw.WriteLine("\t\t<meta charset='utf-8'>");
                                    sw.WriteLine("\t\t<meta name='description' content='Tävlingssida för " + EventName + "'>");
                                    sw.WriteLine("\t\t<meta name='keywords' content='Konståkning, Stjärntävling, Skatesweden'>");
                                    sw.WriteLine("\t\t<meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                                    sw.WriteLine("\t\t<link rel='stylesheet' href='../../../star.css'>");
                                    sw.WriteLine("\t\t<title>" + EventName + " - " + CategoryName + "</title>");
                                    sw.WriteLine("\t</head>");
                                    sw.WriteLine("\t<body>");
                                    sw.WriteLine("\t\t<div class='main-div' align='center'>");
                                    sw.WriteLine("\t\t\t<h2>" + EventName + "</h2>");
                                    sw.WriteLine("\t\t\t<h3>" + CategoryName + "</h3>");
                                    sw.WriteLine("\t\t\t<table><caption><h3>Resultat</h3></caption>");
                                    sw.WriteLine("\t\t\t\t<tr>");
                                    sw.WriteLine("\t\t\t\t\t<th class='plats-rubrik'>Plats</th>");
                                    sw.WriteLine("\t\t\t\t\t<th class='namn-rubrik'>Namn</th>");
                                    sw.WriteLine("\t\t\t\t\t<th class='klubb-rubrik'>Klubb</th>");
                                    sw.WriteLine("\t\t\t\t</tr>");
                                    // Rows are ordered by WITHDRAWN first, then PLACE, then start
                                    // number. The same shared view is filtered again to this
                                    // category.
                                    ds.Tables["PARTICIPANT"].DefaultView.Sort = "WITHDRAWN, PLACE, START_NO, CLUBNAME ASC, LASTNAME, FIRSTNAME";
                                    ds.Tables["PARTICIPANT"].DefaultView.RowFilter = "CATEGORY_ID=" + CATEGORY_ID;
                                    foreach (DataRow prow in ds.Tables["PARTICIPANT"].DefaultView.ToTable().Rows)
                                    {
                                        // Only a WITHDRAWN value whose text is "1" counts as
                                        // withdrawn here. A TotalScore whose text is "0" marks a
                                        // skater who has not skated. One such row is enough to
                                        // keep the whole results page and its index link
                                        // unpublished.
                                        string place = prow["PLACE"].ToString();
                                        if (prow["WITHDRAWN"].ToString() == "1")
                                            place = "Struken";
                                        else if (prow["TotalScore"].ToString() == "0")
                                        {
                                            place = "Inte åkt";
                                            Results = false;
                                        }
                                        string PartName = XMLString(prow["FIRSTNAME"].ToString() + " " + prow["LASTNAME"].ToString());
                                        string ClubName = XMLString(prow["CLUBNAME"].ToString());
                                        // The row style follows the place text: withdrawn rows get
                                        // the struck-through style, and all others, including
                                        // not-yet-skated rows, are plain.
                                        if (place == "Struken")
                                        {
                                            sw.WriteLine("\t\t\t\t<tr class='struken'>");
                                            sw.WriteLine("\t\t\t\t\t<td class='plats'>" + place + "</td>");
                                            sw.WriteLine("\t\t\t\t\t<td class='namn'><del>" + PartName + "</del></td>");
                                            sw.WriteLine("\t\t\t\t\t<td class='klubb'><del>" + ClubName + "</del></td>");
                                            sw.WriteLine("\t\t\t\t</tr>");
                                        }
                                        else
                                        {
                                            sw.WriteLine("\t\t\t\t<tr>");
                                            sw.WriteLine("\t\t\t\t\t<td class='plats'>" + place + "</td>");
                                            sw.WriteLine("\t\t\t\t\t<td class='namn'>" + PartName + "</td>");
                                            sw.WriteLine("\t\t\t\t\t<td class='klubb'>" + ClubName + "</td>");
                                            sw.WriteLine("\t\t\t\t</tr>");
                                        }
                                    }
                                    sw.WriteLine("\t\t\t</table>");
                                    sw.WriteLine("\t\t\t<p class='bedomare'>Huvudbedömare: " + XMLString(row["JUDGE_1_NAME"].ToString() + ", " + row["JUDGE_1_CLUB"]?.ToString()) + "<br>Medbedömare: " + XMLString(row["JUDGE_2_NAME"].ToString() + ", " + row["JUDGE_2_CLUB"]?.ToString()) + "</p>");
                                    sw.WriteLine("\t\t\t<p class='tillbaka'><a href='index.htm'>Tillbaka</a></p>");
                                    sw.WriteLine("\t\t\t<footer>Senaste uppdatering: " + DateTime.Now.ToString() + "</footer>");
                                    sw.WriteLine("\t\t</div>");
                                    sw.WriteLine("\t</body>");
                                    sw.WriteLine("</html>");
                                    sw.Flush();
                                    // When Results was cleared, the page built above is discarded,
                                    // so a results page with unskated entries is not published.
                                    if (Results)
                                    {
                                        if (client != null)
                                        {
                                            meso.Position = 0;
                                            client.UploadStream(meso, Settings.FTPFolder + urlFolderYear.ToString() + "-" + (urlFolderYear + 1) + "/" + urlSubFolder + "/RES" + CATEGORY_ID.ToString("000") + ".HTM", FluentFTP.FtpRemoteExists.Overwrite, true);
                                        }
                                        if (!string.IsNullOrEmpty(HTMLfolder))
                                            using (Stream file = File.Create(HTMLfolder + "\\RES" + CATEGORY_ID.ToString("000") + ".HTM")) { meso.Position = 0; meso.CopyTo(file); }
                                    }
                                }
                            }
                            // The category's index row is written only now, after the sub-pages
                            // have set WarmupGroups and Results. These two flags decide whether
                            // the warm-up and results cells contain links. The participant link is
                            // always present.
                            if (numberOfParticipants != 0)
                            {
                                webbsw.WriteLine("\t\t\t\t<tr>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='datum'></td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='tid'>" + currenttime + "</td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='klass'>" + CategoryName + "</td>");
                                webbsw.WriteLine("\t\t\t\t\t<td class='deltagare'><a href='CAT" + CATEGORY_ID.ToString("000") + "EN.HTM'>Deltagare</a></td>");
                                if (WarmupGroups)
                                    webbsw.WriteLine("\t\t\t\t\t<td class='uppvarmning'><a href='SEG" + CATEGORY_ID.ToString("000") + ".HTM'>Uppvärmningsgrupper</a></td>\r\n");
                                else
                                    webbsw.WriteLine("\t\t\t\t\t<td class='uppvarmning'></td>");
                                if (Results)
                                    webbsw.WriteLine("\t\t\t\t\t<td class='resultat'><a href='RES" + CATEGORY_ID.ToString("000") + ".HTM'>Resultat</a></td>\r\n");
                                else
                                    webbsw.WriteLine("\t\t\t\t\t<td class='resultat'></td>");
                                webbsw.WriteLine("\t\t\t\t</tr>");
                            }
                        }
                        // After all categories, the index gets a back link two levels up and
                        // external competition-information links. With one competition there is a
                        // single link, and with several there is one link named after each
                        // competition.
                        webbsw.WriteLine("\t\t\t</table>");
                        webbsw.WriteLine("\t\t\t<p class='tillbaka'><a href='../../index.htm'>Tillbaka</a></p>");
                        if (ds.Tables["COMPETITION"].Rows.Count == 1)
                        {
                            string IndTAId = ds.Tables["COMPETITION"].Rows[0]["INDTA_ID"].ToString();
                            webbsw.WriteLine("\t\t\t<p class='indta'><a href='https://konstakning.indta.se/" + IndTAId + "' target='_blank'>Länk för övrig tävlingsinformation (IndTA)</a></p>");
                        }
                        else
                        {
                            webbsw.WriteLine("\t\t\t<p>Länkar för övrigt tävlingsinformation (IndTA) för tävlingarna<br>");
                            foreach (DataRow row in ds.Tables["COMPETITION"].Rows)
                            {
                                string IndTAId = row["INDTA_ID"].ToString();
                                string CompName = XMLString(row["COMPETITION_NAME"].ToString());
                                webbsw.WriteLine("\t\t\t<p class='indta'><a href='https://konstakning.indta.se/" + IndTAId + "' target='_blank'>" + CompName + "</a><br>");
                            }
                            webbsw.WriteLine("\t\t\t</p>");
                        }

                        webbsw.WriteLine("\t\t\t<footer>Senaste uppdatering: " + DateTime.Now.ToString() + "</footer>");
                        webbsw.WriteLine("\t\t</div>");
                        webbsw.WriteLine("\t</body>");
                        webbsw.WriteLine("</html>");
                        // Flush before rewinding, for the same reason as with the category pages.
                        webbsw.Flush();

                        // The index is uploaded last as index.htm in the season sub-folder. Its
                        // links therefore point at category files already sent in this run.
                        if (client != null)
                        {
                            webbmeso.Position = 0;
                            client.UploadStream(webbmeso, Settings.FTPFolder + urlFolderYear.ToString() + "-" + (urlFolderYear + 1) + "/" + urlSubFolder + "/index.htm", FluentFTP.FtpRemoteExists.Overwrite, true);
                        }
                        if (!string.IsNullOrEmpty(HTMLfolder))
                        {
                            using (Stream file = File.Create(HTMLfolder + "\\index.htm"))
                            {
                                webbmeso.Position = 0;
                                webbmeso.CopyTo(file);
                            }
                        }

                        // After an FTP export the user is offered to open the published page, and
                        // No is the default button.
                        if (client != null)
                        {
                            string WebbPlatsURL = "https://competitions.example/star/" + urlFolderYear.ToString() + "-" + (urlFolderYear + 1) + "/" + urlSubFolder + "/index.htm";
                            if (MessageBox.Show("Tävlingen är nu exporterad och finns tillgänglig på adressen nedan\n" + WebbPlatsURL + "\n\nVill du öppna sidan?", "Export webbsida", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                Process.Start(WebbPlatsURL);
                        }

                        // A local export offers to open the folder in Explorer. When both
                        // destinations are used, the two prompts appear one after the other.
                        if (!string.IsNullOrEmpty(HTMLfolder))
                            if (MessageBox.Show("Tävlingen är nu exporterad och finns tillgänglig i mappen nedan\n" + HTMLfolder + "\n\nVill du öppna mappen?", "Export webbsida", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                Process.Start("explorer.exe", HTMLfolder);
                        }
                }
                else
                {
                    // Reached when the data set has no tables or no competition rows; no page is
                    // built or written.
                    Logger.Warn("Fanns ingen tävling att exportera");
                    MessageBox.Show("Fanns ingen tävling att exportera", "Export webbsida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                // Any failure ends here, whether a refused association competition, a missing
                // value, an FTP error or a file error. Files uploaded or written before the
                // failure stay in place.
                Logger.Error(ex, "Fel vid skapande av webbsida");
                MessageBox.Show("Fel vid skapande av webbsida\n" + ex.Message, "Export webbsida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Hides the progress strip whether the export finished, was refused or failed.
                statusStrip1.Visible = false;
            }
        }
    }
}
