/*
 * Copies the files of a crash-dump folder under local application data into a given folder and
 * yields each copy's full path as it goes. Nothing runs until the caller enumerates the result.
 */
using System.Collections.Generic;
using EltaTor.Logging;
using ZetaLongPaths;

namespace NorvoFen.Main.Logging
{
	public static class CrashDumpExporter
	{
		/// <summary>
		/// Rebuilt from the environment on each access.
		/// </summary>
		static ZlpDirectoryInfo crashDumpsFilePath
		{
			get
			{
				string appdata = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
				return ZlpPathHelper.CombineDirectory(appdata, "NorvoFen16CrashDumps");
			}
		}

		public static IEnumerable<string> ExportToFolder(ZlpDirectoryInfo tempFolderPath)
		{
			tempFolderPath.CheckCreate();

			if (crashDumpsFilePath.Exists)
			{
				foreach (ZlpFileInfo file in crashDumpsFilePath.GetFiles())
				{
					ZlpFileInfo dstFile = tempFolderPath.CombineFile(file.Name);
					// Overwrites a same-named file already in the target.
					file.CopyTo(dstFile, true);
					yield return dstFile.FullName;
				}
			}
		}
	}
}
