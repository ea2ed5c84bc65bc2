namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets
{
	using EltaTor.Common.IO;
	using ZetaLongPaths;

	/// <summary>Where a backup puts the files it collects.</summary>
	public interface IBackupTargetWriter
	{
		/// <summary>Starts a backup into the given file (without extension the writer adds its own).</summary>
		void Open(ZlpFileInfo targetFilePathWithoutExtension);

		/// <summary>Adds a file under its path relative to the project folder.</summary>
		void AddFile(ZlpFileInfo sourceFilePath, string relativePath, Cancelable progress);

		/// <summary>Finishes the backup; returns the file that was written.</summary>
		ZlpFileInfo Close();

		/// <summary>Drops an unfinished backup.</summary>
		void Abort();
	}
}
