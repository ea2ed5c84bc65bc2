// How an image of a content file is read (no file of the product shows the format; this is the
// plainest reading its caller, the shop filling, implies): an "imageAssets/image" node has the
// attributes ObjectID, Name, Description and FileName (the WebImageAsset properties of those
// names); FileName names the image's file in the content's media folder. The image goes into the
// project's album for images imported without a chosen one.
namespace NorvoFen.ConverterToolbox.BL
{
	using System.Xml;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>Where the files that the image nodes name are.</summary>
	public sealed class ImageAssetLoaderInformation
	{
		public ZlpDirectoryInfo MediaFolderPath { get; set; }
	}

	/// <summary>An image as a content file describes it, not yet in a project.</summary>
	public sealed class ImageAssetModel
	{
		public string ObjectID { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public ZlpFileInfo SourceFilePath { get; set; }

		/// <summary>A new image asset of the project with these values; its file is copied in by its Store.</summary>
		public WebImageAsset ToImageAsset(WebProject context)
		{
			var category = context.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
			var result = new WebImageAsset(context)
			{
				ObjectID = ObjectID,
				Name = Name,
				Description = Description,
				CategoryID = category.ID,
				OrderPosition = category.HighestAssetOrderPosition + 1
			};
			WebImageAssetImportController.Copy(result, SourceFilePath);
			return result;
		}
	}

	/// <summary>Reads image nodes of a content file.</summary>
	public static class ImageAssetLoader
	{
		public static ImageAssetModel LoadImageAsset(XmlNode node, ImageAssetLoaderInformation information)
		{
			return new ImageAssetModel
			{
				ObjectID = attribute(node, @"ObjectID"),
				Name = attribute(node, @"Name"),
				Description = attribute(node, @"Description"),
				SourceFilePath = information.MediaFolderPath.CombineFile(attribute(node, @"FileName"))
			};
		}

		internal static string attribute(XmlNode node, string name)
		{
			return node.Attributes?[name]?.Value;
		}
	}
}
