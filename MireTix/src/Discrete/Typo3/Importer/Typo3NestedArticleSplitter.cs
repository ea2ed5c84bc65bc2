/*
 * Splits content in the general nested way, then offers additional candidates taken from div
 * elements whose id starts with c followed by digits, such as c123.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Typo3.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal class Typo3NestedArticleSplitter: GeneralNestedArticleSplitter {
		#region Construction
		public Typo3NestedArticleSplitter(ImportedPage page, System.Xml.XmlDocument doc) : base(page, doc) { }
		#endregion

		#region Input Handling

		#endregion

		#region Helpers

		#endregion

		public override XmlArticleCollection Split(XmlNode contentNode) {
			// The base split runs even for a null node; only the extra id search below needs a
			// non-null content node.
			XmlArticleCollection range = base.Split(contentNode);
			if (contentNode != null) {
				// CheckAddNodeChilds receives the base result, so the c-id candidates are handled
				// after the articles the base split already produced.
				var nodes = contentNode.SelectNodes(".//div[z:is-regex-match(@id, '^c[0-9]+\\b')]", XPathHelper.GetCommonFunctionsContext());
				CheckAddNodeChilds(range, nodes);
			}
			return range;
		}
	}
	#endregion

}
