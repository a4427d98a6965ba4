/*
 * Shows the about dialog, filling its version label from the version of the executing assembly.
 */
using System.Reflection;
using System.Windows.Forms;

namespace AboutBox
{
	public partial class aboutBox : Form
	{
		public aboutBox()
		{
			InitializeComponent();
			labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
	}
}
