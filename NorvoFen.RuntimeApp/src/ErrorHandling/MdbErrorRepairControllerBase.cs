namespace NorvoFen.RuntimeApp.ErrorHandling
{
	using System;
	using System.Globalization;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Checks whether a web project's database file can still be read and, when it is damaged,
	/// lets the program ask the user whether to repair it (<see cref="AskPerformRepairAction"/>).
	/// The repair keeps a copy of the damaged file beside it, rebuilds the indexes and the file,
	/// and checks it again. Paths that hold no project, and errors that are no damage, end the
	/// check without a word.
	/// </summary>
	public abstract class MdbErrorRepairControllerBase
	{
		private readonly ICachingEnvironment _host;

		protected MdbErrorRepairControllerBase(ICachingEnvironment host)
		{
			_host = host;
		}

		/// <summary>Runs on the caller's thread.</summary>
		public void SynchronHighLevelCheckRepairMdb(ZlpFileOrDirectoryInfo path)
		{
			if (path == null || string.IsNullOrEmpty(path.FullName))
			{
				return;
			}

			var folder = path.IsFile ? path.File.Directory : path.Directory;
			var databaseFile = WebProject.GetDatabaseFilePath(folder);
			if (!databaseFile.Exists)
			{
				return;
			}

			try
			{
				if (isIntact(databaseFile))
				{
					return;
				}
			}
			catch (Exception x)
			{
				if (!IsBrokenDatabase(x))
				{
					return;
				}

				LogCentral.Current.Error(x, "The project database „{0}“ is damaged.", databaseFile.FullName);
			}

			AskPerformRepairAction(() => repair(databaseFile));
		}

		/// <summary>
		/// Asks the user and, when wanted, runs the repair (true when the database is intact
		/// afterwards).
		/// </summary>
		protected abstract void AskPerformRepairAction(Func<bool> coreRepairAction);

		/// <summary>Whether the error says the database file is damaged.</summary>
		public static bool IsBrokenDatabase(Exception x)
		{
			for (; x != null; x = x.InnerException)
			{
				var message = x.Message ?? string.Empty;
				if (message.IndexOf(@"malformed", StringComparison.OrdinalIgnoreCase) >= 0 ||
					message.IndexOf(@"not a database", StringComparison.OrdinalIgnoreCase) >= 0 ||
					message.IndexOf(@"corrupt", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
			}

			return false;
		}

		private bool isIntact(ZlpFileInfo databaseFile)
		{
			var querier = new ProjectDataQuerier(databaseFile.FullName, _host?.SqlCacheManager);
			var result = querier.ExecuteScalar(@"PRAGMA integrity_check", null) as string;
			return string.Equals(result, @"ok", StringComparison.OrdinalIgnoreCase);
		}

		private bool repair(ZlpFileInfo databaseFile)
		{
			try
			{
				var copy = databaseFile.Directory.CombineFile(
					databaseFile.Name + @"." + DateTime.Now.ToString(@"yyyyMMddHHmmss", CultureInfo.InvariantCulture) + @".damaged");
				ZlpIOHelper.CopyFile(databaseFile.FullName, copy.FullName, false);

				var querier = new ProjectDataQuerier(databaseFile.FullName, _host?.SqlCacheManager);
				querier.ExecuteNonQuery(@"REINDEX", null, null);
				querier.ExecuteNonQuery(@"VACUUM", null, null);

				var intact = isIntact(databaseFile);
				LogCentral.Current.Info("Repair of the project database „{0}“ {1}; the damaged file is kept as „{2}“.",
					databaseFile.FullName, intact ? "succeeded" : "failed", copy.FullName);
				return intact;
			}
			catch (Exception x)
			{
				LogCentral.Current.Error(x, "Repairing the project database „{0}“ failed.", databaseFile.FullName);
				return false;
			}
		}
	}
}
