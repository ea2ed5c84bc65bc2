/*
 * Creates one project per test instance in a temporary folder, then checks that values set the way
 * the user management, page and image dialogs set them are kept by the project. The directory
 * import and page tests store, close the project and open it again through open, so what they read
 * comes from storage. The class is the global folder environment, so project files land below the
 * test folder, and Dispose deletes that folder.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>What 003's user management and page dialog keep in the project.</summary>
	public sealed class AssetsPagesUsersTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "apu-tests-" + Guid.NewGuid().ToString("N"));
		private readonly ZlpFileOrDirectoryInfo _path;

		/// <summary>
		/// The project is created once per instance; open loads it again each time it is called.
		/// </summary>
		public AssetsPagesUsersTests()
		{
			_path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Apu", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
		}

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Each call loads a fresh project object from the same path.
		/// </summary>
		private WebProject open()
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(_path);
			return project;
		}

		[Fact]
		public void DirectoryImportConfigurationsAreKeptAndDeletedWithTheProjectSettings()
		{
			var project = open();
			// As UserManagementLdapContentControl: new, edited in the dialog, added, stored; then copied.
			var configurations = project.SettingsGeneral.ActiveDirectoryImportConfigurations;
			var configuration = configurations.FactoryNewConfiguration();
			configuration.Name = "Staff";
			configuration.LdapServer = "127.0.0.1";
			configuration.LdapBaseDn = "DC=example,DC=local";
			configuration.ImportGroupMode = ActiveDirectoryImportMode.Include;
			var groupID = Guid.NewGuid();
			configuration.SelectedGroupIDs.Add(groupID);
			// The new configuration is added to its owning collection and then the general
			// settings are stored, as the dialog does.
			configuration.OwningCollection.Add(configuration);
			configuration.OwningCollection.WebProject.SettingsGeneral.Store();
			// The clone is independent: clearing its group IDs leaves the original's list intact,
			// as the read-back below shows.
			var clone = (ActiveDirectoryImportConfiguration) configuration.Clone();
			clone.Name = "Copy";
			clone.SelectedGroupIDs.Clear();
			configuration.OwningCollection.Add(clone);
			project.SettingsGeneral.Store();
			project.Close();

			project = open();
			// The lookup by name ignores case.
			var read = project.SettingsGeneral.ActiveDirectoryImportConfigurations.GetByName("staff");
			Assert.Equal("DC=example,DC=local", read.LdapBaseDn);
			Assert.Equal(new[] { groupID }, read.SelectedGroupIDs);
			// In include mode, a group counts as taken when it is among the selected IDs, and not
			// otherwise.
			Assert.True(ActiveDirectoryImportConfiguration.IsTaken(read.ImportGroupMode, read.SelectedGroupIDs, groupID));
			Assert.False(ActiveDirectoryImportConfiguration.IsTaken(read.ImportGroupMode, read.SelectedGroupIDs, Guid.NewGuid()));
			// Delete takes effect without another Store; after reopening, only the copy remains.
			read.Delete();
			project.Close();

			project = open();
			Assert.Equal(new[] { "Copy" }, project.SettingsGeneral.ActiveDirectoryImportConfigurations.Select(c => c.Name));
			project.Close();
		}

		[Fact]
		public void PageDialogValuesAreKeptWithThePageAndCopied()
		{
			var project = open();
			// As PageEditForm: the page's SEO, visibility, template and area values, stored with the page.
			var page = project.PageManager.FactorNewPage();
			page.Name = "News";
			page.SeoKeywords = "news, today";
			page.SitemapFlag = true;
			page.ActiveBegin = new DateTime(2026, 1, 2, 3, 4, 5);
			page.TemplateFile = "two-columns.html";
			page.SetAreaCssClass("Main", "wide");
			page.SetAreaInlineCss("Main", "color:red");
			// Validation passes once a name is set.
			Assert.True(page.Validate(false));
			page.Store();
			var id = page.ID;
			project.Close();

			project = open();
			var read = project.PageManager.GetPageByID(id);
			Assert.Equal("news, today", read.SeoKeywords);
			Assert.True(read.SitemapFlag);
			Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), read.ActiveBegin);
			// No end was set, so it reads back as DateTime.MinValue, not null.
			Assert.Equal(DateTime.MinValue, read.ActiveEnd);
			Assert.Equal("two-columns.html", read.TemplateFile);
			// Area names match regardless of case, and an area with nothing set gives null.
			Assert.Equal("wide", read.GetAreaCssClass("main"));
			Assert.Null(read.GetAreaCssClass("Footer"));

			var copy = project.PageManager.FactorNewPage();
			// CopyFrom also carries over the area values.
			copy.CopyFrom(read);
			Assert.Equal("color:red", copy.GetAreaInlineCss("Main"));
			copy.Name = " ";
			// A blank name fails validation.
			Assert.False(copy.Validate(false));
			project.Close();
		}
			[Fact]
		public void ImageCopiedIntoAnotherAlbumGetsItsOwnFileAndObjectID()
		{
			var project = open();
			// As ImageListControl's "copy to album": a new asset made from the selected one, stored in the chosen album.
			var first = new WebAssetCategory(project) { Type = AssetType.Image, Name = "First" };
			first.Store();
			var second = new WebAssetCategory(project) { Type = AssetType.Image, Name = "Second" };
			second.Store();
			var png = Path.Combine(_folder, "red.png");
			// The test folder may not exist yet, so it is created before the image file is
			// written.
			Directory.CreateDirectory(_folder);
			// Writes a small 3 by 2 PNG to import.
			using (var bitmap = new System.Drawing.Bitmap(3, 2)) bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			var source = new WebImageAsset(project) { CategoryID = first.ID };
			// Imports the file into the first album under the name 'Red'.
			WebImageAssetImportController.SafeImport(StoreInformation.All, source, new ZlpFileInfo(png), "red.png", new WebImageImportFormat(), true, "Red");

			var copy = new WebImageAsset(project);
			// Copies the image into the second album, given by its ID.
			WebImageAssetImportController.Copy(StoreInformation.All, copy, source, second.ID, true);

			var read = project.AssetManager.GetImageAssetByID(copy.ID);
			Assert.NotEqual(source.ID, read.ID);
			Assert.NotEqual(source.ObjectID, read.ObjectID);
			Assert.Equal(second.ID, read.CategoryID);
			Assert.Equal("Red", read.Name);
			// The copy has its own file, not a shared path.
			Assert.NotEqual(source.GetFilePath(), read.GetFilePath());
			Assert.True(read.DoesFileExist(ImageFileVersion.Original));
			// The first album still holds only the original.
			Assert.Single(project.AssetManager.GetImageAssetsByCategoryID(first.ID));
			project.Close();
		}
	}
}
