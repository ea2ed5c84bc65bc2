/*
 * Backs up a project folder into an archive, then copies that archive to cloud folders and, if
 * asked, to the publishing server. CreateBackup chooses the destination folder and opens the
 * target writer. It streams the files from collectFiles into the writer, then closes it, or aborts
 * it when anything throws. It then copies the finished archive to each cloud folder that was found
 * and hands it to publishToWebServer. collectFiles and collect walk the project tree lazily. Files
 * are read only while the writer is open, and any folder named in the skip list is passed over
 * with its whole subtree.
 */
namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
	using NorvoFen.RuntimeBusinessLogic.Publishing;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using SyvaZa.Runtime.Main;
	using ZetaLongPaths;

	/// <summary>
	/// Backs a project up: the files of its folder (its database, and as chosen its media and its
	/// built website) go through a <see cref="IBackupTargetWriter"/> into an archive in the
	/// destination folder, and a copy of the archive into each chosen cloud folder and, when wanted,
	/// onto the project's publishing server.
	/// </summary>
	public sealed class CoreBackupController
	{
		/// <summary>The format of the date in an archive's name ("My Site 2024-05-01 13-45-10.zip").</summary>
		internal const string FileNameDateFormat = @"yyyy-MM-dd HH-mm-ss";

		private const string AssetsFolderName = @"Assets";

		/// <summary>The folder below the publishing server's folder that takes the archives (named as the local backup folder).</summary>
		private const string WebServerBackupFolderName = @"Backups";

		private readonly WebProject _project;
		private readonly IBackupEnvironment _backupEnvironment;
		private readonly IPhpCheckEnvironment _phpCheckEnvironment;
		private readonly IWebEnvironment _webEnvironment;
		private readonly LayoutAndVariantLocatorBase _layoutAndVariantLocator;
		private readonly IBackupTargetWriter _targetWriter;

		public CoreBackupController(
			WebProject project,
			IBackupEnvironment backupEnvironment,
			IPhpCheckEnvironment phpCheckEnvironment,
			IWebEnvironment webEnvironment,
			LayoutAndVariantLocatorBase layoutAndVariantLocator,
			IBackupTargetWriter targetWriter)
		{
			_project = project;
			_backupEnvironment = backupEnvironment;
			_phpCheckEnvironment = phpCheckEnvironment;
			_webEnvironment = webEnvironment;
			_layoutAndVariantLocator = layoutAndVariantLocator;
			_targetWriter = targetWriter;
		}

		public CoreBackupResult CreateBackup(CoreBackupInformation information)
		{
			var result = new CoreBackupResult();
			var baseFolder = _project.BaseFolderPath;
			// The name has no extension, because the writer adds its own. It is the project
			// folder's name followed by the local time in the FileNameDateFormat form.
			var archiveName = ProjectBackupController.MakeZipFileNameWithoutExtension(baseFolder.Name, DateTime.Now);

			// A null list counts as no clouds. Names that GetLocation cannot find on this machine
			// come back as null and are silently dropped.
			var cloudLocations = (information.CloudLocationUniqueNames ?? new string[0])
				.Select(CloudLocationController.GetLocation)
				.Where(l => l != null)
				.ToArray();

			ZlpDirectoryInfo destinationFolder;
			// The regular folder is also used when no cloud location is left, so a backup always
			// has somewhere to go. A null destination falls back to the host's backup folder.
			if (information.WantRegularDestination || cloudLocations.Length <= 0)
			{
				destinationFolder = information.BackupDestinationFolderPath ?? _backupEnvironment.FolderStorageManager.BackupFolder;
			}
			else
			{
				// Without a regular destination, the archive is written straight into the first
				// cloud's backup folder. The copy loop below recognises that folder by its path
				// and leaves it alone.
				destinationFolder = cloudLocations[0].BackupFolderPath;
			}

			destinationFolder.CheckCreate();

			_targetWriter.Open(destinationFolder.CombineFile(archiveName));
			ZlpFileInfo archive;
			try
			{
				// The destination folder is passed in so that it is skipped when it lies below the
				// project folder. Otherwise the archive being written and older archives would be
				// packed into the new one.
				foreach (var file in collectFiles(baseFolder, information, destinationFolder))
				{
					// Anything thrown in this loop, including by the cancel check, reaches the
					// catch. Abort there drops the partly written archive.
					information.Progress?.CheckThrowCancel(file.Value);
					_targetWriter.AddFile(file.Key, file.Value, information.Progress);
				}

				// The returned file can differ from archiveName. The writer may add a number or
				// use a path it was given.
				archive = _targetWriter.Close();
			}
			catch
			{
				// The exception is rethrown after cleanup, so no result and no cloud copy exist
				// for a failed backup.
				_targetWriter.Abort();
				throw;
			}

			result.ResultingFileOrFolderPath = archive.FullName;
			LogCentral.Current.Info($@"Backup of project '{baseFolder.FullName}' written to '{archive.FullName}'.");

			foreach (var location in cloudLocations)
			{
				var cloudFolder = location.BackupFolderPath.CheckCreate();
				var cloudFile = cloudFolder.CombineFile(archive.Name);
				// The case-insensitive comparison catches the archive already sitting in this
				// cloud folder. Copying a file onto itself is avoided.
				if (!string.Equals(cloudFile.FullName, archive.FullName, StringComparison.OrdinalIgnoreCase))
				{
					archive.CopyTo(cloudFile, true);
				}

				// This is set even when the copy was skipped, because the archive is in the cloud
				// folder either way.
				result.DidLocalCloudBackup = true;
			}

			// Publishing comes last. If it throws, the local archive and the cloud copies are
			// already in place but no result is returned.
			if (information.WantPublishToWebServer)
			{
				publishToWebServer(archive);
			}

			return result;
		}

		/// <summary>Sends the archive to the project's publishing server through the engine that publishes the website.</summary>
		private void publishToWebServer(ZlpFileInfo archive)
		{
			var server = _project.SettingsPublishing.PublishingServer;
			// A missing server is logged and is not an error, so the backup still succeeds.
			if (server == null)
			{
				LogCentral.Current.Info($@"Backup of project '{_project.BaseFolderPath.FullName}' not sent to a web server: no publishing server is set up.");
				return;
			}

			var remoteFolderPath = PublishEngineManager.CombineRemote(server.ServerFolder, WebServerBackupFolderName);
			var information = new SendFileInformation();
			information.Files.Add(new SingleSendFileInformation { LocalFilePath = archive.FullName, RemoteFolderPath = remoteFolderPath });

			// Close runs in the finally block, so the connection is closed even when SendFile
			// throws. The engine and then the manager are disposed afterwards.
			using (var manager = new PublishEngineManager(_project, null, null, null))
			using (var engine = manager.CreateEngine(server))
			{
				engine.Open(new OpenInformation());
				try
				{
					engine.SendFile(information);
				}
				finally
				{
					engine.Close(new CloseInformation());
				}
			}

			LogCentral.Current.Info($@"Backup '{archive.FullName}' sent to '{remoteFolderPath}' of the publishing server.");
		}

		/// <summary>The files to back up by their paths relative to the project folder.</summary>
		private IEnumerable<KeyValuePair<ZlpFileInfo, string>> collectFiles(ZlpDirectoryInfo baseFolder, CoreBackupInformation information, ZlpDirectoryInfo destinationFolder)
		{
			// The destination folder is always skipped, even when the whole project tree is
			// copied.
			var skipped = new List<string> { destinationFolder.FullName };
			// With CopyWholeProjectRootTree, the output folder and the media folder go in whatever
			// IncludeOutputFolder and IncludeMedia say.
			if (!information.CopyWholeProjectRootTree)
			{
				if (!information.IncludeOutputFolder)
				{
					skipped.Add(RenderEngine.GetOutputFolderPath(_project).FullName);
				}

				if (!information.IncludeMedia)
				{
					skipped.Add(baseFolder.CombineDirectory(AssetsFolderName).FullName);
				}
			}

			// Trailing separators are trimmed so that the +1 below removes exactly one separator.
			// For example, with base "…\Site\" trimmed to "…\Site", the file "…\Site\Assets\a.png"
			// becomes "Assets\a.png".
			var basePath = baseFolder.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			return collect(baseFolder, skipped)
				.Select(f => new KeyValuePair<ZlpFileInfo, string>(f, f.FullName.Substring(basePath.Length + 1)));
		}

		/// <summary>
		/// Files in a folder are yielded before its subfolders, depth first. Only folders are
		/// compared with the skip list, so files directly in the project folder are never skipped.
		/// </summary>
		private static IEnumerable<ZlpFileInfo> collect(ZlpDirectoryInfo folder, List<string> skipped)
		{
			foreach (var file in folder.GetFiles())
			{
				yield return file;
			}

			foreach (var child in folder.GetDirectories())
			{
				// The comparison ignores case and one trailing separator, so "X\" and "x" count as
				// the same folder. Only exact folder matches prune a subtree.
				if (skipped.Any(s => string.Equals(s.TrimEnd(Path.DirectorySeparatorChar), child.FullName.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase)))
				{
					continue;
				}

				foreach (var file in collect(child, skipped))
				{
					yield return file;
				}
			}
		}
	}
}
