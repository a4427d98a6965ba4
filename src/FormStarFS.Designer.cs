namespace StarFS
{
    partial class FormStarFS
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStarFS));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.arkivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.öppnaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.avslutaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indTA20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redigeraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tävlingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deltagareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.genereraStartnummerFörAllaKlasserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bedömningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rapporterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ÖversiktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spolschemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.deltagarförteckningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uppvärmningsgrupperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.diplomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diplomAktuellKlassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diplomAllaKlasserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.bakgrundsbildFörDiplomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resultatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resultatAktuellKlassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resultatAllaKlasserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.resultatFörAvstämningendastSkärmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webbsidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indTAResultatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.websidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hjalpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.hemsidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportKontaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.omToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uppdateringFinnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.groupBoxKlass = new System.Windows.Forms.GroupBox();
            this.tbJudges = new System.Windows.Forms.TextBox();
            this.labelJudges = new System.Windows.Forms.Label();
            this.tbStartTime = new System.Windows.Forms.TextBox();
            this.labelStarttid = new System.Windows.Forms.Label();
            this.groupBoxStartlist = new System.Windows.Forms.GroupBox();
            this.listViewParticipants = new System.Windows.Forms.ListView();
            this.columnHeaderStartno = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderClub = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMusic = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCoach = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripParticipant = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuParticipantWithdrawn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuParticipantNotWithdrawn = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialogCompetition = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogCompetition = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogIndTA = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialogWizard = new System.Windows.Forms.OpenFileDialog();
            this.facebookGruppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.groupBoxKlass.SuspendLayout();
            this.groupBoxStartlist.SuspendLayout();
            this.contextMenuStripParticipant.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arkivToolStripMenuItem,
            this.importToolStripMenuItem,
            this.redigeraToolStripMenuItem,
            this.bedömningToolStripMenuItem,
            this.rapporterToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.hjalpToolStripMenuItem,
            this.uppdateringFinnsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // arkivToolStripMenuItem
            // 
            this.arkivToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nyToolStripMenuItem,
            this.öppnaToolStripMenuItem,
            this.toolStripMenuItem2,
            this.avslutaToolStripMenuItem});
            this.arkivToolStripMenuItem.Name = "arkivToolStripMenuItem";
            this.arkivToolStripMenuItem.Size = new System.Drawing.Size(58, 25);
            this.arkivToolStripMenuItem.Text = "&Arkiv";
            // 
            // nyToolStripMenuItem
            // 
            this.nyToolStripMenuItem.Name = "nyToolStripMenuItem";
            this.nyToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
            this.nyToolStripMenuItem.Text = "Ny";
            this.nyToolStripMenuItem.Click += new System.EventHandler(this.NyToolStripMenuItem_Click);
            // 
            // öppnaToolStripMenuItem
            // 
            this.öppnaToolStripMenuItem.Name = "öppnaToolStripMenuItem";
            this.öppnaToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
            this.öppnaToolStripMenuItem.Text = "&Öppna";
            this.öppnaToolStripMenuItem.Click += new System.EventHandler(this.ÖppnaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(128, 6);
            // 
            // avslutaToolStripMenuItem
            // 
            this.avslutaToolStripMenuItem.Name = "avslutaToolStripMenuItem";
            this.avslutaToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
            this.avslutaToolStripMenuItem.Text = "&Avsluta";
            this.avslutaToolStripMenuItem.Click += new System.EventHandler(this.AvslutaToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.indTA20ToolStripMenuItem,
            this.wizardToolStripMenuItem});
            this.importToolStripMenuItem.Enabled = false;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(69, 25);
            this.importToolStripMenuItem.Text = "&Import";
            // 
            // indTA20ToolStripMenuItem
            // 
            this.indTA20ToolStripMenuItem.Name = "indTA20ToolStripMenuItem";
            this.indTA20ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.indTA20ToolStripMenuItem.Text = "&IndTA 2.0";
            this.indTA20ToolStripMenuItem.Click += new System.EventHandler(this.IndTA20ToolStripMenuItem_Click);
            // 
            // wizardToolStripMenuItem
            // 
            this.wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
            this.wizardToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.wizardToolStripMenuItem.Text = "&Wizard";
            this.wizardToolStripMenuItem.Click += new System.EventHandler(this.wizardToolStripMenuItem_Click);
            // 
            // redigeraToolStripMenuItem
            // 
            this.redigeraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tävlingToolStripMenuItem,
            this.klassToolStripMenuItem,
            this.deltagareToolStripMenuItem,
            this.toolStripMenuItem9,
            this.genereraStartnummerFörAllaKlasserToolStripMenuItem});
            this.redigeraToolStripMenuItem.Enabled = false;
            this.redigeraToolStripMenuItem.Name = "redigeraToolStripMenuItem";
            this.redigeraToolStripMenuItem.Size = new System.Drawing.Size(84, 25);
            this.redigeraToolStripMenuItem.Text = "&Redigera";
            // 
            // tävlingToolStripMenuItem
            // 
            this.tävlingToolStripMenuItem.Enabled = false;
            this.tävlingToolStripMenuItem.Name = "tävlingToolStripMenuItem";
            this.tävlingToolStripMenuItem.Size = new System.Drawing.Size(343, 26);
            this.tävlingToolStripMenuItem.Text = "&Tävling";
            this.tävlingToolStripMenuItem.Visible = false;
            // 
            // klassToolStripMenuItem
            // 
            this.klassToolStripMenuItem.Name = "klassToolStripMenuItem";
            this.klassToolStripMenuItem.Size = new System.Drawing.Size(343, 26);
            this.klassToolStripMenuItem.Text = "&Klass";
            this.klassToolStripMenuItem.Click += new System.EventHandler(this.KlassToolStripMenuItem_Click);
            // 
            // deltagareToolStripMenuItem
            // 
            this.deltagareToolStripMenuItem.Name = "deltagareToolStripMenuItem";
            this.deltagareToolStripMenuItem.Size = new System.Drawing.Size(343, 26);
            this.deltagareToolStripMenuItem.Text = "&Deltagare";
            this.deltagareToolStripMenuItem.Click += new System.EventHandler(this.DeltagareToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(340, 6);
            // 
            // genereraStartnummerFörAllaKlasserToolStripMenuItem
            // 
            this.genereraStartnummerFörAllaKlasserToolStripMenuItem.Name = "genereraStartnummerFörAllaKlasserToolStripMenuItem";
            this.genereraStartnummerFörAllaKlasserToolStripMenuItem.Size = new System.Drawing.Size(343, 26);
            this.genereraStartnummerFörAllaKlasserToolStripMenuItem.Text = "&Generera startnummer för alla klasser";
            this.genereraStartnummerFörAllaKlasserToolStripMenuItem.Click += new System.EventHandler(this.GenereraStartnummerFörAllaKlasserToolStripMenuItem_Click);
            // 
            // bedömningToolStripMenuItem
            // 
            this.bedömningToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem});
            this.bedömningToolStripMenuItem.Enabled = false;
            this.bedömningToolStripMenuItem.Name = "bedömningToolStripMenuItem";
            this.bedömningToolStripMenuItem.Size = new System.Drawing.Size(102, 25);
            this.bedömningToolStripMenuItem.Text = "&Bedömning";
            this.bedömningToolStripMenuItem.Click += new System.EventHandler(this.BedömningToolStripMenuItem_Click);
            // 
            // aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem
            // 
            this.aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem.Name = "aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem";
            this.aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem.Size = new System.Drawing.Size(371, 26);
            this.aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem.Text = "&Öppna bedömning av markerad deltagare";
            this.aktiveraBedömningAvMarkeradDeltagareToolStripMenuItem.Click += new System.EventHandler(this.ListViewParticipants_ItemActivate);
            // 
            // rapporterToolStripMenuItem
            // 
            this.rapporterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ÖversiktToolStripMenuItem,
            this.spolschemaToolStripMenuItem,
            this.toolStripMenuItem3,
            this.deltagarförteckningToolStripMenuItem,
            this.uppvärmningsgrupperToolStripMenuItem,
            this.toolStripMenuItem1,
            this.diplomToolStripMenuItem,
            this.resultatToolStripMenuItem});
            this.rapporterToolStripMenuItem.Enabled = false;
            this.rapporterToolStripMenuItem.Name = "rapporterToolStripMenuItem";
            this.rapporterToolStripMenuItem.Size = new System.Drawing.Size(92, 25);
            this.rapporterToolStripMenuItem.Text = "&Rapporter";
            // 
            // ÖversiktToolStripMenuItem
            // 
            this.ÖversiktToolStripMenuItem.Name = "ÖversiktToolStripMenuItem";
            this.ÖversiktToolStripMenuItem.Size = new System.Drawing.Size(239, 26);
            this.ÖversiktToolStripMenuItem.Text = "&Tidsschema";
            this.ÖversiktToolStripMenuItem.Click += new System.EventHandler(this.TidsschemaToolStripMenuItem_Click);
            // 
            // spolschemaToolStripMenuItem
            // 
            this.spolschemaToolStripMenuItem.Name = "spolschemaToolStripMenuItem";
            this.spolschemaToolStripMenuItem.Size = new System.Drawing.Size(239, 26);
            this.spolschemaToolStripMenuItem.Text = "&Spolschema";
            this.spolschemaToolStripMenuItem.Click += new System.EventHandler(this.SpolschemaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(236, 6);
            // 
            // deltagarförteckningToolStripMenuItem
            // 
            this.deltagarförteckningToolStripMenuItem.Name = "deltagarförteckningToolStripMenuItem";
            this.deltagarförteckningToolStripMenuItem.Size = new System.Drawing.Size(239, 26);
            this.deltagarförteckningToolStripMenuItem.Text = "&Deltagarförteckning";
            this.deltagarförteckningToolStripMenuItem.Click += new System.EventHandler(this.DeltagarförteckningToolStripMenuItem_Click);
            // 
            // uppvärmningsgrupperToolStripMenuItem
            // 
            this.uppvärmningsgrupperToolStripMenuItem.Name = "uppvärmningsgrupperToolStripMenuItem";
            this.uppvärmningsgrupperToolStripMenuItem.Size = new System.Drawing.Size(239, 26);
            this.uppvärmningsgrupperToolStripMenuItem.Text = "&Uppvärmningsgrupper";
            this.uppvärmningsgrupperToolStripMenuItem.Click += new System.EventHandler(this.UppvärmningsgrupperToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(236, 6);
            // 
            // diplomToolStripMenuItem
            // 
            this.diplomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diplomAktuellKlassToolStripMenuItem,
            this.diplomAllaKlasserToolStripMenuItem,
            this.toolStripMenuItem7,
            this.bakgrundsbildFörDiplomToolStripMenuItem});
            this.diplomToolStripMenuItem.Name = "diplomToolStripMenuItem";
            this.diplomToolStripMenuItem.Size = new System.Drawing.Size(239, 26);
            this.diplomToolStripMenuItem.Text = "&Diplom";
            this.diplomToolStripMenuItem.DropDownOpening += new System.EventHandler(this.DiplomToolStripMenuItem_DropDownOpening);
            // 
            // diplomAktuellKlassToolStripMenuItem
            // 
            this.diplomAktuellKlassToolStripMenuItem.Name = "diplomAktuellKlassToolStripMenuItem";
            this.diplomAktuellKlassToolStripMenuItem.Size = new System.Drawing.Size(259, 26);
            this.diplomAktuellKlassToolStripMenuItem.Text = "Diplom &aktuell klass";
            this.diplomAktuellKlassToolStripMenuItem.Click += new System.EventHandler(this.DiplomAktuellKlassToolStripMenuItem_Click);
            // 
            // diplomAllaKlasserToolStripMenuItem
            // 
            this.diplomAllaKlasserToolStripMenuItem.Name = "diplomAllaKlasserToolStripMenuItem";
            this.diplomAllaKlasserToolStripMenuItem.Size = new System.Drawing.Size(259, 26);
            this.diplomAllaKlasserToolStripMenuItem.Text = "&Diplom alla klasser";
            this.diplomAllaKlasserToolStripMenuItem.Click += new System.EventHandler(this.DiplomAllaKlasserToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(256, 6);
            // 
            // bakgrundsbildFörDiplomToolStripMenuItem
            // 
            this.bakgrundsbildFörDiplomToolStripMenuItem.Name = "bakgrundsbildFörDiplomToolStripMenuItem";
            this.bakgrundsbildFörDiplomToolStripMenuItem.Size = new System.Drawing.Size(259, 26);
            this.bakgrundsbildFörDiplomToolStripMenuItem.Text = "&Bakgrundsbild för Diplom";
            this.bakgrundsbildFörDiplomToolStripMenuItem.Click += new System.EventHandler(this.bakgrundsbildFörDiplomToolStripMenuItem_Click);
            // 
            // resultatToolStripMenuItem
            // 
            this.resultatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resultatAktuellKlassToolStripMenuItem,
            this.resultatAllaKlasserToolStripMenuItem,
            this.toolStripMenuItem5,
            this.resultatFörAvstämningendastSkärmToolStripMenuItem});
            this.resultatToolStripMenuItem.Name = "resultatToolStripMenuItem";
            this.resultatToolStripMenuItem.Size = new System.Drawing.Size(239, 26);
            this.resultatToolStripMenuItem.Text = "&Resultat";
            this.resultatToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ResultatToolStripMenuItem_DropDownOpened);
            // 
            // resultatAktuellKlassToolStripMenuItem
            // 
            this.resultatAktuellKlassToolStripMenuItem.Name = "resultatAktuellKlassToolStripMenuItem";
            this.resultatAktuellKlassToolStripMenuItem.Size = new System.Drawing.Size(352, 26);
            this.resultatAktuellKlassToolStripMenuItem.Text = "Resultat &aktuell klass";
            this.resultatAktuellKlassToolStripMenuItem.Click += new System.EventHandler(this.ResultatAktuellKlassToolStripMenuItem_Click);
            // 
            // resultatAllaKlasserToolStripMenuItem
            // 
            this.resultatAllaKlasserToolStripMenuItem.Name = "resultatAllaKlasserToolStripMenuItem";
            this.resultatAllaKlasserToolStripMenuItem.Size = new System.Drawing.Size(352, 26);
            this.resultatAllaKlasserToolStripMenuItem.Text = "&Resultat alla avslutade klasser";
            this.resultatAllaKlasserToolStripMenuItem.Click += new System.EventHandler(this.ResultatlistaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(349, 6);
            // 
            // resultatFörAvstämningendastSkärmToolStripMenuItem
            // 
            this.resultatFörAvstämningendastSkärmToolStripMenuItem.Name = "resultatFörAvstämningendastSkärmToolStripMenuItem";
            this.resultatFörAvstämningendastSkärmToolStripMenuItem.Size = new System.Drawing.Size(352, 26);
            this.resultatFörAvstämningendastSkärmToolStripMenuItem.Text = "Resultat för avstämning (endast skärm)";
            this.resultatFörAvstämningendastSkärmToolStripMenuItem.Click += new System.EventHandler(this.ResultatlistaFörKontrollejUtskriftToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webbsidaToolStripMenuItem,
            this.indTAResultatToolStripMenuItem,
            this.toolStripMenuItem6,
            this.websidaToolStripMenuItem});
            this.exportToolStripMenuItem.Enabled = false;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(66, 25);
            this.exportToolStripMenuItem.Text = "&Export";
            // 
            // webbsidaToolStripMenuItem
            // 
            this.webbsidaToolStripMenuItem.Name = "webbsidaToolStripMenuItem";
            this.webbsidaToolStripMenuItem.Size = new System.Drawing.Size(202, 26);
            this.webbsidaToolStripMenuItem.Text = "&Central Webbsida";
            this.webbsidaToolStripMenuItem.Click += new System.EventHandler(this.CentralWebbsidaToolStripMenuItem_Click);
            // 
            // indTAResultatToolStripMenuItem
            // 
            this.indTAResultatToolStripMenuItem.Name = "indTAResultatToolStripMenuItem";
            this.indTAResultatToolStripMenuItem.Size = new System.Drawing.Size(202, 26);
            this.indTAResultatToolStripMenuItem.Text = "&IndTA Resultat";
            this.indTAResultatToolStripMenuItem.Click += new System.EventHandler(this.indTAResultatToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(199, 6);
            // 
            // websidaToolStripMenuItem
            // 
            this.websidaToolStripMenuItem.Name = "websidaToolStripMenuItem";
            this.websidaToolStripMenuItem.Size = new System.Drawing.Size(202, 26);
            this.websidaToolStripMenuItem.Text = "&Lokal Webbsida";
            this.websidaToolStripMenuItem.Click += new System.EventHandler(this.LokalWebbsidaToolStripMenuItem_Click);
            // 
            // hjalpToolStripMenuItem
            // 
            this.hjalpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.toolStripMenuItem8,
            this.hemsidaToolStripMenuItem,
            this.supportKontaktToolStripMenuItem,
            this.facebookGruppToolStripMenuItem,
            this.toolStripMenuItem4,
            this.omToolStripMenuItem});
            this.hjalpToolStripMenuItem.Name = "hjalpToolStripMenuItem";
            this.hjalpToolStripMenuItem.Size = new System.Drawing.Size(58, 25);
            this.hjalpToolStripMenuItem.Text = "&Hjälp";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.ManualToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(192, 6);
            // 
            // hemsidaToolStripMenuItem
            // 
            this.hemsidaToolStripMenuItem.Name = "hemsidaToolStripMenuItem";
            this.hemsidaToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.hemsidaToolStripMenuItem.Text = "&Hemsida";
            this.hemsidaToolStripMenuItem.Click += new System.EventHandler(this.HemsidaToolStripMenuItem_Click);
            // 
            // supportKontaktToolStripMenuItem
            // 
            this.supportKontaktToolStripMenuItem.Name = "supportKontaktToolStripMenuItem";
            this.supportKontaktToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.supportKontaktToolStripMenuItem.Text = "&Support/Kontakt";
            this.supportKontaktToolStripMenuItem.Click += new System.EventHandler(this.SupportKontaktToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(192, 6);
            // 
            // omToolStripMenuItem
            // 
            this.omToolStripMenuItem.Name = "omToolStripMenuItem";
            this.omToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.omToolStripMenuItem.Text = "&Om";
            this.omToolStripMenuItem.Click += new System.EventHandler(this.OmToolStripMenuItem_Click);
            // 
            // uppdateringFinnsToolStripMenuItem
            // 
            this.uppdateringFinnsToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uppdateringFinnsToolStripMenuItem.BackColor = System.Drawing.Color.Red;
            this.uppdateringFinnsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uppdateringFinnsToolStripMenuItem.Name = "uppdateringFinnsToolStripMenuItem";
            this.uppdateringFinnsToolStripMenuItem.Size = new System.Drawing.Size(166, 25);
            this.uppdateringFinnsToolStripMenuItem.Text = "Uppdatering finns!";
            this.uppdateringFinnsToolStripMenuItem.Click += new System.EventHandler(this.UppdateringFinnsToolStripMenuItem_Click);
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.FormattingEnabled = true;
            this.comboBoxCategory.Location = new System.Drawing.Point(6, 28);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(1228, 29);
            this.comboBoxCategory.TabIndex = 1;
            this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCategory_SelectedIndexChanged);
            // 
            // groupBoxKlass
            // 
            this.groupBoxKlass.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxKlass.Controls.Add(this.tbJudges);
            this.groupBoxKlass.Controls.Add(this.labelJudges);
            this.groupBoxKlass.Controls.Add(this.tbStartTime);
            this.groupBoxKlass.Controls.Add(this.labelStarttid);
            this.groupBoxKlass.Controls.Add(this.comboBoxCategory);
            this.groupBoxKlass.Location = new System.Drawing.Point(12, 32);
            this.groupBoxKlass.Name = "groupBoxKlass";
            this.groupBoxKlass.Size = new System.Drawing.Size(1240, 101);
            this.groupBoxKlass.TabIndex = 3;
            this.groupBoxKlass.TabStop = false;
            this.groupBoxKlass.Text = "Klass";
            // 
            // tbJudges
            // 
            this.tbJudges.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbJudges.HideSelection = false;
            this.tbJudges.Location = new System.Drawing.Point(93, 63);
            this.tbJudges.Name = "tbJudges";
            this.tbJudges.ReadOnly = true;
            this.tbJudges.Size = new System.Drawing.Size(845, 29);
            this.tbJudges.TabIndex = 5;
            this.tbJudges.TabStop = false;
            // 
            // labelJudges
            // 
            this.labelJudges.AutoSize = true;
            this.labelJudges.Location = new System.Drawing.Point(6, 66);
            this.labelJudges.Name = "labelJudges";
            this.labelJudges.Size = new System.Drawing.Size(81, 21);
            this.labelJudges.TabIndex = 4;
            this.labelJudges.Text = "Bedömare";
            // 
            // tbStartTime
            // 
            this.tbStartTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbStartTime.HideSelection = false;
            this.tbStartTime.Location = new System.Drawing.Point(1023, 63);
            this.tbStartTime.Name = "tbStartTime";
            this.tbStartTime.ReadOnly = true;
            this.tbStartTime.Size = new System.Drawing.Size(211, 29);
            this.tbStartTime.TabIndex = 3;
            this.tbStartTime.TabStop = false;
            // 
            // labelStarttid
            // 
            this.labelStarttid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelStarttid.Location = new System.Drawing.Point(944, 66);
            this.labelStarttid.Name = "labelStarttid";
            this.labelStarttid.Size = new System.Drawing.Size(73, 21);
            this.labelStarttid.TabIndex = 2;
            this.labelStarttid.Text = "Starttid";
            this.labelStarttid.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxStartlist
            // 
            this.groupBoxStartlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStartlist.Controls.Add(this.listViewParticipants);
            this.groupBoxStartlist.Location = new System.Drawing.Point(12, 139);
            this.groupBoxStartlist.Name = "groupBoxStartlist";
            this.groupBoxStartlist.Size = new System.Drawing.Size(1240, 578);
            this.groupBoxStartlist.TabIndex = 4;
            this.groupBoxStartlist.TabStop = false;
            this.groupBoxStartlist.Text = "Startlista";
            // 
            // listViewParticipants
            // 
            this.listViewParticipants.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listViewParticipants.BackColor = System.Drawing.SystemColors.Window;
            this.listViewParticipants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStartno,
            this.columnHeaderName,
            this.columnHeaderClub,
            this.columnHeaderMusic,
            this.columnHeaderCoach});
            this.listViewParticipants.ContextMenuStrip = this.contextMenuStripParticipant;
            this.listViewParticipants.FullRowSelect = true;
            this.listViewParticipants.HideSelection = false;
            this.listViewParticipants.Location = new System.Drawing.Point(10, 30);
            this.listViewParticipants.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listViewParticipants.MultiSelect = false;
            this.listViewParticipants.Name = "listViewParticipants";
            this.listViewParticipants.ShowItemToolTips = true;
            this.listViewParticipants.Size = new System.Drawing.Size(1223, 540);
            this.listViewParticipants.StateImageList = this.imageList1;
            this.listViewParticipants.TabIndex = 2;
            this.listViewParticipants.UseCompatibleStateImageBehavior = false;
            this.listViewParticipants.View = System.Windows.Forms.View.Details;
            this.listViewParticipants.ItemActivate += new System.EventHandler(this.ListViewParticipants_ItemActivate);
            // 
            // columnHeaderStartno
            // 
            this.columnHeaderStartno.Text = "Nr";
            this.columnHeaderStartno.Width = 35;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Namn";
            this.columnHeaderName.Width = 150;
            // 
            // columnHeaderClub
            // 
            this.columnHeaderClub.Text = "Klubb";
            this.columnHeaderClub.Width = 150;
            // 
            // columnHeaderMusic
            // 
            this.columnHeaderMusic.Text = "Musik";
            this.columnHeaderMusic.Width = 80;
            // 
            // columnHeaderCoach
            // 
            this.columnHeaderCoach.Text = "Tränare";
            this.columnHeaderCoach.Width = 80;
            // 
            // contextMenuStripParticipant
            // 
            this.contextMenuStripParticipant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuParticipantWithdrawn,
            this.toolStripMenuParticipantNotWithdrawn});
            this.contextMenuStripParticipant.Name = "contextMenuStripParticipant";
            this.contextMenuStripParticipant.Size = new System.Drawing.Size(267, 48);
            this.contextMenuStripParticipant.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripParticipant_Opening);
            // 
            // toolStripMenuParticipantWithdrawn
            // 
            this.toolStripMenuParticipantWithdrawn.Name = "toolStripMenuParticipantWithdrawn";
            this.toolStripMenuParticipantWithdrawn.Size = new System.Drawing.Size(266, 22);
            this.toolStripMenuParticipantWithdrawn.Text = "Markera deltagare som struken";
            this.toolStripMenuParticipantWithdrawn.Click += new System.EventHandler(this.ToolStripMenuParticipantWithdrawn_Click);
            // 
            // toolStripMenuParticipantNotWithdrawn
            // 
            this.toolStripMenuParticipantNotWithdrawn.Name = "toolStripMenuParticipantNotWithdrawn";
            this.toolStripMenuParticipantNotWithdrawn.Size = new System.Drawing.Size(266, 22);
            this.toolStripMenuParticipantNotWithdrawn.Text = "Ta bort strykning (aktivera deltagare)";
            this.toolStripMenuParticipantNotWithdrawn.Click += new System.EventHandler(this.ToolStripMenuParticipantNotWithdrawn_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "figure-skating.png");
            this.imageList1.Images.SetKeyName(1, "checked.png");
            this.imageList1.Images.SetKeyName(2, "cancel.png");
            // 
            // openFileDialogCompetition
            // 
            this.openFileDialogCompetition.DefaultExt = "db";
            this.openFileDialogCompetition.Filter = "Tävlingsdatabas (*.db)|*.db";
            this.openFileDialogCompetition.Title = "Öppna tävlingens databas";
            // 
            // saveFileDialogCompetition
            // 
            this.saveFileDialogCompetition.DefaultExt = "db";
            this.saveFileDialogCompetition.Filter = "Tävlingsdatabas|*.db";
            this.saveFileDialogCompetition.Title = "Skapa ny tävlingsdatabas";
            // 
            // openFileDialogIndTA
            // 
            this.openFileDialogIndTA.Filter = "Anmälningslista|*_Anmalningslista_*.xml|*.xml|*.xml|Alla filer|*.*";
            this.openFileDialogIndTA.RestoreDirectory = true;
            this.openFileDialogIndTA.Title = "Öppna anmälningslista från IndTA";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 707);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(300, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // openFileDialogWizard
            // 
            this.openFileDialogWizard.Filter = "Sparad Wizardfil|Saved_*.json|*.json|*.json|Alla filer|*.*";
            this.openFileDialogWizard.RestoreDirectory = true;
            this.openFileDialogWizard.Title = "Öppna sparad wizardfil från ISUWizard";
            // 
            // facebookGruppToolStripMenuItem
            // 
            this.facebookGruppToolStripMenuItem.Name = "facebookGruppToolStripMenuItem";
            this.facebookGruppToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.facebookGruppToolStripMenuItem.Text = "Facebook grupp";
            this.facebookGruppToolStripMenuItem.Click += new System.EventHandler(this.facebookGruppToolStripMenuItem_Click);
            // 
            // FormStarFS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 729);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBoxStartlist);
            this.Controls.Add(this.groupBoxKlass);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormStarFS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StarFS";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxKlass.ResumeLayout(false);
            this.groupBoxKlass.PerformLayout();
            this.groupBoxStartlist.ResumeLayout(false);
            this.contextMenuStripParticipant.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
