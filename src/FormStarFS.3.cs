/*
 * Imports an IndTA 2.0 entry XML file into the SQLite database on con. It reads the event and
 * competition headers and checks them against what is already stored. It then writes the event
 * row, the competition, and a category and participant row for each competing Team or Person. All
 * reads and writes run on one SQLiteCommand inside one transaction, and the command's parameter
 * collection carries over between statements, so it is cleared before the parameterised lookups.
 * New keys are the current maximum plus one. Three check methods run on the same command before
 * the commit, and any exception is logged and shown to the user, and the commit is then skipped.
 */
using NLog;
using System;
using System.Data.SQLite;
using System.Diagnostics;
using StarFS.Properties;
using System.Windows.Forms;
using System.Xml;

namespace StarFS
{
    /// <summary>
    ///     Programmets huvudform
    /// </summary>
    public partial class FormStarFS : Form
    {
        #region Stödfunktioner IndTA 2.0

        /// <summary>
        ///     Läsa in 'vanliga' IndTA 2.0 för anmälningar
        /// </summary>
        /// <param name="indTAFilename">Filnamn IndTA 2.0</param>
        private void LoadIndTA2(string indTAFilename)
        {
            var doc = new XmlDocument(){XmlResolver = null}; //Avstängd på grund av Säkerhetsverktyget Fortify upptäcker en säkerhetsbrist vid felaktig hantering av XML-tolk
            try
            {
                // A missing file or malformed XML throws here and ends in the catch block below,
                // before any transaction is opened.
                doc.Load(indTAFilename);

                // Without a root element the method does nothing at all, not even the completion
                // message.
                if (doc.DocumentElement != null)
                {
                    // Everything up to the Commit call below is one unit. An exception anywhere
                    // skips the commit, and disposing the transaction then undoes every write made
                    // so far.
                    using (var transaction = con.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(con))
                        {
                            // An empty string stands for "nothing stored yet" in the comparisons
                            // further down.
                            var existingEventIndTA = string.Empty;
                            var existingCompetitionIndTA = string.Empty;

                            // Only the first row returned is read, so the import treats the
                            // database as holding a single event.
                            cmd.CommandText = "SELECT INDTA_ID FROM EVENT";
                            using (SQLiteDataReader sdr = cmd.ExecuteReader())
                            {
                                if (sdr.HasRows)
                                {
                                    sdr.Read();
                                    // Column index 0 is INDTA_ID, and a missing value falls back
                                    // to the empty string.
                                    existingEventIndTA = DBGetString(sdr, 0, string.Empty);
                                }
                                sdr.Close();
                            }

                            // With several competitions stored, the ORDER BY makes the lowest
                            // INDTA_ID the one compared. For example, with ids "A12" and "B07"
                            // stored, "A12" is used.
                            cmd.CommandText = "SELECT INDTA_ID FROM COMPETITION ORDER BY INDTA_ID";
                            using (SQLiteDataReader sdr = cmd.ExecuteReader())
                            {
                                if (sdr.HasRows)
                                {
                                    sdr.Read();
                                    existingCompetitionIndTA = DBGetString(sdr, 0, string.Empty);
                                }
                                sdr.Close();
                            }

                            var eventName = string.Empty;
                            var eventIndTA = string.Empty;
                            // If the file has several EventHeader elements, the values from the
                            // last one are kept.
                            foreach (XmlNode node in doc.DocumentElement.GetElementsByTagName("EventHeader"))
                            {
                                eventName = GetXMLElement(node["EventName"], string.Empty);
                                eventIndTA = GetXMLElementAttribute((XmlElement)node, string.Empty, "Id");
                            }

                            // An event id containing "tavling" is treated as no event, so both the
                            // name and the id are blanked before the comparisons and the EVENT
                            // update.
                            if (eventIndTA.Contains("tavling"))
                            {
                                eventName = string.Empty;
                                eventIndTA = string.Empty;
                            }

                            var competitionName = string.Empty;
                            var competitionIndTA = string.Empty;
                            var competitionDateFrom = string.Empty;
                            var competitionDateTo = string.Empty;
                            var competitionPlace = string.Empty;
                            var competitionRink = string.Empty;
                            // As with the event header, the last CompetitionHeader wins. If there
                            // is none, competitionIndTA stays empty and the type check below never
                            // runs.
                            foreach (XmlNode node in doc.DocumentElement.GetElementsByTagName("CompetitionHeader"))
                            {
                                competitionName = GetXMLElement(node["CompetitionName"], string.Empty);
                                competitionIndTA = GetXMLElementAttribute((XmlElement)node, string.Empty, "Id");
                                competitionDateFrom = GetXMLElement(node["CompetitionDate"], string.Empty);
                                competitionDateTo = GetXMLElement(node["CompetitionEnd"], string.Empty);
                                competitionPlace = GetXMLElement(node["CompetitionPlace"], string.Empty);
                                competitionRink = GetXMLElement(node["CompetitionRink"], string.Empty);
                                var competitionType = GetXMLElement(node["CompetitionType"], string.Empty);
                                // The suffix keeps a club competition apart from a star
                                // competition that has the same Id attribute. For example, Id
                                // "4711" of type Föreningstävlingar is stored and looked up as
                                // "4711Föreningstävlingar".
                                if (competitionType == "Föreningstävlingar")
                                {
                                    competitionIndTA = competitionIndTA + "Föreningstävlingar";
                                }

                                // Any other competition type aborts the import before anything has
                                // been written.
                                if (competitionType != "Stjärntävling" && competitionType != "Föreningstävlingar")
                                {
                                    throw new System.NotSupportedException("Anmälningsfilen är inte för en stjärntävling eller föreningstävling");
                                }
                            }

                            // This block only runs when the file's event differs from the stored
                            // one. If the database already holds an event, any other event is
                            // refused. If it has no event yet, a file event is accepted only when
                            // the stored competition is empty or equal to the file's, so an
                            // existing competition can be attached to an event. A file carrying
                            // the same event as the database passes, whatever its competition,
                            // which lets several competitions share one event.
                            if (eventIndTA != existingEventIndTA)
                            {
                                if (existingEventIndTA != string.Empty)
                                {
                                    throw new System.NotSupportedException("Evenemang i anmälningsfilen stämmer inte med befintligt evenemang i databasen");
                                }
                                else if (existingCompetitionIndTA != string.Empty && existingCompetitionIndTA != competitionIndTA)
                                {
                                    throw new System.NotSupportedException("Tävling i anmälningsfilen stämmer inte med befintlig tävling i databasen (och de ingår inte i samma Evenemang)");
                                }
                            }

                            // This covers the case the block above lets through: no event in the
                            // file or the database, yet a stored competition that differs from the
                            // file's. For example, stored "C1" with file "C2" throws, and stored
                            // "C1" with file "C1" continues.
                            if (eventIndTA == string.Empty && existingCompetitionIndTA != string.Empty && existingCompetitionIndTA != competitionIndTA)
                            {// Inget evenemang och fel tävling
                                throw new System.NotSupportedException("Tävling i anmälningsfilen stämmer inte med befintlig tävling i databasen (och de ingår inte i ett Evenemang)");
                            }

                            // Lagra tävlingen
                            cmd.CommandText = "UPDATE EVENT SET\nEVENT_NAME=$EventName,\nINDTA_ID=$EventIndTAId\nWHERE EVENT_ID=1";
                            // The single event row is assumed to have EVENT_ID 1. Its name and id
                            // are overwritten with the file's values, which may be empty.
                            cmd.Parameters.AddWithValue("$EventName", eventName);
                            cmd.Parameters.AddWithValue("$EventIndTAId", eventIndTA);
                            var recordsAffected = cmd.ExecuteNonQuery();
                            Logger.Debug("Uppdaterat event i databas {AntalPoster} poster", recordsAffected);


                            int competitionId = 0;
                            // The event parameters are still attached to the command and are
                            // cleared before it is reused.
                            cmd.Parameters.Clear();
                            // The lookup uses the composed competition id, including any
                            // Föreningstävlingar suffix. This decides between inserting a new
                            // competition and updating the existing one.
                            cmd.CommandText = "SELECT COMPETITION_ID FROM COMPETITION WHERE INDTA_ID=$CompetitionIndTAId"; 
                            cmd.Parameters.AddWithValue("$CompetitionIndTAId", competitionIndTA);
                            using (SQLiteDataReader sdr = cmd.ExecuteReader())
                            {
                                if (sdr.HasRows)
                                {
                                    sdr.Read();
                                    competitionId = DBGetInt(sdr, "COMPETITION_ID", 0);
                                }
                                sdr.Close();
                            }
                            // The lookup's parameter is removed here, so both the insert and the
                            // update branch start with an empty collection.
                            cmd.Parameters.Clear();

                            if (competitionId == 0)
                            {
                                //Ny tävling
                                cmd.Parameters.Clear();
                                // The next key is the highest existing COMPETITION_ID plus one.
                                // With ids 1 and 2 stored this gives 3. For an empty table, IFNULL
                                // turns the NULL maximum into 0, giving 1.
                                cmd.CommandText = "SELECT IFNULL(MAX(COMPETITION_ID),0)+1 FROM COMPETITION";
                                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                                {
                                    if (sdr.HasRows)
                                    {
                                        sdr.Read();
                                        competitionId = DBGetInt(sdr, 0, 0); 
                                    }
                                    sdr.Close();
                                }

                                // Each new competition is tied to EVENT_ID 1, the row updated
                                // above.
                                cmd.CommandText = "INSERT INTO COMPETITION (COMPETITION_ID, EVENT_ID, COMPETITION_NAME, INDTA_ID, PLACE, RINK, DATE_FROM, DATE_TO) VALUES ($competitionId, 1, $CompetitionName, $CompetitionIndTAId, $Place, $Rink, $DateFrom, $DateTo)";
                                cmd.Parameters.AddWithValue("$competitionId", competitionId);
                                cmd.Parameters.AddWithValue("$CompetitionName", competitionName);
                                cmd.Parameters.AddWithValue("$CompetitionIndTAId", competitionIndTA);
                                cmd.Parameters.AddWithValue("$Place", competitionPlace);
                                cmd.Parameters.AddWithValue("$Rink", competitionRink);
                                cmd.Parameters.AddWithValue("$DateFrom", competitionDateFrom);
                                cmd.Parameters.AddWithValue("$DateTo", competitionDateTo);
                                recordsAffected = cmd.ExecuteNonQuery();
                                Logger.Debug("Skapat post för tävling {Competition} poster", competitionName, competitionIndTA, recordsAffected);
                            }
                            else
                            {
                                // Uppdatering av tävling
                                cmd.CommandText = "UPDATE COMPETITION SET\nCOMPETITION_NAME=$CompetitionName,\nINDTA_ID=$CompetitionIndTAId,\nPLACE=$Place,\nRINK=$Rink,\nDATE_FROM=$DateFrom,\nDATE_TO=$DateTo\nWHERE COMPETITION_ID=$competitionId";
                                // The competition keeps its COMPETITION_ID while its name, place,
                                // rink and dates are refreshed from the file.
                                cmd.Parameters.AddWithValue("$competitionId", competitionId);
                                cmd.Parameters.AddWithValue("$CompetitionName", competitionName);
                                cmd.Parameters.AddWithValue("$CompetitionIndTAId", competitionIndTA);
                                cmd.Parameters.AddWithValue("$Place", competitionPlace);
                                cmd.Parameters.AddWithValue("$Rink", competitionRink);
                                cmd.Parameters.AddWithValue("$DateFrom", competitionDateFrom);
                                cmd.Parameters.AddWithValue("$DateTo", competitionDateTo);
                                recordsAffected = cmd.ExecuteNonQuery();
                                Logger.Debug("Uppdaterat tävling i databas {AntalPoster} poster", recordsAffected);
                            }

                            // Klasser och deltagare
                            // Team and single skater entries, in file order. A Person inside
                            // a Team has no Class two levels up and is skipped below.
                            var memberList = doc.DocumentElement.SelectNodes("//*[local-name()='Team' or local-name()='Person']");

                            // Each iteration handles one entry. The grandparent node is expected
                            // to be the class-level element that holds Class, Discipline and
                            // Officials.
                            foreach (XmlNode node in memberList)
                            {
                                var categoryName = GetXMLElement(node.ParentNode.ParentNode["Class"], string.Empty);
                                var discipline = GetXMLElement(node.ParentNode.ParentNode["Discipline"], string.Empty);
                                // Entries with no class name, or in one of these listed classes,
                                // are skipped entirely, so no category, judge or participant data
                                // is written for them.
                                if (!(string.IsNullOrEmpty(categoryName) || categoryName == "Tränare" || categoryName == "Lagledare" || categoryName == "Avanmälan 1 program" || categoryName == "Avanmälan 2 program" || categoryName == "Reserver"))
                                {
                                    // Hämtar basdata
                                    var categoryId = 0;
                                    cmd.Parameters.Clear();
                                    // A category counts as existing only when a CATEGORY row has
                                    // the same CATEGORY_ID as the BASEDATA row for this class and
                                    // discipline. The query does not filter on competition, so a
                                    // category created by an earlier import is reused.
                                    cmd.CommandText = "SELECT BD.CATEGORY_ID FROM CATEGORY C\nINNER JOIN BASEDATA BD ON BD.CATEGORY_ID=C.CATEGORY_ID\nWHERE BD.CATEGORY_NAME=$CategoryName AND BD.DISCIPLINE=$Discipline";
                                    cmd.Parameters.AddWithValue("$CategoryName", categoryName);
                                    cmd.Parameters.AddWithValue("$Discipline", discipline);
                                    using (SQLiteDataReader sdr = cmd.ExecuteReader())
                                    {
                                        if (sdr.HasRows)
                                        {
                                            sdr.Read();
                                            categoryId = DBGetInt(sdr, "CATEGORY_ID", 0);
                                        }
                                        sdr.Close();
                                    }

                                    // A missing category is created from BASEDATA, which also
                                    // supplies its CATEGORY_ID. The value 8 is the group-size
                                    // fallback passed to DBGetInt.
                                    if (categoryId == 0)
                                    {
                                        var warmupGroupSize = 8;
                                        var programTime = string.Empty;
                                        var warmupTime = string.Empty;
                                        var judgeTime = string.Empty;
                                        var resurfaceTime = string.Empty;

                                        cmd.Parameters.Clear();
                                        cmd.CommandText = "SELECT CATEGORY_ID, WARMUP_GROUP_SIZE, PROGRAM_TIME, WARMUP_TIME, JUDGE_TIME, RESURFACE_TIME FROM BASEDATA\nWHERE CATEGORY_NAME=$CategoryName AND DISCIPLINE=$Discipline";
                                        cmd.Parameters.AddWithValue("$CategoryName", categoryName);
                                        cmd.Parameters.AddWithValue("$Discipline", discipline);
                                        using (SQLiteDataReader sdr = cmd.ExecuteReader())
                                        {
                                            // A class and discipline pair without base data aborts
                                            // the whole import, and the transaction is rolled back
                                            // with it.
                                            if (!sdr.HasRows)
                                            {
                                                throw new System.Data.ConstraintException("Klass/Disciplin " + categoryName + "/" + discipline + " saknas i BaseDate. Importen avbryts");
                                            }
                                            sdr.Read();
                                            categoryId = DBGetInt(sdr, "CATEGORY_ID", 0);
                                            warmupGroupSize = DBGetInt(sdr, "WARMUP_GROUP_SIZE", 8);
                                            programTime = DBGetString(sdr, "PROGRAM_TIME", string.Empty);
                                            warmupTime = DBGetString(sdr, "WARMUP_TIME", string.Empty);
                                            judgeTime = DBGetString(sdr, "JUDGE_TIME", string.Empty);
                                            resurfaceTime = DBGetString(sdr, "RESURFACE_TIME", string.Empty);
                                        }

                                        // Skapa category
                                        cmd.CommandText = "INSERT INTO CATEGORY (CATEGORY_ID, COMPETITION_ID, WARMUP_GROUP_SIZE, PROGRAM_TIME, WARMUP_TIME, JUDGE_TIME, RESURFACE_TIME) VALUES ($categoryId, $competitionId, $WarmupGroupSize, $ProgramTime, $WarmupTime, $JudgeTime, $ResurfaceTime)";
                                        // The new CATEGORY row reuses the BASEDATA CATEGORY_ID as
                                        // its key and links it to the competition found or created
                                        // above.
                                        cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                        cmd.Parameters.AddWithValue("$competitionId", competitionId);
                                        cmd.Parameters.AddWithValue("$WarmupGroupSize", warmupGroupSize);
                                        cmd.Parameters.AddWithValue("$ProgramTime", programTime);
                                        cmd.Parameters.AddWithValue("$JudgeTime", judgeTime);
                                        cmd.Parameters.AddWithValue("$WarmupTime", warmupTime);
                                        cmd.Parameters.AddWithValue("$ResurfaceTime", resurfaceTime);
                                        recordsAffected = cmd.ExecuteNonQuery();
                                        Logger.Debug("Skapat post för klass {Category} poster", categoryName, discipline, recordsAffected);
                                    }

                                    var judge1Name = string.Empty;
                                    var judge1Club = string.Empty;
                                    var judge2Name = string.Empty;
                                    var judge2Club = string.Empty;
                                    var judgeIndex = 1;
                                    // Only the first two Judge elements under Officials are used,
                                    // and any later ones are counted but ignored. For example,
                                    // with three judges, indexes 1 and 2 are stored and index 3 is
                                    // dropped.
                                    foreach (XmlNode judgeNode in node.ParentNode.ParentNode["Officials"].GetElementsByTagName("Judge"))
                                    {
                                        if (judgeIndex == 1)
                                        {
                                            // The name is first name, a space, then surname.
                                            judge1Name = GetXMLElement(judgeNode["FirstName"], string.Empty) + " " + GetXMLElement(judgeNode["SurName"], string.Empty);
                                            judge1Club = GetXMLElement(judgeNode["Organization"], "OrganizationName");
                                        }
                                        if (judgeIndex == 2)
                                        {
                                            judge2Name = GetXMLElement(judgeNode["FirstName"], string.Empty) + " " + GetXMLElement(judgeNode["SurName"], string.Empty);
                                            judge2Club = GetXMLElement(judgeNode["Organization"], "OrganizationName");
                                        }
                                        judgeIndex += 1;
                                    }

                                    // Each judge column is written separately and only when the
                                    // file has a value, so a blank value in the file leaves the
                                    // stored one unchanged. These updates repeat for every entry
                                    // in the class, so a class with five skaters writes the same
                                    // values five times.
                                    if (judge1Name != string.Empty)
                                    {// Uppdaterar sedan katrian med datan
                                        cmd.CommandText = "UPDATE CATEGORY SET JUDGE_1_NAME=$Judge1Namn WHERE CATEGORY_ID=$categoryId";
                                        cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                        cmd.Parameters.AddWithValue("$Judge1Namn", judge1Name);
                                        recordsAffected = cmd.ExecuteNonQuery();
                                        Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", recordsAffected, categoryId, judge1Name);
                                    }
                                    if (judge1Club != string.Empty)
                                    {
                                        cmd.CommandText = "UPDATE CATEGORY SET JUDGE_1_CLUB=$Judge1Club WHERE CATEGORY_ID=$categoryId";
                                        cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                        cmd.Parameters.AddWithValue("$Judge1Club", judge1Club);
                                        recordsAffected = cmd.ExecuteNonQuery();
                                        Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", recordsAffected, categoryId, judge1Club);
                                    }
                                    if (judge2Name != string.Empty)
                                    {
                                        cmd.CommandText = "UPDATE CATEGORY SET JUDGE_2_NAME=$Judge2Namn WHERE CATEGORY_ID=$categoryId";
                                        cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                        cmd.Parameters.AddWithValue("$Judge2Namn", judge2Name);
                                        recordsAffected = cmd.ExecuteNonQuery();
                                        Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", recordsAffected, categoryId, judge2Name);
                                    }
                                    if (judge2Club != string.Empty)
                                    {
                                        cmd.CommandText = "UPDATE CATEGORY SET JUDGE_2_CLUB=$Judge2Club WHERE CATEGORY_ID=$categoryId";
                                        cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                        cmd.Parameters.AddWithValue("$Judge2Club", judge2Club);
                                        recordsAffected = cmd.ExecuteNonQuery();
                                        Logger.Debug("Uppdaterat post för klass {AntalPoster} poster", recordsAffected, categoryId, judge2Club);
                                    }

                                    // Lägg till en deltagare om denne inte finns med
                                    var pIndTA = GetXMLElement(node["IdrottOnlineID"], string.Empty);
                                    var pBirthdate = GetXMLElement(node["BirthDate"], string.Empty);
                                    var pFirstName = GetXMLElement(node["FirstName"], string.Empty);
                                    var pLastName = GetXMLElement(node["SurName"], string.Empty);
                                    // An entry with neither first name nor surname is handled as a
                                    // team. Its id comes from the Id attribute and its Name goes
                                    // into the first-name field, while the last name stays empty.
                                    if (string.IsNullOrEmpty(pFirstName) && string.IsNullOrEmpty(pLastName))
                                    {
                                        pIndTA = GetXMLElementAttribute((XmlElement)node, string.Empty, "Id");
                                        pFirstName = GetXMLElement(node["Name"], string.Empty);
                                    }
                                    var pClubName = GetXMLElement(node["Organization"], "OrganizationName");
                                    var pClubShortName = GetXMLElement(node["Organization"], "OrganizationShort");
                                    var pMusic = GetXMLElement(node["MusicFS"], string.Empty);
                                    var pCoach = GetXMLElement(node["Coach"], string.Empty);


                                    // Zero means "not found". Matching is tried first on category
                                    // and id, then on category, name and club. Only if both fail
                                    // is a new row created.
                                    var participantId = 0;
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = "SELECT PARTICIPANT_ID FROM PARTICIPANT WHERE CATEGORY_ID=$categoryId AND INDTA_ID=$pIndTAId";
                                    cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                    cmd.Parameters.AddWithValue("$pIndTAId", pIndTA);
                                    using (SQLiteDataReader sdr = cmd.ExecuteReader())
                                    {
                                        if (sdr.HasRows)
                                        {
                                            sdr.Read();
                                            participantId = DBGetInt(sdr, "PARTICIPANT_ID", 0);
                                        }
                                        sdr.Close();
                                    }

                                    // This fallback finds an entry stored under a different id
                                    // when the name and club are unchanged. The update below then
                                    // replaces the stored INDTA_ID with the file's value.
                                    if (participantId == 0)
                                    {
                                        cmd.Parameters.Clear();
                                        cmd.CommandText = "SELECT PARTICIPANT_ID FROM PARTICIPANT WHERE CATEGORY_ID=$categoryId \nAND FIRSTNAME=$FirstName AND LASTNAME=$LastName AND CLUBNAME=$ClubName";
                                        cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                        cmd.Parameters.AddWithValue("$FirstName", pFirstName);
                                        cmd.Parameters.AddWithValue("$LastName", pLastName);
                                        cmd.Parameters.AddWithValue("$ClubName", pClubName);
                                        using (SQLiteDataReader sdr = cmd.ExecuteReader())
                                        {
                                            if (sdr.HasRows)
                                            {
                                                sdr.Read();
                                                participantId = DBGetInt(sdr, "PARTICIPANT_ID", 0);
                                            }
                                            sdr.Close();
                                        }
                                    }

                                    if (participantId == 0)
                                    {
                                        cmd.Parameters.Clear();
                                        // Same max-plus-one key scheme as for competitions. With
                                        // participant ids up to 40 the new row gets 41, and an
                                        // empty table gives 1.
                                        cmd.CommandText = "SELECT IFNULL(MAX(PARTICIPANT_ID),0)+1 FROM PARTICIPANT";
                                        using (SQLiteDataReader sdr = cmd.ExecuteReader())
                                        {
                                            if (sdr.HasRows)
                                            {
                                                sdr.Read();
                                                participantId = DBGetInt(sdr, 0, 0);
                                            }
                                            sdr.Close();
                                        }

                                        // Only the key, category and id are inserted here. The
                                        // update that follows fills in the remaining columns, for
                                        // new rows and found rows alike.
                                        cmd.CommandText = "INSERT INTO PARTICIPANT (PARTICIPANT_ID, CATEGORY_ID, INDTA_ID) VALUES ($participantId, $categoryId, $IndTAId)";
                                        cmd.Parameters.AddWithValue("$participantId", participantId);
                                        cmd.Parameters.AddWithValue("$categoryId", categoryId);
                                        cmd.Parameters.AddWithValue("$IndTAId", pIndTA);
                                        recordsAffected = cmd.ExecuteNonQuery();
                                        Logger.Debug("Skapat post för deltagare {AntalPoster} poster", categoryId, participantId, recordsAffected);
                                    }
                                    // Uppdaterar katrian med datan
                                    cmd.CommandText = "UPDATE PARTICIPANT SET INDTA_ID=$pIndTA, BIRTHDATE=$BirthDate, FIRSTNAME=$FirstName, LASTNAME=$LastName, CLUBNAME=$ClubName, CLUBSHORTNAME=$ClubShortName, MUSIC=$Music, COACH=$Coach\nWHERE PARTICIPANT_ID=$participantId";
                                    // This runs for every matched or new entry, so the stored
                                    // birth date, name, club, music and coach always reflect the
                                    // latest imported file.
                                    cmd.Parameters.AddWithValue("$participantId", participantId);
                                    cmd.Parameters.AddWithValue("$pIndTA", pIndTA);
                                    cmd.Parameters.AddWithValue("$BirthDate", pBirthdate);
                                    cmd.Parameters.AddWithValue("$FirstName", pFirstName);
                                    cmd.Parameters.AddWithValue("$LastName", pLastName);
                                    cmd.Parameters.AddWithValue("$ClubName", pClubName);
                                    cmd.Parameters.AddWithValue("$ClubShortName", pClubShortName);
                                    cmd.Parameters.AddWithValue("$Music", pMusic);
                                    cmd.Parameters.AddWithValue("$Coach", pCoach);
                                    recordsAffected = cmd.ExecuteNonQuery();
                                    Logger.Debug("Uppdaterat post för deltagare {AntalPoster} poster", recordsAffected, participantId, pIndTA, pBirthdate, pFirstName, pLastName, pClubName, pClubShortName, pMusic, pCoach);
                                }
                            }

                            // The three checks run on the same command and inside the transaction,
                            // after all rows are written. An exception from any of them prevents
                            // the commit.
                            CheckIfThereAreToManyParticipants(cmd);

                            CheckThatStartTimesAreWithinCompetitionDates(cmd);

                            CheckThatWeHaveJudgesInAllCategories(cmd);
                        }
                        // Reached only when every header check, row write and final check has
                        // finished without throwing.
                        transaction.Commit();
                    }

                    // Shown only after a successful commit.
                    MessageBox.Show("Import slutförd", "IndTA 2.0", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The transaction's using block has already been left by this point, so an
                // uncommitted import is discarded before the error is logged and shown.
                Logger.Error(ex, "Fel vid import av IndTA XML-fil");
                MessageBox.Show("Fel vid import av IndTA XML-fil\n" + ex.Message + "\n\nImport avbruten!", StarFS.Properties.Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}
