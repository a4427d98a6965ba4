/*
 * Builds the IndTA result import files and handles the main form's menus, its startup checks and
 * its report previews. The export reads one report DataSet and walks competition, category and
 * participant rows. It writes one XML file per competition that has a protocol "5" category. The
 * constructor compares the running assembly version with a version read from the web and checks
 * the Crystal runtime and the date format. The handlers share the SQLite connection `con`,
 * `dbFilename` and the CategoryComboItem selected in `comboBoxCategory`. That item decides which
 * participants are listed and judged.
 */
using AboutBox;
using FluentFTP;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using NLog;
using StarFS.Rapporter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace StarFS
{
    public partial class FormStarFS : Form
    {
        private void skapaIndTAResultat(string folder)
        {
            // Any failure, including the RankException raised for an unscored skater, ends up in
            // the single catch below. That stops the whole export, but files already written for
            // earlier competitions stay on disk.
            try
            {
                // The DataSet is read once from the connection and reused for every competition.
                // The per-table RowFilter and Sort below are set on its shared DefaultViews.
                DataSet ds = LoadDataForReports(con);

                // `s` holds the message text and `indtaCompId` the id used for the upload page.
                // Each exported competition overwrites both, so after the loop they describe the
                // last file written.
                string s = string.Empty;
                string indtaCompId = string.Empty;
                // The check only guards against an empty DataSet or no competitions. When it
                // fails, the user sees the warning branch at the end instead of an export.
                if (ds.Tables.Count != 0 && ds.Tables["COMPETITION"].Rows.Count != 0)
                {
                    // ToTable() takes a snapshot of the filtered and sorted view, so later changes
                    // to other views' filters don't change the rows being looped over.
                    foreach (DataRow drComp in ds.Tables["COMPETITION"].DefaultView.ToTable().Rows) // All competitions
                    {
                        string discipline = string.Empty;
                        // `scoreFound` becomes true only if at least one category uses protocol
                        // "5". It decides whether this competition's XML is saved at all.
                        bool scoreFound = false;
                        // The XML is built in memory first, so a competition without protocol "5"
                        // categories leaves no file behind. A RankException thrown midway also
                        // leaves no partial file for this competition.
                        using (MemoryStream mem = new MemoryStream())
                        {
                            // A StreamWriter created with Encoding.UTF8 writes a byte order mark
                            // before the declaration line.
                            using (StreamWriter xmlFile = new StreamWriter(mem, Encoding.UTF8))
                            {
                                xmlFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                                xmlFile.WriteLine("<IndTAEntriesImport>");
                                xmlFile.WriteLine("\t<CompetitionHeader Id=\"" + XMLString(drComp["INDTA_ID"].ToString()) + "\" />");
                                xmlFile.WriteLine("\t<ClassDisciplines>");
                                // Compuetitions Categories

                                ds.Tables["CATEGORY"].DefaultView.RowFilter = "COMPETITION_ID=" + drComp["COMPETITION_ID"].ToString();
                                // Categories come out in warm-up group order, then by start time,
                                // then by id, so the ClassDiscipline blocks follow that sequence
                                // in the file.
                                ds.Tables["CATEGORY"].DefaultView.Sort = "StartFirstWarmupGroup ASC, START_TIME ASC, CATEGORY_ID ASC";
                                foreach (DataRow drCat in ds.Tables["CATEGORY"].DefaultView.ToTable().Rows)
                                {
                                    // The id is converted to an int and used unquoted in the
                                    // BASEDATA and PARTICIPANT filter expressions below.
                                    int categoryId = Convert.ToInt32(drCat["CATEGORY_ID"]);
                                    string categoryName = string.Empty;
                                    string categoryDiscipline = string.Empty;
                                    string protocol = string.Empty;
                                    // If several BASEDATA rows match, the loop keeps the values of
                                    // the last one. If none match, `protocol` stays empty and the
                                    // category is skipped.
                                    ds.Tables["BASEDATA"].DefaultView.RowFilter = "CATEGORY_ID=" + categoryId.ToString();
                                    foreach (DataRow drBase in ds.Tables["BASEDATA"].DefaultView.ToTable().Rows)
                                    {
                                        categoryName = XMLString(drBase["CATEGORY_NAME"].ToString());
                                        categoryDiscipline = XMLString(drBase["DISCIPLINE"].ToString());
                                        protocol = drBase["PROTOCOL"].ToString();
                                    }
                                    // Only categories with protocol "5" are written. Other
                                    // protocols produce no ClassDiscipline element.
                                    if (protocol == "5")
                                    {
                                        scoreFound = true;
                                        // `discipline` is overwritten for every protocol "5"
                                        // category, so the file name later uses the discipline of
                                        // the last such category.
                                        discipline = categoryDiscipline;
                                        xmlFile.WriteLine("\t\t<ClassDiscipline>");
                                        xmlFile.WriteLine("\t\t\t<Class>" + categoryName + "</Class>");
                                        xmlFile.WriteLine("\t\t\t<Discipline>" + discipline + "</Discipline>");
                                        xmlFile.WriteLine("\t\t\t<Results>");

                                        // Participants
                                        ds.Tables["PARTICIPANT"].DefaultView.Sort = "WITHDRAWN, PLACE, START_NO, CLUBNAME ASC, LASTNAME, FIRSTNAME";
                                        // Sorting puts non-withdrawn rows before withdrawn ones
                                        // and then orders by place, so result lines follow the
                                        // ranking.
                                        ds.Tables["PARTICIPANT"].DefaultView.RowFilter = "CATEGORY_ID=" + categoryId.ToString();
                                        foreach (DataRow drPart in ds.Tables["PARTICIPANT"].DefaultView.ToTable().Rows)
                                        {
                                            string place = drPart["PLACE"].ToString();
                                            // A withdrawn skater is exported with the text
                                            // "Struken" as TotalRank instead of a number.
                                            if (drPart["WITHDRAWN"].ToString() == "1")
                                            {
                                                place = "Struken";
                                            }
                                            else if (drPart["TotalScore"].ToString() == "0")
                                            {
                                                place = "Inte åkt";
                                                // A total score of exactly "0" means the skater
                                                // isn't judged yet. The exception aborts the export
                                                // for all competitions, and the message reaches the
                                                // user through the catch below.
                                                throw new RankException("Alla resultat är inte färdigt för tävlingen");
                                            }
                                            string name = XMLString(drPart["FIRSTNAME"].ToString() + " " + drPart["LASTNAME"].ToString());
                                            string club = XMLString(drPart["CLUBNAME"].ToString());
                                            xmlFile.WriteLine("\t\t\t\t<Result>");
                                            xmlFile.WriteLine("\t\t\t\t\t<Name>" + name + "</Name>");
                                            // The participant's own INDTA_ID is written as
                                            // IdrottOnlineID. Like the name and club, it is passed
                                            // through XMLString before being placed in the
                                            // element.
                                            xmlFile.WriteLine("\t\t\t\t\t<IdrottOnlineID>" + XMLString(drPart["INDTA_ID"].ToString()) + "</IdrottOnlineID>");
                                            xmlFile.WriteLine("\t\t\t\t\t<Organization>");
                                            xmlFile.WriteLine("\t\t\t\t\t\t<OrganizationName>" + club + "</OrganizationName>");
                                            xmlFile.WriteLine("\t\t\t\t\t</Organization>");
                                            // `place` goes in as read from the row, or as
                                            // "Struken", without passing through XMLString.
                                            xmlFile.WriteLine("\t\t\t\t\t<TotalRank>" + place + "</TotalRank>");
                                            // Each result gets an empty Segments element. Only the
                                            // total rank is exported.
                                            xmlFile.WriteLine("\t\t\t\t\t<Segments/>");
                                            xmlFile.WriteLine("\t\t\t\t</Result>");
                                        }
                                        xmlFile.WriteLine("\t\t\t</Results>");
                                        xmlFile.WriteLine("\t\t</ClassDiscipline>");
                                    }
                                }
                                xmlFile.WriteLine("\t</ClassDisciplines>");
                                xmlFile.WriteLine("</IndTAEntriesImport>");
                                // Flush pushes the writer's buffered text into the MemoryStream.
                                // Without it, the copy below could miss the end of the document.
                                xmlFile.Flush();
                                if (scoreFound)
                                {
                                    // Example: an INDTA_ID of "tavling/123" gives "123". With
                                    // discipline "X", competition name "Cup" and a start date of
                                    // 2024-03-09, the name built below is
                                    // "X_Cup_Resultat_123_2024-03-09.xml" before makeValidFileName
                                    // adjusts it.
                                    indtaCompId = drComp["INDTA_ID"].ToString().Replace("tavling/", ""); // remove "tavling/" from Id
                                    string c = XMLString(drComp["COMPETITION_NAME"].ToString());
                                    // The start date is formatted explicitly as year-month-day, so
                                    // the file name doesn't depend on the machine's date format.
                                    string dat = Convert.ToDateTime(drComp["DATE_FROM"]).ToString("yyyy-MM-dd");
                                    // discipline comes from the last protocol "5" category
                                    // exported.
                                    string fileName = string.Format("{0}\\{1}", folder, makeValidFileName($"{discipline}_{c}_Resultat_{indtaCompId}_{dat}.xml"));
                                    // Only the latest file name is kept, so the message lists the
                                    // last exported file.
                                    s = fileName + "\n";
                                    // File.Create overwrites an existing file with the same name.
                                    using (Stream fs = File.Create(fileName))
                                    {
                                        // After writing, the stream sits at its end. Rewinding to
                                        // 0 is needed, or CopyTo would copy nothing.
                                        mem.Position = 0;
                                        mem.CopyTo(fs);
                                    }
                                }
                            }
                        }
                    }
                    // The dialog defaults to No, so pressing Enter just closes it. The question is
                    // shown once, after all competitions are handled.
                    if (MessageBox.Show("Resultat är nu exporterat till filen:\n" + s + "\nVill du öppna IndTA för uppladdning av resultat?",
                        "Export resultat", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The upload page is opened with the id of the last exported competition.
                        Process.Start("https://konstakning.indta.se/admin/resultat?tavlingId=" + indtaCompId.ToString());
                    }
                }
                else
                {
                    Logger.Warn("Fanns ingen tävling att exportera");
                    MessageBox.Show("Fanns ingen tävling att exportera", "Export webbsida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Fel vid skapande av resultatfiler");
                MessageBox.Show("Fel vid skapande av resultatfiler\n" + ex.Message, "IndTA Resultat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Start
        /// <summary>
        /// The constructor shows a placeholder category, sets the update menu item from a web
        /// version check, and warns about older season builds. It also checks that the Crystal
        /// runtime can be loaded and stops the program if the short date pattern isn't
        /// year-month-day.
        /// </summary>
        public FormStarFS()
        {
            InitializeComponent();

            // The setting only switches the window to maximized. Otherwise the size from
            // InitializeComponent is kept.
            if (Settings.FormStarFS_FullScreen)
            {
                WindowState = FormWindowState.Maximized;
            }

            comboBoxCategory.Items.Clear();
            // The placeholder uses CategoryId -2, so handlers that check for a positive id, such
            // as the diploma menu, treat it as no real category.
            comboBoxCategory.Items.Add(new CategoryComboItem()
            {
                Category = "-- ÖPPNA ELLER SKAPA EN NY DATABAS --",
                Discipline = "",
                NrOfParticipants = 0,
                CategoryId = -2
            });
            comboBoxCategory.SelectedIndex = 0;
            comboBoxCategory.Show();

            uppdateringFinnsToolStripMenuItem.Visible = false;
            string webVersionString = string.Empty;
            // The local version comes from the executing assembly and is compared below with the
            // web version, both as Version objects and by fixed string positions.
            string starFSVersionString = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // `.Result` blocks the constructor until the request ends. Any failure,
                    // wrapped or not, is swallowed and leaves the string empty, which triggers the
                    // fallback page.
                    webVersionString = client.GetStringAsync("https://updates.example/star/program/StarFS.version").Result;
                }
            }
            catch (Exception)
            {

            }
            // The fallback scrapes a download page. It skips to "<body", finds "Senaste version "
            // (16 characters) and takes the text after it up to the next "<". Example: "Senaste
            // version 2025.1.0012.0003</p>" yields "2025.1.0012.0003".
            if (webVersionString == string.Empty) // if webserver didn't work, try Google Sites
            {
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        string data = client.GetStringAsync("https://sites.google.com/view/starfs/nedladdning").Result;
                        Int32 b = data.IndexOf("<body");
                        data = data.Substring(b);
                        b = data.IndexOf("Senaste version ");
                        data = data.Substring(b + 16, 1000);
                        b = data.IndexOf("<");
                        webVersionString = data.Substring(0, b);
                    }
                }
                catch (Exception)
                {

                }
            }
            // If both lookups fail, a season-only version is made up so that the season check
            // below still runs.
            if (webVersionString == string.Empty) // if both web server and Google didn't work
            {
                int year = DateTime.Now.Year;
                // January to June counts as the season that began the previous year. Example: in
                // March 2025 the text becomes "2024.0.0000.0000", and in September 2025 it becomes
                // "2025.0.0000.0000".
                if (DateTime.Now.Month >= 1 && DateTime.Now.Month <= 6)
                {
                    year--;
                }
                webVersionString = year.ToString() + ".0.0000.0000";
            }
            // Compared part by part as numbers, so build 12 is newer than build 9. A web text that is
            // no version shows no update.
            uppdateringFinnsToolStripMenuItem.Visible = Version.TryParse(webVersionString, out Version webVersion) && new Version(starFSVersionString) < webVersion;
            // The first four characters are the season year and the character at index 5 is the
            // first digit of the minor part, both compared as text. Example: local "2024.1.0.0"
            // against web "2025.0.0000.0000" gives the season warning. Local "2025.0.0010.0002"
            // against web "2025.1.0001.0000" gives the larger-upgrade prompt.
            if (starFSVersionString.Substring(0, 4).CompareTo(webVersionString.Substring(0, 4)) < 0)
            {
                Logger.Error("Fel säsongsversion", starFSVersionString, webVersionString);
                if (MessageBox.Show("Denna version är primärt för tidigare säsonger.\nAnvänds endast för avslutade tävlingar!\n\nLadda ner uppgradering för aktuell säsong nu?",
                    "Fel version!",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The update handler is called directly with null arguments, the same as
                    // choosing the menu item.
                    UppdateringFinnsToolStripMenuItem_Click(null, null);
                }
            }
            else if (starFSVersionString.Substring(5, 1).CompareTo(webVersionString.Substring(5, 1)) < 0)
            {
                Logger.Warn("Fel underversion", starFSVersionString, webVersionString);
                if (MessageBox.Show("En större uppgradering frinns att ladda ner!\n\nLadda ner uppgradering nu?",
                    "Fel version!",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    UppdateringFinnsToolStripMenuItem_Click(null, null);
                }
            }
            try
            {
                // Loading the engine assembly by name only tests that the runtime is installed.
                // The assembly object itself is just logged.
                Assembly aCrystal = Assembly.Load("CrystalDecisions.CrystalReports.Engine");
                Logger.Trace("Crystal runtime", aCrystal);
            }
            catch (Exception ex)
            {
                Logger.Error("Saknar Crystal", ex);
                MessageBox.Show("Hittar inget programstöd för Crystal Report\nLadda hem och installera Crystal Report Runtime för att utskrifterna ska fungera", "Utskriftsfel", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The report menu is only shown with strikeout text as a visual marker.
                rapporterToolStripMenuItem.Font = new Font(rapporterToolStripMenuItem.Font, FontStyle.Strikeout); // disable reports
            }
            // The program requires the short date pattern "yyyy-MM-dd". Any other pattern, for
            // example "M/d/yyyy", ends the process right after the message through
            // Environment.Exit.
            if (CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern != "yyyy-MM-dd")
            {
                Logger.Error("Fel datumformat", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                MessageBox.Show("Fel datumformat. Programmet kräver att formatet i datorn har formatet åååå-mm-dd\n\nProgrammet avslutas!", "Datumformat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Environment.Exit(0);
            }

        }
        #endregion

        #region Event handlers
        private void AvslutaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("AvslutaToolStripMenuItem_Click");
            Close();
        }

        private void IndTA20ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("indTA20ToolStripMenuItem_Click");
            // The parent folder of the Documents folder is the user profile, so the dialog starts
            // in its Downloads subfolder. Example: "C:\Users\<user>\Documents" gives
            // "C:\Users\<user>\Downloads".
            string downloadFolder = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            downloadFolder = Path.Combine(downloadFolder, "Downloads");
            openFileDialogIndTA.InitialDirectory = downloadFolder;
            if (openFileDialogIndTA.ShowDialog() == DialogResult.OK)
            {
                // LoadDB runs after the import so the category list and participants reflect the
                // imported data.
                LoadIndTA2(openFileDialogIndTA.FileName);
                LoadDB();
            }
        }

        private void wizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("wizardToolStripMenuItem_Click");
            if (openFileDialogWizard.ShowDialog() == DialogResult.OK)
            {
                // As with the IndTA import, the database view is reloaded after the wizard file is
                // processed.
                loadWizard(openFileDialogWizard.FileName);
                LoadDB();
            }
        }

        private void OmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("OmToolStripMenuItem_Click");
            using (aboutBox frmAbout = new aboutBox())
                frmAbout.ShowDialog();
        }

        private void HemsidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("HemsidaToolStripMenuItem_Click");
            Process.Start("https://starfs.example/");
        }

        private void SupportKontaktToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("SupportKontaktToolStripMenuItem_Click");
            Process.Start("https://starfs.example/supportkontakt");
        }

        private void facebookGruppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("facebookGruppToolStripMenuItem_Click");
            Process.Start("https://www.facebook.com/groups/2279021158917400");
        }

        private void ComboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Trace("ComboBoxCategory_SelectedIndexChanged: {Klass}", comboBoxCategory.SelectedItem.ToString());
            // The selected item is cast to CategoryComboItem, and its CategoryId, which may be the
            // placeholder's -2, decides which participants are loaded into the list.
            int categoryId = (comboBoxCategory.SelectedItem as CategoryComboItem).CategoryId;
            LoadParticipants(con, categoryId, listViewParticipants);
        }

        private void BedömningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is refreshed each time the menu is clicked, so it is only enabled
            // while a participant row is selected.
            aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem.Enabled = listViewParticipants.SelectedItems.Count > 0;
        }

        private void ListViewParticipants_ItemActivate(object sender, System.EventArgs e)
        {
            Logger.Trace("ListViewParticipants_ItemActivate");
            // A red background on the judges box is used as the sign that the category has no
            // judges. Answering Yes opens the category editor instead of judging, and answering No
            // continues to judging.
            if (tbJudges.BackColor == Color.Red)
            {
                if (MessageBox.Show("Bedömare saknas för klassen\n\nVill du öppna klassregistret för att lägga in bedömare?", "Bedömare saknas!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    KlassToolStripMenuItem_Click(sender, e);
                    return;
                }
            }
            // All judging limits come from the selected CategoryComboItem and are handed to the
            // judging form unchanged.
            string category = (comboBoxCategory.SelectedItem as CategoryComboItem).Category;
            string discipline = (comboBoxCategory.SelectedItem as CategoryComboItem).Discipline;
            int categoryId = (comboBoxCategory.SelectedItem as CategoryComboItem).CategoryId;
            int goodMin = (comboBoxCategory.SelectedItem as CategoryComboItem).GoodMin;
            int goodMax = (comboBoxCategory.SelectedItem as CategoryComboItem).GoodMax;
            int practiceMin = (comboBoxCategory.SelectedItem as CategoryComboItem).PracticeMin;
            int practiceMax = (comboBoxCategory.SelectedItem as CategoryComboItem).PracticeMax;
            int maxNrOfTexts = (comboBoxCategory.SelectedItem as CategoryComboItem).MaxNrOfTexts;
            int protocol = (comboBoxCategory.SelectedItem as CategoryComboItem).Protocol;

            ListViewItem item = listViewParticipants.SelectedItems[0];
            // An empty first column means no start number. Judging is refused until start numbers
            // are created.
            if (item.Text == string.Empty)
            {
                MessageBox.Show("Startnummer saknas för deltagare\nSkapa startnummer via menyvalet Redigera/Deltagare",
                    "Inget startnummer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // State image 2 marks a withdrawn participant, the same value the context menu and the
            // withdraw handlers use.
            if (item.StateImageIndex == 2)
            {
                MessageBox.Show("Deltagaren är struken och bedömning kan inte göras\nÄndra deltagaren via menyvalet Redigera/Deltagare",
                    "Struken", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Logger.Debug("Öppna bedömningsformulär Klass:{Klass}, StartNr:{StartNr}", category, listViewParticipants.SelectedItems[0].Text);
            using (FormStarJudging frm = new FormStarJudging(con, listViewParticipants, category, discipline, goodMin, goodMax, practiceMin, practiceMax, maxNrOfTexts, protocol))
            {
                frm.Text += "    " + comboBoxCategory.SelectedItem?.ToString();
                // Only an OK result reloads the list. Cancelling leaves the rows as they were.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Logger.Debug("Bedömning avslutad Klass:{Klass}, StartNr:{StartNr}", category, listViewParticipants.SelectedItems[0].Text);
                    LoadParticipants(con, categoryId, listViewParticipants); // Reload selected category to eliminate "false/true" issues on last judging done
                }
            }
        }

        private void NyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("NyToolStripMenuItem_Click");
            // Clearing the file name makes the dialog open without the previous database name
            // filled in.
            saveFileDialogCompetition.FileName = string.Empty;
            DialogResult result = saveFileDialogCompetition.ShowDialog();
            if (result == DialogResult.OK)
            {
                Logger.Debug("Skapa ny databas {Fil}", saveFileDialogCompetition.FileName);
                try
                {
                    // The embedded template database is written to the chosen path, replacing any
                    // existing file. `dbFilename` changes only after that write succeeds.
                    File.WriteAllBytes(saveFileDialogCompetition.FileName, StarFS.Properties.Resources.Mallbas);
                    dbFilename = saveFileDialogCompetition.FileName;
                    LoadDB();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "Fel vid skapande av ny databas");
                    MessageBox.Show("Fel vid skapande av ny databas\n" + ex.Message, StarFS.Properties.Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void ÖppnaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("ÖppnaToolStripMenuItem_Click");
            DialogResult result = openFileDialogCompetition.ShowDialog();
            if (result == DialogResult.OK)
            {
                Logger.Debug("Öppna databas {Fil}", openFileDialogCompetition.FileName);
                // The chosen path becomes the current database and LoadDB reopens everything from
                // it.
                dbFilename = openFileDialogCompetition.FileName;
                LoadDB();
            }
        }

        private void KlassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("KlassToolStripMenuItem_Click");
            using (FormEditCategories frm = new FormEditCategories(con))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Logger.Debug("Ändrat klasser");
                    // Categories may have been added, renamed or removed, so the whole database
                    // view is reloaded rather than just the list.
                    LoadDB();
                }
            }
        }

        private void DeltagareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("DeltagareToolStripMenuItem_Click");
            // The selected category's display text is passed to the editor and later used to
            // reselect the same category after the reload.
            String category = string.Empty;
            if (comboBoxCategory.SelectedItem != null)
            {
                category = comboBoxCategory.SelectedItem.ToString();
            }
            using (FormEditParticipants frm = new FormEditParticipants(con, category))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Logger.Debug("Ändrat Deltagare");
                    LoadDB();
                    try
                    {
                        Logger.Debug("Prova att ladda om klass {Klass}", category);
                        // FindStringExact returns -1 when the category text no longer exists,
                        // which clears the selection. Other failures are swallowed so the reload
                        // itself still counts as done.
                        comboBoxCategory.SelectedIndex = comboBoxCategory.FindStringExact(category);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        private void ContextMenuStripParticipant_Opening(object sender, CancelEventArgs e)
        {
            Logger.Trace("ContextMenuStripParticipant_Opening");
            // Cancelling the opening event keeps the context menu closed when no participant row
            // is selected.
            if (listViewParticipants.SelectedItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            Logger.Debug("Aktivera högerklick-menyval för deltagare {StartNr} {Namn}", listViewParticipants.SelectedItems[0].Text, listViewParticipants.SelectedItems[0].SubItems[1].Text);
            ListViewItem item = listViewParticipants.SelectedItems[0];
            // The two menu items are mutually exclusive. A withdrawn participant (state 2) can
            // only be reinstated, and any other can only be withdrawn.
            toolStripMenuParticipantWithdrawn.Enabled = !(item.StateImageIndex == 2);
            toolStripMenuParticipantNotWithdrawn.Enabled = item.StateImageIndex == 2;
        }

        private void ToolStripMenuParticipantWithdrawn_Click(object sender, EventArgs e)
        {
            Logger.Trace("ToolStripMenuParticipantWithdrawn_Click");
            ListViewItem item = listViewParticipants.SelectedItems[0];
            // State image 1 marks a participant with registered judging. Withdrawing clears that
            // judging, so the user must confirm, and No is the default answer.
            if (item.StateImageIndex == 1)
            {
                Logger.Warn("Varna att bedömning redan gjord {StartNr} {Namn}", item.Text, item.SubItems[1].Text);
                DialogResult dr = MessageBox.Show("Bedömning redan registrerad på deltagaren\nÄr du säker på att du vill stryka deltagaren?\nBedömningen kommer att raderas", "Bedömning registrad",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.No) return;
            }
            // Without a start number the start order isn't fixed, so the participant must be
            // deleted in the editor instead.
            if (item.Text == string.Empty)
            {
                Logger.Warn("Varna om att startnummer saknas {Namn}", item.SubItems[1].Text);
                MessageBox.Show("Startordning är inte fastställd\nDeltagaren ska istället raderas via menyn Redigera/Deltagare", "Startordning saknas", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Logger.Info("Stryk deltagare {StartNr} {Namn}", item.Text, item.SubItems[1].Text);
            // Withdrawing sets WITHDRAWN=1 and nulls every score, comment and good/practice value
            // for the row whose id is stored in the item's Tag.
            using var cmd = new SQLiteCommand("UPDATE PARTICIPANT SET WITHDRAWN=1, ELEMENTSCORE=NULL, PRESENTATIONSCORE=NULL, COMMENT=NULL, GOOD=NULL, PRACTICE=NULL WHERE PARTICIPANT_ID=$Id", con);
            cmd.Parameters.AddWithValue("$Id", (int)item.Tag);
            int response = cmd.ExecuteNonQuery();
            Logger.Debug("Sparat i databas {AntalPoster} poster uppdaterad", response);
            // Only this row's look is updated in place. The list isn't reloaded from the database.
            SetListViewItemStatusFormat(item, false, true);
            Logger.Debug("Status ändrad i listview {StartNr} {Namn}", item.Text, item.SubItems[1].Text);
        }

        private void ToolStripMenuParticipantNotWithdrawn_Click(object sender, EventArgs e)
        {
            Logger.Trace("ToolStripMenuParticipantWithdrawn_Click");
            ListViewItem item = listViewParticipants.SelectedItems[0];
            Logger.Info("Ta bort strykning på deltagare {StartNr} {Namn}", item.Text, item.SubItems[1].Text);
            // Only the withdrawn flag is cleared. Scores removed when the participant was
            // withdrawn stay null, so the participant has to be judged again.
            using var cmd = new SQLiteCommand("UPDATE PARTICIPANT SET WITHDRAWN=NULL WHERE PARTICIPANT_ID=$Id", con);
            cmd.Parameters.AddWithValue("$Id", (int)item.Tag);
            int response = cmd.ExecuteNonQuery();
            Logger.Debug("Sparat i databas. {AntalPoster} poster uppdaterad", response);
            SetListViewItemStatusFormat(item, false, false);
            Logger.Debug("Status ändrad i listview {StartNr} {Namn}", item.Text, item.SubItems[1].Text);
        }

        #endregion

        #region Crystal reports
        private void TidsschemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("TidsschemaToolStripMenuItem_Click");
            // Each report reads a fresh DataSet, so the preview reflects the database at the
            // moment the menu is chosen.
            DataSet ds = LoadDataForReports(con);
            // An empty DataSet shows nothing and gives no message.
            if (ds.Tables.Count != 0)
            {
                var frm = new FormPrintPreview();
                var reportDoc = new crTidsschema();
                // The same five tables are bound by name to the report's tables. A report table
                // missing from this list would have no data source.
                reportDoc.Database.Tables["BASEDATA"].SetDataSource(ds.Tables["BASEDATA"]);
                reportDoc.Database.Tables["EVENT"].SetDataSource(ds.Tables["EVENT"]);
                reportDoc.Database.Tables["COMPETITION"].SetDataSource(ds.Tables["COMPETITION"]);
                reportDoc.Database.Tables["CATEGORY"].SetDataSource(ds.Tables["CATEGORY"]);
                reportDoc.Database.Tables["PARTICIPANT"].SetDataSource(ds.Tables["PARTICIPANT"]);
                frm.SetReport(reportDoc, reportDoc.SummaryInfo.ReportTitle);
                // The preview is non-modal, so several reports can be open while work continues in
                // the main form.
                frm.Show();
            }
        }

        private void SpolschemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("SpolschemaToolStripMenuItem_Click");
            // The timetable handler above binds the same five tables. Only the report class
            // differs here.
            DataSet ds = LoadDataForReports(con); // Load everything from the database
            if (ds.Tables.Count != 0)
            {
                var frm = new FormPrintPreview();
                var reportDoc = new crSpolschema();
                reportDoc.Database.Tables["BASEDATA"].SetDataSource(ds.Tables["BASEDATA"]);
                reportDoc.Database.Tables["EVENT"].SetDataSource(ds.Tables["EVENT"]);
                reportDoc.Database.Tables["COMPETITION"].SetDataSource(ds.Tables["COMPETITION"]);
                reportDoc.Database.Tables["CATEGORY"].SetDataSource(ds.Tables["CATEGORY"]);
                reportDoc.Database.Tables["PARTICIPANT"].SetDataSource(ds.Tables["PARTICIPANT"]);
                frm.SetReport(reportDoc, reportDoc.SummaryInfo.ReportTitle);
                frm.Show();
            }
        }

        private void DeltagarförteckningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("DeltagarförteckningToolStripMenuItem_Click");
            // The participant list report gets the same five-table DataSet as the other reports.
            DataSet ds = LoadDataForReports(con); // Load everything from the database
            if (ds.Tables.Count != 0)
            {
                var frm = new FormPrintPreview();
                var reportDoc = new crDeltagarförteckning();
                reportDoc.Database.Tables["BASEDATA"].SetDataSource(ds.Tables["BASEDATA"]);
                reportDoc.Database.Tables["EVENT"].SetDataSource(ds.Tables["EVENT"]);
                reportDoc.Database.Tables["COMPETITION"].SetDataSource(ds.Tables["COMPETITION"]);
                reportDoc.Database.Tables["CATEGORY"].SetDataSource(ds.Tables["CATEGORY"]);
                reportDoc.Database.Tables["PARTICIPANT"].SetDataSource(ds.Tables["PARTICIPANT"]);
                frm.SetReport(reportDoc, reportDoc.SummaryInfo.ReportTitle);
                frm.Show();
            }
        }

        private void UppvärmningsgrupperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Trace("UppvärmningsgrupperToolStripMenuItem_Click");
            // The warm-up group report is filled the same way, from a freshly loaded DataSet.
            DataSet ds = LoadDataForReports(con); // Load everything from the database
            if (ds.Tables.Count != 0)
            {
                var frm = new FormPrintPreview();
                var reportDoc = new crUppvärmningsgrupper();
                reportDoc.Database.Tables["BASEDATA"].SetDataSource(ds.Tables["BASEDATA"]);
                reportDoc.Database.Tables["EVENT"].SetDataSource(ds.Tables["EVENT"]);
                reportDoc.Database.Tables["COMPETITION"].SetDataSource(ds.Tables["COMPETITION"]);
                reportDoc.Database.Tables["CATEGORY"].SetDataSource(ds.Tables["CATEGORY"]);
                reportDoc.Database.Tables["PARTICIPANT"].SetDataSource(ds.Tables["PARTICIPANT"]);
                frm.SetReport(reportDoc, reportDoc.SummaryInfo.ReportTitle);
                frm.Show();
            }
        }

        private void DiplomToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Only real categories, with a positive id, can print diplomas. The placeholder's -2,
            // or no selection, disables this menu item.
            diplomAktuellKlassToolStripMenuItem.Enabled = (comboBoxCategory.SelectedItem as CategoryComboItem)?.CategoryId > 0; // Enable/disable menu for category
        }
        #endregion
    }
}
