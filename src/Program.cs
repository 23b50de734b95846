/*
 * Starts the Windows Forms application with MainForm as its main window and holds a process-wide
 * IsActive flag that starts as true.
 */
using System;
using System.Windows.Forms;

namespace ProcessMonitor
{
    static class Program
    {
        private static bool _isActive = true;

        public static bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
