namespace NorvoFen.RuntimeBusinessLogic.FolderStorages
{
	using System;
	using ZetaLongPaths;

	/// <summary>
	/// The folders where the program keeps the user's things: a fixed sub folder of the user's
	/// storage folder each, unless the host names another folder for its kind.
	/// </summary>
	public partial class FolderStorageManager
	{
		private readonly Func<FolderStorageKind, ZlpDirectoryInfo> _getAlternativeFolderPath;

		public FolderStorageManager(
			ZlpDirectoryInfo currentUserStorageBaseFolderPath,
			Func<FolderStorageKind, ZlpDirectoryInfo> getAlternativeFolderPath = null)
		{
			CurrentUserStorageBaseFolderPath = currentUserStorageBaseFolderPath;
			_getAlternativeFolderPath = getAlternativeFolderPath;
		}

		public ZlpDirectoryInfo CurrentUserStorageBaseFolderPath { get; }

		/// <summary>The folder with one sub folder per web project.</summary>
		public ZlpDirectoryInfo ProjectsFolder => getFolder(FolderStorageKind.Projects, @"Projects");

		public ZlpDirectoryInfo BackupFolder => getFolder(FolderStorageKind.Backup, @"Backups");

		private ZlpDirectoryInfo getFolder(FolderStorageKind kind, string defaultName)
		{
			return (_getAlternativeFolderPath?.Invoke(kind) ??
			        CurrentUserStorageBaseFolderPath.CombineDirectory(defaultName)).CheckCreate();
		}
	}

	/// <summary>The kinds of folders of <see cref="FolderStorageManager"/>.</summary>
	public enum FolderStorageKind
	{
		Projects,
		Backup
	}

	/// <summary>A host that says where the program keeps its folders.</summary>
	public interface IGlobalFolderEnvironment
	{
		FolderStorageManager FolderStorageManager { get; }
	}
}
