/*
 * Brings another process's main window to the front. It first activates the process by id through
 * the Visual Basic runtime, then restores the main window if it is minimized, shows it and makes
 * it the foreground window through user32. Where user32 cannot be loaded, the TypeLoadException is
 * caught and only the activation by id has happened.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace NorvoFen.TaskBarBuddy.Helper
{
    #region P-invokers for Process activation
    internal static class WindowHelper
    {
        [DllImport("user32", SetLastError = true)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32", SetLastError = true)]
        private static extern bool ShowWindow(IntPtr handle, int nCmdShow);
        [DllImport("user32", SetLastError = true)]
        private static extern bool IsIconic(IntPtr handle);
        [DllImport("user32", SetLastError = true)]
        private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// Win32 ShowWindow commands: 5 shows the window in its current state, 9 restores a
        /// minimized one to its earlier size and position.
        /// </summary>
        private const Int32 SW_SHOW = 5;
        private const Int32 SW_RESTORE = 9;

        public static void BringProcessToFront(Process process)
        {
            Interaction.AppActivate( process.Id);
            IntPtr handle = process.MainWindowHandle;
            try {
                // Restore only when minimized, so that a maximized window keeps its state. The
                // later SW_SHOW then displays it.
                if (IsIconic(handle))
                    ShowWindow(handle, SW_RESTORE);
                ShowWindow(handle, SW_SHOW);
                SetForegroundWindow(handle);
                SwitchToThisWindow(handle, true);// true to give AppActivate a max chance.
            }
            catch (TypeLoadException) {
                // no user32 (mono): the main program's "ShowMainWindow", sent next, brings its window forward
            }
        }

    }
    #endregion P-invokers for Process activation
}
