/*
 * Describes what a hit test found as an optional layout and an optional variant. The null-tolerant
 * extension checks report whether either part was hit, and a null result counts as no hit.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos
{
	internal class HitTestResult
	{
		/// <summary>
		/// Both parts of Empty are null, so every extension check returns false for it.
		/// </summary>
		public static readonly HitTestResult Empty = new HitTestResult();
		public BackendLayoutWrapper Layout { get; set; }

		public BackendVariantWrapper Variant { get; set; }
	}

	internal static class HitTestResultExtensions
	{
		public static bool IsOnLayout(this HitTestResult one)
		{
			return one?.Layout != null;
		}

		public static bool IsOnVariant(this HitTestResult one)
		{
			return one?.Variant != null;
		}

		public static bool IsOnAny(this HitTestResult one)
		{
			return one != null && (one.Layout != null || one.Variant != null);
		}
	}
}
