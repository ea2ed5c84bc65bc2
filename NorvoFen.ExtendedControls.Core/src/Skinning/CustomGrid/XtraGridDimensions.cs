/*
 * Preset cell paddings in left, top, right, bottom order: Narrow has none, and Wide doubles every
 * side of Light.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public static class XtraGridDimensions
	{
		public static readonly Padding UserCellPaddingNarrow = new Padding(0, 0, 0, 0);
		public static readonly Padding UserCellPaddingLight = new Padding(3, 6, 3, 5);
		public static readonly Padding UserCellPaddingWide = new Padding(6, 12, 6, 10);
	}
}
