namespace NorvoFen.RuntimeBusinessLogic.Snapshots.Manage
{
	using System;
	using System.Globalization;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Where the snapshots of a project are: one folder each below the project's "Snapshots" folder,
	/// holding the archive of the project, its description and a preview picture.
	/// </summary>
	public static class SnapshotHelpers
	{
		public const string SnapshotsFolderName = @"Snapshots";
		public const string SnapshotFileName = @"snapshot.zip";
		public const string DescriptionFileName = @"snapshot.txt";
		public const string PreviewFileName = @"preview.png";

		internal const string FolderNameFormat = @"yyyyMMdd-HHmmss";

		public static ZlpDirectoryInfo GetSnapshotsFolder(WebProject project)
		{
			return project.BaseFolderPath.CombineDirectory(SnapshotsFolderName);
		}

		/// <summary>The archive of the snapshot in the folder.</summary>
		public static ZlpFileInfo GetSnapshotInFolder(ZlpDirectoryInfo snapshotFolderPath)
		{
			return snapshotFolderPath.CombineFile(SnapshotFileName);
		}

		internal static string MakeFolderName(DateTime takenAt)
		{
			return takenAt.ToString(FolderNameFormat, CultureInfo.InvariantCulture);
		}
	}
}
