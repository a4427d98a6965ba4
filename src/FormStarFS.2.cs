/*
 * Builds the in-memory DataSet that reports read, by copying an SQLite database's element texts,
 * presentation texts, base data, events, competitions, categories and participants into seven
 * named DataTables. Category and participant rows also get values the database does not store:
 * participant counts, warm-up group counts, a shared warm-up start, an end time, each skater's
 * estimated start and end time, a total score and a capped placing. Categories are read in
 * start-time order, and each category runs its own participant query. The tables are added to the
 * DataSet only after every read succeeds. Two small helpers read text and attributes from XML
 * elements with a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace StarFS
{

    public partial class FormStarFS : Form
    {

        // Method to load datatables to feed report
        //-----------------------------------------
        public static DataSet LoadDataForReports(SQLiteConnection con)
        {
            // Created outside the try so that a DataSet is returned even on failure; if any read
            // throws, the catch runs before the tables are added, so the caller gets a DataSet
            // with no tables.
            var TablesToReports = new DataSet();

            Logger.Trace("LoadDataForReports");
            try
            {
                // Create a table to contain the element text
                //--------------------------------------------
                var TableElements = new DataTable("ELEMENT");
                // DISCIPLINE plus ROW locate one line of element text; rows are loaded already
                // sorted by both.
                TableElements.Columns.Add("DISCIPLINE", typeof(string));
                TableElements.Columns.Add("ROW", typeof(int));
                TableElements.Columns.Add("ELEMENT_TEXT", typeof(string));

                // Create a table to contain the presentation text
                //--------------------------------------------
                var TablePresentation = new DataTable("PRESENTATION");
                // Same layout as ELEMENT, but holds the presentation texts.
                TablePresentation.Columns.Add("DISCIPLINE", typeof(string));
                TablePresentation.Columns.Add("ROW", typeof(int));
                TablePresentation.Columns.Add("PRESENTATION_TEXT", typeof(string));

                // Create the base data table
                //--------------------------------------------
                var TableBasedata = new DataTable("BASEDATA");
                // One row per category with its name and discipline; PROTOCOL falls back to 3 when
                // the column is empty.
                TableBasedata.Columns.Add("CATEGORY_ID", typeof(int));
                TableBasedata.Columns.Add("CATEGORY_NAME", typeof(string));
                TableBasedata.Columns.Add("DISCIPLINE", typeof(string));
                TableBasedata.Columns.Add("PROTOCOL", typeof(int));

                // Create the event data table
                //-----------------------------------------
                var TableEvent = new DataTable("EVENT");
                // Events keep their own id, a name and an INDTA_ID text as read.
                TableEvent.Columns.Add("EVENT_ID", typeof(int));
                TableEvent.Columns.Add("EVENT_NAME", typeof(string));
                TableEvent.Columns.Add("INDTA_ID", typeof(string));

                // Create the competition data table
                //-----------------------------------------
                var TableCompetition = new DataTable("COMPETITION");
                // EVENT_ID links a competition to its row in EVENT; the two dates are parsed from
                // text by DateTimeTrim.
                TableCompetition.Columns.Add("COMPETITION_ID", typeof(int));
                TableCompetition.Columns.Add("EVENT_ID", typeof(int));
                TableCompetition.Columns.Add("COMPETITION_NAME", typeof(string));
                TableCompetition.Columns.Add("INDTA_ID", typeof(string));
                TableCompetition.Columns.Add("PLACE", typeof(string));
                TableCompetition.Columns.Add("RINK", typeof(string));
                // DATE_FROM and DATE_TO are typed DateTime, so whatever DateTimeTrim returns for
                // an empty or odd string is what lands here.
                TableCompetition.Columns.Add("DATE_FROM", typeof(DateTime));
                TableCompetition.Columns.Add("DATE_TO", typeof(DateTime));


                // Create the category data table
                //-----------------------------------------
                var TableCategory = new DataTable("CATEGORY");
                {
                    // The first columns mirror CATEGORY in the database; the columns from
                    // NrOfParticipants on are computed in the category loop below.
                    TableCategory.Columns.Add("CATEGORY_ID", typeof(int));
                    TableCategory.Columns.Add("COMPETITION_ID", typeof(int));
                    TableCategory.Columns.Add("START_TIME", typeof(DateTime));
                    TableCategory.Columns.Add("WARMUP_GROUP_SIZE", typeof(int));
                    // Held as text because it is a ';'-separated list of warm-up group numbers
                    // that are followed by resurfacing.
                    TableCategory.Columns.Add("RESURFACE_AFTER_GROUP", typeof(string));
                    TableCategory.Columns.Add("BREAK_AFTER_GROUP", typeof(int));
                    // The time columns hold TimeTrim results, and their hour, minute and second
                    // parts are later used as durations, not clock times (BREAK_TIME is the
                    // exception, see the participant loop).
                    TableCategory.Columns.Add("BREAK_TIME", typeof(DateTime));
                    TableCategory.Columns.Add("PROGRAM_TIME", typeof(DateTime));
                    TableCategory.Columns.Add("WARMUP_TIME", typeof(DateTime));
                    TableCategory.Columns.Add("JUDGE_TIME", typeof(DateTime));
                    TableCategory.Columns.Add("RESURFACE_TIME", typeof(DateTime));
                    TableCategory.Columns.Add("JUDGE_1_NAME", typeof(string));
                    TableCategory.Columns.Add("JUDGE_1_CLUB", typeof(string));
                    TableCategory.Columns.Add("JUDGE_2_NAME", typeof(string));
                    TableCategory.Columns.Add("JUDGE_2_CLUB", typeof(string));
                    TableCategory.Columns.Add("CATEGORY_NAME", typeof(string));
                    TableCategory.Columns.Add("DISCIPLINE", typeof(string));
                    TableCategory.Columns.Add("PROTOCOL", typeof(int));
                    // Counts every participant of the category, withdrawn or not, while NrStarted
                    // leaves out those marked withdrawn.
                    TableCategory.Columns.Add("NrOfParticipants", typeof(int));
                    TableCategory.Columns.Add("StartFirstWarmupGroup", typeof(DateTime));
                    TableCategory.Columns.Add("NrOfWarmupGroups", typeof(int));
                    TableCategory.Columns.Add("EndTime", typeof(DateTime));
                    // Stays DBNull unless at least two categories share the same first warm-up
                    // start; then it holds their names joined with ", ".
                    TableCategory.Columns.Add("CategoriesWithSameWG", typeof(string));
                    TableCategory.Columns.Add("NrStarted", typeof(int));
                }


                // Create the participant data table
                //-----------------------------------------
                var TableParticipant = new DataTable("PARTICIPANT");
                // One row per participant; the columns from WarmupGroup on are computed while the
                // rows are read.
                TableParticipant.Columns.Add("PARTICIPANT_ID", typeof(int));
                TableParticipant.Columns.Add("CATEGORY_ID", typeof(int));
                TableParticipant.Columns.Add("INDTA_ID", typeof(string));
                TableParticipant.Columns.Add("BIRTHDATE", typeof(string));
                // Read as stored, except that a participant without a start number is written with
                // -1 here.
                TableParticipant.Columns.Add("WITHDRAWN", typeof(int));
                TableParticipant.Columns.Add("START_NO", typeof(int));
                TableParticipant.Columns.Add("FIRSTNAME", typeof(string));
                TableParticipant.Columns.Add("LASTNAME", typeof(string));
                TableParticipant.Columns.Add("CLUBNAME", typeof(string));
                TableParticipant.Columns.Add("CLUBSHORTNAME", typeof(string));
                TableParticipant.Columns.Add("MUSIC", typeof(string));
                TableParticipant.Columns.Add("COACH", typeof(string));
                TableParticipant.Columns.Add("ELEMENTSCORE", typeof(string));
                TableParticipant.Columns.Add("PRESENTATIONSCORE", typeof(string));
                TableParticipant.Columns.Add("COMMENT", typeof(string));
                TableParticipant.Columns.Add("GOOD", typeof(string));
                TableParticipant.Columns.Add("PRACTICE", typeof(string));
                // StartTime and EndTime are estimated times for this skater, chained from the
                // previous skater's end.
                TableParticipant.Columns.Add("WarmupGroup", typeof(int));
                TableParticipant.Columns.Add("StartTime", typeof(DateTime));
                TableParticipant.Columns.Add("EndTime", typeof(DateTime));
                // TotalScore and SkatingSkill come from digit sums done in SQL; Place is the SQL
                // rank after capping and the 9999 marker.
                TableParticipant.Columns.Add("TotalScore", typeof(int));
                TableParticipant.Columns.Add("SkatingSkill", typeof(int));
                TableParticipant.Columns.Add("Place", typeof(int));


                Logger.Trace("Ladda texter för Element");
                using (var cmd = new SQLiteCommand(con))
                {
                    // Ordering by DISCIPLINE then ROW keeps the texts for each discipline together
                    // and in row order for the report.
                    cmd.CommandText = "SELECT * FROM ELEMENT ORDER BY DISCIPLINE, ROW";

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            DataRow row = TableElements.NewRow();
                            // Each missing value is replaced by "" or 0 through the DBGetString
                            // and DBGetInt defaults, so the typed columns never receive DBNull
                            // from here.
                            row["DISCIPLINE"] = DBGetString(reader, "DISCIPLINE", "");
                            row["ROW"] = DBGetInt(reader, "ROW", 0);
                            row["ELEMENT_TEXT"] = DBGetString(reader, "ELEMENT_TEXT", "");
                            TableElements.Rows.Add(row);
                        }
                }

                Logger.Trace("Ladda texter för Presentation");
                using (var cmd = new SQLiteCommand(con))
                {
                    cmd.CommandText = "SELECT * FROM PRESENTATION ORDER BY DISCIPLINE, ROW";

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            DataRow row = TablePresentation.NewRow();
                            row["DISCIPLINE"] = DBGetString(reader, "DISCIPLINE", "");
                            row["ROW"] = DBGetInt(reader, "ROW", 0);
                            row["PRESENTATION_TEXT"] = DBGetString(reader, "PRESENTATION_TEXT", "");
                            TablePresentation.Rows.Add(row);
                        }
                }

                // Ladda grunddata för en Category
                //------------------------------------------------
                using (var cmd = new SQLiteCommand(con))
                {
                    // No ORDER BY, so base data rows keep the database's own order.
                    cmd.CommandText = "SELECT * FROM BASEDATA";

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            int CategoryId = DBGetInt(reader, "CATEGORY_ID", 0);
                            Logger.Trace("Ladda event {Id}", CategoryId);
                            DataRow row = TableBasedata.NewRow();
                            row["CATEGORY_ID"] = CategoryId;
                            row["CATEGORY_NAME"] = DBGetString(reader, "CATEGORY_NAME", "");
                            row["DISCIPLINE"] = DBGetString(reader, "DISCIPLINE", "");
                            // A category with no stored protocol gets 3.
                            row["PROTOCOL"] = DBGetInt(reader, "PROTOCOL", 3);
                            TableBasedata.Rows.Add(row);
                        }
                }

                // Ladda event
                //------------------------------------------------
                using (var cmd = new SQLiteCommand(con))
                {
                    // Events are copied one-to-one with no filtering.
                    cmd.CommandText = "SELECT * FROM EVENT";

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            int EventId = DBGetInt(reader, "EVENT_ID", 0);
                            Logger.Trace("Ladda event {Id}", EventId);
                            var row = TableEvent.NewRow();
                            row["EVENT_ID"] = EventId;
                            row["EVENT_NAME"] = DBGetString(reader, "EVENT_NAME", "");
                            row["INDTA_ID"] = DBGetString(reader, "INDTA_ID", "");
                            TableEvent.Rows.Add(row);
                        }
                }

                // Ladda competition
                //------------------------------------------------
                using (var cmd = new SQLiteCommand(con))
                {
                    // Competitions are copied one-to-one; their dates are converted below.
                    cmd.CommandText = "SELECT * FROM COMPETITION";

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            int CompetitionId = DBGetInt(reader, "COMPETITION_ID", 0);

                            Logger.Trace("Ladda competition {Id}", CompetitionId);
                            DataRow row = TableCompetition.NewRow();
                            row["COMPETITION_ID"] = CompetitionId;
                            row["EVENT_ID"] = DBGetInt(reader, "EVENT_ID", 0);
                            row["COMPETITION_NAME"] = DBGetString(reader, "COMPETITION_NAME", "");
                            row["INDTA_ID"] = DBGetString(reader, "INDTA_ID", "");
                            row["PLACE"] = DBGetString(reader, "PLACE", "");
                            row["RINK"] = DBGetString(reader, "RINK", "");
                            // Dates arrive as text and are turned into DateTime by DateTimeTrim
                            // before storing.
                            row["DATE_FROM"] = DateTimeTrim(DBGetString(reader, "DATE_FROM", ""));
                            row["DATE_TO"] = DateTimeTrim(DBGetString(reader, "DATE_TO", ""));
                            TableCompetition.Rows.Add(row);
                        }
                }

                // Ladda categories
                //------------------------------------------------
                using (var cmd = new SQLiteCommand(con))
                {
                    // A category whose WARMUP_TIME is NULL, '00:00' or '' borrows from the latest
                    // earlier category (by START_TIME) that has a real warm-up time:
                    // StartFirstWarmupGroup becomes that category's START_TIME and WARMUP_TIME
                    // becomes its warm-up time. For example, A starts 09:00 with warm-up 00:06 and
                    // B starts 09:30 with '00:00'; B gets StartFirstWarmupGroup 09:00 and
                    // WARMUP_TIME 00:06. A category with its own warm-up gets its own START_TIME.
                    // NrStarted treats a NULL WITHDRAWN as 0, so only rows with WITHDRAWN = 1 are
                    // left out.
                    cmd.CommandText =
                        @"SELECT CATEGORY_ID, COMPETITION_ID, START_TIME, WARMUP_GROUP_SIZE, 
RESURFACE_AFTER_GROUP, BREAK_AFTER_GROUP, BREAK_TIME, PROGRAM_TIME, JUDGE_TIME, RESURFACE_TIME, 
JUDGE_1_NAME, JUDGE_1_CLUB, JUDGE_2_NAME, JUDGE_2_CLUB,
(SELECT COUNT(*) FROM PARTICIPANT P WHERE P.CATEGORY_ID=C.CATEGORY_ID) AS NrOfParticipants,
(SELECT COUNT(*) FROM PARTICIPANT P WHERE P.CATEGORY_ID=C.CATEGORY_ID AND IFNULL(WITHDRAWN,0)<>1) AS NrStarted,
CASE WHEN WARMUP_TIME IS NULL OR WARMUP_TIME='00:00' OR WARMUP_TIME=''
THEN (SELECT MAX(C2.START_TIME) FROM CATEGORY C2 WHERE C2.START_TIME < C.START_TIME AND C2.WARMUP_TIME IS NOT NULL AND C2.WARMUP_TIME<>'00:00' AND C2.WARMUP_TIME<>'')
ELSE START_TIME
END AS StartFirstWarmupGroup,
CASE WHEN WARMUP_TIME IS NULL OR WARMUP_TIME='00:00' OR WARMUP_TIME=''
THEN (SELECT C3.WARMUP_TIME FROM CATEGORY C3 WHERE C3.START_TIME = (
CASE WHEN WARMUP_TIME IS NULL OR WARMUP_TIME = '00:00' OR WARMUP_TIME = ''
THEN (SELECT MAX(C2.START_TIME) FROM CATEGORY C2 WHERE C2.START_TIME < C.START_TIME AND C2.WARMUP_TIME IS NOT NULL AND C2.WARMUP_TIME <> '00:00' AND C2.WARMUP_TIME <> '')
ELSE START_TIME
END
) )
ELSE WARMUP_TIME
END AS WARMUP_TIME
FROM CATEGORY C
ORDER BY START_TIME";

                    // Categories are handled one by one in start-time order; each opens two more
                    // queries, one for categories sharing its warm-up and one for its
                    // participants.
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            int CategoryId = DBGetInt(reader, "CATEGORY_ID", 0);
                            Logger.Trace("Ladda category {Id}", CategoryId);

                            // These two are compared later: when they are equal, the category has
                            // its own warm-up and its first skater is pushed back by the warm-up
                            // time.
                            DateTime StartTime = DateTimeTrim(DBGetString(reader, "START_TIME", ""));
                            DateTime StartFirstWarmupGroup = DateTimeTrim(DBGetString(reader, "StartFirstWarmupGroup", ""));

                            int WarmupGroupSize = DBGetInt(reader, "WARMUP_GROUP_SIZE", 0);
                            int NrOfParticipants = DBGetInt(reader, "NrOfParticipants", 0);
                            // NrStarted drives the place cap, while NrOfParticipants drives the
                            // warm-up group count and the start-number-to-group mapping.
                            int NrStarted = DBGetInt(reader, "NrStarted", 0);


                            // Beräkna programvarv
                            int NrLaps = 0;
                            // With no starters NrLaps stays 0. For 1 to 3 starters it is one more
                            // than the count, e.g. 3 gives 4. From 4 up it is half the count
                            // (integer division) plus one, e.g. 7 gives 3 + 1 = 4 and 8 gives 5.
                            if (NrStarted > 0)
                            {
                                if (NrStarted <= 3)
                                    NrLaps = NrStarted + 1;
                                else
                                    NrLaps = NrStarted / 2 + 1;
                            }


                            // Beräkna antal uppvärmningsgrupper
                            int NrOfWarmupGroups = 0;
                            // Ceiling division, e.g. 11 participants in groups of 4 gives 3
                            // groups; a group size of 0 leaves the count at 0 instead of dividing
                            // by zero.
                            if (WarmupGroupSize != 0)
                                NrOfWarmupGroups = (int)Math.Ceiling((decimal)NrOfParticipants / WarmupGroupSize);

                            // The group number after which the break happens; 0 when not set.
                            int BreakAtWarmupgroup = DBGetInt(reader, "BREAK_AFTER_GROUP", 0);
                            // The break time is later used as a clock time on the category's day,
                            // unlike the other TimeTrim values, which are used as durations.
                            DateTime BreakTime = TimeTrim(DBGetString(reader, "BREAK_TIME", ""));
                            // This is the WARMUP_TIME from the query, so a category without its
                            // own warm-up carries the borrowed value.
                            DateTime WarmupTime = TimeTrim(DBGetString(reader, "WARMUP_TIME", ""));
                            DateTime ProgramTime = TimeTrim(DBGetString(reader, "PROGRAM_TIME", ""));
                            DateTime JudgingTime = TimeTrim(DBGetString(reader, "JUDGE_TIME", ""));
                            DateTime ResurfaceTime = TimeTrim(DBGetString(reader, "RESURFACE_TIME", ""));
                            // Kept as raw text; it is split on ';' both for the end-time
                            // calculation and for each group change below.
                            string strResurfaceWarmupgroups = DBGetString(reader, "RESURFACE_AFTER_GROUP", "");


                            // Kategoriposter skapas först...
                            DataRow row = TableCategory.NewRow();
                            row["CATEGORY_ID"] = CategoryId;
                            row["COMPETITION_ID"] = DBGetInt(reader, "COMPETITION_ID", 0);
                            row["START_TIME"] = StartTime;
                            row["WARMUP_GROUP_SIZE"] = WarmupGroupSize;
                            row["RESURFACE_AFTER_GROUP"] = strResurfaceWarmupgroups;
                            row["BREAK_AFTER_GROUP"] = BreakAtWarmupgroup;
                            // Gives the same value as BreakTime above, read again from the reader.
                            row["BREAK_TIME"] = TimeTrim(DBGetString(reader, "BREAK_TIME", ""));
                            row["PROGRAM_TIME"] = ProgramTime;
                            row["WARMUP_TIME"] = WarmupTime;
                            row["JUDGE_TIME"] = JudgingTime;
                            row["RESURFACE_TIME"] = ResurfaceTime;
                            row["JUDGE_1_NAME"] = DBGetString(reader, "JUDGE_1_NAME", "");
                            row["JUDGE_1_CLUB"] = DBGetString(reader, "JUDGE_1_CLUB", "");
                            row["JUDGE_2_NAME"] = DBGetString(reader, "JUDGE_2_NAME", "");
                            row["JUDGE_2_CLUB"] = DBGetString(reader, "JUDGE_2_CLUB", "");
                            // The computed values are stored alongside the raw category columns so
                            // reports need no extra arithmetic.
                            row["NrOfParticipants"] = NrOfParticipants;
                            row["StartFirstWarmupGroup"] = StartFirstWarmupGroup;
                            row["NrOfWarmupGroups"] = NrOfWarmupGroups;


                            // Beräkna sluttid för kategorin
                            DateTime CategoryEndTime = CalculateCategoryEndTime(StartTime, NrOfParticipants, NrOfWarmupGroups, BreakAtWarmupgroup, WarmupTime, ProgramTime, JudgingTime, ResurfaceTime,
                                     strResurfaceWarmupgroups.Split(';'));
                            // The end time comes from CalculateCategoryEndTime, which gets the
                            // same inputs the participant loop uses, with the resurfacing list
                            // already split on ';'.
                            row["EndTime"] = CategoryEndTime;


                            // Lagra kategorisammanställningar
                            using (var WarmupGroupCommand = new SQLiteCommand(con))
                            {
                                // Om flera kategorier har samma uppvärmningstid så skall de grupperas
                                WarmupGroupCommand.CommandText = @"SELECT BD.CATEGORY_NAME, BD.DISCIPLINE, C.START_TIME,
CASE WHEN C.WARMUP_TIME IS NULL OR C.WARMUP_TIME = '00:00' OR C.WARMUP_TIME = ''
THEN (SELECT MAX(C2.START_TIME) FROM CATEGORY C2 WHERE C2.START_TIME < C.START_TIME AND C2.WARMUP_TIME IS NOT NULL AND C2.WARMUP_TIME <> '00:00' AND C2.WARMUP_TIME <> '')
ELSE C.START_TIME
END AS StartFirstWarmupGroup
FROM CATEGORY C
INNER JOIN BASEDATA BD ON BD.CATEGORY_ID=C.CATEGORY_ID
WHERE StartFirstWarmupGroup = $StartTime
ORDER BY START_TIME";

                                // The inner query repeats the StartFirstWarmupGroup rule and keeps
                                // only categories whose computed value equals this category's, so
                                // all categories sharing one warm-up are found, this one included.
                                WarmupGroupCommand.Parameters.AddWithValue("$StartTime", StartFirstWarmupGroup);
                                using (SQLiteDataReader WarmupGroupReader = WarmupGroupCommand.ExecuteReader())
                                {
                                    // Every category sharing the warm-up is listed, including the
                                    // current one, in start-time order.
                                    var CategoriesWithSameWG = new List<string>();

                                    while (WarmupGroupReader.Read())
                                        CategoriesWithSameWG.Add(DBGetString(WarmupGroupReader, "CATEGORY_NAME", ""));

                                    // A count of 1 means only the category itself matched, so the
                                    // column is left unset.
                                    if (CategoriesWithSameWG.Count > 1)
                                        row["CategoriesWithSameWG"] = string.Join(", ", CategoriesWithSameWG);
                                }
                            }

                            // The category row is added before its participants are read; none of
                            // the participant-derived values are written back to it.
                            TableCategory.Rows.Add(row);



                            // Initiera loopvariabler för start för deltagare
                            using (var participantCommand = new SQLiteCommand(con))
                            {

                                // The clock starts at the category's start time and is moved
                                // forward as each skater and each group change is handled.
                                DateTime StartOfCategory = StartTime;
                                // Only a category with its own warm-up pays for it here: warm-up
                                // duration plus 30 seconds, e.g. start 10:00:00 and warm-up
                                // 00:06:00 gives a first skater at 10:06:30. A category that
                                // borrows an earlier warm-up starts skating right at its start
                                // time.
                                if (StartTime == StartFirstWarmupGroup)
                                    StartOfCategory = StartOfCategory.AddSeconds(
                                         (WarmupTime.Hour * 60 * 60)
                                        + (WarmupTime.Minute * 60)
                                        + WarmupTime.Second + 30);


                                // Seeded with the group of start number 1, so the first skater
                                // does not count as a group change and no second warm-up is added.
                                int oldWarmupGroup = CalculateWGForStartNo(NrOfParticipants, WarmupGroupSize, 1);

                                // Sortera deltagare efter startnummer, klubb, efternamn och förnamn
                                participantCommand.CommandText =
                                    @"SELECT *, 
CAST(SUBSTR(ELEMENTSCORE, 1, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 2, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 3, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 4, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 5, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 6, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 7, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 8, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 1, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 2, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 3, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 4, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 5, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 6, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 7, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 8, 1) as integer)  AS TotalScore,
CAST(SUBSTR(PRESENTATIONSCORE, 1, 1) as integer) AS SkatingSkill,
RANK() OVER (PARTITION BY CATEGORY_ID ORDER BY
CAST(SUBSTR(ELEMENTSCORE, 1, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 2, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 3, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 4, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 5, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 6, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 7, 1) as integer) +
CAST(SUBSTR(ELEMENTSCORE, 8, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 1, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 2, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 3, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 4, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 5, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 6, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 7, 1) as integer) +
CAST(SUBSTR(PRESENTATIONSCORE, 8, 1) as integer) desc,
CAST(SUBSTR(PRESENTATIONSCORE, 1, 1) as integer) desc) AS Place
FROM PARTICIPANT P
WHERE CATEGORY_ID=$CategoryId
ORDER BY START_NO, CLUBNAME, LASTNAME, FIRSTNAME";
                                // The ranking partitions by CATEGORY_ID, but since the WHERE keeps
                                // one category, Place is the rank within this category only.
                                participantCommand.Parameters.AddWithValue("$CategoryId", CategoryId);

                                // Each of the 16 score terms takes one character of ELEMENTSCORE
                                // or PRESENTATIONSCORE and casts it to an integer; a position past
                                // the end gives an empty string, which casts to 0. For example
                                // ELEMENTSCORE "3221" and PRESENTATIONSCORE "21" give 3+2+2+1+2+1
                                // = 11. SkatingSkill is the first presentation digit. RANK orders
                                // by total, then skating skill, both descending, so tied skaters
                                // share a place and the next place is skipped.
                                using (SQLiteDataReader participantReader = participantCommand.ExecuteReader())
                                {
                                    // Counts rows read so far, starting at 1, so it equals the
                                    // row's position in start-number order.
                                    int cnt = 1;
                                    while (participantReader.Read())
                                    {
                                        DataRow participantRow = TableParticipant.NewRow();

                                        int ParticipantId = DBGetInt(participantReader, "PARTICIPANT_ID", 0);
                                        int StartNo = DBGetInt(participantReader, "START_NO", 0);
                                        int Withdrawn = DBGetInt(participantReader, "WITHDRAWN", 0);
                                        string strElemScore = DBGetString(participantReader, "ELEMENTSCORE", "");
                                        string strPresScore = DBGetString(participantReader, "PRESENTATIONSCORE", "");

                                        // "Ny" deltagare ändå inklusivt i tävlingen, sätt defaultväden
                                        // Ev små risker för problem ifall nya deltagare inlagda och har redan tävlingsnummer...
                                        if (StartNo == 0)
                                        {
                                            // START_NO 0 sorts before real numbers, so such rows
                                            // take positions 1, 2, ... in reading order.
                                            StartNo = cnt;
                                            // -1 marks such a participant; it still counts as
                                            // skating, because the timing test below is Withdrawn
                                            // <= 0.
                                            Withdrawn = -1;
                                        }

                                        // The group follows from the start number, so a
                                        // participant whose start number was just filled in from
                                        // cnt gets the group for that position.
                                        int WarmupGroup = CalculateWGForStartNo(NrOfParticipants, WarmupGroupSize, StartNo);
                                        // On a group change the steps run in this order:
                                        // resurfacing time if the group just finished is listed,
                                        // then the break, which sets the clock to BREAK_TIME on
                                        // the same date and so replaces anything added before it,
                                        // then the next warm-up plus 30 seconds. For example, if
                                        // group 1 ends at 10:40:00, is listed for resurfacing
                                        // (00:10:00) and is the break group with BREAK_TIME 11:00,
                                        // the clock becomes 11:00:00, then 11:06:30 after a
                                        // 00:06:00 warm-up.
                                        if (oldWarmupGroup != WarmupGroup)
                                        {
                                            // Lägg på spolning om så skall ske för aktuell uppvärmningsrunda
                                            if (Array.Exists(strResurfaceWarmupgroups.Split(';'), element => element == oldWarmupGroup.ToString()))
                                                StartOfCategory = StartOfCategory.AddSeconds(
                                                    (ResurfaceTime.Hour * 60 * 60)
                                                    + (ResurfaceTime.Minute * 60)
                                                    + ResurfaceTime.Second);

                                            // Lägg på pauser för pausomgång
                                            // BREAK_TIME is the clock time the break ends, on the
                                            // class's own day.
                                            if (BreakAtWarmupgroup == oldWarmupGroup)
                                                StartOfCategory = StartOfCategory.Date + BreakTime.TimeOfDay;

                                            // Each new group gets its own warm-up, with the same
                                            // 30-second gap as the first one.
                                            StartOfCategory = StartOfCategory.AddSeconds(
                                                (WarmupTime.Hour * 60 * 60)
                                                + (WarmupTime.Minute * 60)
                                                + WarmupTime.Second + 30);

                                            // Updated so the next skater in the same group
                                            // triggers no further additions.
                                            oldWarmupGroup = WarmupGroup;
                                        }


                                        // Beräkna sluttid för olika moment
                                        DateTime EndOfParticipant = StartOfCategory;
                                        // A skater with Withdrawn 1 gets an end time equal to the
                                        // start time, so the next skater starts at the same clock
                                        // time.
                                        if (Withdrawn <= 0)
                                        {
                                            // Program duration plus 30 seconds, then judging time,
                                            // e.g. start 10:06:30, program 00:03:00, judging
                                            // 00:01:00 gives 10:11:00.
                                            EndOfParticipant = EndOfParticipant.AddSeconds(
                                                 (ProgramTime.Hour * 60 * 60)
                                                + (ProgramTime.Minute * 60)
                                                + ProgramTime.Second
                                                + 30);

                                            EndOfParticipant = EndOfParticipant.AddSeconds(
                                                (JudgingTime.Hour * 60 * 60)
                                                + (JudgingTime.Minute * 60)
                                                + JudgingTime.Second);
                                        }

                                        // Lägg till rad med deltagaren
                                        {
                                            // Logs category and participant ids together as one
                                            // structured value.
                                            Logger.Trace(@"Ladda deltagare {deltagare}", new
                                            {
                                                Kategori = CategoryId,
                                                Deltagare = ParticipantId
                                            });
                                            participantRow["PARTICIPANT_ID"] = ParticipantId;
                                            participantRow["CATEGORY_ID"] = CategoryId;
                                            participantRow["INDTA_ID"] = DBGetString(participantReader, "INDTA_ID", "");
                                            participantRow["BIRTHDATE"] = DBGetString(participantReader, "BIRTHDATE", "");
                                            // Holds -1 for participants given a position-based
                                            // start number above, not the stored value.
                                            participantRow["WITHDRAWN"] = Withdrawn;
                                            participantRow["START_NO"] = StartNo;
                                            participantRow["FIRSTNAME"] = DBGetString(participantReader, "FIRSTNAME", "");
                                            participantRow["LASTNAME"] = DBGetString(participantReader, "LASTNAME", "");
                                            participantRow["CLUBNAME"] = DBGetString(participantReader, "CLUBNAME", "");
                                            participantRow["CLUBSHORTNAME"] = DBGetString(participantReader, "CLUBSHORTNAME", "");
                                            participantRow["MUSIC"] = DBGetString(participantReader, "MUSIC", "");
                                            participantRow["COACH"] = DBGetString(participantReader, "COACH", "");
                                            participantRow["ELEMENTSCORE"] = strElemScore;
                                            participantRow["PRESENTATIONSCORE"] = strPresScore;
                                            participantRow["COMMENT"] = DBGetString(participantReader, "COMMENT", "");
                                            participantRow["GOOD"] = DBGetString(participantReader, "GOOD", "");
                                            participantRow["PRACTICE"] = DBGetString(participantReader, "PRACTICE", "");
                                            // Group and times are the computed ones, so a
                                            // reordered or renumbered list shifts every later
                                            // time.
                                            participantRow["WarmupGroup"] = WarmupGroup;
                                            participantRow["StartTime"] = StartOfCategory;
                                            participantRow["EndTime"] = EndOfParticipant;

                                            // Missing or non-numeric score text adds 0, so a
                                            // skater with no marks gets a total of 0.
                                            int TotalScore = DBGetInt(participantReader, "TotalScore", 0);
                                            participantRow["TotalScore"] = TotalScore;
                                            participantRow["SkatingSkill"] = DBGetInt(participantReader, "SkatingSkill", 0);

                                            // Raw rank from the SQL window function before
                                            // capping.
                                            int PlaceTmp = DBGetInt(participantReader, "Place", 0);
                                            // Places beyond NrLaps are all shown as NrLaps, e.g.
                                            // with 7 starters the ranks 5, 6 and 7 all become 4;
                                            // with NrStarted 0 every positive rank becomes 0.
                                            if (PlaceTmp > NrLaps)
                                                PlaceTmp = NrLaps;

                                            // Checked after the cap, so unscored and withdrawn
                                            // skaters end up with 9999 whatever their rank was.
                                            if (TotalScore == 0 || Withdrawn == 1)
                                                PlaceTmp = 9999; // Anger att ranken inte skall visas

                                            participantRow["Place"] = PlaceTmp;

                                            TableParticipant.Rows.Add(participantRow);

                                            // Nästa start börjar när förra avslutas inkl program
                                            StartOfCategory = EndOfParticipant;

                                            // Counts every row read, including those that already
                                            // had a start number.
                                            cnt += 1;

                                        }
                                    }
                                }
                            }
                        }
                }


                // Lägg till tabellerna
                //-------------------------
                TablesToReports.Tables.Add(TableElements);
                // The tables are added in a fixed order, and reports can find them by the names
                // given when each table was created.
                TablesToReports.Tables.Add(TablePresentation);
                TablesToReports.Tables.Add(TableBasedata);
                TablesToReports.Tables.Add(TableEvent);
                TablesToReports.Tables.Add(TableCompetition);
                TablesToReports.Tables.Add(TableCategory);
                TablesToReports.Tables.Add(TableParticipant);

                // Logs the row counts of three tables as one structured object.
                Logger.Debug("Laddat DataTables {NrOfRecords}", new { NrOfEvents = TableEvent.Rows.Count, NrOfCategories = TableCategory.Rows.Count, NrOfParticipants = TableParticipant.Rows.Count });

            }
            catch (Exception e)
            {
                // The error is logged and shown, not rethrown, so callers must cope with a DataSet
                // that has no tables.
                Logger.Error(e, "Fel vid uppladdning av data för utskrift");
                MessageBox.Show("Fel vid uppladdning av data för utskrift" + "\n"
                    + e.Message,
                    Properties.Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Either all seven filled tables or none.
            return TablesToReports;
        }

        /// <summary>
        /// Returns the text of a named child element, or the element's own text when ChildElement
        /// is null or empty; a null element or a missing child gives defaultValue.
        /// </summary>
        private static string GetXMLElement(XmlElement element, string ChildElement, string defaultValue = "")
        {
            string returnVal = defaultValue;
            if (element != null)
            {
                // The XmlElement indexer returns the first child element with that name, or null
                // when there is none, so later children with the same name are never read.
                if (string.IsNullOrEmpty(ChildElement))
                    returnVal = element.InnerText;
                else if (element[ChildElement] != null) returnVal = element[ChildElement].InnerText;
            }

            return returnVal;
        }

        /// <summary>
        /// Same lookup as GetXMLElement but returns an attribute; defaultValue is used only when
        /// the element or the child is missing.
        /// </summary>
        private static string GetXMLElementAttribute(XmlElement element, string ChildElement, string Attribute, string defaultValue = "")
        {
            string returnVal = defaultValue;
            if (element != null)
            {
                // XmlElement.GetAttribute returns an empty string, not defaultValue, when the
                // attribute is absent.
                if (string.IsNullOrEmpty(ChildElement))
                    returnVal = element.GetAttribute(Attribute);
                else if (element[ChildElement] != null) returnVal = element[ChildElement].GetAttribute(Attribute);
            }

            return returnVal;
        }
    }
}
