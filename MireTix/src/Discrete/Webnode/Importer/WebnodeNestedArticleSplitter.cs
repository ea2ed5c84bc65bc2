/*
 * Splits content by first offering candidate nodes picked by three class patterns and then
 * appending the general nested split result, all collected into a single new collection.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Webnode.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class WebnodeNestedArticleSplitter: GeneralNestedArticleSplitter {
		#region Construction
		public WebnodeNestedArticleSplitter(ImportedPage page, System.Xml.XmlDocument doc) : base(page, doc) { }
		#endregion

		#region Input Handling

		#endregion

		#region Helpers

		#endregion

		public override XmlArticleCollection Split(XmlNode contentNode) {
			// A fresh collection is used, so for a null content node the base splitter is never
			// called and the result is empty.
			var range = new XmlArticleCollection();
			if (contentNode != null) {
				// Candidates are gathered in this order: wsite-multicol-col, then wslide-main,
				// then boxContent. The base split result is appended after all of them.
				CheckAddNodeChilds(range, contentNode.SelectNodes(".//*[z:contains-ci(@class, 'wsite-multicol-col')]", XPathHelper.GetCommonFunctionsContext()));
				CheckAddNodeChilds(range, contentNode.SelectNodes(".//*[z:contains-ci(@class, 'wslide-main')]", XPathHelper.GetCommonFunctionsContext()));
				CheckAddNodeChilds(range, contentNode.SelectNodes(".//*[z:contains-ci(@class, 'boxContent')]", XPathHelper.GetCommonFunctionsContext()));
				range.AddRange(base.Split(contentNode));
			}
			return range;
		}
	}
	#endregion
}
