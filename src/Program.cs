/*
 * Starts the program by running MainForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
