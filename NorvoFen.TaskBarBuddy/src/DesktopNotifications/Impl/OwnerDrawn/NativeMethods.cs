using System;
using System.Runtime.InteropServices;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    /// <summary>
    /// The foreground window of the desktop, so that a popup can give the focus back. Only Windows
    /// has these calls; elsewhere there is no window to hand back (zero) and nothing is done.
    /// </summary>
    internal static class NativeMethods
    {
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static IntPtr GetForegroundWindow()
        {
            return IsWindows ? getForegroundWindow() : IntPtr.Zero;
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            return IsWindows && hWnd != IntPtr.Zero && setForegroundWindow(hWnd);
        }

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr getForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool setForegroundWindow(IntPtr hWnd);
    }
}
