using System;
using System.Windows.Forms;

namespace SOHOMoney
{
    static class Program
    {
        /// <summary>
        /// The main window does the start-up checks, the splash and the login itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FormMain());
        }
    }
}
