/*
 * Finds the main content block of a page by trying three div ids in turn. From the chosen block it
 * removes navigation, header, footer and other helper elements before the general removal runs. If
 * none of the ids is present, the general detector is used.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Results;

namespace MireTix.Discrete.Webnode.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal class WebnodeContentNodeDetector: GeneralContentNodeDetector {
		#region Construction
		public WebnodeContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc) {
		}
		#endregion

		#region Methods
		#endregion

		public override XmlNode Detect() {
			// The ids are tried in priority order, not document order: a div with id content wins
			// even if a mainContent or main div comes earlier in the page.
			var content = Doc.SelectSingleNode(".//div[@id='content']") ?? Doc.SelectSingleNode(".//div[@id='mainContent']") ?? Doc.SelectSingleNode(".//div[@id='main']");
			if (content != null) {
				return RemoveNonContentStuff(content);
			}
			return base.Detect();
		}

		/// <summary>
		/// Each selector removes every match anywhere under the node; a null node skips these
		/// removals and goes straight to the base method.
		/// </summary>
		protected override XmlNode RemoveNonContentStuff(XmlNode node) {
			if (node != null) {
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@id='pageNavigator']"));
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@class='cleaner']"));
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@id='header']"));
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@id='menuzone']"));
				XmlHelper.RemoveAll(node.SelectNodes(".//*[@id='footerCover']"));
				// These two class tests use the z: function from the common functions context
				// instead of an exact attribute comparison, so a class attribute holding several
				// names can still match.
				XmlHelper.RemoveAll(node.SelectNodes(".//div[z:contains-ci(@class,'rbcBookmarks')]", XPathHelper.GetCommonFunctionsContext()));
				XmlHelper.RemoveAll(node.SelectNodes(".//div[z:contains-ci(@class,'wrapperBacklink')]", XPathHelper.GetCommonFunctionsContext()));
			}
			return base.RemoveNonContentStuff(node);
		}
	}
	#endregion

}
