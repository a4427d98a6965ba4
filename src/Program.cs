using StarFS.Properties;
using System;
using System.Windows.Forms;

namespace StarFS
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // An error that leaves an event handler is shown and the program goes on, as the .NET
            // Framework's own dialog lets the user do; Mono would end the program.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, Resources.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(new FormStarFS());
        }
    }
}
