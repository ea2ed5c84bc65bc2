/*
 * Chooses where to draw a layout card. An empty client rectangle places the card at its grid
 * position with the fixed frame size. Otherwise, the given rectangle is returned unchanged.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos {
	static class OneLayoutViewInfo {
		public static Rectangle CalcDrawRectangle(Rectangle fullVisibleClientRectangle, BackendLayoutWrapper layout) {
			if (layout == null) {
				return Rectangle.Empty;
			}

			if (fullVisibleClientRectangle.IsEmpty) {
				// The start point comes from the layout's Index, so Index must match the card's
				// grid slot.
				var start = HitTestHelper.GetCombinedItemStart(layout.Index);
				var size = new Size(ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);
				return new Rectangle(start, size);
			}

			return fullVisibleClientRectangle;
		}
	}
}
