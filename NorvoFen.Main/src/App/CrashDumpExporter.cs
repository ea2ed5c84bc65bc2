namespace NorvoFen.Main.App
{
	using System.Collections.Generic;
	using ZetaLongPaths;

	/// <summary>
	/// CrashDumpExporter.
	/// </summary>
	public static class CrashDumpExporter
	{
		/// <summary>
		/// Exportiert die CrashDump-Dateien an den angegebenen Platz.
		/// </summary>
		/// <param name="tempFolderPath">Der Temp-Ordner.</param>
		/// <returns>Tatsächlich exportierte Dateien.</returns>
		public static IEnumerable<string> ExportToFolder(ZlpDirectoryInfo tempFolderPath)
		{
			tempFolderPath.CheckCreate();

			if (crashDumpsFilePath.Exists)
			{
				ZlpFileInfo[] files = crashDumpsFilePath.GetFiles();
				foreach (ZlpFileInfo crashDumpFile in files)
				{
					ZlpFileInfo targetFilePath = tempFolderPath.CombineFile(crashDumpFile.Name);
					crashDumpFile.CopyTo(targetFilePath, true);

					yield return targetFilePath.FullName;
				}
			}
		}

		/// <summary>
		/// Der CrashDumps-Ordner.
		/// </summary>
		private static ZlpDirectoryInfo crashDumpsFilePath
		{
			get
			{
				return ZlpPathHelper.CombineDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "NorvoFen12CrashDumps");
			} // get
		} // crashDumpsFilePath
	} // class CrashDumpExporter
}
