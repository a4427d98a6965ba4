namespace StarFS
{
	partial class FormEditParticipants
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
			this.dgvParticipants = new System.Windows.Forms.DataGridView();
			this.btnSpara = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.comboBoxCategory = new System.Windows.Forms.ComboBox();
			this.btnDelete = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvParticipants)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvParticipants
			// 
			this.dgvParticipants.AllowUserToDeleteRows = false;
			this.dgvParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvParticipants.Location = new System.Drawing.Point(12, 47);
			this.dgvParticipants.MultiSelect = false;
			this.dgvParticipants.Name = "dgvParticipants";
			this.dgvParticipants.Size = new System.Drawing.Size(1240, 565);
			this.dgvParticipants.TabIndex = 1;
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
			// comboBoxCategory
			// 
			this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCategory.Location = new System.Drawing.Point(12, 12);
			this.comboBoxCategory.Name = "comboBoxCategory";
			this.comboBoxCategory.Size = new System.Drawing.Size(500, 29);
			this.comboBoxCategory.TabIndex = 0;
			this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCategory_SelectedIndexChanged);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Location = new System.Drawing.Point(12, 624);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(140, 29);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Ta &bort deltagare";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			// 
			// FormEditParticipants
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1264, 665);
			this.Controls.Add(this.dgvParticipants);
			this.Controls.Add(this.comboBoxCategory);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSpara);
			this.Controls.Add(this.btnCancel);
			this.Name = "FormEditParticipants";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Deltagare";
			((System.ComponentModel.ISupportInitialize)(this.dgvParticipants)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dgvParticipants;
		private System.Windows.Forms.Button btnSpara;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox comboBoxCategory;
		private System.Windows.Forms.Button btnDelete;
	}
}
