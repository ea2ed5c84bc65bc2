/*
 * Covers macro expansion in project paths and the retry rule of DataLockGuard. The lock test makes
 * provider exceptions through reflection, from the parameter type of DataLockGuard.IsLockError. It
 * sets the guard's static timeout and retry count, and those values stay set for any later code in
 * the same process.
 */
namespace NorvoFen.Tests.RuntimeGaps
{
	using System;
	using System.IO;
	using NorvoFen.Data.Common;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	public sealed class RuntimeGapsTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "gaps-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void CompletePathsExpandsProjectAndPageMacrosAndKeepsUnknownOnes()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site", GlobalFolderEnvironment = this }).ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			var page = project.PageManager.FactorNewPage();
			page.Name = "About";
			page.FileName = "about";
			page.Store();

			var preview = project.BaseFolderPath.FullName + Path.DirectorySeparatorChar + "Preview";
			// The folder macro becomes the project folder, a platform separator and Preview; the
			// text after the macro, forward slash included, stays as given.
			Assert.Equal(preview + "/x", project.CompletePaths("$(webpreviewbasefolder)/x"));
			// The page macro becomes the page's file name plus .html; the server URL macro gets no
			// value here and stays in the text.
			Assert.Equal("$(PreviewWebServerUrl)/about.html",
				project.CompletePaths("$(PreviewWebServerUrl)/$(PageRelativePreviewPathVirtual)", page, new StoreInformation(OutputFlavor.Preview)));
		}

		// SQLite's result codes: busy, locked, constraint. The tests do not reference mono's provider, so its error is made by name.
		private static Exception sqliteError(int code)
		{
			var type = typeof(DataLockGuard).GetMethod(nameof(DataLockGuard.IsLockError)).GetParameters()[0].ParameterType;
			return (Exception)Activator.CreateInstance(type, code, "test");
		}

		[Fact]
		public void DataLockGuardRetriesLockErrorsOnlyUpToTheRetryCount()
		{
			DataLockGuard.LockTimeOutMS = 1;
			DataLockGuard.LockRetryCount = 2;
			var calls = 0;

			// With two retries the action runs at most three times: calls one and two throw a lock
			// error, and the third returns 7.
			Assert.Equal(7, DataLockGuard.Run(() => ++calls < 3 ? throw sqliteError(5) : 7));
			Assert.Equal(3, calls);

			calls = 0;
			Assert.ThrowsAny<Exception>(() => DataLockGuard.Run<int>(() => { ++calls; throw sqliteError(6); }));
			Assert.Equal(3, calls);

			calls = 0;
			Assert.ThrowsAny<Exception>(() => DataLockGuard.Run<int>(() => { ++calls; throw sqliteError(19); }));
			// A constraint error is not a lock error, so it escapes on the first call.
			Assert.Equal(1, calls);
		}
	}
}
