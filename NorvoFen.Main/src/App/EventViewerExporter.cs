namespace NorvoFen.Main.App
{
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using EltaTor.Logging;
	using ZetaLongPaths;

	/// <summary>
	/// EventViewerExporter.
	/// </summary>
	public static class EventViewerExporter
	{
		/// <summary>
		/// Flags.
		/// </summary>
		[System.Flags]
		private enum EvtExportLogFlags
		{
			/// <summary>
			/// Flag.
			/// </summary>
			ChannelPath = 0x1,

			/// <summary>
			/// Flag.
			/// </summary>
			LogFilePath = 0x2,

			/// <summary>
			/// Flag.
			/// </summary>
			TolerateQueryErrors = 0x1000,
		} // enum EvtExportLogFlags

		/// <summary>
		/// Exportiert die EventViewer-Log.
		/// </summary>
		/// <param name="sessionHandle">IntPtr.Zero für akt. Sitzung.</param>
		/// <param name="path">Priv-Kanal- oder Datei-Log-Pfad.</param>
		/// <param name="query">Abfrage. * für Alle.</param>
		/// <param name="targetPath">Ziel-Evtx.</param>
		/// <param name="flags">Flags.</param>
		/// <returns>Erfolg.</returns>
		[DllImport("wevtapi.dll", EntryPoint = "EvtExportLog", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool EvtExportLog(System.IntPtr sessionHandle, string path, string query, string targetPath, [MarshalAs(UnmanagedType.I4)] EvtExportLogFlags flags);

		/// <summary>
		/// Exportiert die EventViewer-Log an den angegebenen Platz.
		/// </summary>
		/// <param name="tempFolderPath">Der Temp-Ordner.</param>
		/// <returns>Tatsächlich exportierte Dateien.</returns>
		public static IEnumerable<string> ExportToFolder(ZlpDirectoryInfo tempFolderPath)
		{
			tempFolderPath.CheckCreate();

			ZlpFileInfo path = tempFolderPath.CombineFile("eventlog-application.evtx");
			if (EvtExportLog(System.IntPtr.Zero, "Application", "*", path.FullName, EvtExportLogFlags.ChannelPath))
			{
				yield return path.FullName; // Fehler ignorieren wir. Ist eh optional.
			}
			else
			{
				LogCentral.Current.Info("Ignoriere Win32-LE '{0}' beim Log-Export.", Marshal.GetLastWin32Error());
			} // if

			ZlpFileInfo path2 = tempFolderPath.CombineFile("eventlog-system.evtx");
			if (EvtExportLog(System.IntPtr.Zero, "System", "*", path2.FullName, EvtExportLogFlags.ChannelPath))
			{
				yield return path2.FullName; // Fehler ignorieren wir. Ist eh optional.
			}
			else
			{
				LogCentral.Current.Info("Ignoriere Win32-LE '{0}' beim Log-Export.", Marshal.GetLastWin32Error());
			} // if
		} // ExportToFolder
	} // class EventViewerExporter
}
