namespace NorvoFen.RuntimeBusinessLogic.Snapshots.Create
{
	using System;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
	using NorvoFen.RuntimeBusinessLogic.Snapshots.Manage;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Takes a snapshot of a project: the project's files (without its snapshots and its built
	/// website) go into an archive in a new snapshot folder, beside the description and a preview.
	/// </summary>
	public sealed class SnapshotCreationController
	{
		private readonly WebProject _project;

		public SnapshotCreationController(WebProject project)
		{
			_project = project;
		}

		/// <summary>Returns the folder of the new snapshot.</summary>
		public ZlpDirectoryInfo CreateSnapshot(SnapshotCreationInformation information)
		{
			var takenAt = DateTime.Now;
			var snapshots = SnapshotHelpers.GetSnapshotsFolder(_project).CheckCreate();
			var folder = snapshots.CombineDirectory(SnapshotHelpers.MakeFolderName(takenAt));
			var index = 2;
			while (folder.Exists)
			{
				folder = snapshots.CombineDirectory(SnapshotHelpers.MakeFolderName(takenAt) + @"-" + index++);
			}

			folder.CheckCreate();
			try
			{
				var archive = SnapshotHelpers.GetSnapshotInFolder(folder);
				new CoreBackupController(
						_project,
						information.BackupEnvironment,
						information.PhpCheckEnvironment,
						_project.Context.WebEnvironment,
						information.LayoutAndVariantLocator,
						new ZipFileBackupTargetWriter(information.BackupEnvironment, _project, true, archive))
					.CreateBackup(new CoreBackupInformation
					{
						// The snapshots folder is the destination's parent: it is left out as the destination is.
						BackupDestinationFolderPath = snapshots,
						IncludeMedia = true,
						IncludeTemplates = true,
						IncludeCurrentLayout = true,
						Progress = information.Cancelable
					});

				File.WriteAllText(
					folder.CombineFile(SnapshotHelpers.DescriptionFileName).FullName,
					takenAt.ToString(@"o", System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine + (information.Description ?? string.Empty),
					Encoding.UTF8);

				information.NoScreenshotAvailableImage?.Save(folder.CombineFile(SnapshotHelpers.PreviewFileName).FullName, ImageFormat.Png);
			}
			catch
			{
				folder.Delete(true);
				throw;
			}

			LogCentral.Current.Info($@"Snapshot of project '{_project.BaseFolderPath.FullName}' taken into '{folder.FullName}'.");
			return folder;
		}
	}
}
