namespace NorvoFen.Data.Common
{
	using System;
	using System.Threading;
	using Mono.Data.Sqlite;

	/// <summary>
	/// Runs a write to a project's database again when another thread or program holds the file
	/// locked: up to <see cref="LockRetryCount"/> more times, waiting <see cref="LockTimeOutMS"/>
	/// between the tries. The main program restores both values from its settings.
	/// </summary>
	public static class DataLockGuard
	{
		public static int LockRetryCount { get; set; } = 5;

		public static int LockTimeOutMS { get; set; } = 1000;

		public static T Run<T>(Func<T> action)
		{
			for (var retry = 0; ; ++retry)
			{
				try
				{
					return action();
				}
				catch (SqliteException x) when (IsLockError(x) && retry < LockRetryCount)
				{
					Thread.Sleep(LockTimeOutMS);
				}
			}
		}

		public static bool IsLockError(SqliteException x)
		{
			return x.ErrorCode == SQLiteErrorCode.Busy || x.ErrorCode == SQLiteErrorCode.Locked;
		}
	}
}
