/*
 * Holds the background colors for selected and hovered grid rows.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public sealed class MyGridAppearanceInfos
	{
		public Color GridViewRowSelectedItemBackgroundColor { get; set; }
		public Color GridViewRowHoverItemBackgroundColor { get; set; }
	}
}
