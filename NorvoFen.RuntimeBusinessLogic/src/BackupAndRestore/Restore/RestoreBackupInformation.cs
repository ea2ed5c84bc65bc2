namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore
{
	using EltaTor.Common.IO;
	using ZetaLongPaths;

	/// <summary>Which archive a restore reads and the name of the project it makes.</summary>
	public sealed class RestoreBackupInformation
	{
		public ZlpFileInfo BackupZipFilePath { get; set; }

		/// <summary>The name of the restored project's folder; the name in the archive's file name when empty.</summary>
		public string NewWebName { get; set; }

		public Cancelable Progress { get; set; }
	}
}
