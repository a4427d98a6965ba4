/*
 * Exports a wizard-imported competition as a local web page, as IndTA result XML and as a central
 * web page over FTP, and checks the files written and the last message shown. The FTP test starts
 * a Python server script on Settings.FTPPort, polls until it accepts TCP connections, fires the
 * upload and then kills the server, so a second upload meets no server and must report an upload
 * error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace StarFS.Tests
{
    public class ExportTests
    {
        [Fact]
        public void LocalWebPageWritesIndexAndClassPagesBesideTheDatabase()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                // Scoring skater 4001 is what makes the result page RES004.HTM and its Resultat
                // link appear; no result page is expected for class 2.
                c.Execute("UPDATE PARTICIPANT SET ELEMENTSCORE='345543', PRESENTATIONSCORE='5454' WHERE INDTA_ID='4001'");
                // Stjärna 2 ends in an anonymous slot, and still has its warm-up page.
                c.Execute("UPDATE PARTICIPANT SET WITHDRAWN=-1 WHERE INDTA_ID='3002'");
                Ui.Run(() => c.Form.Fire("LokalWebbsidaToolStripMenuItem_Click"));
                string html = Path.Combine(c.Folder, "html");
                // Ordinal order puts the upper-case names before index.htm; each class gets a CAT
                // page and a SEG page.
                Assert.Equal(new[] { "CAT002EN.HTM", "CAT004EN.HTM", "RES004.HTM", "SEG002.HTM", "SEG004.HTM", "index.htm" },
                    Directory.GetFiles(html).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
                string index = File.ReadAllText(Path.Combine(html, "index.htm"));
                Assert.Contains("<h2>Julstjärnan</h2>", index);
                Assert.Contains("<a href='RES004.HTM'>Resultat</a>", index);
                Assert.Contains("<td class='namn'>Rut Sten</td>", File.ReadAllText(Path.Combine(html, "SEG002.HTM")));
                // The wizard sets a resurfacing after the first group of class 2, which the class
                // 2 start-order page shows as a Spolpaus row.
                Assert.Contains("Spolpaus", File.ReadAllText(Path.Combine(html, "SEG002.HTM")));
                Assert.StartsWith("Export webbsida: Tävlingen är nu exporterad", Ui.Messages.Last());
            }
        }

        [Fact]
        public void IndTAResultsAreWrittenOnlyWhenEveryProtocol5SkaterHasAScore()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                Ui.Run(() => c.Form.Fire("indTAResultatToolStripMenuItem_Click"));
                // With no scores the export is refused and no XML is written; the message holds a
                // newline between its two lines.
                Assert.Equal("IndTA Resultat: Fel vid skapande av resultatfiler\nAlla resultat är inte färdigt för tävlingen", Ui.Messages.Last());
                Assert.Empty(Directory.GetFiles(c.Folder, "*.xml"));

                c.Execute("UPDATE PARTICIPANT SET ELEMENTSCORE='345543', PRESENTATIONSCORE='5454' WHERE INDTA_ID='4001'");
                Ui.Run(() => c.Form.Fire("indTAResultatToolStripMenuItem_Click"));
                // Single also proves that exactly one result file is written once the only
                // protocol 5 skater has scores.
                string file = Directory.GetFiles(c.Folder, "*.xml").Single();
                // The name is built from the discipline, the event name without the ä, Resultat,
                // the competition number and the competition date.
                Assert.Equal("Singel_Julstjarnan_Resultat_400_2026-12-20.xml", Path.GetFileName(file));
                string xml = File.ReadAllText(file);
                Assert.Contains("<CompetitionHeader Id=\"tavling/400\" />", xml);
                Assert.Contains("<Class>Stjärna 4</Class>", xml);
                Assert.Contains("<Name>Tea Uhr</Name>", xml);
                Assert.Contains("<TotalRank>1</TotalRank>", xml);
                // Class 2 is judged with protocol 3, so it stays out of the result file.
                Assert.DoesNotContain("Stjärna 2", xml);
            }
        }

        [Fact]
        public void CentralWebPageIsUploadedByFtpAndAStoppedServerGivesTheUploadError()
        {
            using (var c = new Competition())
            {
                c.ImportWizard();
                string served = Path.Combine(c.Folder, "ftp");
                // The script gets the folder to serve and the port; UseShellExecute false runs the
                // interpreter directly with these arguments.
                using (Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                    "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ftpserver.py") + "\" \"" + served + "\" " + Settings.FTPPort) { UseShellExecute = false }))
                {
                    try
                    {
                        // Waits at most about ten seconds, 100 tries of 100 ms, for the server to
                        // accept connections before uploading.
                        for (int i = 0; i < 100 && !Listening(Settings.FTPPort); i++)
                            Thread.Sleep(100);
                        Ui.Run(() => c.Form.Fire("CentralWebbsidaToolStripMenuItem_Click"));
                    }
                    finally
                    {
                        // Killing in finally stops the server even if the upload throws, so the
                        // port is free again for later tests.
                        server.Kill();
                        server.WaitForExit();
                    }
                }
                Assert.StartsWith("Export webbsida: Tävlingen är nu exporterad och finns tillgänglig på adressen nedan", Ui.Messages.Last());
                // The upload lands in a season folder; the event list is read as ISO-8859-1, and
                // the season index escapes ä as &#228;.
                string season = Path.Combine(served, "2026-2027");
                Assert.Equal(new[] { "Startdatum;Id;Namn på tävling", "2026-12-20;evenemang/300;Julstjärnan" },
                    File.ReadAllLines(Path.Combine(season, "tavlingar.csv"), System.Text.Encoding.GetEncoding("ISO-8859-1")));
                Assert.Contains("<a href='evenemang/300/index.htm'>Julstj&#228;rnan</a>", File.ReadAllText(Path.Combine(season, "index.htm")));
                // Unlike the local export there is no RES page here, since no skater was scored in
                // this test.
                Assert.Equal(new[] { "CAT002EN.HTM", "CAT004EN.HTM", "SEG002.HTM", "SEG004.HTM", "index.htm" },
                    Directory.GetFiles(Path.Combine(season, "evenemang", "300")).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));

                // With the server gone the second upload fails, and the handler reports this as a
                // message instead of throwing out of Ui.Run.
                Ui.Run(() => c.Form.Fire("CentralWebbsidaToolStripMenuItem_Click"));
                Assert.StartsWith("Export webbsida: Fel vid uppladdning av webbsida", Ui.Messages.Last());
            }
        }

        /// <summary>
        /// A refused TCP connect raises SocketException, read as not yet listening; disposing the
        /// client closes the probe at once.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
