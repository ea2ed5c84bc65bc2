/*
 * Wraps one layout entry for the selection grid and derives its grid position and button
 * rectangles. Row and column come from the entry's Index and the column count that HitTestHelper
 * returns for a client width. Both button sizes are stored in the shared holder, not per wrapper.
 * Hover and press state is compared through the HitTestResult extensions, which treat a null
 * result or a null Layout as empty.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos
{
    static class BackendInfoWrapperExtensions
    {
        public static int GetRowIndex(this BackendLayoutWrapper layout, int clientWidth)
        {
            // Clamping to at least one column avoids division by zero on very narrow clients; for
            // example, Index 7 with 3 columns gives row 2.
            int columnCount = Math.Max(1, HitTestHelper.GetColumnCount(clientWidth));
            return layout.Index / columnCount;
        }

        public static int GetColumnIndex(this BackendLayoutWrapper layout, int clientWidth)
        {
            int columnCount = HitTestHelper.GetColumnCount(clientWidth);
            // With 3 columns, Index 7 gives column 1, which pairs with row 2 from GetRowIndex.
            return layout.Index % columnCount;
        }

        public static bool WasChanged(this HitTestResult before, HitTestResult after)
        {
            // Two empty results count as unchanged, and exactly one empty result counts as
            // changed. Otherwise any difference in layout, button press or the button under the
            // cursor counts as a change.
            if (before.IsEmpty() && after.IsEmpty()) { return false; }
            if (before.IsEmpty() || after.IsEmpty()) { return true; }
            return before.Layout.Index != after.Layout.Index
                   || before.MouseButtonDown != after.MouseButtonDown
                   || before.OverPreviewButton != after.OverPreviewButton
                   || before.OverSelectButton != after.OverSelectButton;
        }
        private static bool IsEmpty(this HitTestResult one)
        {
            // A null result and a result with no layout are both treated as empty.
            return one?.Layout == null;
        }

        /// <summary>
        /// Returns the exact opposite of WasChanged for every pair of inputs.
        /// </summary>
        public static bool IsEqualTo(this HitTestResult one, HitTestResult two)
        {
            if (one.IsEmpty() && two.IsEmpty()) { return true; }
            if (one.IsEmpty() || two.IsEmpty()) { return false; }
            return one.Layout.Index == two.Layout.Index
                   && one.MouseButtonDown == two.MouseButtonDown
                   && one.OverPreviewButton == two.OverPreviewButton
                   && one.OverSelectButton == two.OverSelectButton;
        }
    }

    [DebuggerDisplay("Layout index = {Index}")]
    sealed class BackendLayoutWrapper
    {
        /// <summary>
        /// Holds the button sizes, so every wrapper sharing this holder reads and writes the same
        /// sizes.
        /// </summary>
        private readonly ILayoutWrapperHolder _holder;

        public BackendLayoutWrapper(ILayoutWrapperHolder holder)
        {
            _holder = holder;
        }

        public BaseLayoutInfo UnderlyingInfo { get; set; }

        public int Index { get; set; }

        public object Tag { get; set; }

        public ItemState State { get; set; }

        public Image GetImage()
        {
            return UnderlyingInfo.PreviewImage;
        }

        public Image GetBadgeImage()
        {
            switch (UnderlyingInfo.BadgeKind)
            {
                case BadgeKind.None:
                    return null;
                case BadgeKind.Business:
                    return NewWebsiteWizard2ResourcesHolder.BadgeBusiness;
                default:
                    // Any badge kind other than None or Business throws, so new kinds need a case
                    // here.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public Size SelectButtonSize
        {
            get { return _holder.SelectButtonSize; }
            set { _holder.SelectButtonSize = value; }
        }

        public Size PreviewButtonSize
        {
            get { return _holder.PreviewButtonSize; }
            set { _holder.PreviewButtonSize = value; }
        }

        public Rectangle SelectButtonRect
        {
            get
            {
                // Centers the select and preview buttons as a pair with a 6-pixel gap. With width
                // 300, select 100 and preview 80, this gives x=(300-100-80-6)/2=57.
                return new Rectangle((DimensionInfos.CoreGlobalInnerControlWidth - SelectButtonSize.Width -PreviewButtonSize.Width - 6) / 2,
                    DimensionInfos.ButtonInnerOffsetY,
                    SelectButtonSize.Width, SelectButtonSize.Height);
            }
        }

        public Rectangle PreviewButtonRect
        {
            get
            {
                // Starts just past the select button and the gap; in the same example,
                // x=57+100+6=163.
                return new Rectangle((DimensionInfos.CoreGlobalInnerControlWidth - SelectButtonSize.Width - PreviewButtonSize.Width - 6) / 2 + SelectButtonSize.Width + 6,
                    DimensionInfos.ButtonInnerOffsetY,
                    PreviewButtonSize.Width, PreviewButtonSize.Height);
            }
        }
    }
}
