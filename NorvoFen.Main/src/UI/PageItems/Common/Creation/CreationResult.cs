/*
 * Carries the output of creating one field: its control, an optional non-visual page item and
 * extra top padding.
 */
using System.Windows.Forms;
using NorvoFen.Main.UI.PageItems.NonVisuals;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
	public class CreationResult
	{
		public int YPaddingAddTop { get; set; }
		public Control Control { get; set; }
		public NonVisualPageItemBase NonVisualPageItem { get; set; }
	}
}
