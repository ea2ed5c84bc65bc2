/*
 * Sets an explicit AppUserModelID for the running process through shell32, which the Windows
 * taskbar uses to group windows. A null or empty ID, or an OS version below 6.1, skips the call
 * without any error.
 */
using System;
using System.Runtime.InteropServices;

namespace NorvoFen.Main.Code.App
{
	/// <summary>
	/// AppUserModelIDs and TaskBar Grouping in Windows 7.
	/// </summary>
	public static class WindowsVistaTaskBarHelper
	{
		[DllImport("SHELL32.DLL")]
		internal static extern void SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] string appID);

		public static void SetWindowsVistaTaskBarID(string appID)
		{
			if(string.IsNullOrEmpty(appID))
				return;

			if(!runningOnWin7OrNewer)
				return;

			SetCurrentProcessExplicitAppUserModelID(appID);
		}

		private static bool runningOnWin7OrNewer
		{
			get
			{
				// Version 6.1 is Windows 7; any major above 6, such as 10.0, also passes.
				bool ret = (Environment.OSVersion.Version.Major > 6 ||
					(Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 1));
				return ret;
			}
		}
	}
}
