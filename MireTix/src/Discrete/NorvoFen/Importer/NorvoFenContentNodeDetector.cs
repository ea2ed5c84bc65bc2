/*
 * Finds the node holding a page's main content by trying a fixed chain of XPath queries, then
 * strips noscript elements before the general cleanup runs. When no query matches, the general
 * detector's own search decides the result.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Results;

namespace MireTix.Discrete.NorvoFen.Importer
{
	internal class NorvoFenContentNodeDetector : GeneralContentNodeDetector
	{
		public NorvoFenContentNodeDetector(ImportedPage page, XmlDocument doc)
			: base(page, doc)
		{
		}

		#region Overrides of ContentNodeDetectorBase

		public override XmlNode Detect()
		{
			// Each query runs only when every earlier one returned null, so the order sets
			// priority: class regex matches first, then fixed ids and classes, then id regex
			// matches. The regex queries need the z prefix bound by the common functions context.
			// Because of \b, class 'main-content' matches but 'contents' does not.
			XmlNode wrapper =
				Doc.SelectSingleNode("//*[z:is-regex-match(@class, '\\bcontent\\b')]", XPathHelper.GetCommonFunctionsContext()) ??
				Doc.SelectSingleNode("//*[z:is-regex-match(@class, '\\bcontentcontainer\\b')]", XPathHelper.GetCommonFunctionsContext()) ??
				Doc.SelectSingleNode(".//div[@id='page' or @class='spacing' or @id='innerleftcontent' or @id='innercontent']") ??
				Doc.SelectSingleNode(".//div[@id='content-news' or @id='floatcontentleft' or @id='floatcontentright' or @id='content-subnav-news' or @id='content_news' or @id='content']") ??
				Doc.SelectSingleNode(".//div[@id='contentwithnews']") ??
				Doc.SelectSingleNode(".//div[@id='content' or @id='contentwithnews' or @class='articles']") ??
				Doc.SelectSingleNode("//*[z:is-regex-match(@id, '\\bcontent\\b')]", XPathHelper.GetCommonFunctionsContext()) ??
				Doc.SelectSingleNode("//*[z:is-regex-match(@id, '\\bcontentcontainer\\b')]", XPathHelper.GetCommonFunctionsContext());
			if (wrapper != null)
			{
				return RemoveNonContentStuff(wrapper);
			}

			return base.Detect();
		}

		protected override XmlNode RemoveNonContentStuff(XmlNode node)
		{
			if (node != null)
			{
				// Removal happens before the base cleanup, so the base never sees noscript
				// descendants. A null node skips removal and goes to the base unchanged.
				XmlHelper.RemoveAll(node.SelectNodes(".//noscript"));
			}

			return base.RemoveNonContentStuff(node);
		}

		#endregion Overrides of ContentNodeDetectorBase
	}
}
