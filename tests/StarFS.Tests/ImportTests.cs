/*
 * Imports IndTA entry files and saved wizard files into a new competition and checks the rows
 * stored in EVENT, COMPETITION, CATEGORY and PARTICIPANT and the messages given. Variants of the
 * sample files are written into the competition folder by string replacement to test a re-import,
 * a team and skaters in two classes of one name, a file of another event, an unknown class and a
 * wizard file that is not for a star competition. Each refused import is checked to have stored
 * nothing.
 */
using System.IO;
using Xunit;

namespace StarFS.Tests
{
    public class ImportTests
    {
        [Fact]
        public void IndTAImportStoresCompetitionClassesJudgesAndSkaters()
        {
            using (var c = new Competition())
            {
                c.ImportIndTA();
                Assert.Contains("IndTA 2.0: Import slutförd", Ui.Messages);
                // SQLite's || joins the fields into one text, so a single scalar compares several
                // columns at once.
                Assert.Equal("Vinterstjärnan|evenemang/100", c.Scalar("SELECT EVENT_NAME || '|' || INDTA_ID FROM EVENT"));
                Assert.Equal("Vinterstjärnan lördag|tavling/200|Umeå|A-hallen|2026-12-19",
                    c.Scalar("SELECT COMPETITION_NAME || '|' || INDTA_ID || '|' || PLACE || '|' || RINK || '|' || DATE_FROM FROM COMPETITION"));
                // group_concat over a subquery ordered by CATEGORY_ID gives a fixed order; classes
                // 1 and 3 share both judges and differ only in warm-up group size, 8 against 6.
                Assert.Equal("1:8:Anna Ek:Umeå KK:Bo Lind:Luleå KK,3:6:Anna Ek:Umeå KK:Bo Lind:Luleå KK",
                    c.Scalar("SELECT group_concat(CATEGORY_ID || ':' || WARMUP_GROUP_SIZE || ':' || JUDGE_1_NAME || ':' || JUDGE_1_CLUB || ':' || JUDGE_2_NAME || ':' || JUDGE_2_CLUB) FROM (SELECT * FROM CATEGORY ORDER BY CATEGORY_ID)"));
                Assert.Equal("Alva Berg Umeå KK UKK Vals Cecilia 2016-03-01",
                    c.Scalar("SELECT FIRSTNAME || ' ' || LASTNAME || ' ' || CLUBNAME || ' ' || CLUBSHORTNAME || ' ' || MUSIC || ' ' || COACH || ' ' || BIRTHDATE FROM PARTICIPANT WHERE INDTA_ID='1001'"));
                Assert.Equal(5L, c.Scalar("SELECT COUNT(*) FROM PARTICIPANT"));

                // A second import of the same file updates the rows it already has.
                c.ImportIndTA();
                // The count staying at five shows that the second import updated the existing
                // skaters instead of inserting them again.
                Assert.Equal(5L, c.Scalar("SELECT COUNT(*) FROM PARTICIPANT"));
            }
        }

        [Fact]
        public void IndTAFileWithTeamsAndSkatersInClassesOfOneNameImportsThemAll()
        {
            using (var c = new Competition())
            {
                // Stjärna 1 Singel keeps its 3 skaters; Stjärna 1 Isdans gets 2 skaters and a team.
                c.Execute("UPDATE BASEDATA SET MAX_PARTICIPANTS=3");
                string file = Path.Combine(c.Folder, "lag.xml");
                // The replaced texts include the file's newline and indentation, so they must
                // match the sample exactly, or Replace silently changes nothing and the class
                // stays singles.
                File.WriteAllText(file, File.ReadAllText(Competition.Data("anmalan.xml"))
                    .Replace("<Class>Stjärna 3</Class>\n      <Discipline>Singel</Discipline>", "<Class>Stjärna 1</Class>\n      <Discipline>Isdans</Discipline>")
                    .Replace("<Person><IdrottOnlineID>2002</IdrottOnlineID>", "<Team Id=\"lag/7\"><Name>Lag Sju</Name></Team><Person><IdrottOnlineID>2002</IdrottOnlineID>"));
                c.ImportIndTA(file);
                Assert.Contains("IndTA 2.0: Import slutförd", Ui.Messages);
                // Category 11 is the ice dance class; the team is stored as a participant whose
                // FIRSTNAME is the team name.
                Assert.Equal("1:Alva,1:Elsa,1:Greta,11:Ida,11:Klara,11:Lag Sju",
                    c.Scalar("SELECT group_concat(CATEGORY_ID || ':' || FIRSTNAME) FROM (SELECT * FROM PARTICIPANT ORDER BY CATEGORY_ID, FIRSTNAME)"));
            }
        }

