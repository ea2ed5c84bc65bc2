/*
 * Wraps one layout info with its grid position Index, a free Tag and its Hover/Selected flags. Row
 * and column are derived from Index for the two-column grid. The extension methods compare
 * wrappers by Index only and treat null as an empty slot, so callers can pass null on either side.
 */
using System.Diagnostics;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos
{
	internal static class BackendInfoWrapperExtensions
	{
		/// <summary>
		/// This is always the negation of IsEqualTo. Because it is an extension method, it can be
		/// called on a null receiver.
		/// </summary>
		public static bool WasChanged(this BackendLayoutWrapper before, BackendLayoutWrapper after)
		{
			if (before.IsEmpty() && after.IsEmpty())
				return false;
			if (before.IsEmpty() || after.IsEmpty())
				return true;
			return !(before.Index == after.Index);
		}

        private static bool IsEmpty(this BackendLayoutWrapper one) => one == null;

		public static bool IsEqualTo(this BackendLayoutWrapper one, BackendLayoutWrapper two)
		{
			if (one.IsEmpty() && two.IsEmpty())
				return true;
			if (one.IsEmpty() || two.IsEmpty())
				return false;
			return one.Index == two.Index;
        }
	}

	[DebuggerDisplay("Layout index = {Index}")]
	internal sealed class BackendLayoutWrapper
	{
        public BaseLayoutInfo UnderlyingInfo { get; set; }

        public int Index { get; set; }

		public object Tag { get; set; }

		public ItemState State { get; set; }

		/// <summary>
		/// Uses NoVariantsImage when PreviewImageLarge is null.
		/// </summary>
		public Image GetImage() => UnderlyingInfo.PreviewImageLarge ?? UnderlyingInfo.NoVariantsImage;

        /// <summary>
        /// Example: Index 5 gives row 2 and column 1.
        /// </summary>
        public int RowIndex => this.Index / DimensionInfos.ColumnCount;

        public int ColIndex => this.Index % DimensionInfos.ColumnCount;
	}
}
