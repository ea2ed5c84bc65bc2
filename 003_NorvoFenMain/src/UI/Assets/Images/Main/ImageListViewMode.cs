namespace NorvoFen.Main.UI.Assets.Images.Main
{
	internal enum ImageListViewMode
	{
		Thumbnails,
		Details,
	}
}
