namespace NorvoFen.RuntimeBusinessLogic.Database
{
	using System;
	using EltaTor.Data.Caching;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Stops the background scavenging of a data cache while a block runs (e.g. while a project's
	/// files are copied) and starts it again on dispose; optionally drops the project's cached reads
	/// first, so that the block sees the database as it is on disk.
	/// </summary>
	public sealed class DBCacheScavengingPauser : IDisposable
	{
		private readonly DataCacheManager _cacheManager;

		public DBCacheScavengingPauser(bool pause, DataCacheManager cacheManager, WebProject project, bool clearProjectCache)
		{
			if (clearProjectCache)
			{
				project?.ClearInMemoryCache();
			}

			if (pause && cacheManager != null && !cacheManager.IsDisposed)
			{
				cacheManager.StopScavenge();
				_cacheManager = cacheManager;
			}
		}

		public void Dispose()
		{
			if (_cacheManager != null && !_cacheManager.IsDisposed)
			{
				_cacheManager.StartScavenge();
			}
		}
	}
}
