// Stand-in for the Crystal Reports viewer control: it shows a report as the text that
// ReportDocument.ToText gives.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Shows a report as monospaced text where Crystal Reports draws pages; Zoom scales the font by
    /// percent.
    /// </summary>
    public class CrystalReportViewer : TextBox
    {
        private object reportSource;

        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            TabStop = false;
            Font = new Font(FontFamily.GenericMonospace, 9F);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                Lines = ((value as ReportDocument)?.ToText() ?? string.Empty).Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.None);
            }
        }

        public void Zoom(int zoomLevel)
        {
            Font = new Font(Font.FontFamily, 9F * zoomLevel / 100);
        }
    }
}
