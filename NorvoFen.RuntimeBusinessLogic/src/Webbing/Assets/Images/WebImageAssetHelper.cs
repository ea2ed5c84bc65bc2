namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System.Globalization;
	using System.Linq;
	using ZetaLongPaths;

	/// <summary>Operations on all images of an album.</summary>
	public static class WebImageAssetHelper
	{
		/// <summary>The folder below an album's folder that holds the scaled preview pictures of its images.</summary>
		public const string ThumbnailsFolderName = @"Thumbnails";

		/// <summary>
		/// Names the album's images (and so their files in the generated website) by the prefix and a
		/// running number in the album's order, e.g. "urlaub-01.jpg", "urlaub-02.jpg" for the prefix
		/// "urlaub-"; every image is stored.
		/// </summary>
		public static void ApplyPrefixToImages(WebAssetCategory category, string prefix)
		{
			var images = category.WebProject.AssetManager.GetImageAssetsByCategoryID(category.ID)
				.OrderBy(i => i.OrderPosition).ThenBy(i => i.ID).ToList();
			var firstNumber = @"1".PadLeft(images.Count.ToString(CultureInfo.InvariantCulture).Length, '0');

			for (var index = 0; index < images.Count; index++)
			{
				var image = images[index];
				var fileName = WebImageAssetFileNameController.AutoGenerateImageFileName(image, index, image.FileName, prefix ?? string.Empty, firstNumber, string.Empty);
				WebImageAssetFileNameController.SetContentCopyAndWorkingCopyOutputFileNames(image, fileName, true);
			}
		}

		/// <summary>
		/// Deletes the scaled preview pictures kept for the album (after its thumbnail size changed), so
		/// that they are made anew in the new size.
		/// </summary>
		public static void DeleteThumbnails(WebAssetCategory category)
		{
			var folder = category.SourceFolderAbsolute.CombineDirectory(ThumbnailsFolderName);
			if (folder.Exists)
			{
				folder.Delete(true);
			}
		}
	}
}
