/*
 * Starts the application's message loop on a single-threaded apartment with FormMain as the main
 * window.
 */
using System;
using System.Windows.Forms;

namespace RalraRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
