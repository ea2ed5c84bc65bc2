namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore
{
	using ZetaLongPaths;

	/// <summary>Upgrades a restored project when it is of an older version; true when it then must be rebuilt.</summary>
	public delegate bool UpgradeProject(ZlpFileOrDirectoryInfo fileOrFolderPath);
}
