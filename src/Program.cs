/*
 * Starts the application by running the main window on a single-threaded apartment thread with
 * visual styles enabled.
 */
using System;
using System.Windows.Forms;

namespace AlbeLia
{
    static class Program
    {   
        /// <summary>
        /// Het hoofdingangspunt voor de toepassing.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
