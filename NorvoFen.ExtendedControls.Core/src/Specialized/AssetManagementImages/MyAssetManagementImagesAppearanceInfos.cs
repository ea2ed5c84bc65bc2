/*
 * Holds three settable colors: a selection rectangle background, plus the background and line
 * colors of an image editor content header.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages
{
	public sealed class MyAssetManagementImagesAppearanceInfos
	{
		public System.Drawing.Color MassiveSelectionRectangleBackgroundColor { get; set; }

		public System.Drawing.Color ImageEditorContentHeaderBackgroundColor { get; set; }

		public System.Drawing.Color ImageEditorContentHeaderLineColor { get; set; }
	}
}
