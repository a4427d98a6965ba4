/*
 * Menu handlers of the main form print reports, export the web page and generate start numbers.
 * Each report handler loads a fresh DataSet through LoadDataForReports(con), binds its named
 * tables to a report and its subreport, sets or blanks the class and participant parameters, and
 * shows the report in a preview window. Web export goes through SkapaWebbsida, either with a
 * connected FTP client and no folder or with no client and a local folder, while OnFTPLogEvent
 * sends FTP library messages to the status bar and to NLog. Start number generation first checks
 * every class, then numbers all participants at random per class and reloads the form.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using FluentFTP;
using NLog;
using StarFS.Rapporter;

namespace StarFS
{
    public partial class FormStarFS : Form
    {

        /// <summary>
        /// Prints diplomas for the class chosen in comboBoxCategory only, by passing its id as
        /// CategoryId while ParticipantId stays without a value.
        /// </summary>
        private void DiplomAktuellKlassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("DiplomAktuellKlassToolStripMenuItem_Click");
           
            //Skapa DataSet för utskrift
            DataSet dsStarFS = LoadDataForReports(con);

            // Ladda och skapa utskrift Diplom med datakälla från ovan och parametrar från dialogen
            if (dsStarFS.Tables.Count > 0 && comboBoxCategory.SelectedItem is CategoryComboItem category)
            {
                // This is only reached when LoadDataForReports returned tables and a class is
                // selected. Otherwise nothing is shown and no message is given.
                FormPrintPreview f = new FormPrintPreview();
                crDiplom rpt = new crDiplom();
                // Each report table gets the DataSet table of the same name, so the names used
                // here must match both LoadDataForReports and the report design.
                rpt.Database.Tables["PRESENTATION"].SetDataSource(dsStarFS.Tables["PRESENTATION"]);
                rpt.Database.Tables["BASEDATA"].SetDataSource(dsStarFS.Tables["BASEDATA"]);
                rpt.Database.Tables["EVENT"].SetDataSource(dsStarFS.Tables["EVENT"]);
                rpt.Database.Tables["COMPETITION"].SetDataSource(dsStarFS.Tables["COMPETITION"]);
                rpt.Database.Tables["CATEGORY"].SetDataSource(dsStarFS.Tables["CATEGORY"]);
                rpt.Database.Tables["PARTICIPANT"].SetDataSource(dsStarFS.Tables["PARTICIPANT"]);
                // The ELEMENT table goes to the first subreport by index, so this depends on the
                // order of subreports in crDiplom.
                rpt.Subreports[0].Database.Tables["ELEMENT"].SetDataSource(dsStarFS.Tables["ELEMENT"]);
                // ParticipantId is given an explicit "no value" as its current value instead of a
                // participant id, so no single participant is selected.
                rpt.ParameterFields["ParticipantId"].CurrentValues.IsNoValue = true;
                rpt.ParameterFields["ParticipantId"].HasCurrentValue = true;
                // The class id comes from the selected combo item, which limits the diploma to
                // that class.
                rpt.SetParameterValue("CategoryId", category.CategoryId);
                f.SetReport(rpt, rpt.SummaryInfo.ReportTitle);
                f.Show();
            } 

        }

        /// <summary>
        /// Same binding as the current-class diploma, but CategoryId is also set to "no value", so
        /// no class is passed and diplomas are not limited to one class.
        /// </summary>
        private void DiplomAllaKlasserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("DiplomAllaKlasserToolStripMenuItem_Click");

            //Skapa DataSet för utskrift
            DataSet dsStarFS = LoadDataForReports(con);

            // Ladda och skapa utskrift Diplom med datakälla från ovan och parametrar från dialogen
            if (dsStarFS.Tables.Count > 0)
            {
                FormPrintPreview f = new FormPrintPreview();
                crDiplom rpt = new crDiplom();
                rpt.Database.Tables["PRESENTATION"].SetDataSource(dsStarFS.Tables["PRESENTATION"]);
                rpt.Database.Tables["BASEDATA"].SetDataSource(dsStarFS.Tables["BASEDATA"]);
                rpt.Database.Tables["EVENT"].SetDataSource(dsStarFS.Tables["EVENT"]);
                rpt.Database.Tables["COMPETITION"].SetDataSource(dsStarFS.Tables["COMPETITION"]);
                rpt.Database.Tables["CATEGORY"].SetDataSource(dsStarFS.Tables["CATEGORY"]);
                rpt.Database.Tables["PARTICIPANT"].SetDataSource(dsStarFS.Tables["PARTICIPANT"]);
                rpt.Subreports[0].Database.Tables["ELEMENT"].SetDataSource(dsStarFS.Tables["ELEMENT"]);
                rpt.ParameterFields["ParticipantId"].CurrentValues.IsNoValue = true;
                rpt.ParameterFields["ParticipantId"].HasCurrentValue = true;
                rpt.ParameterFields["CategoryId"].CurrentValues.IsNoValue = true;
                rpt.ParameterFields["CategoryId"].HasCurrentValue = true;
                f.SetReport(rpt, rpt.SummaryInfo.ReportTitle);
                f.Show();
            }
        }

        /// <summary>
        /// Printing the current class is offered only when the selected class uses protocol 5, and
        /// not when no class is selected.
        /// </summary>
        private void ResultatToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // Om inte SM/cup så visa inte utskriftsvalet AKTUELL KLASS
            resultatAktuellKlassToolStripMenuItem.Enabled = (comboBoxCategory.SelectedItem as CategoryComboItem)?.Protocol == 5;

        }

        /// <summary>
        /// Opens the diploma background PDF through the shell; the relative path is resolved
        /// against the process working directory.
        /// </summary>
        private void bakgrundsbildFörDiplomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("HemsidaToolStripMenuItem_Click");
            System.Diagnostics.Process.Start(@".\Diplom\Bakgrundsbild Diplom.pdf");
        }

        /// <summary>
        /// Result list for the selected class only; unlike the diploma it binds no PRESENTATION
        /// table, has no subreport and sets no ParticipantId. The menu entry is enabled only for
        /// protocol 5 classes by ResultatToolStripMenuItem_DropDownOpened.
        /// </summary>
        private void ResultatAktuellKlassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("ResultatAktuellKlassToolStripMenuItem_Click");

            //Skapa DataSet för utskrift
            DataSet dsStarFS = LoadDataForReports(con);

            // Ladda och skapa utskrift Resultatlista med datakälla från ovan och parametrar från dialogen
            if (dsStarFS.Tables.Count > 0 && comboBoxCategory.SelectedItem is CategoryComboItem category)
            {
                FormPrintPreview f = new FormPrintPreview();
                crResultatlista rpt = new crResultatlista();
                rpt.Database.Tables["BASEDATA"].SetDataSource(dsStarFS.Tables["BASEDATA"]);
                rpt.Database.Tables["EVENT"].SetDataSource(dsStarFS.Tables["EVENT"]);
                rpt.Database.Tables["COMPETITION"].SetDataSource(dsStarFS.Tables["COMPETITION"]);
                rpt.Database.Tables["CATEGORY"].SetDataSource(dsStarFS.Tables["CATEGORY"]);
                rpt.Database.Tables["PARTICIPANT"].SetDataSource(dsStarFS.Tables["PARTICIPANT"]);
                rpt.SetParameterValue("CategoryId", category.CategoryId);
                f.SetReport(rpt, rpt.SummaryInfo.ReportTitle);
                f.Show();
            }
        }

        /// <summary>
        /// Result list for all classes: CategoryId is set to "no value" instead of a class id.
        /// </summary>
        private void ResultatlistaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("ResultatlistaToolStripMenuItem_Click");

            //Skapa DataSet för utskrift
            DataSet dsStarFS = LoadDataForReports(con);

            // Ladda och skapa utskrift Resultatlista med datakälla från ovan och parametrar från dialogen
            if (dsStarFS.Tables.Count > 0)
            {
                FormPrintPreview f = new FormPrintPreview();
                crResultatlista rpt = new crResultatlista();
                rpt.Database.Tables["BASEDATA"].SetDataSource(dsStarFS.Tables["BASEDATA"]);
                rpt.Database.Tables["EVENT"].SetDataSource(dsStarFS.Tables["EVENT"]);
                rpt.Database.Tables["COMPETITION"].SetDataSource(dsStarFS.Tables["COMPETITION"]);
                rpt.Database.Tables["CATEGORY"].SetDataSource(dsStarFS.Tables["CATEGORY"]);
                rpt.Database.Tables["PARTICIPANT"].SetDataSource(dsStarFS.Tables["PARTICIPANT"]);
                rpt.ParameterFields["CategoryId"].CurrentValues.IsNoValue = true;
                rpt.ParameterFields["CategoryId"].HasCurrentValue = true;
                f.SetReport(rpt, rpt.SummaryInfo.ReportTitle);
                f.Show();
            }
        }

        /// <summary>
        /// Control list of results, shown in FormPreviewOnly instead of FormPrintPreview; no
        /// parameters are set before the report is handed over.
        /// </summary>
        private void ResultatlistaFörKontrollejUtskriftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("ResultatlistaToolStripMenuItem_Click");

            //Skapa DataSet för utskrift
            DataSet dsStarFS = LoadDataForReports(con);

            // Ladda och skapa utskrift Resultatlista med datakälla från ovan och parametrar från dialogen
            if (dsStarFS.Tables.Count > 0)
            {
                FormPreviewOnly f = new FormPreviewOnly();
                crResultatlistaKontroll rpt = new crResultatlistaKontroll();
                rpt.Database.Tables["BASEDATA"].SetDataSource(dsStarFS.Tables["BASEDATA"]);
                rpt.Database.Tables["EVENT"].SetDataSource(dsStarFS.Tables["EVENT"]);
                rpt.Database.Tables["COMPETITION"].SetDataSource(dsStarFS.Tables["COMPETITION"]);
                rpt.Database.Tables["CATEGORY"].SetDataSource(dsStarFS.Tables["CATEGORY"]);
                rpt.Database.Tables["PARTICIPANT"].SetDataSource(dsStarFS.Tables["PARTICIPANT"]);

                f.SetReport(rpt, rpt.SummaryInfo.ReportTitle);
                f.Show();
            }

        }


        /// <summary>
        /// Uploads the web page to the server given by the FTP settings. The using block disposes
        /// the client even when the try block ends in an exception.
        /// </summary>
        private void CentralWebbsidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("CentralWebbsidaToolStripMenuItem_Click");

            using (var client = new FtpClient(Settings.FTPServer, Settings.FTPUsername, Settings.FTPPassword, Settings.FTPPort))
            {
                try
                {
                    // begin connecting to the server
                    client.LegacyLogger = OnFTPLogEvent;

                    // AutoConnect returns the profile that worked. A null result is turned into an
                    // exception so that the single catch below handles it.
                    FtpProfile p = client.AutoConnect();

                    if (p == null)
                    {
                        // if we get back a null profile it means we could not connect
                        throw new HttpRequestException("Kan inte ansluta till central server");
                    }
                    // upload
                    SkapaWebbsida(client, null);

                    // disconnect! good bye!
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Any failure while connecting, uploading or disconnecting ends up here; it is
                    // logged and shown as a warning, and the form keeps running.
                    Logger.Error(ex, "Fel vid uppladdning av webbsida");
                    MessageBox.Show("Fel vid uppladdning av webbsida\n" + ex.Message, "Export webbsida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// The TA result output is placed in the folder that holds the database file.
        /// </summary>
        private void indTAResultatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("indTAResultatToolStripMenuItem_Click");
            skapaIndTAResultat(Path.GetDirectoryName(dbFilename));
        }

        /// <summary>
        /// Writes the web page to a local folder instead of uploading it.
        /// </summary>
        private void LokalWebbsidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("LokalWebbsidaToolStripMenuItem_Click");

            string s = Settings.Folder_HTML;
            // An empty setting means the default: an "html" folder beside the database, e.g. a
            // database in C:\Tävling gives C:\Tävling\html.
            if (s == String.Empty)
            {
                s = Path.GetDirectoryName(dbFilename) + @"\html";
            }
            // CreateDirectory also succeeds when the folder already exists, so repeated exports
            // reuse it.
            Directory.CreateDirectory(s);
            Logger.Debug("Skapa websida {Mapp}", s);
            SkapaWebbsida(null, s);
        }

        /// <summary>
        /// Opens the download page in the default browser through the shell.
        /// </summary>
        private void UppdateringFinnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("HemsidaToolStripMenuItem_Click");
            System.Diagnostics.Process.Start("https://starfs.example/nedladdning");
        }

        /// <summary>
        /// Logga med NLog från FTP-bibliotek
        /// </summary>
        /// <param name="ftpTraceLevel"></param>
        /// <param name="logMessage"></param>
        private void OnFTPLogEvent(FtpTraceLevel ftpTraceLevel, string logMessage)
        {
            // Every FTP message is shown in the status bar; Update repaints at once, because the
            // FTP calls run synchronously inside the click handler and the message loop cannot
            // repaint meanwhile.
            toolStripStatusLabel1.Text = logMessage;
            statusStrip1.Update();

            // Error maps to Error, Verbose to Trace and Warn to Warn; every other level, such as
            // Info, is logged as Debug.
            switch (ftpTraceLevel)
            {
                case FtpTraceLevel.Error:
                    Logger.Error(logMessage);
                    break;
                case FtpTraceLevel.Verbose:
                    Logger.Trace(logMessage);
                    break;
                case FtpTraceLevel.Warn:
                    Logger.Warn(logMessage);
                    break;
                default:
                    Logger.Debug(logMessage);
                    break;
            }
        }

        /// <summary>
        /// Opens the manual PDF through the shell, relative to the working directory.
        /// </summary>
        private void ManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("ManualToolStripMenuItem_Click");
            System.Diagnostics.Process.Start(@".\StarFS Manual.pdf");
        }

        /// <summary>
        /// Gives every participant in every class a start number, but only when no class has any
        /// start numbers yet.
        /// </summary>
        private void GenereraStartnummerFörAllaKlasserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("GenereraStartnummerFörAllaKlasserToolStripMenuItem_Click");

            // The class shown before the update is remembered by its text so it can be selected
            // again after LoadDB refills the combo box.
            string s = String.Empty;
            if (comboBoxCategory.SelectedItem != null)
            {
                s = comboBoxCategory.SelectedItem.ToString();
            }

            using (SQLiteCommand cmd = new(con))
            {
                // kolla först om någon klass har startnummer gjorda => varna i så fall
                string msgY = string.Empty;
                string msgN = string.Empty;
                // COUNT(START_NO) counts only non-null start numbers. Example: a class of three
                // participants with none numbered gives Antal 0 and goes to msgN, while a class
                // with one numbered participant goes to msgY. The inner join leaves out classes
                // without participants.
                cmd.CommandText = @"SELECT CATEGORY_NAME, COUNT(START_NO) AS Antal
FROM PARTICIPANT P
INNER JOIN BASEDATA C ON C.CATEGORY_ID = P.CATEGORY_ID
GROUP BY CATEGORY_NAME";
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        if (DBGetInt(r, "Antal", 0) == 0)
                        {
                            msgN = msgN + DBGetString(r, "CATEGORY_NAME", "") + "\n";
                        }
                        else
                        {
                            msgY = msgY + DBGetString(r, "CATEGORY_NAME", "") + "\n";
                        }
                    }
                }
                // A single class with start numbers stops the whole run. The message lists the
                // classes on both sides and points to per-class generation instead.
                if (msgY != string.Empty)
                {
                    MessageBox.Show("Startnummer är redan skapat för klasserna:\n" + msgY + "\n\nStartnummer saknas för klasserna:\n" + msgN + "\n\nGenerera startnummer per klass via menyvalet Redigera / Klasser", "Startnummer finns redan", MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    return;
                }


                // ROW_NUMBER restarts at 1 for each CATEGORY_ID, and ordering by a random blob
                // shuffles the order. A class of four participants therefore gets the numbers 1 to
                // 4 in random order, and every participant of every class is overwritten.
                cmd.CommandText =
                    @"UPDATE PARTICIPANT SET START_NO=P2.NR
FROM(SELECT PARTICIPANT_ID, ROW_NUMBER() OVER(PARTITION BY CATEGORY_ID ORDER BY hex(randomblob(5))) AS NR FROM PARTICIPANT) p2
WHERE P2.PARTICIPANT_ID = PARTICIPANT.PARTICIPANT_ID";
                // The returned row count is the number of participants that got a number and is
                // reported to the user.
                int rows = cmd.ExecuteNonQuery();
                Logger.Debug("Antal startnummer skapade: {Antal}", rows);
                MessageBox.Show("Startnummer skapat för " + rows + " deltagare", "Startnummer skapade", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Reloads all database data so the form shows the new start numbers.
            LoadDB();
            try
            {
                // omläsning av databasdata kanske ändrade ctgId, logga och återstarta den förändrade gruppen
                Logger.Debug("Prova att ladda om klass {Klass}", s);
                // The class is found again by its text, not by id or index, since the reload may
                // change the ids. If the text is missing, FindStringExact returns -1, and index -1
                // leaves no class selected.
                comboBoxCategory.SelectedIndex = comboBoxCategory.FindStringExact(s);
            }
            catch (Exception)
            {
                // ingen fara = ingen åtgärd
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose, not from
            // the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
