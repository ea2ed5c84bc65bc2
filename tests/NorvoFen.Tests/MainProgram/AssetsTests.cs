/*
 * Creates a website with the project creation controller under a temporary global folder, opens
 * it, and imports one file and one picture. The file goes into the first root file category and
 * the picture into a newly stored image album. The test then lists each category and expects
 * exactly one asset in each, named as imported. The project is closed in finally, and the
 * temporary folder is removed in Dispose.
 */
namespace NorvoFen.Tests.MainProgram
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>
	/// Pictures and files of a new website (made as the new-website wizard makes it), imported as the main
	/// window's "Dateien verwalten" and "Bilder verwalten" dialogs import them and listed as they list them.
	/// </summary>
	public sealed class AssetsTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "assets-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Each access gives a new manager over the same temporary root, which the creation
		/// controller receives as its global folder environment.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void NewProjectTakesAnImportedFileIntoItsRootFolderAndAPictureIntoANewAlbum()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Meine Website", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			try
			{
				var file = Path.Combine(_folder, "Preisliste.pdf");
				// Only a PDF header line is written; the test checks the name and existence of the
				// file, not its content.
				File.WriteAllText(file, "%PDF-1.4");
				var picture = Path.Combine(_folder, "Sonne.png");
				// A blank 40 by 30 bitmap is saved as PNG; using disposes it before the import
				// reads the file.
				using (var bitmap = new Bitmap(40, 30)) bitmap.Save(picture, ImageFormat.Png);

				// "Dateien verwalten": the tree's first root folder is selected; Import (as QuickImportFile) goes into it.
				var root = project.AssetManager.GetRootAssetCategories(AssetType.File)[0];
				var fileAsset = new WebFileAsset(project);
				WebFileAssetImportController.PerformFileOperation_Import(fileAsset, new ZlpFileInfo(file), root);
				// Store after the import writes the asset that the listing below finds.
				fileAsset.Store();

				// "Bilder verwalten": "New album", then Import into it.
				var album = new WebAssetCategory(project) { Type = AssetType.Image, Name = "Urlaub", UIName = "Urlaub" };
				// The album is stored first; the image below takes its ID and the next order
				// position after the album's highest.
				album.Store();
				var image = new WebImageAsset(project) { CategoryID = album.ID, OrderPosition = album.HighestAssetOrderPosition + 1 };
				WebImageAssetImportController.SafeImport(StoreInformation.All, image, new ZlpFileInfo(picture), "Sonne.png",
					new WebImageImportFormat { DstType = ImageImportDestinationFormat.SameAsSrcOrPng }, true, null);

				// Assert.Single fails unless exactly one asset is listed. The file keeps its
				// extension in Name, while the image below is named Sonne without .png.
				var listedFile = Assert.Single(project.AssetManager.GetFileAssetsByCategory(root));
				Assert.Equal("Preisliste.pdf", listedFile.Name);
				Assert.True(listedFile.FileExists);
				var listedImage = Assert.Single(project.AssetManager.GetImageAssetsByCategoryID(album.ID));
				Assert.Equal("Sonne", listedImage.Name);
				Assert.Contains(album.ID, project.AssetManager.GetAssetCategoriesByType(AssetType.Image).Select(c => c.ID));
			}
			finally
			{
				project.Close();
			}
		}
	}
}
