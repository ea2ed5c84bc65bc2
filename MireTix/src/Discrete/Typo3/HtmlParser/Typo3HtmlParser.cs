/*
 * Reuses GeneralHtmlParser unchanged for this CMS type, so all parsing and cleanup come from the
 * general parser.
 */
using MireTix.Discrete.General.HtmlParser;

namespace MireTix.Discrete.Typo3.HtmlParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class Typo3HtmlParser: GeneralHtmlParser {
		#region Methods

		#endregion
	}
	#endregion

	#region Helper
	#endregion
}
