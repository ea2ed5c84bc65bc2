namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Xml;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The page import of the shop filling (003 Shop/Filling).</summary>
	public sealed class BranchContentImportTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "bci-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void ImportPagesOnlyCreatesThePageTreeOnceWhenExistingPagesAreSkipped()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Bci", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			var doc = new XmlDocument();
			doc.LoadXml("<articleGroup><pages><page ObjectID=\"shop\" Name=\"Shop\" FileName=\"shop\">" +
			            "<page ObjectID=\"cart\" Name=\"Warenkorb\" FileName=\"cart\" /></page></pages></articleGroup>");

			BranchContentImportController.ImportPagesOnly(project, doc.DocumentElement, true);
			BranchContentImportController.ImportPagesOnly(project, doc.DocumentElement, true);

			var shop = project.PageManager.GetPageByObjectID("shop");
			Assert.Equal("Shop", shop.Name);
			Assert.Equal(project.PageManager.GetFirstProjectFolder().ID, shop.ParentID);
			Assert.Equal(new[] { "Warenkorb" }, project.PageManager.GetPageChildPages(shop).Select(p => p.Name).ToArray());
			Assert.Single(project.PageManager.GetPageChildPages(shop.ParentPage).Where(p => p.Name == "Shop"));
		}
	}
}
