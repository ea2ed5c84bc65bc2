using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using EltaTor.Common;

namespace NorvoFen.Main.App
{
    public sealed class ShellExecuteInformation
    {
        public bool UseHttpPostIfApplicable { get; set; } = true;

        public string? FileName { get; set; }
        public string? Arguments { get; set; }
        public string? WorkingDirectory { get; set; }
        public ProcessWindowStyle WindowStyle { get; set; }
        public string? Verb { get; set; }
    }

    /// <summary>
    /// Taskbar grouping identity for the current process; the shell call only exists from Windows 7
    /// (version 6.1) onward.
    /// </summary>
    public static class WindowsTaskBarHelper
    {
        [DllImport("SHELL32.DLL", SetLastError = false)]
        static extern void SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] string appID);

        private static bool runningOnWin7OrNewer => Environment.OSVersion.Version.Major > 6 ||
                   Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 1;

        public static void SetWindowsVistaTaskBarID(string? appID)
        {
            // A null or empty ID, or an older Windows version, leaves the default identity
            // untouched. Call before any window is shown so the taskbar picks it up.
            if (!string.IsNullOrEmpty(appID) && runningOnWin7OrNewer)
            {
                SetCurrentProcessExplicitAppUserModelID(appID);
            }
        }
    }
}
