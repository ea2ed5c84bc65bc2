/*
 * Holds the fixed sizes and skin images that the layout grid uses for drawing, hit testing and
 * scrolling. Item width and height come from the current skin's X63 image and are read into static
 * readonly fields once, when DimensionInfos is first initialized. ImageInfos properties read the
 * skin again on every access. The two appearance classes are plain settable property bags.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions
{
	public sealed class AppearanceInfos
    {
		public Color BackgroundColor { get; set; }
	}

	internal static class DimensionInfos
	{
		public const int OneLayoutBlockDistanceX = 18;

		public const int OneLayoutBlockDistanceY = 18;

		public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;

        public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;

		/// <summary>
		/// This relies on OneLayoutBlockWidth being declared above it, because static initializers
		/// run in text order. Moved higher, it would read 0. Example: a width of 200 gives 2 * 200
		/// + 18 = 418.
		/// </summary>
		public static readonly int FullControlWidth = (ColumnCount) * OneLayoutBlockWidth + OneLayoutBlockDistanceX;

		public const int InnerControlPaddingTop = 50;
        
        /// <summary>
        /// The same 18 pixels serve as the gap between rows and, in GetCombinedItemStart, as the
        /// gap between the two columns.
        /// </summary>
        public const int InnerControlPaddingBottom = OneLayoutBlockDistanceY;

        public const int ColumnCount = 2;

        public static int ScrollOffsetTop => TagFilterControlHeight;

        public static int ScrollOffsetBottom => 32;

		public const int ScrollbarWidth = 17;

		public const int TagDistanceChars = 5;

		public const int TagFilterControlOffsetX = 16;

        public const int TagFilterControlOffsetTopY = 16;

        public const int TagFilterControlOffsetBottomY = 8;

        public const int TagFilterControlWidth = 150;

        private const int SearchTextBoxHeight = 18;

        public const int SpinnerTextBoxDistance = 8;

        /// <summary>
        /// 16 + 18 + 8 = 42, which is also what ScrollOffsetTop returns.
        /// </summary>
        public const int TagFilterControlHeight = TagFilterControlOffsetTopY + SearchTextBoxHeight + TagFilterControlOffsetBottomY;
	}

	internal static class ImageInfos
    {
		/// <summary>
		/// Each of these properties looks up the current skin on every access, unlike the values
		/// already copied into DimensionInfos.
		/// </summary>
		public static Image LayoutRahmen => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X63;

		public static Image LayoutRahmenSelektiert => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X64;

		public static Image LayoutRahmenHover => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X65;

		public static Image LayoutRahmenSelektiertHover => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X66;

		/// <summary>
		/// The X63 size minus 5 pixels on every side; for example, 200x150 gives 190x140.
		/// </summary>
		public static Size LayoutInhaltSize => new Size(SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X63.Width - LayoutInhaltPadding.Horizontal, SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X63.Height - LayoutInhaltPadding.Vertical);

		public static int LayoutRahmenWidth => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X63.Width;

		public static int LayoutRahmenHeight => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X63.Height;

		public static readonly Padding LayoutInhaltPadding = new Padding(5, 5, 5, 5);
	}

	public sealed class MyLargeLayoutSelectionNewAppearanceInfos
    {
		public Font Font { get; set; }

		public Color TextColor { get; set; }

		public Color CanvasBackgroundColor { get; set; }

		public Color ActiveLinkColor { get; set; }

		public Color DisabledLinkColor { get; set; }

		public Color LinkColor { get; set; }

		public Color VisitedLinkColor { get; set; }
	}
}
