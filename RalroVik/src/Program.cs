/*
 * Entry point. It writes a separator block to the log and registers handlers that log thread and
 * unhandled exceptions. Then it runs MainForm's message loop and returns 0, or -1 if an exception
 * reaches Main.
 */
using System;
using System.Windows.Forms;
using RalroVik.Helper;

namespace RalroVik
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static int Main()
        {
            // Single spaces are used because Log ignores empty text.
            QuickLogger.Log(" ");
            QuickLogger.Log(" ");
            QuickLogger.Log(" ");
            QuickLogger.Log("-------------------------");
            QuickLogger.Log("Starting RalroVik.");

            try
            {
                // This must run before any window is created, or WinForms throws. CatchException
                // sends UI-thread exceptions to ThreadException.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (sender, e) => QuickLogger.Log(@"Thread exception: {0}", e.Exception);
                AppDomain.CurrentDomain.UnhandledException += (sender, e) => QuickLogger.Log(@"Unhandled exception: {0}", e.ExceptionObject);

                Application.EnableVisualStyles();
                // This must also come before the first window is created.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ApplicationExit += (e, o) => { QuickLogger.Log(@"Finished RalroVik."); };
                Application.Run(new MainForm());

                return 0;
            }
            catch (Exception e)
            {
                QuickLogger.Log(@"Main exception: {0}", e);
                return -1;
            }
        }
    }
}
