/*
 * Imports a saved wizard JSON file into the local SQLite database as one transaction on the shared
 * connection `con`. It first checks that the file's event and competition fit what the database
 * already holds. It then writes the event link, finds or creates the competition row, and for each
 * category finds or creates a CATEGORY row from BASEDATA. For each category it also writes judges
 * and per-segment times, and finds or creates every participant before updating its fields. One
 * command object is reused throughout, so its text and parameters are rebuilt for each statement.
 * Three checks run before commit, and any exception shows an error and skips the commit, so
 * nothing from the file is kept.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace StarFS
{
    public partial class FormStarFS : Form
    {
        private void loadWizard(string Filename)
        {
            try
            {
                // The file is parsed as a dynamic JObject, so every property read below is
                // resolved at run time; a missing or mistyped property surfaces as an exception
                // and lands in the catch block.
                dynamic wizardRoot = JObject.Parse(System.IO.File.ReadAllText(Filename));
                // Files not flagged as a star competition are refused before any database work
                // starts.
                if (!(bool)wizardRoot.IsStarComp) throw new NotSupportedException("Den sparade filen är inte för en stjärntävling");
                // All writes below share this transaction; it is committed only after every
                // category, participant and check has passed, and disposing it without commit
                // rolls the whole import back.
                using (var dbTransaction = con.BeginTransaction())
                {
                    // One command serves every query and update in the import; where a new lookup
                    // follows, Parameters.Clear runs first so bindings from the previous statement
                    // are not carried along.
                    using (var dbCommand = new System.Data.SQLite.SQLiteCommand(con))
                    {
                        // Empty strings here mean "nothing stored yet" and act as the sentinel in
                        // the consistency checks below.
                        string EventId = string.Empty;
                        string CompId = string.Empty;
                        // Only the first EVENT row is read; with an empty table EventId stays
                        // empty.
                        dbCommand.CommandText = "SELECT INDTA_ID FROM EVENT";
                        using (var dbDataReader = dbCommand.ExecuteReader())
                        {
                            if (dbDataReader.HasRows)
                            {
                                dbDataReader.Read();
                                EventId = DBGetString(dbDataReader, 0);
                            }
                            dbDataReader.Close();
                        }
                        // ORDER BY makes this the lowest stored competition id, which is compared
                        // with the file's competition below.
                        dbCommand.CommandText = "SELECT INDTA_ID FROM COMPETITION ORDER BY INDTA_ID";
                        using (var dbDataReader = dbCommand.ExecuteReader())
                        {
                            if (dbDataReader.HasRows)
                            {
                                dbDataReader.Read();
                                CompId = DBGetString(dbDataReader, 0);
                            }
                            dbDataReader.Close();
                        }
                        // EVT_EXTDT holds two parts separated by '/': the first is the event part
                        // and the second the competition part; without a '/' the [1] index throws
                        // and the import is aborted.
                        string EvtInd = wizardRoot.Event.EVT_EXTDT;
                        string EventIndTAId = string.Empty;
                        // An event id is built only when the two parts differ, e.g. "12/34" gives
                        // "evenemang/12", while "34/34" leaves EventIndTAId empty, meaning the
                        // competition stands alone without an event.
                        if (EvtInd.Split('/')[0] != EvtInd.Split('/')[1]) EventIndTAId = $"evenemang/{EvtInd.Split('/')[0]}";
                        string EventCompetitionName = wizardRoot.Event.EVT_LNAME;
                        // With "12/34" this yields "tavling/34"; the same string is the key used
                        // to find an existing COMPETITION row.
                        string CompetitionIndTAId = $"tavling/{EvtInd.Split('/')[1]}";
                        DateTime tempDate = (DateTime)wizardRoot.Event.EVT_BEGDAT;
                        // Dates are stored as yyyy-MM-dd text, the same format the participant
                        // birth dates use below.
                        string DateFrom = tempDate.ToString("yyyy-MM-dd");
                        tempDate = (DateTime)wizardRoot.Event.EVT_ENDDAT;
                        string DateTo = tempDate.ToString("yyyy-MM-dd");
                        string CompPlace = wizardRoot.Event.EVT_PLACE;
                        string CompRink = wizardRoot.Event.EVT_R1NAM;

                        // Case table: empty database passes; same non-empty event passes even for
                        // a different competition; a different stored event throws; no stored
                        // event but a different stored competition throws.
                        if (EventIndTAId != EventId)
                        {
                            // A non-empty stored event that differs from the file's event,
                            // including the case where the file has no event at all, is always
                            // rejected.
                            if (EventId != string.Empty) throw new NotSupportedException("Evenemang i filen stämmer inte med befintligt evenemang i databasen");
                            if (CompId != string.Empty && CompId != CompetitionIndTAId) throw new NotSupportedException("Tävling i filen stämmer inte med befintlig tävling i databasen (och de ingår inte i samma Evenemang)");
                        }
                        if (EventIndTAId == string.Empty && CompId != string.Empty && CompId != CompetitionIndTAId) throw new NotSupportedException("Tävling i filen stämmer inte med befintlig tävling i databasen (och de ingår inte i ett Evenemang)");

                        // EVENT_ID is fixed to 1, so the database is expected to hold a single
                        // event row; when none exists the update touches 0 rows and is only
                        // logged.
                        dbCommand.CommandText = "UPDATE EVENT SET\n" +
                            "INDTA_ID=$EventIndTAId\n" +
                            "WHERE EVENT_ID=1";
                        dbCommand.Parameters.AddWithValue("$EventIndTAId", EventIndTAId);
                        int rows = dbCommand.ExecuteNonQuery();
                        Logger.Debug("Uppdaterat event i databas {AntalPoster} poster", rows);

                        // compId 0 stands for "not found"; a match replaces it with the stored id.
                        int compId = 0;
                        // Clearing drops the $EventIndTAId binding from the event update before
                        // the new lookup.
                        dbCommand.Parameters.Clear();
                        dbCommand.CommandText = "SELECT COMPETITION_ID FROM COMPETITION WHERE INDTA_ID=$CompetitionIndTAId";
                        dbCommand.Parameters.AddWithValue("$CompetitionIndTAId", CompetitionIndTAId);
                        using (var dbDataReader = dbCommand.ExecuteReader())
                        {
                            if (dbDataReader.HasRows)
                            {
                                dbDataReader.Read();
                                compId = DBGetInt(dbDataReader, "COMPETITION_ID");
                            }
                            dbDataReader.Close();
                        }
                        dbCommand.Parameters.Clear();
                        // No competition with this external id yet, so a new id and row are
                        // created; otherwise the existing row is overwritten with the file's
                        // values.
                        if (compId == 0)
                        {
                            dbCommand.Parameters.Clear();
                            // Next id is the current maximum plus one, or 1 on an empty table,
                            // e.g. stored ids 1 and 2 give 3.
                            dbCommand.CommandText = "SELECT IFNULL(MAX(COMPETITION_ID),0)+1 FROM COMPETITION";
                            using (var dbDataReader = dbCommand.ExecuteReader())
                            {
                                if (dbDataReader.HasRows)
                                {
                                    dbDataReader.Read();
                                    compId = DBGetInt(dbDataReader, 0);
                                }
                                dbDataReader.Close();
                            }

                            // EVENT_ID is fixed to 1 to tie the competition to the single event
                            // row updated above.
                            dbCommand.CommandText = "INSERT INTO COMPETITION (COMPETITION_ID, EVENT_ID, COMPETITION_NAME, INDTA_ID, PLACE, RINK, DATE_FROM, DATE_TO) " +
                                "VALUES ($competitionId, 1, $CompetitionName, $CompetitionIndTAId, $Place, $Rink, $DateFrom, $DateTo)";
                            dbCommand.Parameters.AddWithValue("$competitionId", compId);
                            dbCommand.Parameters.AddWithValue("$CompetitionName", EventCompetitionName);
                            dbCommand.Parameters.AddWithValue("$CompetitionIndTAId", CompetitionIndTAId);
                            dbCommand.Parameters.AddWithValue("$Place", CompPlace);
                            dbCommand.Parameters.AddWithValue("$Rink", CompRink);
                            dbCommand.Parameters.AddWithValue("$DateFrom", DateFrom);
                            dbCommand.Parameters.AddWithValue("$DateTo", DateTo);

                            rows = dbCommand.ExecuteNonQuery();
                            Logger.Debug("Skapat post för tävling {Competition} poster", EventCompetitionName, CompetitionIndTAId, rows);
                        }
                        else
                        {
                            // Re-importing refreshes name, place, rink and dates of the existing
                            // row while keeping its COMPETITION_ID, so categories keep pointing at
                            // it.
                            dbCommand.CommandText = "UPDATE COMPETITION SET\n" +
                                "COMPETITION_NAME=$CompetitionName,\n" +
                                "INDTA_ID=$CompetitionIndTAId,\n" +
                                "PLACE=$Place,\n" +
                                "RINK=$Rink,\n" +
                                "DATE_FROM=$DateFrom,\n" +
                                "DATE_TO=$DateTo\n" +
                                "WHERE COMPETITION_ID=$competitionId";
                            dbCommand.Parameters.AddWithValue("$competitionId", compId);
                            dbCommand.Parameters.AddWithValue("$CompetitionName", EventCompetitionName);
                            dbCommand.Parameters.AddWithValue("$CompetitionIndTAId", CompetitionIndTAId);
                            dbCommand.Parameters.AddWithValue("$Place", CompPlace);
                            dbCommand.Parameters.AddWithValue("$Rink", CompRink);
                            dbCommand.Parameters.AddWithValue("$DateFrom", DateFrom);
                            dbCommand.Parameters.AddWithValue("$DateTo", DateTo);
                            rows = dbCommand.ExecuteNonQuery();
                            Logger.Debug("Uppdaterat tävling i databas {AntalPoster} poster", rows);
                        }


                        // Each category in the file is matched to a CATEGORY row, creating it from
                        // BASEDATA when needed, then its judges, times and participants are
                        // written.
                        foreach (var c in wizardRoot.Event.Categories)
                        {
                            string CategoryName = c.CAT_NAME;
                            string Discipline = c.CAT_EXTDT;
                            // Only the text before the first ';' is kept as discipline, e.g.
                            // "abc;def" gives "abc"; with no ';' IndexOf returns -1, Substring
                            // throws and the import is aborted.
                            Discipline = Discipline.Substring(0, Discipline.IndexOf(";"));
                            int categoryId = 0;
                            dbCommand.Parameters.Clear();
                            // The match goes through BASEDATA by category name and discipline; the
                            // CATEGORY row found this way carries the BASEDATA CATEGORY_ID.
                            dbCommand.CommandText = $"SELECT BD.CATEGORY_ID FROM CATEGORY C\n" +
                                "INNER JOIN BASEDATA BD ON BD.CATEGORY_ID=C.CATEGORY_ID\n" +
                                "WHERE BD.CATEGORY_NAME=$CategoryName AND BD.DISCIPLINE=$Discipline";
                            dbCommand.Parameters.AddWithValue("$CategoryName", CategoryName);
                            dbCommand.Parameters.AddWithValue("$Discipline", Discipline);
                            using (var dbDataReader = dbCommand.ExecuteReader())
                            {
                                if (dbDataReader.HasRows)
                                {
                                    dbDataReader.Read();
                                    categoryId = DBGetInt(dbDataReader, "CATEGORY_ID");
                                }
                                dbDataReader.Close();
                            }
                            // 8 is the warm-up group size used when BASEDATA has no value; segment
                            // data below overrides it anyway.
                            int WarmupGroupSize = 8;
                            // The category is not in CATEGORY yet, so its defaults are copied from
                            // BASEDATA and a new row is inserted under the same CATEGORY_ID.
                            if (categoryId == 0)
                            {
                                dbCommand.Parameters.Clear();
                                // Nu kom klass inte med i preeliminärt, så därför behöver vi göra en uppslageds mot basedata
                                dbCommand.CommandText = $"SELECT CATEGORY_ID, WARMUP_GROUP_SIZE, PROGRAM_TIME, WARMUP_TIME, JUDGE_TIME, RESURFACE_TIME FROM BASEDATA\n" +
                                    "WHERE CATEGORY_NAME=$CategoryName AND DISCIPLINE=$Discipline";
                                dbCommand.Parameters.AddWithValue("$CategoryName", CategoryName);
                                dbCommand.Parameters.AddWithValue("$Discipline", Discipline);
                                string ProgramTime = string.Empty, WarmupTime = string.Empty, JudgeTime = string.Empty, ResurfaceTime = string.Empty;
                                using (var dbDataReader = dbCommand.ExecuteReader())
                                {
                                    // A category/discipline pair absent from BASEDATA cannot be
                                    // created, so the whole import is aborted and rolled back.
                                    if (!dbDataReader.HasRows) throw new System.Data.ConstraintException($"Klass/Disciplin {CategoryName}/{Discipline} saknas i BaseDate. Importen avbryts");
                                    dbDataReader.Read();
                                    categoryId = DBGetInt(dbDataReader, "CATEGORY_ID");
                                    // 8 is passed as the fallback argument for the warm-up group
                                    // size.
                                    WarmupGroupSize = DBGetInt(dbDataReader, "WARMUP_GROUP_SIZE", 8);
                                    ProgramTime = DBGetString(dbDataReader, "PROGRAM_TIME");
                                    WarmupTime = DBGetString(dbDataReader, "WARMUP_TIME");
                                    JudgeTime = DBGetString(dbDataReader, "JUDGE_TIME");
                                    ResurfaceTime = DBGetString(dbDataReader, "RESURFACE_TIME");
                                }

                                // The new CATEGORY row reuses the BASEDATA CATEGORY_ID and hangs
                                // under the competition found or created above; judges and times
                                // are filled in by the updates that follow.
                                dbCommand.CommandText = "INSERT INTO CATEGORY (CATEGORY_ID, COMPETITION_ID, " +
                                    "WARMUP_GROUP_SIZE, " +
                                    "PROGRAM_TIME, WARMUP_TIME, JUDGE_TIME, RESURFACE_TIME) " +
                                    "VALUES ($categoryId, $competitionId, " +
                                    "$WarmupGroupSize, " +
                                    "$ProgramTime, $WarmupTime, $JudgeTime, $ResurfaceTime)";
                                dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                dbCommand.Parameters.AddWithValue("$competitionId", compId);
                                dbCommand.Parameters.AddWithValue("$WarmupGroupSize", WarmupGroupSize);
                                dbCommand.Parameters.AddWithValue("$ProgramTime", ProgramTime);
                                dbCommand.Parameters.AddWithValue("$JudgeTime", JudgeTime);
                                dbCommand.Parameters.AddWithValue("$WarmupTime", WarmupTime);
                                dbCommand.Parameters.AddWithValue("$ResurfaceTime", ResurfaceTime);

                                // The reader above is disposed by its using block before this
                                // insert runs on the same command.
                                rows = dbCommand.ExecuteNonQuery();
                                Logger.Debug("Skapat post för klass {Category} poster", CategoryName, Discipline, rows);
                            }


                            // Empty strings mean "no judge found"; the updates below run only for
                            // non-empty values, so a missing judge never blanks a stored one.
                            string judgeName_1 = string.Empty;
                            string judgeClub_1 = string.Empty;
                            string judgeName_2 = string.Empty;
                            string judgeClub_2 = string.Empty;
                            // Update judges on Category
                            foreach (var j in c.Judges)
                            {
                                // Every entry reached through the Parent's Judges list is scanned,
                                // and a later match overwrites an earlier one, so the last judge
                                // holding a role wins.
                                foreach (var judge in j.Parent.Judges)
                                {
                                    // "SKD" and "SKD+PD" both fill the first judge pair; "PD"
                                    // alone fills the second.
                                    if (judge.Role == "SKD" || judge.Role == "SKD+PD") //First judge group
                                    {
                                        judgeName_1 = judge.pct.PCT_CNAME;
                                        judgeClub_1 = judge.pct.club.PCT_CNAME;
                                    }
                                    if (judge.Role == "PD") //Second judge group
                                    {
                                        judgeName_2 = judge.pct.PCT_CNAME;
                                        judgeClub_2 = judge.pct.club.PCT_CNAME;
                                    }
                                }
                            }
                            // Name and club are written in separate updates, so each column
                            // changes only when the file supplies a value for it.
                            if (judgeName_1 != string.Empty)
                            {
                                dbCommand.CommandText = "UPDATE CATEGORY SET JUDGE_1_NAME=$Judge1Namn WHERE CATEGORY_ID=$categoryId";
                                dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                dbCommand.Parameters.AddWithValue("$Judge1Namn", judgeName_1);
                                rows = dbCommand.ExecuteNonQuery();
                                Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", rows, categoryId, judgeName_1);
                            }
                            if (judgeClub_1 != string.Empty)
                            {
                                dbCommand.CommandText = "UPDATE CATEGORY SET JUDGE_1_CLUB=$Judge1Club WHERE CATEGORY_ID=$categoryId";
                                dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                dbCommand.Parameters.AddWithValue("$Judge1Club", judgeClub_1);
                                rows = dbCommand.ExecuteNonQuery();
                                Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", rows, categoryId, judgeClub_1);
                            }
                            if (judgeName_2 != string.Empty)
                            {
                                dbCommand.CommandText = "UPDATE CATEGORY SET JUDGE_2_NAME=$Judge2Namn WHERE CATEGORY_ID=$categoryId";
                                dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                dbCommand.Parameters.AddWithValue("$Judge2Namn", judgeName_2);
                                rows = dbCommand.ExecuteNonQuery();
                                Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", rows, categoryId, judgeName_2);
                            }
                            if (judgeClub_2 != string.Empty)
                            {
                                dbCommand.CommandText = "UPDATE CATEGORY SET JUDGE_2_CLUB=$Judge2Club WHERE CATEGORY_ID=$categoryId";
                                dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                dbCommand.Parameters.AddWithValue("$Judge2Club", judgeClub_2);
                                rows = dbCommand.ExecuteNonQuery();
                                Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", rows, categoryId, judgeClub_2);
                            }

                            //Update times on category
                            foreach (var s in c.Segments)
                            {
                                // The segment's maximum warm-up group size replaces the BASEDATA
                                // default for the category.
                                WarmupGroupSize = s.MaxInWUG;
                                DateTime SegmentDayOfEvent = s.TimeSchedule.TIM_DATE;
                                DateTime SegmentSchedule = s.TimeSchedule.TIM_BEGTIM;
                                // The day comes from TIM_DATE and the clock time from TIM_BEGTIM,
                                // e.g. a TIM_BEGTIM of 14:30 gives that day at 14:30.
                                DateTime StartTime = SegmentDayOfEvent.Date.Add(SegmentSchedule.TimeOfDay);
                                // The first three characters are dropped, turning "hh:mm:ss" text
                                // such as "00:04:30" into "04:30"; these schedule values, not the
                                // BASEDATA ones, are written to the category.
                                string PrginSchedule = ((string)s.TimeSchedule.TIM_PERFOR).Substring(3);
                                string WarmupSchedule = ((string)s.TimeSchedule.TIM_WARMUP).Substring(3);
                                // A zero warm-up is stored as an empty string rather than "00:00".
                                if (WarmupSchedule == "00:00") WarmupSchedule = string.Empty;
                                string judgeSchedule = ((string)s.TimeSchedule.TIM_JUDFST).Substring(3);
                                string resurfaceschedule = ((string)s.TimeSchedule.TIM_RESURF).Substring(3);
                                dynamic breakTime = s.TimeSchedule.TIM_BEGTI2;
                                // breakTime is dynamic so it can hold either the file value or
                                // DBNull; a zero break is written as SQL NULL.
                                if (breakTime == "00:00:00") breakTime = DBNull.Value;

                                dynamic breakAfterGroup = s.TimeSchedule.TIM_LGSTWG;
                                // Group 0 means no break, which is stored as NULL.
                                if (breakAfterGroup == 0) breakAfterGroup = DBNull.Value;
                                string resurfaceAfterGroup = string.Empty;
                                string r1 = s.TimeSchedule.TIM_RAGNM1;
                                string r2 = s.TimeSchedule.TIM_RAGNM2;
                                string r3 = s.TimeSchedule.TIM_RAGNM3;
                                string r4 = s.TimeSchedule.TIM_RAGNM4;
                                string r5 = s.TimeSchedule.TIM_RAGNM5;
                                string r6 = s.TimeSchedule.TIM_RAGNM6;
                                string r7 = s.TimeSchedule.TIM_RAGNM7;
                                string r8 = s.TimeSchedule.TIM_RAGNM8;
                                string r9 = s.TimeSchedule.TIM_RAGNM9;
                                // Non-zero group numbers are joined with ';', e.g. r1 "0", r2 "3",
                                // r3 "5", rest "0" gives ";3;5".
                                if (r1 != "0") resurfaceAfterGroup = $"{r1}";
                                if (r2 != "0") resurfaceAfterGroup += $";{r2}";
                                if (r3 != "0") resurfaceAfterGroup += $";{r3}";
                                if (r4 != "0") resurfaceAfterGroup += $";{r4}";
                                if (r5 != "0") resurfaceAfterGroup += $";{r5}";
                                if (r6 != "0") resurfaceAfterGroup += $";{r6}";
                                if (r7 != "0") resurfaceAfterGroup += $";{r7}";
                                if (r8 != "0") resurfaceAfterGroup += $";{r8}";
                                if (r9 != "0") resurfaceAfterGroup += $";{r9}";
                                // Trimming removes the leading ';' left when r1 is "0", so the
                                // example above becomes "3;5"; all nine zero leaves an empty
                                // string.
                                resurfaceAfterGroup = resurfaceAfterGroup.TrimStart(';');

                                // Program, warm-up, judge and resurface times are bound to the
                                // segment schedule strings computed above.
                                dbCommand.CommandText = "UPDATE CATEGORY SET " +
                                    "START_TIME=$StartTime, WARMUP_GROUP_SIZE=$WarmupGroupSize, RESURFACE_AFTER_GROUP=$ResurfaceAfterGroup, " +
                                    "BREAK_AFTER_GROUP=$breakAfterGroup, BREAK_TIME=$breakTime, " +
                                    "PROGRAM_TIME=$ProgramTime, WARMUP_TIME=$WarmupTime, JUDGE_TIME=$JudgeTime, RESURFACE_TIME=$ResurfaceTime " +
                                    "\nWHERE CATEGORY_ID=$categoryId";
                                dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                dbCommand.Parameters.AddWithValue("$StartTime", StartTime);
                                dbCommand.Parameters.AddWithValue("$WarmupGroupSize", WarmupGroupSize);
                                dbCommand.Parameters.AddWithValue("$ResurfaceAfterGroup", resurfaceAfterGroup);
                                dbCommand.Parameters.AddWithValue("$breakAfterGroup", breakAfterGroup);
                                dbCommand.Parameters.AddWithValue("$breakTime", breakTime);
                                dbCommand.Parameters.AddWithValue("$ProgramTime", PrginSchedule);
                                dbCommand.Parameters.AddWithValue("$JudgeTime", judgeSchedule);
                                dbCommand.Parameters.AddWithValue("$WarmupTime", WarmupSchedule);
                                dbCommand.Parameters.AddWithValue("$ResurfaceTime", resurfaceschedule);
                                rows = dbCommand.ExecuteNonQuery();
                                Logger.Debug("Uppdaterat tider för klass {AntalPoster} poster", rows, categoryId);

                                // Only segments of type "F" supply start numbers for participants
                                // below.
                                string segmentType = s.SCP_TYPE;
                                // Participants in segment
                                foreach (var e in s.Participants)
                                {
                                    // PCT_EXTDT is the participant's external id, the primary key
                                    // used to find an existing row.
                                    string pIndTA = e.PersonCoupleTeam.PCT_EXTDT;
                                    tempDate = (DateTime)e.PersonCoupleTeam.PCT_BDAY;
                                    string BirthDate = tempDate.ToString("yyyy-MM-dd");
                                    // yyyy-MM-dd strings sort in date order, so the string compare
                                    // drops birth dates later than the fixed cutoff; an empty
                                    // BirthDate keeps the stored BIRTHDATE.
                                    if (string.Compare(BirthDate, "2022-01-01") > 0) BirthDate = string.Empty;
                                    string FirstName = e.PersonCoupleTeam.PCT_GNAME;
                                    string LastName = e.PersonCoupleTeam.PCT_FNAME;
                                    // Without given and family name the PCT_CNAME is used as first
                                    // name.
                                    if (string.IsNullOrEmpty(FirstName) && string.IsNullOrEmpty(LastName))
                                    {
                                        FirstName = e.PersonCoupleTeam.PCT_CNAME;
                                    }
                                    string musicTitle = e.PersonCoupleTeam.PCT_FSMNAM;
                                    string Coach = e.PersonCoupleTeam.PCT_COANAM;
                                    string ClubId = e.PAR_CLBID;
                                    string parId = e.PAR_ID;
                                    string ClubName = string.Empty;
                                    string ClubShortName = string.Empty;
                                    string StartNo = string.Empty;
                                    //Locate start number
                                    foreach (var perf in s.Performances)
                                    {
                                        if (perf.PAR_ID == parId)
                                        {
                                            if (segmentType == "F")
                                            {
                                                StartNo = perf.PRF_STNUM;
                                            }
                                        }
                                    }
                                    // The club is looked up by PAR_CLBID in BasicClubs; with no
                                    // match both club names stay empty.
                                    foreach (var i in wizardRoot.BasicClubs)
                                    {
                                        if (i.PCT_ID == ClubId)
                                        {
                                            ClubName = i.PCT_CNAME;
                                            ClubShortName = i.PCT_SNAME;
                                        }
                                    }
                                    int participantId = 0;
                                    dbCommand.Parameters.Clear();
                                    // First lookup: same category and same external id.
                                    dbCommand.CommandText = "SELECT PARTICIPANT_ID FROM PARTICIPANT WHERE CATEGORY_ID=$categoryId AND INDTA_ID=$pIndTAId";
                                    dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                    dbCommand.Parameters.AddWithValue("$pIndTAId", pIndTA);
                                    using (var dbDataReader = dbCommand.ExecuteReader())
                                    {
                                        if (dbDataReader.HasRows)
                                        {
                                            dbDataReader.Read();
                                            participantId = DBGetInt(dbDataReader, "PARTICIPANT_ID");
                                        }
                                        dbDataReader.Close();
                                    }
                                    // Second lookup when the external id is unknown: same
                                    // category, first name, last name and club name, so a row
                                    // stored earlier with another external id is reused and
                                    // re-keyed below.
                                    if (participantId == 0)
                                    {
                                        dbCommand.Parameters.Clear();
                                        dbCommand.CommandText = "SELECT PARTICIPANT_ID FROM PARTICIPANT WHERE CATEGORY_ID=$categoryId \n" +
                                            "AND FIRSTNAME=$FirstName AND LASTNAME=$LastName AND CLUBNAME=$ClubName";
                                        dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                        dbCommand.Parameters.AddWithValue("$FirstName", FirstName);
                                        dbCommand.Parameters.AddWithValue("$LastName", LastName);
                                        dbCommand.Parameters.AddWithValue("$ClubName", ClubName);
                                        using (var dbDataReader = dbCommand.ExecuteReader())
                                        {
                                            if (dbDataReader.HasRows)
                                            {
                                                dbDataReader.Read();
                                                participantId = DBGetInt(dbDataReader, "PARTICIPANT_ID");
                                            }
                                            dbDataReader.Close();
                                        }
                                    }
                                    if (participantId == 0)
                                    {
                                        dbCommand.Parameters.Clear();
                                        // New ids come from the maximum over all participants plus
                                        // one, not per category, e.g. stored ids up to 41 give 42.
                                        dbCommand.CommandText = "SELECT IFNULL(MAX(PARTICIPANT_ID),0)+1 FROM PARTICIPANT";
                                        using (var dbDataReader = dbCommand.ExecuteReader())
                                        {
                                            if (dbDataReader.HasRows)
                                            {
                                                dbDataReader.Read();
                                                participantId = DBGetInt(dbDataReader, 0);
                                            }
                                            dbDataReader.Close();
                                        }
                                        // The insert sets only the keys; every other column is
                                        // filled by the update that follows.
                                        dbCommand.CommandText = "INSERT INTO PARTICIPANT (PARTICIPANT_ID, CATEGORY_ID, INDTA_ID) " +
                                            "VALUES ($participantId, $categoryId, $IndTAId)";
                                        dbCommand.Parameters.AddWithValue("$participantId", participantId);
                                        dbCommand.Parameters.AddWithValue("$categoryId", categoryId);
                                        dbCommand.Parameters.AddWithValue("$IndTAId", pIndTA);
                                        rows = dbCommand.ExecuteNonQuery();
                                        Logger.Debug("Skapat post för deltagare {AntalPoster} poster", categoryId, participantId, rows);
                                    }


                                    // Birth date and start number clauses appear only when those
                                    // values are non-empty, and the matching parameters are added
                                    // only under the same conditions; both must change together.
                                    dbCommand.CommandText = "UPDATE PARTICIPANT SET INDTA_ID=$pIndTA, " +
                                        (BirthDate == string.Empty ? "" : "BIRTHDATE=$BirthDate, ") +
                                        (StartNo == string.Empty ? "" : "START_NO=$StartNo, ") +
                                        "FIRSTNAME=$FirstName, LASTNAME=$LastName, CLUBNAME=$ClubName, CLUBSHORTNAME=$ClubShortName, MUSIC=$Music, COACH=$Coach\n" +
                                        "WHERE PARTICIPANT_ID=$participantId";
                                    dbCommand.Parameters.AddWithValue("$participantId", participantId);
                                    // INDTA_ID is rewritten so a row found by name and club takes
                                    // on the file's external id.
                                    dbCommand.Parameters.AddWithValue("$pIndTA", pIndTA);
                                    if (BirthDate != string.Empty) dbCommand.Parameters.AddWithValue("$BirthDate", BirthDate);
                                    if (StartNo != string.Empty) dbCommand.Parameters.AddWithValue("$StartNo", StartNo);
                                    dbCommand.Parameters.AddWithValue("$FirstName", FirstName);
                                    dbCommand.Parameters.AddWithValue("$LastName", LastName);
                                    dbCommand.Parameters.AddWithValue("$ClubName", ClubName);
                                    dbCommand.Parameters.AddWithValue("$ClubShortName", ClubShortName);
                                    dbCommand.Parameters.AddWithValue("$Music", musicTitle);
                                    dbCommand.Parameters.AddWithValue("$Coach", Coach);
                                    rows = dbCommand.ExecuteNonQuery();
                                    Logger.Debug("Uppdaterat post för deltagare {AntalPoster} poster", rows, participantId, pIndTA, BirthDate, FirstName, LastName, ClubName, ClubShortName, musicTitle, Coach);
                                }
                            }
                        }
                        //Kontrollera antal deltagare
                        CheckIfThereAreToManyParticipants(dbCommand);
                        //Kontrollera att alla klasser har tidtagning
                        CheckThatStartTimesAreWithinCompetitionDates(dbCommand);
                        //Kontrollera att alla klasser har domare
                        CheckThatWeHaveJudgesInAllCategories(dbCommand);
                    }
                    // Commit is reached only when every step above succeeded.
                    dbTransaction.Commit();
                }
                // Shown only after a successful commit.
                MessageBox.Show("Import slutförd", "ISUWizard", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception rEx)
            {
                // Any failure, from file reading, JSON shape, string splitting, a consistency
                // check or SQL, ends here; the transaction was not committed, so the database
                // keeps its earlier state.
                Logger.Error(rEx, "Fel vid import av Sparad Wizard fil");
                MessageBox.Show($"Fel vid import av Sparad Wizard fil\n{rEx.Message}\n\nImport avbruten!", StarFS.Properties.Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
    }
}
