using System;
using System.Windows.Forms;

namespace StarFS
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new FormStarFS());
        }
    }
}
