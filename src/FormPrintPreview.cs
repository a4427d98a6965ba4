/*
 * Shows a Crystal Reports document in a viewer that fills the window; the full screen choice comes
 * from settings or, in subclasses, from the protected constructor's argument.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;

namespace StarFS
{
	public partial class FormPrintPreview : Form
	{
		public FormPrintPreview() : this(Settings.FormPrintPreview_FullScreen)
		{
		}

		protected FormPrintPreview(bool fullScreen)
		{
			InitializeComponent();
			if(fullScreen)
			{
				WindowState = FormWindowState.Maximized;
			}
		}

		public void SetReport(ReportDocument report, string title)
		{
			Text = title;
			crystalReportViewer1.ReportSource = report;
			// 0 means that no zoom is set.
			if(Settings.FormPrintPreview_Zoom != 0)
			{
				crystalReportViewer1.Zoom(Settings.FormPrintPreview_Zoom);
			}
		}
	}
}
