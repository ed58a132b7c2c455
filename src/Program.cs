using System;
using System.Windows.Forms;

namespace WindowsXAppRemover
{
    static class Program
    {
        /// <summary>
        /// Main entry point of the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new formMain());
        }
    }
}
