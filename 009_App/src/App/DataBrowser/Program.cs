/*
 * Starts the application by showing a RenderOptions window built from the first command-line
 * argument, or from null when no argument is given.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace App.DataBrowser
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RenderOptions(args.FirstOrDefault()));
        }
    }
}
