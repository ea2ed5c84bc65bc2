namespace NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup
{
	using System;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The backup settings of a project (scheduled backup, what it holds, where it goes), kept in the
	/// project's database; each value is written when it is set.
	/// </summary>
	public sealed class ProjectBackupSettings
	{
		private const string Prefix = @"Backup.";

		private readonly WebProject _project;
		private readonly IBackupEnvironment _environment;

		public ProjectBackupSettings(WebProject project, IBackupEnvironment environment)
		{
			_project = project;
			_environment = environment;
		}

		public bool WantScheduledBackup
		{
			get => readBool(nameof(WantScheduledBackup), false);
			set => write(nameof(WantScheduledBackup), value);
		}

		/// <summary>Whether the backup goes to <see cref="DestinationFolderPath"/> (besides cloud folders).</summary>
		public bool WantRegularDestination
		{
			get => readBool(nameof(WantRegularDestination), true);
			set => write(nameof(WantRegularDestination), value);
		}

		public bool ScheduledBackupIncludeMedia
		{
			get => readBool(nameof(ScheduledBackupIncludeMedia), true);
			set => write(nameof(ScheduledBackupIncludeMedia), value);
		}

		public bool ScheduledBackupDownloadOnlineData
		{
			get => readBool(nameof(ScheduledBackupDownloadOnlineData), true);
			set => write(nameof(ScheduledBackupDownloadOnlineData), value);
		}

		public bool ScheduledBackupIncludeTemplates
		{
			get => readBool(nameof(ScheduledBackupIncludeTemplates), true);
			set => write(nameof(ScheduledBackupIncludeTemplates), value);
		}

		public bool ScheduledBackupIncludeOutputFolder
		{
			get => readBool(nameof(ScheduledBackupIncludeOutputFolder), false);
			set => write(nameof(ScheduledBackupIncludeOutputFolder), value);
		}

		public bool BackupCurrentLayoutFolder
		{
			get => readBool(nameof(BackupCurrentLayoutFolder), true);
			set => write(nameof(BackupCurrentLayoutFolder), value);
		}

		public bool PublishToFtp
		{
			get => readBool(nameof(PublishToFtp), false);
			set => write(nameof(PublishToFtp), value);
		}

		public int ScheduledBackupFrequencyDays
		{
			get
			{
				var text = read(nameof(ScheduledBackupFrequencyDays));
				return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var days) ? days : 7;
			}
			set => write(nameof(ScheduledBackupFrequencyDays), value);
		}

		public bool ScheduledBackupDeleteOldBackups
		{
			get => readBool(nameof(ScheduledBackupDeleteOldBackups), false);
			set => write(nameof(ScheduledBackupDeleteOldBackups), value);
		}

		/// <summary>The folder the backups go to; the host's backup folder when none is set.</summary>
		public ZlpDirectoryInfo DestinationFolderPath
		{
			get
			{
				var text = read(nameof(DestinationFolderPath));
				return string.IsNullOrEmpty(text) ? _environment?.FolderStorageManager?.BackupFolder : new ZlpDirectoryInfo(text);
			}
			set => write(nameof(DestinationFolderPath), value?.FullName);
		}

		/// <summary>The cloud folders (see <see cref="Cloud.CloudLocationController"/>) the backups also go to.</summary>
		public string[] CloudLocationUniqueNames
		{
			get
			{
				var text = read(nameof(CloudLocationUniqueNames));
				return string.IsNullOrEmpty(text) ? new string[0] : text.Split('|');
			}
			set => write(nameof(CloudLocationUniqueNames), value == null ? null : string.Join(@"|", value.Where(v => !string.IsNullOrEmpty(v))));
		}

		/// <summary>When the last scheduled backup was made; null when none was made yet.</summary>
		public DateTime? LastScheduledBackupDate
		{
			get
			{
				var text = read(nameof(LastScheduledBackupDate));
				return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date) ? date : null;
			}
			set => write(nameof(LastScheduledBackupDate), value?.ToString(@"o", CultureInfo.InvariantCulture));
		}

		/// <summary>Whether a scheduled backup is wanted and the last one is older than the frequency.</summary>
		public bool ShouldCreateScheduledBackupNow
		{
			get
			{
				if (!WantScheduledBackup)
				{
					return false;
				}

				var last = LastScheduledBackupDate;
				return last == null || last.Value.AddDays(Math.Max(1, ScheduledBackupFrequencyDays)) <= DateTime.Now;
			}
		}

		private string read(string name)
		{
			return _project.ReadSetting(Prefix + name);
		}

		private bool readBool(string name, bool defaultValue)
		{
			var text = read(name);
			return bool.TryParse(text, out var value) ? value : defaultValue;
		}

		private void write(string name, object value)
		{
			_project.WriteSetting(Prefix + name, value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture));
		}
	}
}
