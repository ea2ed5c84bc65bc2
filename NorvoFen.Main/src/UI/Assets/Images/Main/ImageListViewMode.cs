/*
 * Chooses between thumbnail and detail display for the image list.
 */
namespace NorvoFen.Main.Tools.ImagesListViewing
{
	internal enum ImageListViewMode
	{
		Thumbnails,
		Details,
	}
}
