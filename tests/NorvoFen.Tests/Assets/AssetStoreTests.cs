/*
 * Drives the project's asset store end to end against a real project created on disk in a temp
 * folder made for each test instance. The class passes itself as the folder environment, so
 * project storage is rooted in that folder, and Dispose closes the project before deleting the
 * folder. Most tests write assets, then call reopen to close the project and load it again from
 * its path, and then check what the asset manager reads back. That way they test what was
 * persisted, not what an open instance still holds in memory.
 */
namespace NorvoFen.Tests.Assets
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>Images and files kept in a project: imported, grouped, renamed, deleted, read back after reopening.</summary>
	public sealed class AssetStoreTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// A new GUID per instance gives each test its own folder, so files from one test never
		/// meet another's.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "asset-tests-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Path the project was created at. open loads from it each time, so a reopened project
		/// sees only what was stored.
		/// </summary>
		private readonly ZlpFileOrDirectoryInfo _path;
		private WebProject _project;

		public AssetStoreTests()
		{
			Directory.CreateDirectory(_folder);
			// Passing this as the folder environment hands project creation the
			// FolderStorageManager below, rooted at the temp folder.
			_path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Assets", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			_project = open();
		}

		/// <summary>
		/// A new manager is built on each access, always rooted at the test folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// The project is closed before its folder is deleted.
			_project.Close();
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private WebProject open()
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(_path);
			return project;
		}

		private void reopen()
		{
			// Drops the current instance and loads a fresh one from the same path, so anything
			// held only in memory is gone.
			_project.Close();
			_project = open();
		}

		private ZlpFileInfo sourceFile(string name, string content)
		{
			// Source files lie in the temp folder outside the project's base folder, so a test can
			// tell the project's copy from the original.
			var path = Path.Combine(_folder, name);
			File.WriteAllText(path, content);
			return new ZlpFileInfo(path);
		}

		/// <summary>As 003's ImageAssetPersister stores a pasted image.</summary>
		private WebImageAsset addImage(string name, WebAssetCategory category)
		{
			var asset = new WebImageAsset(_project);
			// Copy brings the source file into the project. The file holds plain text, which the
			// first test reads back unchanged.
			WebImageAssetImportController.Copy(asset, sourceFile(name + ".png", "image " + name));
			asset.CategoryID = category.ID;
			asset.Name = name;
			// Counting before storing gives each new image the next position: the first image in a
			// category gets 0, the second gets 1.
			asset.OrderPosition = _project.AssetManager.CountAssetsInCategory(category);
			asset.Store();
			return asset;
		}

		[Fact]
		public void AddedImageIsCopiedIntoTheProjectAndReadBackAfterReopening()
		{
			var category = _project.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
			var asset = addImage("logo", category);
			var objectID = asset.ObjectID;
			// Deleting the source proves that the asset reads from its own copy, not from the
			// imported file.
			File.Delete(Path.Combine(_folder, "logo.png"));

			reopen();
			var read = _project.AssetManager.GetImageAssetByObjectID(objectID);
			Assert.Equal("logo", read.Name);
			Assert.Equal(category.ID, read.Category.ID);
			// The original must lie under the project's base folder, and the preview must hold the
			// copied content.
			Assert.StartsWith(_project.BaseFolderPath.FullName, read.GetFilePath(ImageFileVersion.Original));
			Assert.Equal("image logo", File.ReadAllText(read.GetFilePath(ImageFileVersion1.Preview)));
			// The thumbnail output name keeps the source's .png extension.
			Assert.Equal(".png", Path.GetExtension(read.GetVisualOutputFileName(ImageFileVersion.Thumbnail)));
		}

		[Fact]
		public void ImportedImageWiderThanAllowedIsScaledDownInProportion()
		{
			var source = Path.Combine(_folder, "wide photo.png");
			// A real 400x200 PNG is saved, since scaling needs pixels the import can read.
			using (var bitmap = new System.Drawing.Bitmap(400, 200)) bitmap.Save(source, System.Drawing.Imaging.ImageFormat.Png);
			var asset = new WebImageAsset(_project) { CategoryID = _project.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All).ID };
			// With SetMaxWidth on and MaxWidth 100, the 400x200 image scales by 100/400 = 0.25 to
			// 100x50, keeping its proportion.
			var format = new WebImageImportFormat { DstType = ImageImportDestinationFormat.SameAsSrcOrPng, SetMaxWidth = true, MaxWidth = 100 };

			// The asset's name comes from the file name without its extension, as the Name check
			// below shows.
			WebImageAssetImportController.SafeImport(StoreInformation.All, asset, new ZlpFileInfo(source), "wide photo.png", format, true, null);

			var read = _project.AssetManager.GetImageAssetByID(asset.ID);
			Assert.Equal("wide photo", read.Name);
			using (var image = read.GetImage(ImageFileVersion.Original)) Assert.Equal(new System.Drawing.Size(100, 50), image.Size);
		}

		[Fact]
		public void CategoriesGroupTheirAssetsAndNest()
		{
			var albums = new WebAssetCategory(_project) { Type = AssetType.Image, Name = "Albums" };
			albums.Store();
			var summer = new WebAssetCategory(_project) { Type = AssetType.Image, Name = "Summer", Parent = albums };
			summer.Store();
			// A new project has its root file folder.
			var downloads = _project.AssetManager.GetRootAssetCategories(AssetType.File).Single();
			addImage("beach", summer);
			addImage("sea", summer);
			var file = new WebFileAsset(_project);
			WebFileAssetImportController.PerformFileOperation_Import(file, sourceFile("price list.pdf", "pdf"), downloads);
			file.Store();

			reopen();
			var manager = _project.AssetManager;
			// Only Albums is a root image category. Summer sits under it as its single child.
			Assert.Equal(new[] { "Albums" }, manager.GetRootAssetCategories(AssetType.Image).Select(c => c.Name));
			var child = manager.GetAssetCategoryByID(albums.ID).ChildCategories.Single();
			Assert.Equal("Summer", child.Name);
			// Images come back in order position, beach (0) before sea (1).
			Assert.Equal(new[] { "beach", "sea" }, manager.GetImageAssetsByCategoryID(child.ID).Select(a => a.Name));
			Assert.Equal(1, child.HighestAssetOrderPosition);
			// Albums counts as having no images, although its child Summer holds two.
			Assert.False(manager.GetAssetCategoryByID(albums.ID).HasImages());
			var files = manager.GetFileAssetsByCategory(manager.GetRootAssetCategories(AssetType.File)[0]);
			Assert.Equal("price list.pdf", files.Single().Name);
			// The file was copied into the project and is still found after the reopen.
			Assert.True(files.Single().FileExists);
		}

		[Fact]
		public void RenamedAndDeletedAssetsStaySoAfterReopening()
		{
			var category = new WebAssetCategory(_project) { Type = AssetType.Image, Name = "Team" };
			category.Store();
			var kept = addImage("anna", category);
			var gone = addImage("ben", category);
			// The path is taken before Delete, to check afterwards that the file on disk went with
			// the asset.
			var goneFile = gone.GetFilePath();
			kept.Name = "Anna";
			kept.Store();
			gone.Delete();
			Assert.False(File.Exists(goneFile));

			reopen();
			// After reopening, the renamed asset keeps its new name, and the deleted one is found
			// neither in its category nor by object ID.
			Assert.Equal(new[] { "Anna" }, _project.AssetManager.GetImageAssetsByCategoryID(category.ID).Select(a => a.Name));
			Assert.Null(_project.AssetManager.GetImageAssetByObjectID(gone.ObjectID));
		}

		[Fact]
		public void AnAssetCountsAsReferencedOnlyWhileAPageElementNamesIt()
		{
			var category = _project.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
			var asset = addImage("hero", category);
			// A freshly added image is named by no page element yet.
			Assert.False(_project.AssetManager.IsImageAssetBeingReferenced(asset));

			var page = _project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(page) { AreaName = "content" };
			// The article value holds the asset's object ID string. Once the article is stored,
			// that alone makes the asset count as referenced.
			article.Values["image"] = asset.ObjectID;
			article.Store();
			Assert.True(_project.AssetManager.IsImageAssetBeingReferenced(asset));
		}

		[Fact]
		public void ImportingAFileOfATakenNameKeepsBothFiles()
		{
			var category = new WebAssetCategory(_project) { Type = AssetType.File, Name = "Docs" };
			category.Store();
			var first = new WebFileAsset(_project);
			WebFileAssetImportController.PerformFileOperation_Import(first, sourceFile("a.txt", "one"), category);
			first.Store();
			var second = new WebFileAsset(_project);
			// The second import uses the same name, a.txt, in the same category.
			WebFileAssetImportController.PerformFileOperation_Import(second, sourceFile("a.txt", "two"), category);
			second.Store();

			// Each asset reads its own content, so the second import did not overwrite the first
			// one's file.
			Assert.Equal("one", File.ReadAllText(first.SourceFilePath.FullName));
			Assert.Equal("two", File.ReadAllText(second.SourceFilePath.FullName));
			// The second of two file imports in the category gets order position 2.
			Assert.Equal(2, second.OrderPosition);
		}

		[Fact]
		public void DeletingACategoryRecursivelyRemovesChildrenAndTheirAssets()
		{
			var parent = new WebAssetCategory(_project) { Type = AssetType.Image, Name = "Old" };
			parent.Store();
			var child = new WebAssetCategory(_project) { Type = AssetType.Image, Name = "Older", Parent = parent };
			child.Store();
			var asset = addImage("x", child);
			var file = asset.GetFilePath();

			// The parent is fetched again from the manager. Deleting it recursively takes the
			// child category, its image and the image's file.
			_project.AssetManager.GetAssetCategoryByID(parent.ID).DeleteRecursive();
			// No image category is left, so the delete reached the child category too.
			Assert.Empty(_project.AssetManager.GetAssetCategoriesByType(AssetType.Image));
			Assert.Null(_project.AssetManager.GetImageAssetByID(asset.ID));
			Assert.False(File.Exists(file));
		}

		[Fact]
		public void ImportingAnotherProjectsImagesCopiesThemIntoTheMappedCategory()
		{
			var album = new WebAssetCategory(_project) { Type = AssetType.Image, Name = "Team" };
			album.Store();
			var image = addImage("anna", album);
			// A second project, created under the same temp folder, receives the import.
			var destination = new WebProject(new WebProjectContext());
			destination.Load(new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Target", GlobalFolderEnvironment = this }).ProjectFileOrFolderPath);

			// As 003's WebProjectImportController.coreProcessImportAssets does.
			var oldNewCategoryIDs = new System.Collections.Generic.Dictionary<int, int>();
			// Each category object is moved to the destination and its ID and unique value are
			// reset before storing, so the stored category is a new record there. The map records
			// old ID to new ID for the image import.
			foreach (var category in _project.AssetManager.GetAllAssetCategories())
			{
				var oldID = category.ID;
				category.WebProject = destination;
				category.ResetID();
				category.ResetUnique();
				// Import is given "shop" and names object IDs with the (shop)_ prefix. The lookup
				// below expects the same prefix.
				category.Name = "(shop)_" + category.Name;
				category.Store();
				oldNewCategoryIDs[oldID] = category.ID;
			}

			foreach (var source in _project.AssetManager.GetAllImageAssets())
			{
				// The resets make the stored import a new record. Import uses the map to put the
				// image into the renamed category.
				source.ResetID();
				source.ResetUnique();
				WebImageAssetImportController.Import(source, "shop", destination, oldNewCategoryIDs, StoreInformation.All).Store();
			}

			var imported = destination.AssetManager.GetImageAssetByObjectID("(shop)_" + image.ObjectID);
			Assert.Equal("(shop)_Team", imported.Category.Name);
			// The image file is copied under the destination's base folder and keeps its content.
			Assert.StartsWith(destination.BaseFolderPath.FullName, imported.GetFilePath());
			Assert.Equal("image anna", File.ReadAllText(imported.GetFilePath()));
			// The source project still holds its one image: the import copies and does not move.
			Assert.Single(_project.AssetManager.GetAllImageAssets());
			// Dispose closes only _project, so the destination is closed here.
			destination.Close();
		}

		[Fact]
		public void FormElementsAreKeptInTheirOrder()
		{
			var form = new WebFormAsset(_project) { Name = "Contact", EMailAddress = "info@example.org" };
			form.Store();
			// Elements are stored with positions 2 and 1. Then the checkbox moves to 3 by storing
			// only its order position.
			new WebFormAssetElement(form) { ElementType = FormAssetElementType.Text, IsMultiLine = true, Name = "Message", OrderPosition = 2 }.Store();
			var first = new WebFormAssetElement(form) { ElementType = FormAssetElementType.CheckBox, Name = "Copy to me", OrderPosition = 1 };
			first.Store();
			first.OrderPosition = 3;
			// Stored synchronously, so the new order is written before the check below.
			first.StoreOrderPosition(null, null, ZetaAsync.AsynchronousMode.Synchronous, null);

			// Elements come back sorted by position: Message (2) before Copy to me (3).
			Assert.Equal(new[] { "Message", "Copy to me" }, form.Elements.Select(e => e.Name));
			Assert.True(form.Elements.First().IsMultiLine);
			// The manager lists the form's e-mail address, and deleting the form removes it from
			// that list.
			Assert.Equal(new[] { "info@example.org" }, _project.AssetManager.GetDistinctEnteredFormEMailAddresses());
			form.Delete();
			Assert.Empty(_project.AssetManager.GetDistinctEnteredFormEMailAddresses());
		}
	}
}
