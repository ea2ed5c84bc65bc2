/*
 * Supplies the pixel metrics and appearance settings used to lay out a two-column grid of layout
 * preview frames. Fixed offsets are constants, while the sizes derived from the current skin's
 * FrameNormalLeft image are read through ImageInfos. ImageInfos re-reads the skin on every access.
 * The static readonly fields of DimensionInfos copy those values once, when the type is first
 * initialized.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions
{
    public sealed class MyLargeLayoutSelectionNew2AppearanceInfos
    {
        #region Properties

        public Font Font { get; set; }

        public Color TextColor { get; set; }

        public Color BackgroundColor { get; set; }

        public Color LineColor { get; set; }

        #endregion Properties
    }

    internal static class DimensionInfos
    {
        #region Fields

        public const int LayoutIndentLeft = 120;

        public const int OneLayoutBlockDistanceX = 18;
        public const int OneLayoutBlockDistanceY = -8;

        public const int InnerControlPaddingTop = 58;
        public const int InnerControlPaddingLeft = 120;
        public const int InnerControlPaddingBottom = 18;

        /// <summary>
        /// BackendLayoutWrapper divides and takes the remainder of its Index by this value to get
        /// row and column, so changing it reflows every item.
        /// </summary>
        public const int ColumnCount = 2;
        public const int Column2AdditionalYPaddingTop = 120;
        public const int BadgeLeftOffsetX = 1;
        public const int BadgeOffsetY = 46;
        public const int SelectedDotRightOffsetX = -15;
        public const int SelectedDotOffsetY = 30;
        public const int UnselectedDotRightOffsetX = -12;
        public const int UnselectedDotOffsetY = 33;
        public const int LineLengthSelectedUnselected = 103;
        public const int LineLengthUnselectedUnselected = 106;
        public const int LineDotDistance = 4;
        public const int LineWidth = 2;
        public const int ScrollbarWidth = 17;
        /// <summary>
        /// These static readonly values are fixed at type initialization from the skin current at
        /// that moment; a later skin change does not update them, unlike the ImageInfos properties.
        /// </summary>
        public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;

        public static readonly int OneLayoutBlockHeight = ImageInfos.LayoutRahmenHeight;

        public static readonly int BadgeRightOffsetX = ImageInfos.LayoutRahmenWidth - 18;

        public static readonly int SelectedDotLeftOffsetX = ImageInfos.LayoutRahmenWidth + 3;

        public static readonly int UnselectedDotLeftOffsetX = ImageInfos.LayoutRahmenWidth + 6;

        public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;

        /// <summary>
        /// Indent, two frame widths and one gap between them; for a 300-pixel frame this gives 120
        /// + 600 + 18 = 738.
        /// </summary>
        public static readonly int FullControlWidth = LayoutIndentLeft + (2 * OneLayoutBlockWidth) + OneLayoutBlockDistanceX;

        #endregion Fields
    }

    internal static class ImageInfos
    {
        #region Fields

        /// <summary>
        /// Frame size minus column-1 padding, 49 pixels horizontally (23 + 26) and 46 vertically
        /// (21 + 25), recomputed from the skin on each call.
        /// </summary>
        public static Size LayoutInhaltSize
        {
            get
            {
                return new Size(SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalLeft.Width - LayoutInhaltPaddingColumn1.Horizontal,
                                SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalLeft.Height - LayoutInhaltPaddingColumn1.Vertical);
            }
        }

        public static readonly System.Windows.Forms.Padding LayoutInhaltPaddingColumn1 = new System.Windows.Forms.Padding(23, 21, 26, 25);
        /// <summary>
        /// Mirrors column 1 with left and right swapped, so the horizontal and vertical totals
        /// match and LayoutInhaltSize fits both columns.
        /// </summary>
        public static readonly System.Windows.Forms.Padding LayoutInhaltPaddingColumn2 = new System.Windows.Forms.Padding(26, 21, 23, 25);

        public static int LayoutRahmenWidth
        {
            get { return SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalLeft.Width; }
        }

        public static int LayoutRahmenHeight
        {
            get { return SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalLeft.Height; }
        }

        #endregion Fields
    }
}
