/*
 * Finds the backup archives that can be restored: those in the host's backup folder, in the
 * current project's backup destination folder and in the backup folders of the cloud locations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaTor.Common.IO;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Cloud;
using NorvoFen.Main.AppHost;
using ZetaLongPaths;

namespace NorvoFen.Main.Backup
{
	internal sealed class ProjectRestoreLocationsController
	{
		private readonly IBackupEnvironment _backupEnvironment;
		private readonly Cancelable _progress;

		public ProjectRestoreLocationsController(IBackupEnvironment backupEnvironment, Cancelable progress)
		{
			_backupEnvironment = backupEnvironment;
			_progress = progress;
		}

		/// <summary>Every archive once, the newest first.</summary>
		public BackupArchiveFileInfo[] GetAllFileInfos()
		{
			var folders = new List<ZlpDirectoryInfo> { _backupEnvironment.FolderStorageManager.BackupFolder };

			var project = MainHost.Instance.Project;
			if (project != null && project.IsLoaded)
			{
				var destination = new ProjectBackupSettings(project, _backupEnvironment).DestinationFolderPath;
				if (destination != null) folders.Add(destination);
			}

			folders.AddRange(CloudLocationController.GetLocations(true).Select(l => l.BackupFolderPath));

			var files = new Dictionary<string, ZlpFileInfo>(StringComparer.OrdinalIgnoreCase);
			foreach (var folder in folders.Where(f => f.Exists))
			{
				foreach (var file in folder.GetFiles(@"*" + ZipFileBackupTargetWriter.Extension))
				{
					_progress?.CheckThrowCancel(file.FullName);
					files[file.FullName] = file;
				}
			}

			return files.Values
				.OrderByDescending(f => f.LastWriteTime)
				.Select(f => new BackupArchiveFileInfo(f))
				.ToArray();
		}
	}
}
