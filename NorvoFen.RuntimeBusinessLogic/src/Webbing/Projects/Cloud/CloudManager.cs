namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Cloud
{
	using System;
	using System.Globalization;
	using System.IO;
	using ZetaLongPaths;

	/// <summary>
	/// A project in a folder that a cloud drive synchronizes between computers. In cloud mode the
	/// program that works on the project keeps a lock file (<see cref="LockFileName"/>: machine,
	/// user, time) in the project folder and renews it regularly; a lock of another computer that
	/// was renewed within <see cref="LockTimeout"/> means the project is being edited there.
	/// </summary>
	public sealed class CloudManager
	{
		public const string LockFileName = @"cloud.lock";

		private const string CloudModeSettingName = @"Cloud.IsCloudMode";

		/// <summary>A lock not renewed for this long is left over.</summary>
		public static readonly TimeSpan LockTimeout = TimeSpan.FromMinutes(15);

		private readonly WebProject _project;

		public CloudManager(WebProject project)
		{
			_project = project;
		}

		/// <summary>Whether the project is edited in cloud mode (a setting of the project).</summary>
		public bool IsCloudMode
		{
			get => _project.IsLoaded &&
				   string.Equals(_project.ReadSetting(CloudModeSettingName), bool.TrueString, StringComparison.OrdinalIgnoreCase);
			set => _project.WriteSetting(CloudModeSettingName, value ? bool.TrueString : null);
		}

		private ZlpFileInfo lockFile => _project.BaseFolderPath.CombineFile(LockFileName);

		/// <summary>In cloud mode: takes the lock, or throws when another computer holds it.</summary>
		public void CheckWriteLock()
		{
			if (!IsCloudMode)
			{
				return;
			}

			var owner = readOwner();
			if (owner != null && !owner.IsMe && DateTime.UtcNow - owner.RenewedUtc < LockTimeout)
			{
				throw new ProjectLocking.ProjectLockException(
					ProjectLocking.ProjectLockException.ExceptionType.CouldNotAcquireLockBecauseAlreadyLocked,
					string.Format(@"The project is being edited by „{0}“ on „{1}“ (last seen {2:g} UTC).",
						owner.UserName, owner.MachineName, owner.RenewedUtc));
			}

			writeOwnLock();
		}

		/// <summary>Called regularly while the project is open: renews the own lock.</summary>
		public void ProcessCloudLock()
		{
			if (!IsCloudMode)
			{
				return;
			}

			var owner = readOwner();
			if (owner == null || owner.IsMe)
			{
				writeOwnLock();
			}
		}

		/// <summary>After the cloud mode changed: takes the lock, or releases it.</summary>
		public void Reinitialize()
		{
			if (IsCloudMode)
			{
				CheckWriteLock();
			}
			else
			{
				ReleaseOwnLock();
			}
		}

		public void ReleaseOwnLock()
		{
			var owner = readOwner();
			if (owner != null && owner.IsMe)
			{
				lockFile.Delete();
			}
		}

		private void writeOwnLock()
		{
			File.WriteAllLines(lockFile.FullName, new[]
			{
				Environment.MachineName,
				Environment.UserName,
				DateTime.UtcNow.ToString(@"o", CultureInfo.InvariantCulture)
			});
		}

		private LockOwner readOwner()
		{
			var file = lockFile;
			if (!file.Exists)
			{
				return null;
			}

			var lines = File.ReadAllLines(file.FullName);
			return lines.Length < 3 ||
				   !DateTime.TryParse(lines[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var renewed)
				? null
				: new LockOwner { MachineName = lines[0], UserName = lines[1], RenewedUtc = renewed.ToUniversalTime() };
		}

		private sealed class LockOwner
		{
			public string MachineName;
			public string UserName;
			public DateTime RenewedUtc;

			public bool IsMe => string.Equals(MachineName, Environment.MachineName, StringComparison.OrdinalIgnoreCase) &&
								string.Equals(UserName, Environment.UserName, StringComparison.OrdinalIgnoreCase);
		}
	}
}
