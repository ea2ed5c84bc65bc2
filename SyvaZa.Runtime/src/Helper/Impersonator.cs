/*
 * Logs a Windows account on through LogonUser and impersonates it on the current thread, keeping
 * the token and the impersonation context until Undo reverts the thread and closes the token.
 * Impersonate calls Undo first, so a second call replaces the previous identity rather than
 * nesting inside it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace SyvaZa.Runtime.Helper
{
    /// <summary>
    /// Runs the calling thread under another Windows account until Undo.
    /// </summary>
    internal class Impersonator
    {
        private WindowsImpersonationContext _context;
        private IntPtr _token = IntPtr.Zero;

        public void Impersonate(string userName, string domainName, string password)
        {
            Undo();
            // A failed logon throws a Win32Exception carrying the Win32 error code; any earlier
            // impersonation has already been undone at that point.
            if (!LogonUser(userName, domainName, password, Logon32LogonInteractive, Logon32ProviderDefault, out _token))
                throw new Win32Exception(Marshal.GetLastWin32Error());
            _context = WindowsIdentity.Impersonate(_token);
        }

        public void Undo()
        {
            // The thread is reverted before its token is closed, and both fields are reset, so a
            // repeated Undo does nothing.
            if (_context != null)
            {
                _context.Undo();
                _context = null;
            }
            if (_token != IntPtr.Zero)
            {
                CloseHandle(_token);
                _token = IntPtr.Zero;
            }
        }

        private const int Logon32LogonInteractive = 2;
        private const int Logon32ProviderDefault = 0;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);
    }
}
