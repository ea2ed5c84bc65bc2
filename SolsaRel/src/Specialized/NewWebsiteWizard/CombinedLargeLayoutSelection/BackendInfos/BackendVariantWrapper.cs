/*
 * Wraps a BaseVariantInfo with its index, item state, tag and owning layout.
 */
using System.Diagnostics;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos
{
	[DebuggerDisplay("Variant index = {Index}, Layout index = {Parent.Index}")]
	internal sealed class BackendVariantWrapper
	{
		public BaseVariantInfo UnderlyingInfo { get; set; }
		public int Index { get; set; }
		public object Tag { get; set; }
		public ItemState State { get; set; }
		/// <summary>
		/// The comparison extensions read Parent.Index, so this back-reference must not be null.
		/// </summary>
		public BackendLayoutWrapper Parent { get; set; }
	}
}
