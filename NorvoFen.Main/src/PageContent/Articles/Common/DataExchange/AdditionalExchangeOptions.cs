/*
 * Carries a single data-exchange flag, read through an extension that treats null options as
 * false.
 */
namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange {
	public sealed class AdditionalExchangeOptions {
		public bool SkipChromiumControls { get; set; }
	}

	public static class AdditionalExchangeOptionsExtensions {
		public static bool WantSkipChromiumControls(this AdditionalExchangeOptions o) {
			return o != null && o.SkipChromiumControls;
		}
	}
}
