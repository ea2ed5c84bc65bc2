// How a file of a content file is read (no file of the product shows the format; this is the
// plainest reading its caller, the shop filling, implies): a "fileAssets/file" node has the
// attributes ObjectID, Name, Description and FileName (the WebFileAsset properties of those
// names); FileName names the file in the content's media folder. A missing Name is the file's
// name. The file goes into the project's first top-level file category (made when it has none).
namespace NorvoFen.ConverterToolbox.BL
{
	using System.Linq;
	using System.Xml;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>Where the files that the file nodes name are.</summary>
	public sealed class FileAssetLoaderInformation
	{
		public ZlpDirectoryInfo MediaFolderPath { get; set; }
	}

	/// <summary>A file as a content file describes it, not yet in a project.</summary>
	public sealed class FileAssetModel
	{
		public string ObjectID { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public ZlpFileInfo SourceFilePath { get; set; }

		/// <summary>A new file asset of the project with these values; its file is copied in by its Store.</summary>
		public WebFileAsset ToFileAsset(WebProject context)
		{
			var category = context.AssetManager.GetRootAssetCategories(AssetType.File).FirstOrDefault();
			if (category == null)
			{
				category = new WebAssetCategory(context) { Type = AssetType.File, Name = @"Dateien" };
				category.Store();
			}

			var result = new WebFileAsset(context);
			WebFileAssetImportController.PerformFileOperation_Import(result, SourceFilePath, category);
			result.ObjectID = ObjectID;
			result.Name = string.IsNullOrEmpty(Name) ? result.Name : Name;
			result.Description = Description;
			return result;
		}
	}

	/// <summary>Reads file nodes of a content file.</summary>
	public static class FileAssetLoader
	{
		public static FileAssetModel LoadFileAsset(XmlNode node, FileAssetLoaderInformation information)
		{
			return new FileAssetModel
			{
				ObjectID = ImageAssetLoader.attribute(node, @"ObjectID"),
				Name = ImageAssetLoader.attribute(node, @"Name"),
				Description = ImageAssetLoader.attribute(node, @"Description"),
				SourceFilePath = information.MediaFolderPath.CombineFile(ImageAssetLoader.attribute(node, @"FileName"))
			};
		}
	}
}
