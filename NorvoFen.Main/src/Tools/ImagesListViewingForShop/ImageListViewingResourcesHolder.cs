/*
 * Loads the drop-images picture from resources on first access and returns that cached instance
 * afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace NorvoFen.Main.Tools.ImagesListViewingForShop
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	internal static class ImageListViewingResourcesHolder
	{
		private static Image _i1;

		public static Image DropImagesBlackImage {
			get { return _i1 ?? (_i1 = ImageListViewingResources.drop_images_black); }
		}
	}
}
