namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.Globalization;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Cloud;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.InlineEditing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>
	/// What the main window keeps with an open project: the preview's inline-editing mode over a
	/// reopen, and the lock of a project in a cloud-synchronized folder.
	/// </summary>
	public sealed class MainWindowProjectTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-mainwindow-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public bool ReloadWebProjectOnFolderPathChange { get; set; }

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void InlineEditingModeSurvivesReopen()
		{
			var project = BranchContentImportTests.MakeProject(this, "Site");
			var folder = project.BaseFolderPath;
			Assert.Equal(MainWindowInlineEditingMode.Normal, new PreviewVisibilityHelper(project).Mode);

			new PreviewVisibilityHelper(project).Mode = MainWindowInlineEditingMode.PreviewHidden;
			project.Close();

			var reopened = new WebProject(new WebProjectContext());
			reopened.Load(new ZlpFileOrDirectoryInfo(folder));
			Assert.Equal(MainWindowInlineEditingMode.Wireframes, new PreviewVisibilityHelper(reopened).Mode);
			reopened.Close();
		}

		[Fact]
		public void CloudLockOfAnotherComputerBlocksUntilItIsLeftOver()
		{
			var project = BranchContentImportTests.MakeProject(this, "Cloud");
			project.CloudManager.IsCloudMode = true;
			var lockFile = project.BaseFolderPath.CombineFile(CloudManager.LockFileName).FullName;

			// Renewed a minute ago on another computer: the project is being edited there.
			File.WriteAllLines(lockFile, new[] { "OTHER-PC", "someone", DateTime.UtcNow.AddMinutes(-1).ToString("o", CultureInfo.InvariantCulture) });
			Assert.Throws<ProjectLockException>(() => project.CloudManager.CheckWriteLock());

			// Not renewed for longer than the timeout: left over, so this program takes the lock.
			File.WriteAllLines(lockFile, new[] { "OTHER-PC", "someone", DateTime.UtcNow.Subtract(CloudManager.LockTimeout).AddMinutes(-1).ToString("o", CultureInfo.InvariantCulture) });
			project.CloudManager.CheckWriteLock();
			Assert.Equal(Environment.MachineName, File.ReadAllLines(lockFile)[0]);

			project.CloudManager.ReleaseOwnLock();
			Assert.False(File.Exists(lockFile));
			project.Close();
		}
	}
}
