/*
 * Wraps a layout description with its grid position, a free tag and a view state, and resolves its
 * preview and badge images. The extension methods compare wrappers by Index alone, treating null
 * as an empty selection. This lets callers detect a change of selection without comparing the
 * underlying info.
 */
using System;
using System.Drawing;
using ZetaLongPaths;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos
{
    internal static class BackendInfoWrapperExtensions
    {
        #region Methods

        /// <summary>
        /// The exact opposite of IsEqualTo: two nulls are unchanged, exactly one null is a change,
        /// and otherwise only Index counts, ignoring UnderlyingInfo, Tag and State.
        /// </summary>
        public static bool WasChanged(this BackendLayoutWrapper before, BackendLayoutWrapper after)
        {
            if (before.IsEmpty() && after.IsEmpty())
                return false;

            if (before.IsEmpty() || after.IsEmpty())
                return true;

            return before.Index != after.Index;
        }

        /// <summary>
        /// Works on a null receiver, because an extension method call is a static call with the
        /// receiver passed as an argument.
        /// </summary>
        private static bool IsEmpty(this BackendLayoutWrapper one)
        {
            return one == null;
        }

        public static bool IsEqualTo(this BackendLayoutWrapper one, BackendLayoutWrapper two)
        {
            if (one.IsEmpty() && two.IsEmpty())
                return true;

            if (one.IsEmpty() || two.IsEmpty())
                return false;

            return one.Index == two.Index;
        }

        #endregion Methods
    }


    [System.Diagnostics.DebuggerDisplay("Layout index = {Index}")]
    internal sealed class BackendLayoutWrapper
    {
        #region Properties

        public Configuration.BaseLayoutInfo UnderlyingInfo { get; set; }

        public int Index { get; set; }

        public object Tag { get; set; }

        public BackendViewInfos.ItemState State { get; set; }

        #endregion Properties
        #region Public

        /// <summary>
        /// UnderlyingInfo must be set, and the result is null only if both images are null.
        /// </summary>
        public Image GetImage()
        {
            return UnderlyingInfo.PreviewImageLarge ?? // preview may be null if user has not imported one.
                   UnderlyingInfo.NoVariantsImage;
        }

        /// <summary>
        /// With two columns, Index 5 gives row 5 / 2 = 2 and column 5 % 2 = 1, the right column.
        /// </summary>
        public int RowIndex
        {
            get { return Index / BackendDimensions.DimensionInfos.ColumnCount; }
        }

        public int ColIndex
        {
            get { return Index % BackendDimensions.DimensionInfos.ColumnCount; }
        }

        /// <summary>
        /// Picks the left or right badge variant by column and returns null for BadgeKind.None; any
        /// other unlisted BadgeKind value throws.
        /// </summary>
        public Image GetBadgeImage()
        {
            var backendLayoutSelectionNew2ResourcesHolder = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder;

            switch (UnderlyingInfo.BadgeKind)
            {
                case Configuration.BadgeKind.None:
                    return null;

                case Configuration.BadgeKind.Express:
                    return ColIndex == 0 ? backendLayoutSelectionNew2ResourcesHolder.BadgeExpressLeft : backendLayoutSelectionNew2ResourcesHolder.BadgeExpressRight;

                case Configuration.BadgeKind.Business:
                    return ColIndex == 0 ? backendLayoutSelectionNew2ResourcesHolder.BadgeBusinessLeft : backendLayoutSelectionNew2ResourcesHolder.BadgeBusinessRight;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion Public
    }
}
