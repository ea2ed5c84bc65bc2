namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup
{
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;

	/// <summary>
	/// What the backup of a project asks of the host.
	/// </summary>
	public interface IBackupEnvironment
	{
		bool ReloadWebProjectOnFolderPathChange { get; set; }

		FolderStorageManager FolderStorageManager { get; }
	}
}
