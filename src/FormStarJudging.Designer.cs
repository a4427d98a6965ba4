namespace StarFS
{
	partial class FormStarJudging
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gbSkater = new System.Windows.Forms.GroupBox();
			this.btnPrintAndNext = new System.Windows.Forms.Button();
			this.btnNextSkater = new System.Windows.Forms.Button();
			this.btnPreviousSkater = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSpara = new System.Windows.Forms.Button();
			this.tbClub = new System.Windows.Forms.TextBox();
			this.tbSkater = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.gbElement = new System.Windows.Forms.GroupBox();
			this.panelElement6 = new System.Windows.Forms.Panel();
			this.rb_E6_5 = new System.Windows.Forms.RadioButton();
			this.rb_E6_4 = new System.Windows.Forms.RadioButton();
			this.rb_E6_3 = new System.Windows.Forms.RadioButton();
			this.rb_E6_2 = new System.Windows.Forms.RadioButton();
			this.rb_E6_1 = new System.Windows.Forms.RadioButton();
			this.panelElement5 = new System.Windows.Forms.Panel();
			this.rb_E5_5 = new System.Windows.Forms.RadioButton();
			this.rb_E5_4 = new System.Windows.Forms.RadioButton();
			this.rb_E5_3 = new System.Windows.Forms.RadioButton();
			this.rb_E5_2 = new System.Windows.Forms.RadioButton();
			this.rb_E5_1 = new System.Windows.Forms.RadioButton();
			this.panelElement4 = new System.Windows.Forms.Panel();
			this.rb_E4_5 = new System.Windows.Forms.RadioButton();
			this.rb_E4_4 = new System.Windows.Forms.RadioButton();
			this.rb_E4_3 = new System.Windows.Forms.RadioButton();
			this.rb_E4_2 = new System.Windows.Forms.RadioButton();
			this.rb_E4_1 = new System.Windows.Forms.RadioButton();
			this.panelElement3 = new System.Windows.Forms.Panel();
			this.rb_E3_5 = new System.Windows.Forms.RadioButton();
			this.rb_E3_4 = new System.Windows.Forms.RadioButton();
			this.rb_E3_3 = new System.Windows.Forms.RadioButton();
			this.rb_E3_2 = new System.Windows.Forms.RadioButton();
			this.rb_E3_1 = new System.Windows.Forms.RadioButton();
			this.panelElement2 = new System.Windows.Forms.Panel();
			this.rb_E2_5 = new System.Windows.Forms.RadioButton();
			this.rb_E2_4 = new System.Windows.Forms.RadioButton();
			this.rb_E2_3 = new System.Windows.Forms.RadioButton();
			this.rb_E2_2 = new System.Windows.Forms.RadioButton();
			this.rb_E2_1 = new System.Windows.Forms.RadioButton();
			this.panelElement1 = new System.Windows.Forms.Panel();
			this.rb_E1_5 = new System.Windows.Forms.RadioButton();
			this.rb_E1_4 = new System.Windows.Forms.RadioButton();
			this.rb_E1_3 = new System.Windows.Forms.RadioButton();
			this.rb_E1_2 = new System.Windows.Forms.RadioButton();
			this.rb_E1_1 = new System.Windows.Forms.RadioButton();
			this.tbElement6 = new System.Windows.Forms.TextBox();
			this.tbElement5 = new System.Windows.Forms.TextBox();
			this.tbElement4 = new System.Windows.Forms.TextBox();
			this.tbElement3 = new System.Windows.Forms.TextBox();
			this.tbElement2 = new System.Windows.Forms.TextBox();
			this.tbElement1 = new System.Windows.Forms.TextBox();
			this.gbPresentation = new System.Windows.Forms.GroupBox();
			this.tbPresentation4 = new System.Windows.Forms.TextBox();
			this.tbPresentation3 = new System.Windows.Forms.TextBox();
			this.tbPresentation2 = new System.Windows.Forms.TextBox();
			this.tbPresentation1 = new System.Windows.Forms.TextBox();
			this.panelPresentation4 = new System.Windows.Forms.Panel();
			this.rb_P4_5 = new System.Windows.Forms.RadioButton();
			this.rb_P4_4 = new System.Windows.Forms.RadioButton();
			this.rb_P4_3 = new System.Windows.Forms.RadioButton();
			this.rb_P4_2 = new System.Windows.Forms.RadioButton();
			this.rb_P4_1 = new System.Windows.Forms.RadioButton();
			this.panelPresentation3 = new System.Windows.Forms.Panel();
			this.rb_P3_5 = new System.Windows.Forms.RadioButton();
			this.rb_P3_4 = new System.Windows.Forms.RadioButton();
			this.rb_P3_3 = new System.Windows.Forms.RadioButton();
			this.rb_P3_2 = new System.Windows.Forms.RadioButton();
			this.rb_P3_1 = new System.Windows.Forms.RadioButton();
			this.panelPresentation2 = new System.Windows.Forms.Panel();
			this.rb_P2_5 = new System.Windows.Forms.RadioButton();
			this.rb_P2_4 = new System.Windows.Forms.RadioButton();
			this.rb_P2_3 = new System.Windows.Forms.RadioButton();
			this.rb_P2_2 = new System.Windows.Forms.RadioButton();
			this.rb_P2_1 = new System.Windows.Forms.RadioButton();
			this.panelPresentation1 = new System.Windows.Forms.Panel();
			this.rb_P1_5 = new System.Windows.Forms.RadioButton();
			this.rb_P1_4 = new System.Windows.Forms.RadioButton();
			this.rb_P1_3 = new System.Windows.Forms.RadioButton();
			this.rb_P1_2 = new System.Windows.Forms.RadioButton();
			this.rb_P1_1 = new System.Windows.Forms.RadioButton();
			this.tbFritext = new System.Windows.Forms.TextBox();
			this.gbGood = new System.Windows.Forms.GroupBox();
			this.btnGoodCat6 = new System.Windows.Forms.Button();
			this.btnGoodCat5 = new System.Windows.Forms.Button();
			this.btnGoodCat4 = new System.Windows.Forms.Button();
			this.btnGoodCat3 = new System.Windows.Forms.Button();
			this.btnGoodCat2 = new System.Windows.Forms.Button();
			this.btnGoodCat1 = new System.Windows.Forms.Button();
			this.listBoxGood = new System.Windows.Forms.ListBox();
			this.labelNrOfGood = new System.Windows.Forms.Label();
			this.gbPractice = new System.Windows.Forms.GroupBox();
			this.btnPracticeCat6 = new System.Windows.Forms.Button();
			this.btnPracticeCat5 = new System.Windows.Forms.Button();
			this.btnPracticeCat4 = new System.Windows.Forms.Button();
			this.btnPracticeCat3 = new System.Windows.Forms.Button();
			this.btnPracticeCat2 = new System.Windows.Forms.Button();
			this.btnPracticeCat1 = new System.Windows.Forms.Button();
			this.listBoxPractice = new System.Windows.Forms.ListBox();
			this.labelNrOfPractice = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbFreeComment = new System.Windows.Forms.GroupBox();
			this.btnSaveAndNext = new System.Windows.Forms.Button();
			this.gbSkater.SuspendLayout();
			this.gbElement.SuspendLayout();
			this.panelElement6.SuspendLayout();
			this.panelElement5.SuspendLayout();
			this.panelElement4.SuspendLayout();
			this.panelElement3.SuspendLayout();
			this.panelElement2.SuspendLayout();
			this.panelElement1.SuspendLayout();
			this.gbPresentation.SuspendLayout();
			this.panelPresentation4.SuspendLayout();
			this.panelPresentation3.SuspendLayout();
			this.panelPresentation2.SuspendLayout();
			this.panelPresentation1.SuspendLayout();
			this.gbGood.SuspendLayout();
			this.gbPractice.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.gbFreeComment.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbSkater
			// 
			this.gbSkater.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.gbSkater, 2);
			this.gbSkater.Controls.Add(this.btnSaveAndNext);
			this.gbSkater.Controls.Add(this.btnPrintAndNext);
			this.gbSkater.Controls.Add(this.btnNextSkater);
			this.gbSkater.Controls.Add(this.btnPreviousSkater);
			this.gbSkater.Controls.Add(this.btnCancel);
			this.gbSkater.Controls.Add(this.btnSpara);
			this.gbSkater.Controls.Add(this.tbClub);
			this.gbSkater.Controls.Add(this.tbSkater);
			this.gbSkater.Controls.Add(this.label2);
			this.gbSkater.Controls.Add(this.label1);
			this.gbSkater.Location = new System.Drawing.Point(3, 3);
			this.gbSkater.Name = "gbSkater";
			this.gbSkater.Size = new System.Drawing.Size(1240, 103);
			this.gbSkater.TabIndex = 0;
			this.gbSkater.TabStop = false;
			this.gbSkater.Text = "Deltagare";
			// 
			// btnPrintAndNext
			// 
			this.btnPrintAndNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintAndNext.Location = new System.Drawing.Point(1094, 28);
			this.btnPrintAndNext.Name = "btnPrintAndNext";
			this.btnPrintAndNext.Size = new System.Drawing.Size(140, 64);
			this.btnPrintAndNext.TabIndex = 8;
			this.btnPrintAndNext.Text = "SKRIV UT\r\n&& NÄSTA";
			this.btnPrintAndNext.UseVisualStyleBackColor = true;
			this.btnPrintAndNext.Click += new System.EventHandler(this.BtnPrintAndNext_Click);
			// 
			// btnNextSkater
			// 
			this.btnNextSkater.Location = new System.Drawing.Point(871, 28);
			this.btnNextSkater.Name = "btnNextSkater";
			this.btnNextSkater.Size = new System.Drawing.Size(90, 64);
			this.btnNextSkater.TabIndex = 7;
			this.btnNextSkater.Text = "Nästa deltag.";
			this.btnNextSkater.UseVisualStyleBackColor = true;
			this.btnNextSkater.Click += new System.EventHandler(this.BtnNextSkater_Click);
			// 
			// btnPreviousSkater
			// 
			this.btnPreviousSkater.Location = new System.Drawing.Point(775, 28);
			this.btnPreviousSkater.Name = "btnPreviousSkater";
			this.btnPreviousSkater.Size = new System.Drawing.Size(90, 64);
			this.btnPreviousSkater.TabIndex = 6;
			this.btnPreviousSkater.Text = "Föreg. deltag.";
			this.btnPreviousSkater.UseVisualStyleBackColor = true;
			this.btnPreviousSkater.Click += new System.EventHandler(this.BtnPreviousSkater_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(629, 63);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(140, 29);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "&Avbryt && Stäng";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSpara
			// 
			this.btnSpara.Location = new System.Drawing.Point(629, 28);
			this.btnSpara.Name = "btnSpara";
			this.btnSpara.Size = new System.Drawing.Size(140, 29);
			this.btnSpara.TabIndex = 4;
			this.btnSpara.Text = "&Spara && Stäng";
			this.btnSpara.UseVisualStyleBackColor = true;
			this.btnSpara.Click += new System.EventHandler(this.BtnSpara_Click);
			// 
			// tbClub
			// 
			this.tbClub.Location = new System.Drawing.Point(80, 63);
			this.tbClub.Name = "tbClub";
			this.tbClub.ReadOnly = true;
			this.tbClub.Size = new System.Drawing.Size(531, 29);
			this.tbClub.TabIndex = 3;
			// 
			// tbSkater
			// 
			this.tbSkater.Location = new System.Drawing.Point(80, 28);
			this.tbSkater.Name = "tbSkater";
			this.tbSkater.ReadOnly = true;
			this.tbSkater.Size = new System.Drawing.Size(531, 29);
			this.tbSkater.TabIndex = 1;
			this.tbSkater.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 21);
			this.label2.TabIndex = 2;
			this.label2.Text = "Klubb";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 21);
			this.label1.TabIndex = 0;
			this.label1.Text = "Namn";
			// 
			// gbElement
			// 
			this.gbElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbElement.Controls.Add(this.panelElement6);
			this.gbElement.Controls.Add(this.panelElement5);
			this.gbElement.Controls.Add(this.panelElement4);
			this.gbElement.Controls.Add(this.panelElement3);
			this.gbElement.Controls.Add(this.panelElement2);
			this.gbElement.Controls.Add(this.panelElement1);
			this.gbElement.Controls.Add(this.tbElement6);
			this.gbElement.Controls.Add(this.tbElement5);
			this.gbElement.Controls.Add(this.tbElement4);
			this.gbElement.Controls.Add(this.tbElement3);
			this.gbElement.Controls.Add(this.tbElement2);
			this.gbElement.Controls.Add(this.tbElement1);
			this.gbElement.Location = new System.Drawing.Point(3, 121);
			this.gbElement.Name = "gbElement";
			this.gbElement.Size = new System.Drawing.Size(617, 240);
			this.gbElement.TabIndex = 1;
			this.gbElement.TabStop = false;
			this.gbElement.Text = "Element";
			this.gbElement.Visible = false;
			// 
			// panelElement6
			// 
			this.panelElement6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelElement6.Controls.Add(this.rb_E6_5);
			this.panelElement6.Controls.Add(this.rb_E6_4);
			this.panelElement6.Controls.Add(this.rb_E6_3);
			this.panelElement6.Controls.Add(this.rb_E6_2);
			this.panelElement6.Controls.Add(this.rb_E6_1);
			this.panelElement6.Location = new System.Drawing.Point(371, 203);
			this.panelElement6.Name = "panelElement6";
			this.panelElement6.Size = new System.Drawing.Size(240, 29);
			this.panelElement6.TabIndex = 11;
			this.panelElement6.Visible = false;
			// 
			// rb_E6_5
			// 
			this.rb_E6_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E6_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E6_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E6_5.Location = new System.Drawing.Point(200, 0);
			this.rb_E6_5.Name = "rb_E6_5";
			this.rb_E6_5.Size = new System.Drawing.Size(40, 29);
			this.rb_E6_5.TabIndex = 4;
			this.rb_E6_5.Text = "5";
			this.rb_E6_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E6_5.UseCompatibleTextRendering = true;
			this.rb_E6_5.UseVisualStyleBackColor = true;
			this.rb_E6_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E6_4
			// 
			this.rb_E6_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E6_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E6_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E6_4.Location = new System.Drawing.Point(150, 0);
			this.rb_E6_4.Name = "rb_E6_4";
			this.rb_E6_4.Size = new System.Drawing.Size(40, 29);
			this.rb_E6_4.TabIndex = 3;
			this.rb_E6_4.Text = "4";
			this.rb_E6_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E6_4.UseCompatibleTextRendering = true;
			this.rb_E6_4.UseVisualStyleBackColor = true;
			this.rb_E6_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E6_3
			// 
			this.rb_E6_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E6_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E6_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E6_3.Location = new System.Drawing.Point(100, 0);
			this.rb_E6_3.Name = "rb_E6_3";
			this.rb_E6_3.Size = new System.Drawing.Size(40, 29);
			this.rb_E6_3.TabIndex = 2;
			this.rb_E6_3.Text = "3";
			this.rb_E6_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E6_3.UseCompatibleTextRendering = true;
			this.rb_E6_3.UseVisualStyleBackColor = true;
			this.rb_E6_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E6_2
			// 
			this.rb_E6_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E6_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E6_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E6_2.Location = new System.Drawing.Point(50, 0);
			this.rb_E6_2.Name = "rb_E6_2";
			this.rb_E6_2.Size = new System.Drawing.Size(40, 29);
			this.rb_E6_2.TabIndex = 1;
			this.rb_E6_2.Text = "2";
			this.rb_E6_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E6_2.UseCompatibleTextRendering = true;
			this.rb_E6_2.UseVisualStyleBackColor = true;
			this.rb_E6_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E6_1
			// 
			this.rb_E6_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E6_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E6_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E6_1.Location = new System.Drawing.Point(0, 0);
			this.rb_E6_1.Name = "rb_E6_1";
			this.rb_E6_1.Size = new System.Drawing.Size(40, 29);
			this.rb_E6_1.TabIndex = 0;
			this.rb_E6_1.Text = "1";
			this.rb_E6_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E6_1.UseCompatibleTextRendering = true;
			this.rb_E6_1.UseVisualStyleBackColor = true;
			this.rb_E6_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelElement5
			// 
			this.panelElement5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelElement5.Controls.Add(this.rb_E5_5);
			this.panelElement5.Controls.Add(this.rb_E5_4);
			this.panelElement5.Controls.Add(this.rb_E5_3);
			this.panelElement5.Controls.Add(this.rb_E5_2);
			this.panelElement5.Controls.Add(this.rb_E5_1);
			this.panelElement5.Location = new System.Drawing.Point(371, 168);
			this.panelElement5.Name = "panelElement5";
			this.panelElement5.Size = new System.Drawing.Size(240, 29);
			this.panelElement5.TabIndex = 9;
			this.panelElement5.Visible = false;
			// 
			// rb_E5_5
			// 
			this.rb_E5_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E5_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E5_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E5_5.Location = new System.Drawing.Point(200, 0);
			this.rb_E5_5.Name = "rb_E5_5";
			this.rb_E5_5.Size = new System.Drawing.Size(40, 29);
			this.rb_E5_5.TabIndex = 4;
			this.rb_E5_5.Text = "5";
			this.rb_E5_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E5_5.UseCompatibleTextRendering = true;
			this.rb_E5_5.UseVisualStyleBackColor = true;
			this.rb_E5_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E5_4
			// 
			this.rb_E5_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E5_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E5_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E5_4.Location = new System.Drawing.Point(150, 0);
			this.rb_E5_4.Name = "rb_E5_4";
			this.rb_E5_4.Size = new System.Drawing.Size(40, 29);
			this.rb_E5_4.TabIndex = 3;
			this.rb_E5_4.Text = "4";
			this.rb_E5_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E5_4.UseCompatibleTextRendering = true;
			this.rb_E5_4.UseVisualStyleBackColor = true;
			this.rb_E5_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E5_3
			// 
			this.rb_E5_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E5_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E5_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E5_3.Location = new System.Drawing.Point(100, 0);
			this.rb_E5_3.Name = "rb_E5_3";
			this.rb_E5_3.Size = new System.Drawing.Size(40, 29);
			this.rb_E5_3.TabIndex = 2;
			this.rb_E5_3.Text = "3";
			this.rb_E5_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E5_3.UseCompatibleTextRendering = true;
			this.rb_E5_3.UseVisualStyleBackColor = true;
			this.rb_E5_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E5_2
			// 
			this.rb_E5_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E5_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E5_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E5_2.Location = new System.Drawing.Point(50, 0);
			this.rb_E5_2.Name = "rb_E5_2";
			this.rb_E5_2.Size = new System.Drawing.Size(40, 29);
			this.rb_E5_2.TabIndex = 1;
			this.rb_E5_2.Text = "2";
			this.rb_E5_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E5_2.UseCompatibleTextRendering = true;
			this.rb_E5_2.UseVisualStyleBackColor = true;
			this.rb_E5_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E5_1
			// 
			this.rb_E5_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E5_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E5_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E5_1.Location = new System.Drawing.Point(0, 0);
			this.rb_E5_1.Name = "rb_E5_1";
			this.rb_E5_1.Size = new System.Drawing.Size(40, 29);
			this.rb_E5_1.TabIndex = 0;
			this.rb_E5_1.Text = "1";
			this.rb_E5_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E5_1.UseCompatibleTextRendering = true;
			this.rb_E5_1.UseVisualStyleBackColor = true;
			this.rb_E5_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelElement4
			// 
			this.panelElement4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelElement4.Controls.Add(this.rb_E4_5);
			this.panelElement4.Controls.Add(this.rb_E4_4);
			this.panelElement4.Controls.Add(this.rb_E4_3);
			this.panelElement4.Controls.Add(this.rb_E4_2);
			this.panelElement4.Controls.Add(this.rb_E4_1);
			this.panelElement4.Location = new System.Drawing.Point(371, 133);
			this.panelElement4.Name = "panelElement4";
			this.panelElement4.Size = new System.Drawing.Size(240, 29);
			this.panelElement4.TabIndex = 7;
			this.panelElement4.Visible = false;
			// 
			// rb_E4_5
			// 
			this.rb_E4_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E4_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E4_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E4_5.Location = new System.Drawing.Point(200, 0);
			this.rb_E4_5.Name = "rb_E4_5";
			this.rb_E4_5.Size = new System.Drawing.Size(40, 29);
			this.rb_E4_5.TabIndex = 4;
			this.rb_E4_5.Text = "5";
			this.rb_E4_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E4_5.UseCompatibleTextRendering = true;
			this.rb_E4_5.UseVisualStyleBackColor = true;
			this.rb_E4_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E4_4
			// 
			this.rb_E4_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E4_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E4_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E4_4.Location = new System.Drawing.Point(150, 0);
			this.rb_E4_4.Name = "rb_E4_4";
			this.rb_E4_4.Size = new System.Drawing.Size(40, 29);
			this.rb_E4_4.TabIndex = 3;
			this.rb_E4_4.Text = "4";
			this.rb_E4_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E4_4.UseCompatibleTextRendering = true;
			this.rb_E4_4.UseVisualStyleBackColor = true;
			this.rb_E4_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E4_3
			// 
			this.rb_E4_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E4_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E4_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E4_3.Location = new System.Drawing.Point(100, 0);
			this.rb_E4_3.Name = "rb_E4_3";
			this.rb_E4_3.Size = new System.Drawing.Size(40, 29);
			this.rb_E4_3.TabIndex = 2;
			this.rb_E4_3.Text = "3";
			this.rb_E4_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E4_3.UseCompatibleTextRendering = true;
			this.rb_E4_3.UseVisualStyleBackColor = true;
			this.rb_E4_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E4_2
			// 
			this.rb_E4_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E4_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E4_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E4_2.Location = new System.Drawing.Point(50, 0);
			this.rb_E4_2.Name = "rb_E4_2";
			this.rb_E4_2.Size = new System.Drawing.Size(40, 29);
			this.rb_E4_2.TabIndex = 1;
			this.rb_E4_2.Text = "2";
			this.rb_E4_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E4_2.UseCompatibleTextRendering = true;
			this.rb_E4_2.UseVisualStyleBackColor = true;
			this.rb_E4_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E4_1
			// 
			this.rb_E4_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E4_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E4_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E4_1.Location = new System.Drawing.Point(0, 0);
			this.rb_E4_1.Name = "rb_E4_1";
			this.rb_E4_1.Size = new System.Drawing.Size(40, 29);
			this.rb_E4_1.TabIndex = 0;
			this.rb_E4_1.Text = "1";
			this.rb_E4_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E4_1.UseCompatibleTextRendering = true;
			this.rb_E4_1.UseVisualStyleBackColor = true;
			this.rb_E4_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelElement3
			// 
			this.panelElement3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelElement3.Controls.Add(this.rb_E3_5);
			this.panelElement3.Controls.Add(this.rb_E3_4);
			this.panelElement3.Controls.Add(this.rb_E3_3);
			this.panelElement3.Controls.Add(this.rb_E3_2);
			this.panelElement3.Controls.Add(this.rb_E3_1);
			this.panelElement3.Location = new System.Drawing.Point(371, 98);
			this.panelElement3.Name = "panelElement3";
			this.panelElement3.Size = new System.Drawing.Size(240, 29);
			this.panelElement3.TabIndex = 5;
			this.panelElement3.Visible = false;
			// 
			// rb_E3_5
			// 
			this.rb_E3_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E3_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E3_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E3_5.Location = new System.Drawing.Point(200, 0);
			this.rb_E3_5.Name = "rb_E3_5";
			this.rb_E3_5.Size = new System.Drawing.Size(40, 29);
			this.rb_E3_5.TabIndex = 4;
			this.rb_E3_5.Text = "5";
			this.rb_E3_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E3_5.UseCompatibleTextRendering = true;
			this.rb_E3_5.UseVisualStyleBackColor = true;
			this.rb_E3_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E3_4
			// 
			this.rb_E3_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E3_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E3_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E3_4.Location = new System.Drawing.Point(150, 0);
			this.rb_E3_4.Name = "rb_E3_4";
			this.rb_E3_4.Size = new System.Drawing.Size(40, 29);
			this.rb_E3_4.TabIndex = 3;
			this.rb_E3_4.Text = "4";
			this.rb_E3_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E3_4.UseCompatibleTextRendering = true;
			this.rb_E3_4.UseVisualStyleBackColor = true;
			this.rb_E3_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E3_3
			// 
			this.rb_E3_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E3_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E3_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E3_3.Location = new System.Drawing.Point(100, 0);
			this.rb_E3_3.Name = "rb_E3_3";
			this.rb_E3_3.Size = new System.Drawing.Size(40, 29);
			this.rb_E3_3.TabIndex = 2;
			this.rb_E3_3.Text = "3";
			this.rb_E3_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E3_3.UseCompatibleTextRendering = true;
			this.rb_E3_3.UseVisualStyleBackColor = true;
			this.rb_E3_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E3_2
			// 
			this.rb_E3_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E3_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E3_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E3_2.Location = new System.Drawing.Point(50, 0);
			this.rb_E3_2.Name = "rb_E3_2";
			this.rb_E3_2.Size = new System.Drawing.Size(40, 29);
			this.rb_E3_2.TabIndex = 1;
			this.rb_E3_2.Text = "2";
			this.rb_E3_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E3_2.UseCompatibleTextRendering = true;
			this.rb_E3_2.UseVisualStyleBackColor = true;
			this.rb_E3_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E3_1
			// 
			this.rb_E3_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E3_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E3_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E3_1.Location = new System.Drawing.Point(0, 0);
			this.rb_E3_1.Name = "rb_E3_1";
			this.rb_E3_1.Size = new System.Drawing.Size(40, 29);
			this.rb_E3_1.TabIndex = 0;
			this.rb_E3_1.Text = "1";
			this.rb_E3_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E3_1.UseCompatibleTextRendering = true;
			this.rb_E3_1.UseVisualStyleBackColor = true;
			this.rb_E3_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelElement2
			// 
			this.panelElement2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelElement2.Controls.Add(this.rb_E2_5);
			this.panelElement2.Controls.Add(this.rb_E2_4);
			this.panelElement2.Controls.Add(this.rb_E2_3);
			this.panelElement2.Controls.Add(this.rb_E2_2);
			this.panelElement2.Controls.Add(this.rb_E2_1);
			this.panelElement2.Location = new System.Drawing.Point(371, 63);
			this.panelElement2.Name = "panelElement2";
			this.panelElement2.Size = new System.Drawing.Size(240, 29);
			this.panelElement2.TabIndex = 3;
			this.panelElement2.Visible = false;
			// 
			// rb_E2_5
			// 
			this.rb_E2_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E2_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E2_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E2_5.Location = new System.Drawing.Point(200, 0);
			this.rb_E2_5.Name = "rb_E2_5";
			this.rb_E2_5.Size = new System.Drawing.Size(40, 29);
			this.rb_E2_5.TabIndex = 4;
			this.rb_E2_5.Text = "5";
			this.rb_E2_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E2_5.UseCompatibleTextRendering = true;
			this.rb_E2_5.UseVisualStyleBackColor = true;
			this.rb_E2_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E2_4
			// 
			this.rb_E2_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E2_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E2_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E2_4.Location = new System.Drawing.Point(150, 0);
			this.rb_E2_4.Name = "rb_E2_4";
			this.rb_E2_4.Size = new System.Drawing.Size(40, 29);
			this.rb_E2_4.TabIndex = 3;
			this.rb_E2_4.Text = "4";
			this.rb_E2_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E2_4.UseCompatibleTextRendering = true;
			this.rb_E2_4.UseVisualStyleBackColor = true;
			this.rb_E2_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E2_3
			// 
			this.rb_E2_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E2_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E2_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E2_3.Location = new System.Drawing.Point(100, 0);
			this.rb_E2_3.Name = "rb_E2_3";
			this.rb_E2_3.Size = new System.Drawing.Size(40, 29);
			this.rb_E2_3.TabIndex = 2;
			this.rb_E2_3.Text = "3";
			this.rb_E2_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E2_3.UseCompatibleTextRendering = true;
			this.rb_E2_3.UseVisualStyleBackColor = true;
			this.rb_E2_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E2_2
			// 
			this.rb_E2_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E2_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E2_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E2_2.Location = new System.Drawing.Point(50, 0);
			this.rb_E2_2.Name = "rb_E2_2";
			this.rb_E2_2.Size = new System.Drawing.Size(40, 29);
			this.rb_E2_2.TabIndex = 1;
			this.rb_E2_2.Text = "2";
			this.rb_E2_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E2_2.UseCompatibleTextRendering = true;
			this.rb_E2_2.UseVisualStyleBackColor = true;
			this.rb_E2_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E2_1
			// 
			this.rb_E2_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E2_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E2_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E2_1.Location = new System.Drawing.Point(0, 0);
			this.rb_E2_1.Name = "rb_E2_1";
			this.rb_E2_1.Size = new System.Drawing.Size(40, 29);
			this.rb_E2_1.TabIndex = 0;
			this.rb_E2_1.Text = "1";
			this.rb_E2_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E2_1.UseCompatibleTextRendering = true;
			this.rb_E2_1.UseVisualStyleBackColor = true;
			this.rb_E2_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelElement1
			// 
			this.panelElement1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelElement1.Controls.Add(this.rb_E1_5);
			this.panelElement1.Controls.Add(this.rb_E1_4);
			this.panelElement1.Controls.Add(this.rb_E1_3);
			this.panelElement1.Controls.Add(this.rb_E1_2);
			this.panelElement1.Controls.Add(this.rb_E1_1);
			this.panelElement1.Location = new System.Drawing.Point(371, 28);
			this.panelElement1.Name = "panelElement1";
			this.panelElement1.Size = new System.Drawing.Size(240, 29);
			this.panelElement1.TabIndex = 1;
			this.panelElement1.Visible = false;
			// 
			// rb_E1_5
			// 
			this.rb_E1_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E1_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E1_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E1_5.Location = new System.Drawing.Point(200, 0);
			this.rb_E1_5.Name = "rb_E1_5";
			this.rb_E1_5.Size = new System.Drawing.Size(40, 29);
			this.rb_E1_5.TabIndex = 4;
			this.rb_E1_5.Text = "5";
			this.rb_E1_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E1_5.UseCompatibleTextRendering = true;
			this.rb_E1_5.UseVisualStyleBackColor = true;
			this.rb_E1_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E1_4
			// 
			this.rb_E1_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E1_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E1_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E1_4.Location = new System.Drawing.Point(150, 0);
			this.rb_E1_4.Name = "rb_E1_4";
			this.rb_E1_4.Size = new System.Drawing.Size(40, 29);
			this.rb_E1_4.TabIndex = 3;
			this.rb_E1_4.Text = "4";
			this.rb_E1_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E1_4.UseCompatibleTextRendering = true;
			this.rb_E1_4.UseVisualStyleBackColor = true;
			this.rb_E1_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E1_3
			// 
			this.rb_E1_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E1_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E1_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E1_3.Location = new System.Drawing.Point(100, 0);
			this.rb_E1_3.Name = "rb_E1_3";
			this.rb_E1_3.Size = new System.Drawing.Size(40, 29);
			this.rb_E1_3.TabIndex = 2;
			this.rb_E1_3.Text = "3";
			this.rb_E1_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E1_3.UseCompatibleTextRendering = true;
			this.rb_E1_3.UseVisualStyleBackColor = true;
			this.rb_E1_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E1_2
			// 
			this.rb_E1_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E1_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E1_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E1_2.Location = new System.Drawing.Point(50, 0);
			this.rb_E1_2.Name = "rb_E1_2";
			this.rb_E1_2.Size = new System.Drawing.Size(40, 29);
			this.rb_E1_2.TabIndex = 1;
			this.rb_E1_2.Text = "2";
			this.rb_E1_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E1_2.UseCompatibleTextRendering = true;
			this.rb_E1_2.UseVisualStyleBackColor = true;
			this.rb_E1_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_E1_1
			// 
			this.rb_E1_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_E1_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_E1_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_E1_1.Location = new System.Drawing.Point(0, 0);
			this.rb_E1_1.Name = "rb_E1_1";
			this.rb_E1_1.Size = new System.Drawing.Size(40, 29);
			this.rb_E1_1.TabIndex = 0;
			this.rb_E1_1.Text = "1";
			this.rb_E1_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_E1_1.UseCompatibleTextRendering = true;
			this.rb_E1_1.UseVisualStyleBackColor = true;
			this.rb_E1_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// tbElement6
			// 
			this.tbElement6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbElement6.BackColor = System.Drawing.Color.White;
			this.tbElement6.Location = new System.Drawing.Point(6, 203);
			this.tbElement6.Name = "tbElement6";
			this.tbElement6.ReadOnly = true;
			this.tbElement6.Size = new System.Drawing.Size(359, 29);
			this.tbElement6.TabIndex = 10;
			this.tbElement6.TabStop = false;
			this.tbElement6.Visible = false;
			// 
			// tbElement5
			// 
			this.tbElement5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbElement5.BackColor = System.Drawing.Color.White;
			this.tbElement5.Location = new System.Drawing.Point(6, 168);
			this.tbElement5.Name = "tbElement5";
			this.tbElement5.ReadOnly = true;
			this.tbElement5.Size = new System.Drawing.Size(359, 29);
			this.tbElement5.TabIndex = 8;
			this.tbElement5.TabStop = false;
			this.tbElement5.Visible = false;
			// 
			// tbElement4
			// 
			this.tbElement4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbElement4.BackColor = System.Drawing.Color.White;
			this.tbElement4.Location = new System.Drawing.Point(6, 133);
			this.tbElement4.Name = "tbElement4";
			this.tbElement4.ReadOnly = true;
			this.tbElement4.Size = new System.Drawing.Size(359, 29);
			this.tbElement4.TabIndex = 6;
			this.tbElement4.TabStop = false;
			this.tbElement4.Visible = false;
			// 
			// tbElement3
			// 
			this.tbElement3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbElement3.BackColor = System.Drawing.Color.White;
			this.tbElement3.Location = new System.Drawing.Point(6, 98);
			this.tbElement3.Name = "tbElement3";
			this.tbElement3.ReadOnly = true;
			this.tbElement3.Size = new System.Drawing.Size(359, 29);
			this.tbElement3.TabIndex = 4;
			this.tbElement3.TabStop = false;
			this.tbElement3.Visible = false;
			// 
			// tbElement2
			// 
			this.tbElement2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbElement2.BackColor = System.Drawing.Color.White;
			this.tbElement2.Location = new System.Drawing.Point(6, 63);
			this.tbElement2.Name = "tbElement2";
			this.tbElement2.ReadOnly = true;
			this.tbElement2.Size = new System.Drawing.Size(359, 29);
			this.tbElement2.TabIndex = 2;
			this.tbElement2.TabStop = false;
			this.tbElement2.Visible = false;
			// 
			// tbElement1
			// 
			this.tbElement1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbElement1.BackColor = System.Drawing.Color.White;
			this.tbElement1.Location = new System.Drawing.Point(6, 28);
			this.tbElement1.Name = "tbElement1";
			this.tbElement1.ReadOnly = true;
			this.tbElement1.Size = new System.Drawing.Size(359, 29);
			this.tbElement1.TabIndex = 0;
			this.tbElement1.TabStop = false;
			this.tbElement1.Text = "E1";
			this.tbElement1.Visible = false;
			// 
			// gbPresentation
			// 
			this.gbPresentation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbPresentation.Controls.Add(this.tbPresentation4);
			this.gbPresentation.Controls.Add(this.tbPresentation3);
			this.gbPresentation.Controls.Add(this.tbPresentation2);
			this.gbPresentation.Controls.Add(this.tbPresentation1);
			this.gbPresentation.Controls.Add(this.panelPresentation4);
			this.gbPresentation.Controls.Add(this.panelPresentation3);
			this.gbPresentation.Controls.Add(this.panelPresentation2);
			this.gbPresentation.Controls.Add(this.panelPresentation1);
			this.gbPresentation.Location = new System.Drawing.Point(626, 121);
			this.gbPresentation.Name = "gbPresentation";
			this.gbPresentation.Size = new System.Drawing.Size(617, 240);
			this.gbPresentation.TabIndex = 2;
			this.gbPresentation.TabStop = false;
			this.gbPresentation.Text = "Presentation";
			// 
			// tbPresentation4
			// 
			this.tbPresentation4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbPresentation4.BackColor = System.Drawing.Color.White;
			this.tbPresentation4.Location = new System.Drawing.Point(6, 134);
			this.tbPresentation4.Name = "tbPresentation4";
			this.tbPresentation4.ReadOnly = true;
			this.tbPresentation4.Size = new System.Drawing.Size(359, 29);
			this.tbPresentation4.TabIndex = 6;
			this.tbPresentation4.TabStop = false;
			this.tbPresentation4.Visible = false;
			// 
			// tbPresentation3
			// 
			this.tbPresentation3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbPresentation3.BackColor = System.Drawing.Color.White;
			this.tbPresentation3.Location = new System.Drawing.Point(6, 98);
			this.tbPresentation3.Name = "tbPresentation3";
			this.tbPresentation3.ReadOnly = true;
			this.tbPresentation3.Size = new System.Drawing.Size(359, 29);
			this.tbPresentation3.TabIndex = 4;
			this.tbPresentation3.TabStop = false;
			this.tbPresentation3.Visible = false;
			// 
			// tbPresentation2
			// 
			this.tbPresentation2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbPresentation2.BackColor = System.Drawing.Color.White;
			this.tbPresentation2.Location = new System.Drawing.Point(6, 63);
			this.tbPresentation2.Name = "tbPresentation2";
			this.tbPresentation2.ReadOnly = true;
			this.tbPresentation2.Size = new System.Drawing.Size(359, 29);
			this.tbPresentation2.TabIndex = 2;
			this.tbPresentation2.TabStop = false;
			this.tbPresentation2.Visible = false;
			// 
			// tbPresentation1
			// 
			this.tbPresentation1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbPresentation1.BackColor = System.Drawing.Color.White;
			this.tbPresentation1.Location = new System.Drawing.Point(6, 28);
			this.tbPresentation1.Name = "tbPresentation1";
			this.tbPresentation1.ReadOnly = true;
			this.tbPresentation1.Size = new System.Drawing.Size(359, 29);
			this.tbPresentation1.TabIndex = 0;
			this.tbPresentation1.TabStop = false;
			this.tbPresentation1.Text = "P1";
			this.tbPresentation1.Visible = false;
			// 
			// panelPresentation4
			// 
			this.panelPresentation4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelPresentation4.Controls.Add(this.rb_P4_5);
			this.panelPresentation4.Controls.Add(this.rb_P4_4);
			this.panelPresentation4.Controls.Add(this.rb_P4_3);
			this.panelPresentation4.Controls.Add(this.rb_P4_2);
			this.panelPresentation4.Controls.Add(this.rb_P4_1);
			this.panelPresentation4.Location = new System.Drawing.Point(371, 134);
			this.panelPresentation4.Name = "panelPresentation4";
			this.panelPresentation4.Size = new System.Drawing.Size(240, 29);
			this.panelPresentation4.TabIndex = 7;
			this.panelPresentation4.Visible = false;
			// 
			// rb_P4_5
			// 
			this.rb_P4_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P4_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P4_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P4_5.Location = new System.Drawing.Point(200, 0);
			this.rb_P4_5.Name = "rb_P4_5";
			this.rb_P4_5.Size = new System.Drawing.Size(40, 29);
			this.rb_P4_5.TabIndex = 4;
			this.rb_P4_5.Text = "5";
			this.rb_P4_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P4_5.UseCompatibleTextRendering = true;
			this.rb_P4_5.UseVisualStyleBackColor = true;
			this.rb_P4_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P4_4
			// 
			this.rb_P4_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P4_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P4_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P4_4.Location = new System.Drawing.Point(150, 0);
			this.rb_P4_4.Name = "rb_P4_4";
			this.rb_P4_4.Size = new System.Drawing.Size(40, 29);
			this.rb_P4_4.TabIndex = 3;
			this.rb_P4_4.Text = "4";
			this.rb_P4_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P4_4.UseCompatibleTextRendering = true;
			this.rb_P4_4.UseVisualStyleBackColor = true;
			this.rb_P4_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P4_3
			// 
			this.rb_P4_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P4_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P4_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P4_3.Location = new System.Drawing.Point(100, 0);
			this.rb_P4_3.Name = "rb_P4_3";
			this.rb_P4_3.Size = new System.Drawing.Size(40, 29);
			this.rb_P4_3.TabIndex = 2;
			this.rb_P4_3.Text = "3";
			this.rb_P4_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P4_3.UseCompatibleTextRendering = true;
			this.rb_P4_3.UseVisualStyleBackColor = true;
			this.rb_P4_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P4_2
			// 
			this.rb_P4_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P4_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P4_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P4_2.Location = new System.Drawing.Point(50, 0);
			this.rb_P4_2.Name = "rb_P4_2";
			this.rb_P4_2.Size = new System.Drawing.Size(40, 29);
			this.rb_P4_2.TabIndex = 1;
			this.rb_P4_2.Text = "2";
			this.rb_P4_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P4_2.UseCompatibleTextRendering = true;
			this.rb_P4_2.UseVisualStyleBackColor = true;
			this.rb_P4_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P4_1
			// 
			this.rb_P4_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P4_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P4_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P4_1.Location = new System.Drawing.Point(0, 0);
			this.rb_P4_1.Name = "rb_P4_1";
			this.rb_P4_1.Size = new System.Drawing.Size(40, 29);
			this.rb_P4_1.TabIndex = 0;
			this.rb_P4_1.Text = "1";
			this.rb_P4_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P4_1.UseCompatibleTextRendering = true;
			this.rb_P4_1.UseVisualStyleBackColor = true;
			this.rb_P4_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelPresentation3
			// 
			this.panelPresentation3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelPresentation3.Controls.Add(this.rb_P3_5);
			this.panelPresentation3.Controls.Add(this.rb_P3_4);
			this.panelPresentation3.Controls.Add(this.rb_P3_3);
			this.panelPresentation3.Controls.Add(this.rb_P3_2);
			this.panelPresentation3.Controls.Add(this.rb_P3_1);
			this.panelPresentation3.Location = new System.Drawing.Point(371, 98);
			this.panelPresentation3.Name = "panelPresentation3";
			this.panelPresentation3.Size = new System.Drawing.Size(240, 29);
			this.panelPresentation3.TabIndex = 5;
			this.panelPresentation3.Visible = false;
			// 
			// rb_P3_5
			// 
			this.rb_P3_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P3_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P3_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P3_5.Location = new System.Drawing.Point(200, 0);
			this.rb_P3_5.Name = "rb_P3_5";
			this.rb_P3_5.Size = new System.Drawing.Size(40, 29);
			this.rb_P3_5.TabIndex = 4;
			this.rb_P3_5.Text = "5";
			this.rb_P3_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P3_5.UseCompatibleTextRendering = true;
			this.rb_P3_5.UseVisualStyleBackColor = true;
			this.rb_P3_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P3_4
			// 
			this.rb_P3_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P3_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P3_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P3_4.Location = new System.Drawing.Point(150, 0);
			this.rb_P3_4.Name = "rb_P3_4";
			this.rb_P3_4.Size = new System.Drawing.Size(40, 29);
			this.rb_P3_4.TabIndex = 3;
			this.rb_P3_4.Text = "4";
			this.rb_P3_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P3_4.UseCompatibleTextRendering = true;
			this.rb_P3_4.UseVisualStyleBackColor = true;
			this.rb_P3_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P3_3
			// 
			this.rb_P3_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P3_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P3_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P3_3.Location = new System.Drawing.Point(100, 0);
			this.rb_P3_3.Name = "rb_P3_3";
			this.rb_P3_3.Size = new System.Drawing.Size(40, 29);
			this.rb_P3_3.TabIndex = 2;
			this.rb_P3_3.Text = "3";
			this.rb_P3_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P3_3.UseCompatibleTextRendering = true;
			this.rb_P3_3.UseVisualStyleBackColor = true;
			this.rb_P3_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P3_2
			// 
			this.rb_P3_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P3_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P3_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P3_2.Location = new System.Drawing.Point(50, 0);
			this.rb_P3_2.Name = "rb_P3_2";
			this.rb_P3_2.Size = new System.Drawing.Size(40, 29);
			this.rb_P3_2.TabIndex = 1;
			this.rb_P3_2.Text = "2";
			this.rb_P3_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P3_2.UseCompatibleTextRendering = true;
			this.rb_P3_2.UseVisualStyleBackColor = true;
			this.rb_P3_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P3_1
			// 
			this.rb_P3_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P3_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P3_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P3_1.Location = new System.Drawing.Point(0, 0);
			this.rb_P3_1.Name = "rb_P3_1";
			this.rb_P3_1.Size = new System.Drawing.Size(40, 29);
			this.rb_P3_1.TabIndex = 0;
			this.rb_P3_1.Text = "1";
			this.rb_P3_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P3_1.UseCompatibleTextRendering = true;
			this.rb_P3_1.UseVisualStyleBackColor = true;
			this.rb_P3_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelPresentation2
			// 
			this.panelPresentation2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelPresentation2.Controls.Add(this.rb_P2_5);
			this.panelPresentation2.Controls.Add(this.rb_P2_4);
			this.panelPresentation2.Controls.Add(this.rb_P2_3);
			this.panelPresentation2.Controls.Add(this.rb_P2_2);
			this.panelPresentation2.Controls.Add(this.rb_P2_1);
			this.panelPresentation2.Location = new System.Drawing.Point(371, 63);
			this.panelPresentation2.Name = "panelPresentation2";
			this.panelPresentation2.Size = new System.Drawing.Size(240, 29);
			this.panelPresentation2.TabIndex = 3;
			this.panelPresentation2.Visible = false;
			// 
			// rb_P2_5
			// 
			this.rb_P2_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P2_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P2_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P2_5.Location = new System.Drawing.Point(200, 0);
			this.rb_P2_5.Name = "rb_P2_5";
			this.rb_P2_5.Size = new System.Drawing.Size(40, 29);
			this.rb_P2_5.TabIndex = 4;
			this.rb_P2_5.Text = "5";
			this.rb_P2_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P2_5.UseCompatibleTextRendering = true;
			this.rb_P2_5.UseVisualStyleBackColor = true;
			this.rb_P2_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P2_4
			// 
			this.rb_P2_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P2_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P2_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P2_4.Location = new System.Drawing.Point(150, 0);
			this.rb_P2_4.Name = "rb_P2_4";
			this.rb_P2_4.Size = new System.Drawing.Size(40, 29);
			this.rb_P2_4.TabIndex = 3;
			this.rb_P2_4.Text = "4";
			this.rb_P2_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P2_4.UseCompatibleTextRendering = true;
			this.rb_P2_4.UseVisualStyleBackColor = true;
			this.rb_P2_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P2_3
			// 
			this.rb_P2_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P2_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P2_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P2_3.Location = new System.Drawing.Point(100, 0);
			this.rb_P2_3.Name = "rb_P2_3";
			this.rb_P2_3.Size = new System.Drawing.Size(40, 29);
			this.rb_P2_3.TabIndex = 2;
			this.rb_P2_3.Text = "3";
			this.rb_P2_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P2_3.UseCompatibleTextRendering = true;
			this.rb_P2_3.UseVisualStyleBackColor = true;
			this.rb_P2_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P2_2
			// 
			this.rb_P2_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P2_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P2_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P2_2.Location = new System.Drawing.Point(50, 0);
			this.rb_P2_2.Name = "rb_P2_2";
			this.rb_P2_2.Size = new System.Drawing.Size(40, 29);
			this.rb_P2_2.TabIndex = 1;
			this.rb_P2_2.Text = "2";
			this.rb_P2_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P2_2.UseCompatibleTextRendering = true;
			this.rb_P2_2.UseVisualStyleBackColor = true;
			this.rb_P2_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P2_1
			// 
			this.rb_P2_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P2_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P2_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P2_1.Location = new System.Drawing.Point(0, 0);
			this.rb_P2_1.Name = "rb_P2_1";
			this.rb_P2_1.Size = new System.Drawing.Size(40, 29);
			this.rb_P2_1.TabIndex = 0;
			this.rb_P2_1.Text = "1";
			this.rb_P2_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P2_1.UseCompatibleTextRendering = true;
			this.rb_P2_1.UseVisualStyleBackColor = true;
			this.rb_P2_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// panelPresentation1
			// 
			this.panelPresentation1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelPresentation1.Controls.Add(this.rb_P1_5);
			this.panelPresentation1.Controls.Add(this.rb_P1_4);
			this.panelPresentation1.Controls.Add(this.rb_P1_3);
			this.panelPresentation1.Controls.Add(this.rb_P1_2);
			this.panelPresentation1.Controls.Add(this.rb_P1_1);
			this.panelPresentation1.Location = new System.Drawing.Point(371, 28);
			this.panelPresentation1.Name = "panelPresentation1";
			this.panelPresentation1.Size = new System.Drawing.Size(240, 29);
			this.panelPresentation1.TabIndex = 1;
			this.panelPresentation1.Visible = false;
			// 
			// rb_P1_5
			// 
			this.rb_P1_5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P1_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P1_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P1_5.Location = new System.Drawing.Point(200, 0);
			this.rb_P1_5.Name = "rb_P1_5";
			this.rb_P1_5.Size = new System.Drawing.Size(40, 29);
			this.rb_P1_5.TabIndex = 4;
			this.rb_P1_5.Text = "5";
			this.rb_P1_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P1_5.UseCompatibleTextRendering = true;
			this.rb_P1_5.UseVisualStyleBackColor = true;
			this.rb_P1_5.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P1_4
			// 
			this.rb_P1_4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P1_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P1_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P1_4.Location = new System.Drawing.Point(150, 0);
			this.rb_P1_4.Name = "rb_P1_4";
			this.rb_P1_4.Size = new System.Drawing.Size(40, 29);
			this.rb_P1_4.TabIndex = 3;
			this.rb_P1_4.Text = "4";
			this.rb_P1_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P1_4.UseCompatibleTextRendering = true;
			this.rb_P1_4.UseVisualStyleBackColor = true;
			this.rb_P1_4.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P1_3
			// 
			this.rb_P1_3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P1_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P1_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P1_3.Location = new System.Drawing.Point(100, 0);
			this.rb_P1_3.Name = "rb_P1_3";
			this.rb_P1_3.Size = new System.Drawing.Size(40, 29);
			this.rb_P1_3.TabIndex = 2;
			this.rb_P1_3.Text = "3";
			this.rb_P1_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P1_3.UseCompatibleTextRendering = true;
			this.rb_P1_3.UseVisualStyleBackColor = true;
			this.rb_P1_3.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P1_2
			// 
			this.rb_P1_2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P1_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P1_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P1_2.Location = new System.Drawing.Point(50, 0);
			this.rb_P1_2.Name = "rb_P1_2";
			this.rb_P1_2.Size = new System.Drawing.Size(40, 29);
			this.rb_P1_2.TabIndex = 1;
			this.rb_P1_2.Text = "2";
			this.rb_P1_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P1_2.UseCompatibleTextRendering = true;
			this.rb_P1_2.UseVisualStyleBackColor = true;
			this.rb_P1_2.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// rb_P1_1
			// 
			this.rb_P1_1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rb_P1_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rb_P1_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rb_P1_1.Location = new System.Drawing.Point(0, 0);
			this.rb_P1_1.Name = "rb_P1_1";
			this.rb_P1_1.Size = new System.Drawing.Size(40, 29);
			this.rb_P1_1.TabIndex = 0;
			this.rb_P1_1.Text = "1";
			this.rb_P1_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rb_P1_1.UseCompatibleTextRendering = true;
			this.rb_P1_1.UseVisualStyleBackColor = true;
			this.rb_P1_1.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// tbFritext
			// 
			this.tbFritext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbFritext.Location = new System.Drawing.Point(6, 28);
			this.tbFritext.Name = "tbFritext";
			this.tbFritext.Size = new System.Drawing.Size(1228, 29);
			this.tbFritext.TabIndex = 9;
			this.tbFritext.TextChanged += new System.EventHandler(this.Rb_CheckedChanged);
			// 
			// gbGood
			// 
			this.gbGood.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbGood.Controls.Add(this.btnGoodCat6);
			this.gbGood.Controls.Add(this.btnGoodCat5);
			this.gbGood.Controls.Add(this.btnGoodCat4);
			this.gbGood.Controls.Add(this.btnGoodCat3);
			this.gbGood.Controls.Add(this.btnGoodCat2);
			this.gbGood.Controls.Add(this.btnGoodCat1);
			this.gbGood.Controls.Add(this.listBoxGood);
			this.gbGood.Controls.Add(this.labelNrOfGood);
			this.gbGood.Location = new System.Drawing.Point(3, 367);
			this.gbGood.Name = "gbGood";
			this.gbGood.Size = new System.Drawing.Size(617, 376);
			this.gbGood.TabIndex = 3;
			this.gbGood.TabStop = false;
			this.gbGood.Text = "Detta gjorde du bäst idag";
			// 
			// btnGoodCat6
			// 
			this.btnGoodCat6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnGoodCat6.Location = new System.Drawing.Point(6, 318);
			this.btnGoodCat6.Name = "btnGoodCat6";
			this.btnGoodCat6.Size = new System.Drawing.Size(140, 52);
			this.btnGoodCat6.TabIndex = 6;
			this.btnGoodCat6.Text = "Snabbknapp till grupptext";
			this.btnGoodCat6.UseVisualStyleBackColor = true;
			this.btnGoodCat6.Visible = false;
			this.btnGoodCat6.Click += new System.EventHandler(this.BtnGoodCat_Click);
			// 
			// btnGoodCat5
			// 
			this.btnGoodCat5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnGoodCat5.Location = new System.Drawing.Point(6, 260);
			this.btnGoodCat5.Name = "btnGoodCat5";
			this.btnGoodCat5.Size = new System.Drawing.Size(140, 52);
			this.btnGoodCat5.TabIndex = 5;
			this.btnGoodCat5.Text = "Snabbknapp till grupptext";
			this.btnGoodCat5.UseVisualStyleBackColor = true;
			this.btnGoodCat5.Visible = false;
			this.btnGoodCat5.Click += new System.EventHandler(this.BtnGoodCat_Click);
			// 
			// btnGoodCat4
			// 
			this.btnGoodCat4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnGoodCat4.Location = new System.Drawing.Point(6, 202);
			this.btnGoodCat4.Name = "btnGoodCat4";
			this.btnGoodCat4.Size = new System.Drawing.Size(140, 52);
			this.btnGoodCat4.TabIndex = 4;
			this.btnGoodCat4.Text = "Snabbknapp till grupptext";
			this.btnGoodCat4.UseVisualStyleBackColor = true;
			this.btnGoodCat4.Visible = false;
			this.btnGoodCat4.Click += new System.EventHandler(this.BtnGoodCat_Click);
			// 
			// btnGoodCat3
			// 
			this.btnGoodCat3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnGoodCat3.Location = new System.Drawing.Point(6, 144);
			this.btnGoodCat3.Name = "btnGoodCat3";
			this.btnGoodCat3.Size = new System.Drawing.Size(140, 52);
			this.btnGoodCat3.TabIndex = 3;
			this.btnGoodCat3.Text = "Snabbknapp till grupptext";
			this.btnGoodCat3.UseVisualStyleBackColor = true;
			this.btnGoodCat3.Visible = false;
			this.btnGoodCat3.Click += new System.EventHandler(this.BtnGoodCat_Click);
			// 
			// btnGoodCat2
			// 
			this.btnGoodCat2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnGoodCat2.Location = new System.Drawing.Point(6, 86);
			this.btnGoodCat2.Name = "btnGoodCat2";
			this.btnGoodCat2.Size = new System.Drawing.Size(140, 52);
			this.btnGoodCat2.TabIndex = 2;
			this.btnGoodCat2.Text = "Snabbknapp till grupptext";
			this.btnGoodCat2.UseVisualStyleBackColor = true;
			this.btnGoodCat2.Visible = false;
			this.btnGoodCat2.Click += new System.EventHandler(this.BtnGoodCat_Click);
			// 
			// btnGoodCat1
			// 
			this.btnGoodCat1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnGoodCat1.Location = new System.Drawing.Point(6, 28);
			this.btnGoodCat1.Name = "btnGoodCat1";
			this.btnGoodCat1.Size = new System.Drawing.Size(140, 52);
			this.btnGoodCat1.TabIndex = 1;
			this.btnGoodCat1.Text = "Snabbknapp till grupptext";
			this.btnGoodCat1.UseVisualStyleBackColor = true;
			this.btnGoodCat1.Visible = false;
			this.btnGoodCat1.Click += new System.EventHandler(this.BtnGoodCat_Click);
			// 
			// listBoxGood
			// 
			this.listBoxGood.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxGood.FormattingEnabled = true;
			this.listBoxGood.ItemHeight = 21;
			this.listBoxGood.Location = new System.Drawing.Point(152, 28);
			this.listBoxGood.Name = "listBoxGood";
			this.listBoxGood.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxGood.Size = new System.Drawing.Size(459, 340);
			this.listBoxGood.TabIndex = 0;
			this.listBoxGood.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListBox_MouseClick);
			// 
			// labelNrOfGood
			// 
			this.labelNrOfGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelNrOfGood.Font = new System.Drawing.Font("Segoe UI Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelNrOfGood.Location = new System.Drawing.Point(543, 12);
			this.labelNrOfGood.Name = "labelNrOfGood";
			this.labelNrOfGood.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelNrOfGood.Size = new System.Drawing.Size(73, 27);
			this.labelNrOfGood.TabIndex = 7;
			this.labelNrOfGood.Text = "* * *";
			// 
			// gbPractice
			// 
			this.gbPractice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbPractice.Controls.Add(this.btnPracticeCat6);
			this.gbPractice.Controls.Add(this.btnPracticeCat5);
			this.gbPractice.Controls.Add(this.btnPracticeCat4);
			this.gbPractice.Controls.Add(this.btnPracticeCat3);
			this.gbPractice.Controls.Add(this.btnPracticeCat2);
			this.gbPractice.Controls.Add(this.btnPracticeCat1);
			this.gbPractice.Controls.Add(this.listBoxPractice);
			this.gbPractice.Controls.Add(this.labelNrOfPractice);
			this.gbPractice.Location = new System.Drawing.Point(626, 367);
			this.gbPractice.Name = "gbPractice";
			this.gbPractice.Size = new System.Drawing.Size(617, 376);
			this.gbPractice.TabIndex = 4;
			this.gbPractice.TabStop = false;
			this.gbPractice.Text = "Detta behöver du träna på till nästa gång";
			// 
			// btnPracticeCat6
			// 
			this.btnPracticeCat6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPracticeCat6.Location = new System.Drawing.Point(6, 318);
			this.btnPracticeCat6.Name = "btnPracticeCat6";
			this.btnPracticeCat6.Size = new System.Drawing.Size(140, 52);
			this.btnPracticeCat6.TabIndex = 6;
			this.btnPracticeCat6.Text = "Snabbknapp till grupptext";
			this.btnPracticeCat6.UseVisualStyleBackColor = true;
			this.btnPracticeCat6.Visible = false;
			this.btnPracticeCat6.Click += new System.EventHandler(this.BtnPracticeCat_Click);
			// 
			// btnPracticeCat5
			// 
			this.btnPracticeCat5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPracticeCat5.Location = new System.Drawing.Point(6, 260);
			this.btnPracticeCat5.Name = "btnPracticeCat5";
			this.btnPracticeCat5.Size = new System.Drawing.Size(140, 52);
			this.btnPracticeCat5.TabIndex = 5;
			this.btnPracticeCat5.Text = "Snabbknapp till grupptext";
			this.btnPracticeCat5.UseVisualStyleBackColor = true;
			this.btnPracticeCat5.Visible = false;
			this.btnPracticeCat5.Click += new System.EventHandler(this.BtnPracticeCat_Click);
			// 
			// btnPracticeCat4
			// 
			this.btnPracticeCat4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPracticeCat4.Location = new System.Drawing.Point(6, 202);
			this.btnPracticeCat4.Name = "btnPracticeCat4";
			this.btnPracticeCat4.Size = new System.Drawing.Size(140, 52);
			this.btnPracticeCat4.TabIndex = 4;
			this.btnPracticeCat4.Text = "Snabbknapp till grupptext";
			this.btnPracticeCat4.UseVisualStyleBackColor = true;
			this.btnPracticeCat4.Visible = false;
			this.btnPracticeCat4.Click += new System.EventHandler(this.BtnPracticeCat_Click);
			// 
			// btnPracticeCat3
			// 
			this.btnPracticeCat3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPracticeCat3.Location = new System.Drawing.Point(6, 144);
			this.btnPracticeCat3.Name = "btnPracticeCat3";
			this.btnPracticeCat3.Size = new System.Drawing.Size(140, 52);
			this.btnPracticeCat3.TabIndex = 3;
			this.btnPracticeCat3.Text = "Snabbknapp till grupptext";
			this.btnPracticeCat3.UseVisualStyleBackColor = true;
			this.btnPracticeCat3.Visible = false;
			this.btnPracticeCat3.Click += new System.EventHandler(this.BtnPracticeCat_Click);
			// 
			// btnPracticeCat2
			// 
			this.btnPracticeCat2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPracticeCat2.Location = new System.Drawing.Point(6, 86);
			this.btnPracticeCat2.Name = "btnPracticeCat2";
			this.btnPracticeCat2.Size = new System.Drawing.Size(140, 52);
			this.btnPracticeCat2.TabIndex = 2;
			this.btnPracticeCat2.Text = "Snabbknapp till grupptext";
			this.btnPracticeCat2.UseVisualStyleBackColor = true;
			this.btnPracticeCat2.Visible = false;
			this.btnPracticeCat2.Click += new System.EventHandler(this.BtnPracticeCat_Click);
			// 
			// btnPracticeCat1
			// 
			this.btnPracticeCat1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPracticeCat1.Location = new System.Drawing.Point(6, 28);
			this.btnPracticeCat1.Name = "btnPracticeCat1";
			this.btnPracticeCat1.Size = new System.Drawing.Size(140, 52);
			this.btnPracticeCat1.TabIndex = 1;
			this.btnPracticeCat1.Text = "Snabbknapp till grupptext";
			this.btnPracticeCat1.UseVisualStyleBackColor = true;
			this.btnPracticeCat1.Visible = false;
			this.btnPracticeCat1.Click += new System.EventHandler(this.BtnPracticeCat_Click);
			// 
			// listBoxPractice
			// 
			this.listBoxPractice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxPractice.FormattingEnabled = true;
			this.listBoxPractice.ItemHeight = 21;
			this.listBoxPractice.Location = new System.Drawing.Point(152, 28);
			this.listBoxPractice.Name = "listBoxPractice";
			this.listBoxPractice.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxPractice.Size = new System.Drawing.Size(459, 340);
			this.listBoxPractice.TabIndex = 0;
			this.listBoxPractice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListBox_MouseClick);
			// 
			// labelNrOfPractice
			// 
			this.labelNrOfPractice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelNrOfPractice.Font = new System.Drawing.Font("Segoe UI Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelNrOfPractice.Location = new System.Drawing.Point(543, 12);
			this.labelNrOfPractice.Name = "labelNrOfPractice";
			this.labelNrOfPractice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelNrOfPractice.Size = new System.Drawing.Size(73, 27);
			this.labelNrOfPractice.TabIndex = 7;
			this.labelNrOfPractice.Text = "* * *";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.gbPractice, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.gbGood, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.gbPresentation, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbElement, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbSkater, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.gbFreeComment, 0, 3);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 246F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1246, 816);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// gbFreeComment
			// 
			this.gbFreeComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.gbFreeComment, 2);
			this.gbFreeComment.Controls.Add(this.tbFritext);
			this.gbFreeComment.Location = new System.Drawing.Point(3, 749);
			this.gbFreeComment.Name = "gbFreeComment";
			this.gbFreeComment.Size = new System.Drawing.Size(1240, 64);
			this.gbFreeComment.TabIndex = 5;
			this.gbFreeComment.TabStop = false;
			this.gbFreeComment.Text = "Bedömmarnas egna kommentar";
			// 
			// btnSaveAndNext
			// 
			this.btnSaveAndNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveAndNext.Location = new System.Drawing.Point(994, 28);
			this.btnSaveAndNext.Name = "btnSaveAndNext";
			this.btnSaveAndNext.Size = new System.Drawing.Size(94, 64);
			this.btnSaveAndNext.TabIndex = 9;
			this.btnSaveAndNext.Text = "SPARA\r\n&& NÄSTA";
			this.btnSaveAndNext.UseVisualStyleBackColor = true;
			this.btnSaveAndNext.Click += new System.EventHandler(this.BtnSaveAndNext_Click);
			// 
			// FormStarJudging
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1264, 840);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MinimizeBox = false;
			this.Name = "FormStarJudging";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Bedömning";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStarJudging_FormClosing);
			this.gbSkater.ResumeLayout(false);
			this.gbSkater.PerformLayout();
			this.gbElement.ResumeLayout(false);
			this.gbElement.PerformLayout();
			this.panelElement6.ResumeLayout(false);
			this.panelElement5.ResumeLayout(false);
			this.panelElement4.ResumeLayout(false);
			this.panelElement3.ResumeLayout(false);
			this.panelElement2.ResumeLayout(false);
			this.panelElement1.ResumeLayout(false);
			this.gbPresentation.ResumeLayout(false);
			this.gbPresentation.PerformLayout();
			this.panelPresentation4.ResumeLayout(false);
			this.panelPresentation3.ResumeLayout(false);
			this.panelPresentation2.ResumeLayout(false);
			this.panelPresentation1.ResumeLayout(false);
			this.gbGood.ResumeLayout(false);
			this.gbPractice.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.gbFreeComment.ResumeLayout(false);
			this.gbFreeComment.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox gbSkater;
		private System.Windows.Forms.GroupBox gbElement;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbSkater;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbClub;
		private System.Windows.Forms.TextBox tbElement6;
		private System.Windows.Forms.TextBox tbElement5;
		private System.Windows.Forms.TextBox tbElement4;
		private System.Windows.Forms.TextBox tbElement3;
		private System.Windows.Forms.TextBox tbElement2;
		private System.Windows.Forms.TextBox tbElement1;
		private System.Windows.Forms.GroupBox gbPresentation;
		private System.Windows.Forms.GroupBox gbGood;
		private System.Windows.Forms.ListBox listBoxGood;
		private System.Windows.Forms.GroupBox gbPractice;
		private System.Windows.Forms.Button btnSpara;
		private System.Windows.Forms.Button btnPreviousSkater;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrintAndNext;
		private System.Windows.Forms.Panel panelElement2;
		private System.Windows.Forms.RadioButton rb_E2_5;
		private System.Windows.Forms.RadioButton rb_E2_4;
		private System.Windows.Forms.RadioButton rb_E2_3;
		private System.Windows.Forms.RadioButton rb_E2_2;
		private System.Windows.Forms.RadioButton rb_E2_1;
		private System.Windows.Forms.Panel panelElement1;
		private System.Windows.Forms.RadioButton rb_E1_5;
		private System.Windows.Forms.RadioButton rb_E1_4;
		private System.Windows.Forms.RadioButton rb_E1_3;
		private System.Windows.Forms.RadioButton rb_E1_2;
		private System.Windows.Forms.RadioButton rb_E1_1;
		private System.Windows.Forms.Panel panelElement3;
		private System.Windows.Forms.RadioButton rb_E3_5;
		private System.Windows.Forms.RadioButton rb_E3_4;
		private System.Windows.Forms.RadioButton rb_E3_3;
		private System.Windows.Forms.RadioButton rb_E3_2;
		private System.Windows.Forms.RadioButton rb_E3_1;
		private System.Windows.Forms.Panel panelElement6;
		private System.Windows.Forms.RadioButton rb_E6_5;
		private System.Windows.Forms.RadioButton rb_E6_4;
		private System.Windows.Forms.RadioButton rb_E6_3;
		private System.Windows.Forms.RadioButton rb_E6_2;
		private System.Windows.Forms.RadioButton rb_E6_1;
		private System.Windows.Forms.Panel panelElement5;
		private System.Windows.Forms.RadioButton rb_E5_5;
		private System.Windows.Forms.RadioButton rb_E5_4;
		private System.Windows.Forms.RadioButton rb_E5_3;
		private System.Windows.Forms.RadioButton rb_E5_2;
		private System.Windows.Forms.RadioButton rb_E5_1;
		private System.Windows.Forms.Panel panelElement4;
		private System.Windows.Forms.RadioButton rb_E4_5;
		private System.Windows.Forms.RadioButton rb_E4_4;
		private System.Windows.Forms.RadioButton rb_E4_3;
		private System.Windows.Forms.RadioButton rb_E4_2;
		private System.Windows.Forms.RadioButton rb_E4_1;
		private System.Windows.Forms.Panel panelPresentation4;
		private System.Windows.Forms.RadioButton rb_P4_5;
		private System.Windows.Forms.RadioButton rb_P4_4;
		private System.Windows.Forms.RadioButton rb_P4_3;
		private System.Windows.Forms.RadioButton rb_P4_2;
		private System.Windows.Forms.RadioButton rb_P4_1;
		private System.Windows.Forms.Panel panelPresentation3;
		private System.Windows.Forms.RadioButton rb_P3_5;
		private System.Windows.Forms.RadioButton rb_P3_4;
		private System.Windows.Forms.RadioButton rb_P3_3;
		private System.Windows.Forms.RadioButton rb_P3_2;
		private System.Windows.Forms.RadioButton rb_P3_1;
		private System.Windows.Forms.Panel panelPresentation2;
		private System.Windows.Forms.RadioButton rb_P2_5;
		private System.Windows.Forms.RadioButton rb_P2_4;
		private System.Windows.Forms.RadioButton rb_P2_3;
		private System.Windows.Forms.RadioButton rb_P2_2;
		private System.Windows.Forms.RadioButton rb_P2_1;
		private System.Windows.Forms.Panel panelPresentation1;
		private System.Windows.Forms.RadioButton rb_P1_5;
		private System.Windows.Forms.RadioButton rb_P1_4;
		private System.Windows.Forms.RadioButton rb_P1_3;
		private System.Windows.Forms.RadioButton rb_P1_2;
		private System.Windows.Forms.RadioButton rb_P1_1;
		private System.Windows.Forms.TextBox tbPresentation4;
		private System.Windows.Forms.TextBox tbPresentation3;
		private System.Windows.Forms.TextBox tbPresentation2;
		private System.Windows.Forms.TextBox tbPresentation1;
		private System.Windows.Forms.TextBox tbFritext;
		private System.Windows.Forms.Button btnGoodCat5;
		private System.Windows.Forms.Button btnGoodCat4;
		private System.Windows.Forms.Button btnGoodCat3;
		private System.Windows.Forms.Button btnGoodCat2;
		private System.Windows.Forms.Button btnGoodCat1;
		private System.Windows.Forms.Button btnGoodCat6;
		private System.Windows.Forms.Button btnPracticeCat6;
		private System.Windows.Forms.Button btnPracticeCat5;
		private System.Windows.Forms.Button btnPracticeCat4;
		private System.Windows.Forms.Button btnPracticeCat3;
		private System.Windows.Forms.Button btnPracticeCat2;
		private System.Windows.Forms.Button btnPracticeCat1;
		private System.Windows.Forms.Button btnNextSkater;
		private System.Windows.Forms.ListBox listBoxPractice;
		private System.Windows.Forms.Label labelNrOfGood;
		private System.Windows.Forms.Label labelNrOfPractice;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox gbFreeComment;
		private System.Windows.Forms.Button btnSaveAndNext;
	}
}
