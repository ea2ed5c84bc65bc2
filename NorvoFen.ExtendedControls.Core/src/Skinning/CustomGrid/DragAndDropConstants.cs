/*
 * The line that marks where dragged grid rows will be inserted has the colour of the other drag
 * indicators (the tab, header and image selections).
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public static class DragAndDropConstants
	{
		public static readonly Color IndicatorColor = Color.GreenYellow;
	}
}
