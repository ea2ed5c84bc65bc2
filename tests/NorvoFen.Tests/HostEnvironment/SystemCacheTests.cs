/*
 * SystemCache values set through one instance must be readable, removable and clearable through
 * later instances built on the same folder environment. The test therefore depends on state kept
 * in that folder, not in the object. Each test-class instance gets its own temporary folder, which
 * Dispose deletes.
 */
namespace NorvoFen.Tests.HostEnvironment
{
	using System;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Persistance;
	using Xunit;
	using ZetaLongPaths;

	public class SystemCacheTests : IDisposable
	{
		/// <summary>
		/// A new GUID for each test-class instance keeps repeated or parallel runs from sharing
		/// cache contents.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "systemcache-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// Directory.Delete throws on a missing folder, so the existence check lets Dispose run
			// even if the folder was never created.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void KeepsValuesForTheNextInstanceUntilRemovedOrCleared()
		{
			// The hosts make a new SystemCache on each use, so the values must outlive the instance.
			var environment = new FolderEnvironment(new FolderStorageManager(new ZlpDirectoryInfo(_folder)));
			new SystemCache(environment).Set("a", "1");
			new SystemCache(environment).Set("b", "2");

			Assert.Equal("1", new SystemCache(environment).Get("a", "none"));
			// A key that was never set gives back the default passed in, here "none".
			Assert.Equal("none", new SystemCache(environment).Get("c", "none"));

			new SystemCache(environment).Remove("a");
			Assert.Equal("none", new SystemCache(environment).Get("a", "none"));
			Assert.Equal("2", new SystemCache(environment).Get("b", "none"));

			// ClearCache empties every key, so "b", which outlived the single-key Remove, is gone
			// afterwards.
			new SystemCache(environment).ClearCache("test");
			Assert.Equal("none", new SystemCache(environment).Get("b", "none"));
		}

		private sealed class FolderEnvironment : IGlobalFolderEnvironment
		{
			public FolderEnvironment(FolderStorageManager manager)
			{
				FolderStorageManager = manager;
			}

			public FolderStorageManager FolderStorageManager { get; }
		}
	}
}
