/*
 * Tests that back up a project and restore it, and that take a snapshot and restore it, all
 * running through the runtime's controllers. The class passes itself to those controllers as the
 * folder and backup environment, so every project, backup and snapshot folder lies under one
 * temporary folder per test. The first test writes a zip backup and restores it as a new project.
 * The second sends scheduled backups to an FTP server, and does so only once the project's option
 * is set. The third restores a snapshot into the same project. Dispose removes the temporary
 * folder.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Restore;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Snapshots.Create;
	using NorvoFen.RuntimeBusinessLogic.Snapshots.Manage;
	using NorvoFen.RuntimeBusinessLogic.Snapshots.Restore;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.Tests.Publishing;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>A project backed up into an archive (also onto its FTP server, tests/NorvoFen.Tests/Publishing/local-servers.sh) and restored from it as a new project.</summary>
	[Collection("LocalServers")]
	public sealed class BackupRestoreTests : IDisposable, IGlobalFolderEnvironment, IBackupEnvironment
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so the GUID gives every test its own folder
		/// and no projects are shared between tests.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-backup-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// A new manager is built on each access, but always over the same folder, so the projects
		/// and backup folders named later in the tests all resolve under it.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		/// <summary>
		/// No test here sets it, so it stays false.
		/// </summary>
		public bool ReloadWebProjectOnFolderPathChange { get; set; }

		public void Dispose()
		{
			// Directory.Delete throws on a missing folder, and a test may end before anything was
			// written here, so the folder is checked first.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void BackupArchiveRestoresAsNewProjectWithPagesAndSkipsOutputFolder()
		{
			// Creation returns only the path of the new project, and a separate WebProject loads
			// it.
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "My Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;

			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			var page = project.PageManager.FactorNewPage();
			page.Name = "Home";
			// One past the highest position under the first project folder, so the page goes last
			// among its siblings.
			page.OrderPosition = project.PageManager.GetMaxChildPosition(project.PageManager.GetFirstProjectFolder()) + 1;
			page.Store();
			// A built file in the output folder, so the restore can show that this folder is left
			// out of the project it restores.
			var output = project.BaseFolderPath.CombineDirectory("output").CheckCreate();
			File.WriteAllText(Path.Combine(output.FullName, "index.html"), "built");

			// Backs up into the environment's backup folder, with media, through the zip writer.
			// The returned path is the archive file.
			var backup = new CoreBackupController(project, this, null, null, null, new ZipFileBackupTargetWriter(this, project))
				.CreateBackup(new CoreBackupInformation { BackupDestinationFolderPath = FolderStorageManager.BackupFolder, IncludeMedia = true });
			project.Close();

			// The archive's file name carries the web name, and the extractor reads "My Site" back
			// from it.
			Assert.Equal("My Site", ProjectBackupController.ExtractWebProjectNameFromZipFileName(Path.GetFileName(backup.ResultingFileOrFolderPath), true));

			var upgraded = false;
			// The last callback only sets the flag, so the assertion below shows that the restore
			// called it for the restored project.
			var restored = new ProjectRestoreBackupController(new WebProjectContext(), this, null, null, null, null, p => upgraded = true)
				.RestoreBackup(new RestoreBackupInformation { BackupZipFilePath = new ZlpFileInfo(backup.ResultingFileOrFolderPath), NewWebName = "Restored" });

			Assert.True(upgraded);
			Assert.True(restored.WantRebuild);
			// NewWebName becomes the folder name under the projects folder, for example
			// ProjectsFolder\Restored.
			Assert.Equal(Path.Combine(FolderStorageManager.ProjectsFolder.FullName, "Restored"), restored.DestinationFolderPath);
			Assert.False(Directory.Exists(Path.Combine(restored.DestinationFolderPath, "output")));

			var copy = new WebProject(new WebProjectContext());
			copy.Load(new ZlpFileOrDirectoryInfo(new ZlpDirectoryInfo(restored.DestinationFolderPath)));
			// Both modes are All, so an inactive or hidden page would be counted too.
			var pages = copy.PageManager.GetPageChildPages(copy.PageManager.GetFirstProjectFolder(), PageActiveMode.All, PageVisibleMode.All);
			Assert.Equal(new[] { "Home" }, pages.Select(p => p.Name));
			copy.Close();
		}

		[Fact]
		public void ScheduledBackupGoesToTheFtpServerOfTheProjectOnlyWithItsOption()
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Sent", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath);
			// A GUID-named folder on the server's home, so each run checks a folder that no
			// earlier upload could have made.
			var folder = LocalServers.HomeFolder + "/backup-" + Guid.NewGuid().ToString("N");
			project.SettingsPublishing.PublishingServer = LocalServers.FtpPublishingServer(folder);
			project.SettingsPublishing.Store();
			// The option set on this object further down is seen by the controller's next
			// scheduled backup.
			var settings = new ProjectBackupSettings(project, this) { DestinationFolderPath = FolderStorageManager.BackupFolder };
			var controller = new ProjectBackupController(project, this, null);

			// Without PublishToFtp nothing is uploaded, so the server folder is not even created.
			controller.CreateScheduledBackup(null);
			Assert.False(Directory.Exists(folder));

			settings.PublishToFtp = true;
			var backup = controller.CreateScheduledBackup(null);
			project.Close();

			// The upload goes into a "Backups" folder under the server folder, keeping the
			// archive's file name, and its bytes must equal the local archive's.
			var sent = Path.Combine(folder, "Backups", Path.GetFileName(backup.ResultingFileOrFolderPath));
			Assert.Equal(File.ReadAllBytes(backup.ResultingFileOrFolderPath), File.ReadAllBytes(sent));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void SnapshotRestoredIntoSameProjectBringsBackItsPagesAndKeepsSnapshots()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Snap", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			var page = project.PageManager.FactorNewPage();
			page.Name = "Before";
			page.OrderPosition = project.PageManager.GetMaxChildPosition(project.PageManager.GetFirstProjectFolder()) + 1;
			page.Store();

			// The snapshot holds the page as "Before". The page is renamed after it, so a restore
			// that worked brings the old name back.
			var folder = new SnapshotCreationController(project).CreateSnapshot(new SnapshotCreationInformation { Description = "first", BackupEnvironment = this });
			page.Name = "After";
			page.Store();

			// Single also checks that exactly one snapshot exists.
			var snapshot = new SnapshotManagementController(project).GetAllSnapshots().Single();
			Assert.Equal("first", snapshot.Description);
			// Restoring into the same project closes it, as asserted below, so the result is read
			// by reloading from RestoredProjectPath.
			var result = new SnapshotRestoreController(project).RestoreSnapshot(new SnapshotRestoreInformation
			{
				IsSameProject = true,
				SnapshotFilePath = SnapshotHelpers.GetSnapshotInFolder(snapshot.Folder),
				BackupEnvironment = this
			});

			Assert.False(project.IsLoaded);
			var reopened = new WebProject(new WebProjectContext());
			reopened.Load(result.RestoredProjectPath);
			var pages = reopened.PageManager.GetPageChildPages(reopened.PageManager.GetFirstProjectFolder(), PageActiveMode.All, PageVisibleMode.All);
			Assert.Equal(new[] { "Before" }, pages.Select(p => p.Name));
			// The restore keeps the project's snapshots; it does not replace them with the
			// snapshot's own state.
			Assert.True(new SnapshotManagementController(reopened).HasSnapshots());
			reopened.Close();
		}
	}
}
