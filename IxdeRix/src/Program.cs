/*
 * Runs the Windows Forms message loop on MainForm, logging a blank-line and dashed banner before
 * it starts and a closing line on application exit; Main returns 0 once the loop ends.
 */
namespace IxdeRix {
    using System;
    using System.Windows.Forms;

    internal static class Program {
        [STAThread]
        private static int Main() {
            QuickLogger.Log(" ");
            QuickLogger.Log(" ");
            QuickLogger.Log(" ");
            QuickLogger.Log("-------------------------");
            QuickLogger.Log("Starting Ralvenor Producer Setup Taskbar Buddy Quitter.");

            Application.EnableVisualStyles();
            // This call has to come before any window is created, as Windows Forms requires.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ApplicationExit += (e, f) => {
                                               QuickLogger.Log("Finished Ralvenor Producer Setup Taskbar Buddy Quitter.");
                                           };
            Application.Run(new MainForm());

            return 0;
        }
    }
}
