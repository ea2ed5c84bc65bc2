using System.Drawing;
using SolsaRel.Skinning;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions
{
	internal static class DimensionInfos
	{
		
		public static readonly Font Font = SkinHelper.DialogNormalControlFont;
		public static readonly Font FontBold = SkinHelper.DialogNormalControlBoldFont;
		public static readonly int FontHeight = Font.Height;
		public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
		public static readonly Color TextColor = SkinHelper.DialogElementTextColor;
		public const int DistanceTextToLayoutY = 8;

		public const int OneLayoutBlockDistanceX = 22;

        public static readonly int CoreGlobalInnerControlHeight = FontHeight + 8 + ImageInfos.LayoutRahmenHeight + 12 + ImageInfos.VariantenRahmenHeight;

		private const int PaddingBottomInOuterControl = 22;

		/// <summary>
		/// Wie viel Abstand lassen wir nach oben (also zwischen oberen Rand des Controls und den Layout-Knöpfen).
		/// </summary>
		private const int PaddingTopInOuterControl = 8;

		public static readonly int OuterControlTotalHeight = PaddingTopInOuterControl + CoreGlobalInnerControlHeight + PaddingBottomInOuterControl + 34;

		public const int DistanceLayoutToVariantsY = 12;

		public const int InnerControlPaddingTop = 0;
		
		public const int InnerControlPaddingLeft = 0;

		public const int InnerControlPaddingRight = 0;

		/// <summary>
		/// Das wirklich im Layout verwendete rechte Padding, bestimmt der trennende Strich.
		/// </summary>
		public const int InnerControlRealPaddingRight = 0;

		public const int ScrollbarHeight = 17;

		public const int VariantsStartOffsetX = 0;
		public const int OneVariantItemDistanceX = 1;
	}
}
