namespace NorvoFen.RuntimeBusinessLogic.Database
{
	using System;
	using EltaTor.Data.Base;

	/// <summary>
	/// Keeps the project database's file up to date while the program is idle: at most once a
	/// minute, what the database holds in its journal is written into the database file.
	/// </summary>
	public static class SqlCeHelper
	{
		private static readonly TimeSpan Interval = TimeSpan.FromMinutes(1);
		private static DateTime _lastFlush = DateTime.MinValue;

		public static void CheckRegularilyFlush(IAdoNetQuerier querier)
		{
			if (!(querier is ProjectDataQuerier projectQuerier) || DateTime.UtcNow - _lastFlush < Interval)
			{
				return;
			}

			_lastFlush = DateTime.UtcNow;
			projectQuerier.ExecuteScalar(@"PRAGMA wal_checkpoint(PASSIVE)", null);
		}
	}
}
