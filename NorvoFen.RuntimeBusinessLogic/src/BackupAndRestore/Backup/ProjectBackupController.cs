namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup
{
	using System;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The scheduled backup of a project, made with its <see cref="ProjectBackupSettings"/>, and the
	/// names of the backup archives.
	/// </summary>
	public sealed class ProjectBackupController
	{
		private static readonly Regex DateSuffix = new Regex(@"\s+\d{4}-\d{2}-\d{2} \d{2}-\d{2}-\d{2}(\s+\(\d+\))?$", RegexOptions.Compiled);

		private readonly WebProject _project;
		private readonly IBackupEnvironment _backupEnvironment;
		private readonly IPhpCheckEnvironment _phpCheckEnvironment;

		public ProjectBackupController(WebProject project, IBackupEnvironment backupEnvironment, IPhpCheckEnvironment phpCheckEnvironment)
		{
			_project = project;
			_backupEnvironment = backupEnvironment;
			_phpCheckEnvironment = phpCheckEnvironment;
		}

		/// <summary>
		/// Makes the backup the settings ask for and notes its date; with "delete old backups" the
		/// project's older archives in the destination folder are deleted afterwards.
		/// </summary>
		public CoreBackupResult CreateScheduledBackup(Cancelable progress)
		{
			var settings = new ProjectBackupSettings(_project, _backupEnvironment);

			var controller = new CoreBackupController(
				_project,
				_backupEnvironment,
				_phpCheckEnvironment,
				_project.Context.WebEnvironment,
				_project.Context.LayoutAndVariantLocator,
				new ZipFileBackupTargetWriter(_backupEnvironment, _project, false, null));

			var result = controller.CreateBackup(new CoreBackupInformation
			{
				BackupDestinationFolderPath = settings.DestinationFolderPath,
				WantRegularDestination = settings.WantRegularDestination,
				CloudLocationUniqueNames = settings.CloudLocationUniqueNames,
				IncludeMedia = settings.ScheduledBackupIncludeMedia,
				DownloadOnlineData = settings.ScheduledBackupDownloadOnlineData,
				IncludeTemplates = settings.ScheduledBackupIncludeTemplates,
				WantBackupUserLayoutsAndWidgets = settings.ScheduledBackupIncludeTemplates,
				IncludeOutputFolder = settings.ScheduledBackupIncludeOutputFolder,
				IncludeCurrentLayout = settings.BackupCurrentLayoutFolder,
				WantPublishToWebServer = settings.PublishToFtp,
				Progress = progress
			});

			if (settings.ScheduledBackupDeleteOldBackups && settings.WantRegularDestination && settings.DestinationFolderPath != null)
			{
				var projectName = _project.BaseFolderPath.Name;
				foreach (var old in settings.DestinationFolderPath.GetFiles(@"*" + ZipFileBackupTargetWriter.Extension)
					         .Where(f => !string.Equals(f.FullName, result.ResultingFileOrFolderPath, StringComparison.OrdinalIgnoreCase) &&
					                     string.Equals(ExtractWebProjectNameFromZipFileName(f.Name, true), projectName, StringComparison.OrdinalIgnoreCase) &&
					                     !string.Equals(ExtractWebProjectNameFromZipFileName(f.Name, true), ExtractWebProjectNameFromZipFileName(f.Name, false), StringComparison.Ordinal)))
				{
					old.Delete();
				}
			}

			settings.LastScheduledBackupDate = DateTime.Now;
			return result;
		}

		/// <summary>The name of an archive of the project made at the date ("My Site 2024-05-01 13-45-10").</summary>
		public static string MakeZipFileNameWithoutExtension(string projectName, DateTime date)
		{
			return projectName + @" " + date.ToString(CoreBackupController.FileNameDateFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The project's name in an archive's file name: without the ".zip" and, with
		/// <paramref name="removeDate"/>, without the date the backup added.
		/// </summary>
		public static string ExtractWebProjectNameFromZipFileName(string fileName, bool removeDate)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				return string.Empty;
			}

			var name = fileName.EndsWith(ZipFileBackupTargetWriter.Extension, StringComparison.OrdinalIgnoreCase)
				? fileName.Substring(0, fileName.Length - ZipFileBackupTargetWriter.Extension.Length)
				: fileName;

			return removeDate ? DateSuffix.Replace(name, string.Empty) : name;
		}
	}
}
