namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud
{
	using ZetaLongPaths;

	/// <summary>The folder of a cloud storage that a sync program keeps on this machine.</summary>
	public sealed class CloudLocation
	{
		/// <summary>The name shown to the user ("Dropbox").</summary>
		public string Name { get; set; }

		/// <summary>The name the settings keep ("dropbox").</summary>
		public string UniqueName { get; set; }

		/// <summary>The synchronized folder.</summary>
		public ZlpDirectoryInfo FolderPath { get; set; }

		/// <summary>The folder in it that holds the backups.</summary>
		public ZlpDirectoryInfo BackupFolderPath => FolderPath.CombineDirectory(RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle + @" Backups");
	}
}
