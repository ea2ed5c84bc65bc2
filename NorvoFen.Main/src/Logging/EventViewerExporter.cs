/*
 * Exports the Application and System event log channels through the native Windows event API into
 * .evtx files in a given folder. It yields the path of each export that succeeds. A failed export
 * is logged with its Win32 error code and skipped, so the caller may get zero, one or two paths.
 * As an iterator, it creates the folder and exports only when enumeration begins.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EltaTor.Logging;
using ZetaLongPaths;

namespace NorvoFen.Main.Logging
{
	public static class EventViewerExporter
	{
		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error read the failure code after a false return.
		/// </summary>
		[DllImport("wevtapi.dll", CharSet=CharSet.Auto, SetLastError=true)]
		static extern bool EvtExportLog(IntPtr sessionHandle, string path, string query, string targetPath, [MarshalAs(UnmanagedType.I4)]EvtExportLogFlags flags);

		[Flags]
		enum EvtExportLogFlags
		{
			ChannelPath = 1,
			LogFilePath = 2,
			TolerateQueryErrors = 0x1000
		}

		public static IEnumerable<string> ExportToFolder(ZlpDirectoryInfo tempFolderPath)
		{
			tempFolderPath.CheckCreate();

			{
				ZlpFileInfo target = tempFolderPath.CombineFile("eventlog-application.evtx");
				// A zero session handle means the local machine, and the "*" query selects every
				// event.
				bool result = EvtExportLog(IntPtr.Zero, "Application", "*", target.FullName, EvtExportLogFlags.ChannelPath);
				if (result)
					yield return target.FullName;
				else
					LogCentral.Current.Info("Ignoriere Win32-LE „{0}“ beim Log-Export.", Marshal.GetLastWin32Error());
			}

			{
				ZlpFileInfo target = tempFolderPath.CombineFile("eventlog-system.evtx");
				bool result = EvtExportLog(IntPtr.Zero, "System", "*", target.FullName, EvtExportLogFlags.ChannelPath);
				if (result)
					yield return target.FullName;
				else
					LogCentral.Current.Info("Ignoriere Win32-LE „{0}“ beim Log-Export.", Marshal.GetLastWin32Error());
			}
		}
	}
}
