using System;
using System.Windows.Forms;

namespace EvoAI
{
    static class Program
    {
        /// <summary>
        /// Runs the main window; the program ends with it, background work included.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
            Environment.Exit(0);
        }
    }
}
