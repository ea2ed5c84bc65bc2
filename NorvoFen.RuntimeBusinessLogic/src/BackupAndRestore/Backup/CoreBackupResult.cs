namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup
{
	/// <summary>What a backup wrote.</summary>
	public sealed class CoreBackupResult
	{
		/// <summary>The archive (in the destination folder, or in the first cloud folder when there is no regular destination).</summary>
		public string ResultingFileOrFolderPath { get; set; }

		/// <summary>Whether a copy went to a cloud folder on this machine.</summary>
		public bool DidLocalCloudBackup { get; set; }
	}
}
