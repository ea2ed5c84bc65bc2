/*
 * Restores a snapshot archive either as a separate new project, by handing it to the backup
 * restore, or in place over the current project's own folder. The in-place path first checks the
 * archive for the project database entry. It then fully closes the project and deletes every
 * subfolder except the snapshots folder and every top-level file. Finally it extracts the archive
 * into the base folder. An optional upgrade callback decides whether the restored project should
 * be rebuilt.
 */
namespace NorvoFen.RuntimeBusinessLogic.Snapshots.Restore
{
	using System;
	using System.IO.Compression;
	using EltaTor.Common.IO.Compression;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Snapshots.Manage;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Restores a snapshot (<see cref="Create.SnapshotCreationController"/>): into the project's own
	/// folder (the project is closed, its files but the snapshots are replaced by the archive's), or
	/// as a new project below the projects folder.
	/// </summary>
	public sealed class SnapshotRestoreController
	{
		private readonly WebProject _project;

		public SnapshotRestoreController(WebProject project)
		{
			_project = project;
		}

		public SnapshotRestoreResult RestoreSnapshot(SnapshotRestoreInformation information)
		{
			// This branch does not close the current project; the snapshot archive is passed as
			// the backup zip and NewProjectName as the web name.
			if (!information.IsSameProject)
			{
				var restored = new ProjectRestoreBackupController(
						_project.Context,
						information.BackupEnvironment,
						information.LayoutDownloadProcessImplementer,
						information.WidgetDownloadProcessImplementer,
						_project.Context.WebEnvironment,
						information.PhpCheckEnvironment,
						information.Cancelable,
						information.UpgradeProject)
					.RestoreBackup(new RestoreBackupInformation
					{
						BackupZipFilePath = information.SnapshotFilePath,
						NewWebName = information.NewProjectName,
						Progress = information.Cancelable
					});

				// A restored copy holds no snapshots of its own.
				return new SnapshotRestoreResult
				{
					RestoredProjectPath = new ZlpFileOrDirectoryInfo(new ZlpDirectoryInfo(restored.DestinationFolderPath)),
					WantRebuild = restored.WantRebuild
				};
			}

			var baseFolder = _project.BaseFolderPath;
			var snapshotsFolder = SnapshotHelpers.GetSnapshotsFolder(_project).FullName;

			// The archive is checked before anything of the project is touched.
			using (var archive = ZipFile.OpenRead(information.SnapshotFilePath.FullName))
			{
				// GetEntry matches the exact entry name, so the database file must sit at the
				// archive's root.
				if (archive.GetEntry(WebProject.DatabaseFileName) == null)
				{
					throw new WebProjectException(string.Format(@"The snapshot „{0}“ holds no web project.", information.SnapshotFilePath.FullName));
				}
			}

			// This releases the project's database file, which the deletions below remove along
			// with everything else.
			WebProjectCloseAndOpenController.FullyCloseWebProject(_project);

			foreach (var folder in baseFolder.GetDirectories())
			{
				// Trailing separators are trimmed on both sides and case is ignored, so a path
				// ending in a separator still matches the same path without one.
				if (!string.Equals(folder.FullName.TrimEnd('\\', '/'), snapshotsFolder.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
				{
					folder.Delete(true);
				}
			}

			// Only files directly in the base folder are deleted; files inside the kept snapshots
			// folder stay.
			foreach (var file in baseFolder.GetFiles())
			{
				file.Delete();
			}

			DecompressionHelper.DecompressFolder(information.SnapshotFilePath.FullName, baseFolder.FullName, information.Cancelable);
			LogCentral.Current.Info($@"Snapshot '{information.SnapshotFilePath.FullName}' restored into project '{baseFolder.FullName}'.");

			var path = new ZlpFileOrDirectoryInfo(baseFolder);
			// WantRebuild is false when no UpgradeProject callback is given; otherwise the
			// callback gets the restored folder and its answer is passed on.
			return new SnapshotRestoreResult
			{
				RestoredProjectPath = path,
				WantRebuild = information.UpgradeProject != null && information.UpgradeProject(path)
			};
		}
	}
}
