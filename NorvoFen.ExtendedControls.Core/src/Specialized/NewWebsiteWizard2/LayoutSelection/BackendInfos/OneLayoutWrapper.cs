/*
 * Wraps one layout entry for the selection grid and adds helpers around it. Extension methods map
 * a wrapper's Index to a row and column for a client width, using HitTestHelper's column count.
 * They also compare HitTestResult values by layout index, left-button state and preview-button
 * flag. Wrappers share the preview button size through their holder.
 */
#region uses

using System;
using System.Diagnostics;
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

// ReSharper disable once CheckNamespace

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos {
    internal static class BackendInfoWrapperExtensions {
        /// <summary>
        /// The row is Index divided by the column count, with at least one column so that a narrow
        /// width cannot divide by zero; index 7 in 3 columns is row 2.
        /// </summary>
        public static int GetRowIndex(this BackendLayoutWrapper layout, int clientWidth) {
            var columns = Math.Max(1, HitTestHelper.GetColumnCount(clientWidth));
            return layout.Index / columns;
        }

        /// <summary>
        /// The column is the remainder of the same division; index 7 in 3 columns is column 1.
        /// </summary>
        public static int GetColumnIndex(this BackendLayoutWrapper layout, int clientWidth) {
            var columns = HitTestHelper.GetColumnCount(clientWidth);
            return layout.Index % columns;
        }

        /// <summary>
        /// A null result, or a result without a layout, counts as empty. If only one side is empty,
        /// that is a change; otherwise any difference in layout index, button state or
        /// preview-button flag is a change.
        /// </summary>
        public static bool WasChanged(this HitTestResult before, HitTestResult after) {
            // it's the same, we do NOT want to update it as it will dump the visuals
            if (before.IsEmpty() && after.IsEmpty()) {
                return false;
            }
            if (before.IsEmpty() || after.IsEmpty()) {
                return true;
            }
            return before.Layout.Index != after.Layout.Index || before.MouseButtonDown != after.MouseButtonDown || before.OverPreviewButton != after.OverPreviewButton;
        }

        private static bool IsEmpty(this HitTestResult one) {
            return one?.Layout == null;
        }

        /// <summary>
        /// This mirrors WasChanged: it returns true exactly when WasChanged would return false for
        /// the same pair.
        /// </summary>
        public static bool IsEqualTo(this HitTestResult one, HitTestResult two) {
            if (one.IsEmpty() && two.IsEmpty()) {
                return true;
            }
            if (one.IsEmpty() || two.IsEmpty()) {
                return false;
            }

            return one.Layout.Index == two.Layout.Index && one.MouseButtonDown == two.MouseButtonDown && one.OverPreviewButton == two.OverPreviewButton;
        }
    }

    [DebuggerDisplay("Layout index = {" + nameof(Index) + "}")]
    internal sealed class BackendLayoutWrapper {
        private readonly ILayoutWrapperHolder _holder;

        public BackendLayoutWrapper(ILayoutWrapperHolder holder) {
            _holder = holder;
        }

        public BaseLayoutInfo UnderlyingInfo { get; set; }

        public int Index { get; set; }

        public object Tag { get; set; }

        public BackendViewInfos.ItemState State { get; set; }

        public Image GetImage() {
            return
                UnderlyingInfo.PreviewImage;
        }

        public Image GetBadgeImage() {
            var holder = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder;
            // BadgeKind.None gives no badge, and any value not listed throws
            // ArgumentOutOfRangeException.
            switch (UnderlyingInfo.BadgeKind) {
                case BadgeKind.None:
                    return null;
                case BadgeKind.Express:
                    return holder.BadgeExpress;
                case BadgeKind.Business:
                    return holder.BadgeBusiness;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The size is stored on the holder, so every wrapper created with the same holder reads
        /// and changes one shared size.
        /// </summary>
        public Size PreviewButtonSize {
            get => _holder.PreviewButtonSize;
            set => _holder.PreviewButtonSize = value;
        }

        /// <summary>
        /// This position is relative to the inner image area, because HitTest shifts the point by
        /// the inner padding before testing it; 123 and 217 match ButtonInnerOffsetX and
        /// ButtonInnerOffsetY.
        /// </summary>
        public Rectangle PreviewButtonRect => new Rectangle(123, 217, PreviewButtonSize.Width, PreviewButtonSize.Height);

        public Image ImageCache { get; set; }
    }
}
