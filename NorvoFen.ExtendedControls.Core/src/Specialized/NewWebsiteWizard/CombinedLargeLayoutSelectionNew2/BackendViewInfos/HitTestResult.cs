/*
 * Holds a hit test outcome, the layout under a point or null; the extension checks count a null
 * result as a miss.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos {
	internal class HitTestResult {
		public BackendLayoutWrapper Layout { get; set; }

		/// <summary>
		/// Shared instance with no layout, so both checks return false for it.
		/// </summary>
		public static readonly HitTestResult Empty = new HitTestResult();
	}

	static class HitTestResultExtensions {
		public static bool IsOnLayout(this HitTestResult one) {
			return one?.Layout != null;
		}

		public static bool IsOnAny(this HitTestResult one) {
			return (one != null) &&
				(one.Layout != null);
		}
	}
}
