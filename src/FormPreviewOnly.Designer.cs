namespace StarFS
{
	partial class FormPreviewOnly
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormPreviewOnly
			// 
			this.Name = "FormPreviewOnly";
			this.Text = "Förhandsgranskning (endast skärm)";
			this.ResumeLayout(false);
		}
	}
}
