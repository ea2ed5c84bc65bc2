/*
 * Chooses the rectangle a layout is drawn in: a non-empty visible rectangle from the caller is
 * returned as is, and otherwise the grid position for the layout's index and client width is used,
 * sized to the full frame image.
 */
#region uses

using System;
using System.Drawing;
using System.Linq;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos {
    internal static class OneLayoutViewInfo {
        public static Rectangle CalcDrawRectangle(Rectangle fullVisibleClientRectangle, BackendLayoutWrapper layout, int clientWidth) {
            if (layout == null) {
                return Rectangle.Empty;
            }

            // When no visible rectangle is given, HitTestHelper supplies the position for the
            // index and width, and the size is the whole shadow image rather than its inner area.
            if (fullVisibleClientRectangle.IsEmpty) {
                var start = HitTestHelper.GetCombinedItemStart(layout.Index, clientWidth);

                var size = new Size(ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);

                return new Rectangle(start, size);
            }

            return fullVisibleClientRectangle;
        }
    }
}