        [Fact]
        public void IndTAFileOfAnotherCompetitionIsRefusedAndChangesNothing()
        {
            using (var c = new Competition())
            {
                c.ImportIndTA();
                string other = Path.Combine(c.Folder, "annan.xml");
                // Both the event id and one first name are changed, so a skater leaking in from
                // the refused file would show up as a row named Annan.
                File.WriteAllText(other, File.ReadAllText(Competition.Data("anmalan.xml"))
                    .Replace("evenemang/100", "evenemang/999").Replace("<FirstName>Alva", "<FirstName>Annan"));
                // Clearing the recorded messages leaves only this import's messages for the check
                // below.
                Ui.Messages.Clear();
                c.ImportIndTA(other);
                // Joining the messages lets the expected text match inside any one of them.
                Assert.Contains("Evenemang i anmälningsfilen stämmer inte med befintligt evenemang i databasen", string.Join("\n", Ui.Messages));
                Assert.Equal("evenemang/100", c.Scalar("SELECT INDTA_ID FROM EVENT"));
                Assert.Equal(0L, c.Scalar("SELECT COUNT(*) FROM PARTICIPANT WHERE FIRSTNAME='Annan'"));
            }
        }

        [Fact]
        public void IndTAClassMissingFromBaseDataAbortsTheImport()
        {
            using (var c = new Competition())
            {
                string file = Path.Combine(c.Folder, "okand.xml");
                // Stjärna 9 has no class in the base data, so the import stops at that class.
                File.WriteAllText(file, File.ReadAllText(Competition.Data("anmalan.xml")).Replace("<Class>Stjärna 3</Class>", "<Class>Stjärna 9</Class>"));
                c.ImportIndTA(file);
                Assert.Contains("Klass/Disciplin Stjärna 9/Singel saknas i BaseDate. Importen avbryts", string.Join("\n", Ui.Messages));
                // Neither skaters nor the competition row are stored, so no part of the refused
                // import remains.
                Assert.Equal(0L, c.Scalar("SELECT COUNT(*) FROM PARTICIPANT"));
                Assert.Equal(0L, c.Scalar("SELECT COUNT(*) FROM COMPETITION"));
            }
        }

        [Fact]
        public void WizardImportStoresStartNumbersTimesAndJudges()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                Assert.Contains("ISUWizard: Import slutförd", Ui.Messages);
                // The wizard file's event id replaces whatever the new database held.
                Assert.Equal("evenemang/300", c.Scalar("SELECT INDTA_ID FROM EVENT"));
                Assert.Equal("Julstjärnan|tavling/400|2026-12-20|2026-12-20",
                    c.Scalar("SELECT COMPETITION_NAME || '|' || INDTA_ID || '|' || DATE_FROM || '|' || DATE_TO FROM COMPETITION"));
                // Start is stored as a full date and time with seconds, and durations as mm:ss
                // text; class 2 has groups of 2 and a resurfacing after group 1.
                Assert.Equal("2026-12-20 09:00:00|2|1|01:30|04:00|00:30|15:00|Anna Ek|Bo Lind",
                    c.Scalar("SELECT START_TIME || '|' || WARMUP_GROUP_SIZE || '|' || RESURFACE_AFTER_GROUP || '|' || PROGRAM_TIME || '|' || WARMUP_TIME || '|' || JUDGE_TIME || '|' || RESURFACE_TIME || '|' || JUDGE_1_NAME || '|' || JUDGE_2_NAME FROM CATEGORY WHERE CATEGORY_ID=2"));
                // Class 4 has a break after its first group instead, stored as a time of day.
                Assert.Equal("1|10:30:00", c.Scalar("SELECT BREAK_AFTER_GROUP || '|' || BREAK_TIME FROM CATEGORY WHERE CATEGORY_ID=4"));
                // Ordered by START_NO, the three skaters of class 2 come in the wizard's start
                // order.
                Assert.Equal("Rut Sten Umeå KK,Maja Nord Umeå KK,Olle Palm Luleå KK",
                    c.Scalar("SELECT group_concat(FIRSTNAME || ' ' || LASTNAME || ' ' || CLUBNAME) FROM (SELECT * FROM PARTICIPANT WHERE CATEGORY_ID=2 ORDER BY START_NO)"));
            }
        }

        [Fact]
        public void WizardFileThatIsNoStarCompetitionIsRefused()
        {
            using (var c = new Competition())
            {
                string file = Path.Combine(c.Folder, "Saved_klubb.json");
                // Only the IsStarComp flag is changed, so the refusal comes from that flag alone.
                File.WriteAllText(file, File.ReadAllText(Competition.Data("Saved_wizard.json")).Replace("\"IsStarComp\": true", "\"IsStarComp\": false"));
                c.ImportWizard(file);
                Assert.Contains("Den sparade filen är inte för en stjärntävling", string.Join("\n", Ui.Messages));
                Assert.Equal(0L, c.Scalar("SELECT COUNT(*) FROM COMPETITION"));
            }
        }
    }
}
