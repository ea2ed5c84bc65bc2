namespace NorvoFen.SuperSlimScriptingEngineProfiler.Helper
{
	using System;
	using System.IO;
	using System.Text;

	/// <summary>
	/// The file that tells the profiler where to put its snapshots and how to name them
	/// ("SnapshotFolderPath=..." and "BaseFileName=..." lines, in the user's local application data).
	/// </summary>
	public static class ProfilerInformationFileHelper
	{
		public static string InfosFilePath =>
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"SuperSlimScriptingEngineProfiler", @"profiler.infos");

		public static void WriteInfosFile(string snapshotFolderPath, string baseFileName)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(InfosFilePath));
			File.WriteAllText(InfosFilePath,
				@"SnapshotFolderPath=" + snapshotFolderPath + Environment.NewLine + @"BaseFileName=" + baseFileName + Environment.NewLine,
				Encoding.UTF8);
		}

		public static void DeleteInfosFile()
		{
			if (File.Exists(InfosFilePath))
			{
				File.Delete(InfosFilePath);
			}
		}
	}
}
