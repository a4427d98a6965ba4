namespace StarFS
{
	partial class FormPrintPreview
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
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			// 
			// FormPrintPreview
			// 
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "FormPrintPreview";
			this.Text = "Förhandsgranskning";
			this.ResumeLayout(false);
		}

		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
	}
}
