/*
 * Starts the Windows Forms application with visual styles on a single-threaded apartment thread
 * and runs the main window until it closes.
 */
using migrater.Forms;
using System;
using System.Windows.Forms;

namespace migrater
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
