/*
 * Wraps a BaseLayoutInfo with its index, item state, tag and variant wrappers, and picks the
 * layout's preview image.
 */
using System.Diagnostics;
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos
{
	[DebuggerDisplay("Layout index = {Index}")]
	internal sealed class BackendLayoutWrapper
	{
		public BaseLayoutInfo UnderlyingInfo { get; set; }
		public int Index { get; set; }
		public object Tag { get; set; }
		public ItemState State { get; set; }
		public BackendVariantWrapper[] Variants { get; set; }
		public Image GetImage()
		{
			// A null or empty variant array shows the layout's NoVariantsImage.
			if ((Variants == null) || (Variants.Length == 0))
				return UnderlyingInfo.NoVariantsImage;
			// The first selected variant's large preview is used; with none selected, the first
			// variant's preview is used.
			foreach (var variant in Variants)
				if (variant.State.HasFlag(ItemState.Selected))
					return variant.UnderlyingInfo.PreviewImageLarge;
			return Variants[0].UnderlyingInfo.PreviewImageLarge;
		}
	}
}
