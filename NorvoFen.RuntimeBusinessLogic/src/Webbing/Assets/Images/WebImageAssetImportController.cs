namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>Brings image files into a project as image assets.</summary>
	public static class WebImageAssetImportController
	{
		/// <summary>
		/// Gives the asset the file as its image: the file is copied into the project's folder by the
		/// asset's next Store.
		/// </summary>
		public static void Copy(WebImageAsset asset, ZlpFileInfo sourceFile)
		{
			asset.SetSourceFile(sourceFile);
		}

		/// <summary>
		/// Makes <paramref name="destination"/> (a new asset) a copy of <paramref name="source"/> in the
		/// album <paramref name="categoryID"/>, after its last image; with <paramref name="store"/> it is stored.
		/// </summary>
		public static void Copy(StoreInformation storeInformation, WebImageAsset destination, WebImageAsset source, int categoryID, bool store)
		{
			destination.CopyFrom(source);
			destination.CopyAsNewAssetFrom(source, categoryID);
			var category = destination.WebProject.AssetManager.GetAssetCategoryByID(categoryID);
			if (category != null)
			{
				destination.OrderPosition = category.HighestAssetOrderPosition + 1;
			}

			if (store)
			{
				destination.Store(storeInformation);
			}
		}

		/// <summary>
		/// Imports an image file into the asset in the given format and size (larger images are
		/// scaled down, keeping their proportions) and names it <paramref name="name"/> or else after
		/// <paramref name="fileName"/>; with <paramref name="store"/> the asset is stored too.
		/// </summary>
		public static void SafeImport(
			StoreInformation storeInformation,
			WebImageAsset asset,
			ZlpFileInfo sourceFile,
			string fileName,
			WebImageImportFormat format,
			bool store,
			string name)
		{
			var prepared = prepareFile(sourceFile, format);
			try
			{
				asset.SetSourceFile(prepared);
				asset.Name = string.IsNullOrEmpty(name) ? Path.GetFileNameWithoutExtension(fileName) : name;
				if (store)
				{
					asset.Store(storeInformation);
				}
			}
			finally
			{
				if (store && prepared.FullName != sourceFile.FullName)
				{
					prepared.SafeDelete();
				}
			}
		}

		/// <summary>
		/// Imports the image that zooming and cropping <paramref name="originalFile"/> gave
		/// (<paramref name="croppedFile"/>), keeping the transformation, and stores the asset.
		/// </summary>
		public static void ImportAfterZoomCrop(
			StoreInformation storeInformation,
			WebImageAsset asset,
			ZlpFileInfo originalFile,
			ZlpFileInfo croppedFile,
			string fileName,
			string transformationsXml,
			WebImageImportFormat format,
			string name)
		{
			asset.TransformationsXml = transformationsXml;
			SafeImport(storeInformation, asset, croppedFile, fileName, format, true, name);
		}

		/// <summary>
		/// A new image of <paramref name="destinationWebProject"/> made from <paramref name="source"/>
		/// (from another project): see <see cref="WebImageAsset.CopyToOtherWebProject"/>. The caller stores it.
		/// </summary>
		public static WebImageAsset Import(
			WebImageAsset source,
			string objectIDPrefix,
			WebProject destinationWebProject,
			IDictionary<int, int> oldNewCategoryIDs,
			StoreInformation storeInformation)
		{
			return source.CopyToOtherWebProject(destinationWebProject, objectIDPrefix, oldNewCategoryIDs);
		}

		/// <summary>
		/// Imports the file again as the asset's image (after it changed on disk or was replaced); the
		/// file is copied into the project by the asset's next Store. The asset's own file needs no copy.
		/// </summary>
		public static void ReImport(StoreInformation storeInformation, WebImageAsset asset, ZlpFileInfo sourceFile)
		{
			if (!string.Equals(sourceFile.FullName, asset.GetFilePath(), StringComparison.OrdinalIgnoreCase))
			{
				asset.SetSourceFile(sourceFile);
			}
		}

		/// <summary>The file itself when it fits the format and size; else a converted copy in the temporary folder.</summary>
		private static ZlpFileInfo prepareFile(ZlpFileInfo sourceFile, WebImageImportFormat format)
		{
			var extension = sourceFile.Extension.ToLowerInvariant();
			if (extension == @".svg")
			{
				return sourceFile;
			}

			using (var image = Image.FromFile(sourceFile.FullName))
			{
				var webFormat = extension == @".jpg" || extension == @".jpeg" || extension == @".png" || extension == @".gif" ||
				                format?.DstType == ImageImportDestinationFormat.Original;
				var scale = 1.0;
				if (format != null && format.SetMaxWidth && format.MaxWidth > 0 && image.Width > format.MaxWidth)
				{
					scale = Math.Min(scale, (double) format.MaxWidth / image.Width);
				}

				if (format != null && format.SetMaxHeight && format.MaxHeight > 0 && image.Height > format.MaxHeight)
				{
					scale = Math.Min(scale, (double) format.MaxHeight / image.Height);
				}

				if (webFormat && scale >= 1.0)
				{
					return sourceFile;
				}

				var targetFormat = webFormat ? image.RawFormat : ImageFormat.Png;
				var target = new ZlpFileInfo(Path.Combine(Path.GetTempPath(),
					Guid.NewGuid().ToString(@"N") + (webFormat ? extension : @".png")));
				var width = Math.Max(1, (int) Math.Round(image.Width * scale));
				var height = Math.Max(1, (int) Math.Round(image.Height * scale));
				using (var scaled = new Bitmap(width, height))
				{
					using (var graphics = Graphics.FromImage(scaled))
					{
						graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
						graphics.DrawImage(image, 0, 0, width, height);
					}

					scaled.Save(target.FullName, targetFormat);
				}

				return target;
			}
		}
	}
}
