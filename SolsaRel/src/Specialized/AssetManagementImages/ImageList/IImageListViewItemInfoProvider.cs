/*
 * Read-only file facts for a list item: extension, size as long, pixel width and height, and a
 * DateTime.
 */
using System;

namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{
	public interface IImageListViewItemInfoProvider
	{
		string FileExtension { get; }

		long FileSize { get; }

		int PixelWidth { get; }

		int PixelHeight { get; }

		DateTime FileDate { get; }
	}
}
