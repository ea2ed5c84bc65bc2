/*
 * Runs the whole-project upgrade on a closed project folder in two states. In the first, a dropped
 * table makes the project look older, and the upgrade restores it and reports it. In the second,
 * the stored database version is above what this program knows, and the upgrade refuses. Projects
 * are created under this instance's temporary folder, which Dispose removes.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.Core;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The main program's upgrade of a closed project (as 003's WebProjectNewUpgradeController runs it).</summary>
	public sealed class UpgradeControllerTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-upgrade-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void OlderProjectIsUpgradedAndNewerOneRefused()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Old", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			var folder = project.BaseFolderPath.FullName;
			// Dropping a current table makes the project older than its schema; the upgrade result
			// is then expected to name that table in an info entry.
			project.DataQuerier.ExecuteNonQuery("DROP TABLE [RenderFileOperationJob]");
			// Fully closed first, so the upgrade works on the folder with no project held open in
			// this process.
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);

			var result = UpgradeController.UpgradeEverything(new UpgradeInformation { CurrentProjectBaseFolderPath = folder, DestinationProjectBaseFolderPath = folder });

			Assert.Empty(result.Exceptions);
			Assert.Contains(result.ErrorsWarningsAndInfos, e => e.Item1 == UpgradeResult.EntryType.Info && e.Item2.Contains("RenderFileOperationJob"));
			Assert.Equal(UpgradeResult.RebuildType.WantRebuild, result.RebuildSuggestion);

			project.Load(new ZlpFileOrDirectoryInfo(folder));
			// One above the current version stands for a project from a newer program; the upgrade
			// then throws instead of working on it.
			WebProjectUpgradeController.ForceDbVersion(project, WebProjectUpgradeController.CurrentDbVersion + 1);
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			Assert.Throws<MustUpdateProgramException>(() => UpgradeController.UpgradeEverything(new UpgradeInformation { CurrentProjectBaseFolderPath = folder }));
		}
	}
}
