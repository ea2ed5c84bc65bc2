/*
 * Tests for branch content import. The first imports a page tree from XML, and the second exports
 * a branch from one project and imports it into another. MakeProject creates and loads projects
 * under a temporary folder per test, which Dispose removes. The page test imports the same XML
 * twice and checks that no page is doubled. The branch test exports a page and an image as a
 * folder and adds a logo file to it. It then imports into a cleared target and checks the pages,
 * the picture's file and category, and that the program's layout variant and the logo attribute
 * stay unchanged.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Xml;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The page import of the shop filling (003 Shop/Filling), and a branch brought back into a project.</summary>
	public sealed class BranchContentImportTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// Unique per test instance, and used both as the folder environment and as the place for
		/// the picture and the export.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "bci-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// Guarded because Directory.Delete throws when the folder does not exist.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>A new project made by the runtime in <paramref name="folders"/>' folder, loaded.</summary>
		internal static WebProject MakeProject(IGlobalFolderEnvironment folders, string name)
		{
			// Creation only writes the project and returns its path, and the WebProject returned
			// here is loaded separately from that path. The caller owns it and closes it.
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = name, GlobalFolderEnvironment = folders })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			return project;
		}

		[Fact]
		public void ImportPagesOnlyCreatesThePageTreeOnceWhenExistingPagesAreSkipped()
		{
			var project = MakeProject(this, "Bci");
			var doc = new XmlDocument();
			// One page "shop" with one child "cart". The ObjectIDs let the import recognise pages
			// it has already made.
			doc.LoadXml("<articleGroup><pages><page ObjectID=\"shop\" Name=\"Shop\" FileName=\"shop\">" +
			            "<page ObjectID=\"cart\" Name=\"Warenkorb\" FileName=\"cart\" /></page></pages></articleGroup>");

			BranchContentImportController.ImportPagesOnly(project, doc.DocumentElement, true);
			// The second import with the same XML and the flag true must find both pages and add
			// nothing.
			BranchContentImportController.ImportPagesOnly(project, doc.DocumentElement, true);

			var shop = project.PageManager.GetPageByObjectID("shop");
			Assert.Equal("Shop", shop.Name);
			Assert.Equal(project.PageManager.GetFirstProjectFolder().ID, shop.ParentID);
			Assert.Equal(new[] { "Warenkorb" }, project.PageManager.GetPageChildPages(shop).Select(p => p.Name).ToArray());
			// Exactly one "Shop" among the project folder's children shows that the second call
			// made no duplicate.
			Assert.Single(project.PageManager.GetPageChildPages(shop.ParentPage).Where(p => p.Name == "Shop"));
		}

		[Fact]
		public void BranchExportedAsAFolderComesBackWithItsPicturesAndALayoutWithoutLogoTakesNone()
		{
			var source = MakeProject(this, "Source");
			var page = source.PageManager.FactorNewPage();
			page.Name = "Team";
			page.Store();
			// A picture of the branch, as the image manager adds one.
			var picture = Path.Combine(_folder, "team.png");
			File.WriteAllText(picture, "team picture");
			// Placed in the source's auto-imported category, the category the assertions below
			// expect it in after import.
			var image = new WebImageAsset(source) { Name = "Team", CategoryID = source.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All).ID };
			WebImageAssetImportController.Copy(image, new ZlpFileInfo(picture));
			image.Store();
			// ExportAsSingleFile false writes a folder, and GetDestinationFilePathIntelligent
			// gives that folder's path for the logo and the import.
			var export = new BranchContentExportInformation { WebProject = source, Name = "Club", DestinationFolderPath = _folder, ExportAsSingleFile = false };
			BranchContentExportController.Export(export);
			// A logo in the branch, as a project whose layout has one exports it.
			File.WriteAllText(Path.Combine(export.GetDestinationFilePathIntelligent().Directory.FullName, "logo.png"), "logo");
			var target = MakeProject(this, "Target");
			var programVariant = FolderScopeController.ProductLayoutsFolder.CombineDirectory("Standard", "variants", "Standard");
			// The variant's file count before import. An equal count afterwards shows that the
			// logo import wrote nothing into the program's layout.
			var variantFiles = Directory.GetFiles(programVariant.FullName, "*", SearchOption.AllDirectories).Length;

			// ClearAllBefore empties the target first, so afterwards the target's pages are
			// exactly the branch's.
			var information = new BranchContentImportInformation { SourcePath = new ZlpFileOrDirectoryInfo(export.GetDestinationFilePathIntelligent()), WebProject = target, ClearAllBefore = true };
			BranchContentImportController.Import(information);
			// The logo import reads the same information, after the content import.
			BranchContentImportController.ImportLogoOnly(information);

			Assert.Equal(new[] { "Team" }, target.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All).Select(p => p.Name));
			// The picture came along under its ObjectID, by which the articles name it.
			var imported = target.AssetManager.GetImageAssetByObjectID(image.ObjectID);
			// The picture file keeps its content through export and import.
			Assert.Equal("team picture", File.ReadAllText(imported.GetFilePath()));
			Assert.Equal(WebAssetManager.AutoImportedCategoryName, imported.Category.Name);
			// The project uses the program's layout "Standard", which has no logo: its variant is not changed, the logo stays hidden.
			Assert.Equal(variantFiles, Directory.GetFiles(programVariant.FullName, "*", SearchOption.AllDirectories).Length);
			// An empty show_web_logo attribute leaves the logo hidden.
			Assert.Equal(string.Empty, target.AttributeManager.GetGlobalAttribute("show_web_logo", string.Empty, true, true));
			source.Close();
			target.Close();
		}
	}
}
