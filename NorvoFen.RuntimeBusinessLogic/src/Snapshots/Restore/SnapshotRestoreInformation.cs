namespace NorvoFen.RuntimeBusinessLogic.Snapshots.Restore
{
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using ZetaLongPaths;

	/// <summary>Which snapshot a restore (<see cref="SnapshotRestoreController.RestoreSnapshot"/>) reads and where it goes.</summary>
	public sealed class SnapshotRestoreInformation
	{
		public Cancelable Cancelable { get; set; }

		/// <summary>Whether the snapshot replaces the project (else it becomes a new project named <see cref="NewProjectName"/>).</summary>
		public bool IsSameProject { get; set; }

		public string NewProjectName { get; set; }

		/// <summary>The archive of the snapshot (<see cref="SnapshotHelpers.GetSnapshotInFolder"/>).</summary>
		public ZlpFileInfo SnapshotFilePath { get; set; }

		public ICachingEnvironment CachingEnvironment { get; set; }

		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }

		public IBackupEnvironment BackupEnvironment { get; set; }

		public LayoutAndVariantLocatorBase LayoutAndVariantLocator { get; set; }

		public ILayoutDownloadProcessImplementer LayoutDownloadProcessImplementer { get; set; }

		public IWidgetDownloadProcessImplementer WidgetDownloadProcessImplementer { get; set; }

		public IPhpCheckEnvironment PhpCheckEnvironment { get; set; }

		public UpgradeProject UpgradeProject { get; set; }
	}

	/// <summary>Where a snapshot was restored to.</summary>
	public sealed class SnapshotRestoreResult
	{
		public ZlpFileOrDirectoryInfo RestoredProjectPath { get; set; }

		/// <summary>Whether the project was upgraded and must be rebuilt.</summary>
		public bool WantRebuild { get; set; }
	}
}
