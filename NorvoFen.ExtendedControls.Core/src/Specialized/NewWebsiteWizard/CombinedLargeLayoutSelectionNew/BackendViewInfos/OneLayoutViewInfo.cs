using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos
{
    /// <summary>
    /// Provides meta data about the layout.
    /// </summary>

    internal static class OneLayoutViewInfo
    {
        /// <summary>
        /// Calculates the rectangle of this layout within the whole client area.
        /// </summary>
        /// <returns>The rectangle of the layout.</returns>
        public static Rectangle CalcDrawRectangle(BackendLayoutWrapper layout)
        {
            if (layout == null)
            {
                return Rectangle.Empty;
            }

            Point layoutStart = HitTestHelper.GetCombinedItemStart(layout.Index);

            Size laroutRahmenSize = new Size(
                ImageInfos.LayoutRahmenWidth,
                ImageInfos.LayoutRahmenHeight);

            return new Rectangle(layoutStart, laroutRahmenSize);
        }
    }
}
