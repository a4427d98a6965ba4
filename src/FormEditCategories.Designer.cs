namespace StarFS
{
	partial class FormEditCategories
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
			this.dgvCategories = new System.Windows.Forms.DataGridView();
			this.btnSpara = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnStartNo = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvCategories)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvCategories
			// 
			this.dgvCategories.AllowUserToAddRows = false;
			this.dgvCategories.AllowUserToDeleteRows = false;
			this.dgvCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvCategories.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgvCategories.Location = new System.Drawing.Point(12, 12);
			this.dgvCategories.MultiSelect = false;
			this.dgvCategories.Name = "dgvCategories";
			this.dgvCategories.Size = new System.Drawing.Size(1240, 600);
			this.dgvCategories.TabIndex = 0;
			// 
			// btnSpara
			// 
			this.btnSpara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSpara.Location = new System.Drawing.Point(966, 624);
			this.btnSpara.Name = "btnSpara";
			this.btnSpara.Size = new System.Drawing.Size(140, 29);
			this.btnSpara.TabIndex = 3;
			this.btnSpara.Text = "&Spara && Stäng";
			this.btnSpara.UseVisualStyleBackColor = true;
			this.btnSpara.Click += new System.EventHandler(this.BtnSpara_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(1112, 624);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(140, 29);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Avbryt && Stäng";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnStartNo
			// 
			this.btnStartNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStartNo.Location = new System.Drawing.Point(12, 624);
			this.btnStartNo.Name = "btnStartNo";
			this.btnStartNo.Size = new System.Drawing.Size(240, 29);
			this.btnStartNo.TabIndex = 1;
			this.btnStartNo.Text = "Generera s&tartnummer för klassen";
			this.btnStartNo.UseVisualStyleBackColor = true;
			this.btnStartNo.Click += new System.EventHandler(this.BtnStartNo_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Location = new System.Drawing.Point(258, 624);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(140, 29);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Ta &bort klass";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			// 
			// FormEditCategories
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1264, 665);
			this.Controls.Add(this.dgvCategories);
			this.Controls.Add(this.btnStartNo);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSpara);
			this.Controls.Add(this.btnCancel);
			this.Name = "FormEditCategories";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Klasser";
			((System.ComponentModel.ISupportInitialize)(this.dgvCategories)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dgvCategories;
		private System.Windows.Forms.Button btnSpara;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnStartNo;
		private System.Windows.Forms.Button btnDelete;
	}
}
