namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking
{
	using System;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using ZetaLongPaths;

	/// <summary>
	/// Keeps a project from being edited by two programs at once (e.g. a project folder on a
	/// network share). In lock mode, the program that opens the project writes a lock file into
	/// the project folder (<see cref="LockFileName"/>: machine, process, user); others see the
	/// project as locked until that program releases the lock or, on the same machine, ends.
	/// </summary>
	public class ProjectLockManager
	{
		public const string LockFileName = @"project.lock";

		private const string LockModeSettingName = @"ProjectLock.IsLockMode";

		private readonly WebProject _project;
		private readonly ZlpDirectoryInfo _baseFolderPath;

		/// <param name="project">The open project; null to only ask about a folder's lock.</param>
		/// <param name="baseFolderPath">The project folder.</param>
		public ProjectLockManager(WebProject project, ZlpDirectoryInfo baseFolderPath)
		{
			_project = project;
			_baseFolderPath = baseFolderPath;
		}

		/// <summary>Whether projects may use lock mode at all.</summary>
		public static bool DefaultAllowLockMode => true;

		/// <summary>Whether the project is edited in lock mode (a setting of the project).</summary>
		public bool IsLockMode
		{
			get => _project != null && _project.IsLoaded &&
			       string.Equals(_project.ReadSetting(LockModeSettingName), bool.TrueString, StringComparison.OrdinalIgnoreCase);
			set => _project.WriteSetting(LockModeSettingName, value ? bool.TrueString : null);
		}

		public bool IsProjectLockMode => IsLockMode;

		private ZlpFileInfo lockFile => (_baseFolderPath ?? _project.BaseFolderPath).CombineFile(LockFileName);

		/// <summary>Whether another program (on this or another machine) holds the lock.</summary>
		public bool IsLockedByOther()
		{
			var owner = readOwner();
			if (owner == null || owner.IsMe)
			{
				return false;
			}

			// On this machine, a lock of a program that has ended is left over.
			return !owner.IsThisMachine || owner.ProcessIsRunning;
		}

		/// <summary>In lock mode: takes the lock, or throws when another program holds it.</summary>
		public void CheckWriteLock()
		{
			if (!IsLockMode)
			{
				return;
			}

			if (IsLockedByOther())
			{
				var owner = readOwner();
				throw new ProjectLockException(
					ProjectLockException.ExceptionType.CouldNotAcquireLockBecauseAlreadyLocked,
					string.Format(@"The project is being edited by „{0}“ on „{1}“ since {2}.",
						owner.UserName, owner.MachineName, owner.Since));
			}

			writeOwnLock();
		}

		/// <summary>Called regularly while the project is open: keeps the own lock in place.</summary>
		public void ProcessProjectLock()
		{
			if (IsLockMode && !IsLockedByOther())
			{
				writeOwnLock();
			}
		}

		/// <summary>After the lock mode changed: takes the lock, or releases it.</summary>
		public void Reinitialize()
		{
			if (IsLockMode)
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
				Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture),
				Environment.UserName,
				DateTime.Now.ToString(@"o", CultureInfo.InvariantCulture)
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
			return lines.Length < 4
				? null
				: new LockOwner
				{
					MachineName = lines[0],
					ProcessID = int.Parse(lines[1], CultureInfo.InvariantCulture),
					UserName = lines[2],
					Since = lines[3]
				};
		}

		private sealed class LockOwner
		{
			public string MachineName;
			public int ProcessID;
			public string UserName;
			public string Since;

			public bool IsThisMachine => string.Equals(MachineName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);

			public bool IsMe => IsThisMachine && ProcessID == Process.GetCurrentProcess().Id;

			public bool ProcessIsRunning
			{
				get
				{
					try
					{
						using (Process.GetProcessById(ProcessID))
						{
							return true;
						}
					}
					catch (ArgumentException)
					{
						return false;
					}
				}
			}
		}
	}

	[Serializable]
	public class ProjectLockException : Exception
	{
		public enum ExceptionType
		{
			CouldNotAcquireLockBecauseAlreadyLocked
		}

		public ProjectLockException(ExceptionType type, string message)
			: base(message)
		{
			Type = type;
		}

		public ExceptionType Type { get; }
	}
}
