namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup
{
	using EltaTor.Common.IO;
	using ZetaLongPaths;

	/// <summary>What a backup (<see cref="CoreBackupController.CreateBackup"/>) holds and where it goes.</summary>
	public sealed class CoreBackupInformation
	{
		/// <summary>The folder the archive is written to (when <see cref="WantRegularDestination"/>).</summary>
		public ZlpDirectoryInfo BackupDestinationFolderPath { get; set; }

		public bool WantRegularDestination { get; set; } = true;

		/// <summary>The cloud folders (<see cref="Cloud.CloudLocationController"/>) that get a copy of the archive.</summary>
		public string[] CloudLocationUniqueNames { get; set; }

		public bool DownloadOnlineData { get; set; }

		/// <summary>Whether the project's media (its "Assets" folder) go into the archive.</summary>
		public bool IncludeMedia { get; set; }

		public bool IncludeTemplates { get; set; }

		public bool WantBackupUserLayoutsAndWidgets { get; set; }

		/// <summary>Whether the built website (the output folder) goes into the archive.</summary>
		public bool IncludeOutputFolder { get; set; }

		public bool IncludeCurrentLayout { get; set; }

		public bool WantPublishToWebServer { get; set; }

		/// <summary>Whether every file below the project folder goes in, regardless of the other choices.</summary>
		public bool CopyWholeProjectRootTree { get; set; }

		/// <summary>Whether older archives of the project in the destination folder are kept.</summary>
		public bool KeepDestination { get; set; } = true;

		public Cancelable Progress { get; set; }
	}
}
