namespace StarFS
{
	/// <summary>
	/// A preview for checking on screen, with its own full screen setting.
	/// </summary>
	public partial class FormPreviewOnly : FormPrintPreview
	{
		public FormPreviewOnly() : base(Settings.FormPrintPreviewOnly_FullScreen)
		{
			InitializeComponent();
		}
	}
}
