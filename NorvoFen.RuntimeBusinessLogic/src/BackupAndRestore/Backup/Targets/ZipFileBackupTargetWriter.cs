/*
 * Writes the collected files into a single ZIP file. Open chooses the file name and opens a
 * create-mode ZipArchive over a new FileStream. AddFile adds one compressed entry for each source
 * file. Close finishes the archive and returns its path. Abort disposes whatever is open and
 * deletes the partial file.
 */
namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets
{
	using System.IO;
	using System.IO.Compression;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>Writes a backup as one ZIP archive.</summary>
	public sealed class ZipFileBackupTargetWriter : IBackupTargetWriter
	{
		/// <summary>
		/// ProjectBackupController also uses this extension to name old archives and to find them.
		/// </summary>
		public const string Extension = @".zip";

		private readonly IBackupEnvironment _environment;
		private readonly WebProject _project;
		private readonly bool _overwriteExisting;
		private readonly ZlpFileInfo _explicitFilePath;

		private ZlpFileInfo _filePath;
		private FileStream _stream;
		private ZipArchive _archive;

		/// <summary>
		/// This constructor always replaces an existing archive of the same name.
		/// </summary>
		public ZipFileBackupTargetWriter(IBackupEnvironment environment, WebProject project, ZlpFileInfo explicitFilePath = null)
			: this(environment, project, true, explicitFilePath)
		{
		}

		/// <param name="overwriteExisting">Whether an archive of the same name is replaced (else a number is added to the name).</param>
		/// <param name="explicitFilePath">The archive to write; null to take the name the backup asks for.</param>
		public ZipFileBackupTargetWriter(IBackupEnvironment environment, WebProject project, bool overwriteExisting, ZlpFileInfo explicitFilePath)
		{
			_environment = environment;
			_project = project;
			_overwriteExisting = overwriteExisting;
			_explicitFilePath = explicitFilePath;
		}

		public void Open(ZlpFileInfo targetFilePathWithoutExtension)
		{
			// An explicit path takes the place of the requested name entirely.
			var path = _explicitFilePath ?? new ZlpFileInfo(targetFilePathWithoutExtension.FullName + Extension);
			if (!_overwriteExisting)
			{
				// Numbering starts at 2: if "Site X.zip" exists, "Site X (2).zip" is tried, then
				// "Site X (3).zip", and so on.
				var index = 2;
				var basePath = ZlpPathHelper.Combine(path.DirectoryName, ZlpPathHelper.GetFileNameWithoutExtension(path.Name));
				while (path.Exists)
				{
					path = new ZlpFileInfo(basePath + @" (" + index++ + @")" + Extension);
				}
			}

			path.Directory.CheckCreate();
			// This is reached with an existing file only when overwriting. The delete lets
			// FileMode.CreateNew succeed.
			if (path.Exists)
			{
				path.Delete();
			}

			_filePath = path;
			_stream = new FileStream(path.FullName, FileMode.CreateNew, FileAccess.ReadWrite);
			_archive = new ZipArchive(_stream, ZipArchiveMode.Create);
		}

		public void AddFile(ZlpFileInfo sourceFilePath, string relativePath, Cancelable progress)
		{
			progress?.CheckThrowCancel(relativePath);

			// ZIP entry names use forward slashes, whatever the local separator is.
			var entry = _archive.CreateEntry(relativePath.Replace('\\', '/'), CompressionLevel.Optimal);
			entry.LastWriteTime = sourceFilePath.LastWriteTime;
			// The project's database may be open: it is read beside the writer.
			using (var source = new FileStream(sourceFilePath.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			using (var target = entry.Open())
			{
				source.CopyTo(target);
			}
		}

		public ZlpFileInfo Close()
		{
			// Disposing the archive writes the ZIP's central directory, so it must come before the
			// stream is disposed.
			_archive.Dispose();
			_stream.Dispose();
			_archive = null;
			_stream = null;
			return _filePath;
		}

		public void Abort()
		{
			// These calls are null-tolerant because Abort may run before Open finished or after
			// Close.
			_archive?.Dispose();
			_stream?.Dispose();
			_archive = null;
			_stream = null;
			if (_filePath != null && _filePath.Exists)
			{
				_filePath.Delete();
			}
		}
	}
}
