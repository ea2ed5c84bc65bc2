/*
 * Restores a backup ZIP as a new project folder below the host's projects folder, leaving any
 * existing folder in place. RestoreBackup picks the project name, and getFreeFolder makes that
 * name unique. Each archive entry is unpacked only if it resolves inside the new folder. The
 * folder must end up containing the project database. Any failure, cancellation included, deletes
 * the new folder and rethrows. On success, the optional upgrade delegate decides whether the
 * restored project must be rebuilt.
 */
namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore
{
	using System;
	using System.IO;
	using System.IO.Compression;
	using EltaTor.Common.IO;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Restores a backup archive (<see cref="CoreBackupController"/>) as a project: its files are
	/// unpacked into a new folder below the projects folder, which is then upgraded when it is of an
	/// older version.
	/// </summary>
	public sealed class ProjectRestoreBackupController
	{
		private readonly WebProjectContext _context;
		private readonly IBackupEnvironment _backupEnvironment;
		private readonly ILayoutDownloadProcessImplementer _layoutDownloader;
		private readonly IWidgetDownloadProcessImplementer _widgetDownloader;
		private readonly IWebEnvironment _webEnvironment;
		private readonly IPhpCheckEnvironment _phpCheckEnvironment;
		private readonly Cancelable _progress;
		private readonly UpgradeProject _upgradeProject;

		public ProjectRestoreBackupController(
			WebProjectContext context,
			IBackupEnvironment backupEnvironment,
			ILayoutDownloadProcessImplementer layoutDownloader,
			IWidgetDownloadProcessImplementer widgetDownloader,
			IWebEnvironment webEnvironment,
			Cancelable progress,
			UpgradeProject upgradeProject)
			: this(context, backupEnvironment, layoutDownloader, widgetDownloader, webEnvironment, null, progress, upgradeProject)
		{
		}

		public ProjectRestoreBackupController(
			WebProjectContext context,
			IBackupEnvironment backupEnvironment,
			ILayoutDownloadProcessImplementer layoutDownloader,
			IWidgetDownloadProcessImplementer widgetDownloader,
			IWebEnvironment webEnvironment,
			IPhpCheckEnvironment phpCheckEnvironment,
			Cancelable progress,
			UpgradeProject upgradeProject)
		{
			_context = context;
			_backupEnvironment = backupEnvironment;
			_layoutDownloader = layoutDownloader;
			_widgetDownloader = widgetDownloader;
			_webEnvironment = webEnvironment;
			_phpCheckEnvironment = phpCheckEnvironment;
			_progress = progress;
			_upgradeProject = upgradeProject;
		}

		/// <summary>Restores the archive while the given project is open (it stays open; the restored one is a new folder).</summary>
		public RestoreBackupResult RestoreBackup(WebProject currentProject, RestoreBackupInformation information)
		{
			return RestoreBackup(information);
		}

		public RestoreBackupResult RestoreBackup(RestoreBackupInformation information)
		{
			var result = new RestoreBackupResult();
			// Progress given for this call wins over the one passed to the constructor. Both may
			// be null, in which case no cancel checks happen.
			var progress = information.Progress ?? _progress;

			// Without a new name, the archive's file name is used minus ".zip" and minus the date
			// suffix and any " (n)" the backup added, which gives the original project folder
			// name.
			var webName = string.IsNullOrWhiteSpace(information.NewWebName)
				? ProjectBackupController.ExtractWebProjectNameFromZipFileName(information.BackupZipFilePath.Name, true)
				: information.NewWebName.Trim();

			// When the name is taken, the folder becomes "Name (2)", "Name (3)" and so on, and a
			// warning reports the change.
			var destination = getFreeFolder(_backupEnvironment.FolderStorageManager.ProjectsFolder, webName);
			if (!string.Equals(destination.Name, webName, StringComparison.Ordinal))
			{
				result.Warnings.Add(string.Format(@"A project folder „{0}“ exists already; the backup was restored to „{1}“.", webName, destination.Name));
			}

			// The folder is created before the try block, so the catch can remove it whatever goes
			// wrong inside.
			destination.CheckCreate();
			try
			{
				using (var archive = ZipFile.OpenRead(information.BackupZipFilePath.FullName))
				{
					// The trailing separator keeps a sibling such as "…\Site (2)" from passing the
					// prefix check for "…\Site".
					var root = destination.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
					foreach (var entry in archive.Entries)
					{
						progress?.CheckThrowCancel(entry.FullName);

						// GetFullPath resolves ".." segments. For example, "../Other/x" lands
						// outside root and is skipped below.
						var target = Path.GetFullPath(Path.Combine(destination.FullName, entry.FullName.Replace('/', Path.DirectorySeparatorChar)));
						if (!target.StartsWith(root, StringComparison.Ordinal))
						{
							result.Warnings.Add(string.Format(@"The archive entry „{0}“ lies outside the project folder and was skipped.", entry.FullName));
							continue;
						}

						// An entry with an empty Name ends in "/" and only stands for a folder.
						if (string.IsNullOrEmpty(entry.Name))
						{
							Directory.CreateDirectory(target);
							continue;
						}

						// Parent folders are created first. Overwriting lets a later duplicate
						// entry replace an earlier one.
						Directory.CreateDirectory(Path.GetDirectoryName(target));
						entry.ExtractToFile(target, true);
					}
				}

				// The database check runs after unpacking. An archive without one is rejected, and
				// the catch below deletes the folder.
				if (!WebProject.GetDatabaseFilePath(destination).Exists)
				{
					throw new WebProjectException(
						string.Format(@"The archive „{0}“ holds no web project.", information.BackupZipFilePath.FullName));
				}
			}
			catch
			{
				if (destination.Exists)
				{
					destination.Delete(true);
				}

				throw;
			}

			result.DestinationFolderPath = destination.FullName;
			// A rebuild is wanted only when an upgrade delegate was given and it returns true for
			// the restored folder.
			result.WantRebuild = _upgradeProject != null && _upgradeProject(new ZlpFileOrDirectoryInfo(destination));

			LogCentral.Current.Info($@"Backup '{information.BackupZipFilePath.FullName}' restored to '{destination.FullName}'.");
			return result;
		}

		private static ZlpDirectoryInfo getFreeFolder(ZlpDirectoryInfo parent, string name)
		{
			var folder = parent.CombineDirectory(name);
			var index = 2;
			// The loop ends at the first name that does not exist yet, so nothing is restored over
			// an existing project.
			while (folder.Exists)
			{
				folder = parent.CombineDirectory(name + @" (" + index++ + @")");
			}

			return folder;
		}
	}
}
