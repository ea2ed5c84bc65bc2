/*
 * Turns a parsed page into a collection of articles. DetectArticles first strips breadcrumb and
 * "more" elements, then asks SiquandoContentNodeDetector for the main node and splits it with
 * SiquandoRawArticleSplitter. When that yields no articles, the whole body becomes a single
 * article. The factory overrides build the matching importer and detector from the page, the URL
 * provider and the parsed document held by the base.
 */
using System;
using System.Linq;
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.Siquando.Importer {
	#region Subtypes
	#endregion

	#region Implementation
	internal class SiquandoPageImporter : PageImporterBase {
		#region Construction
		public SiquandoPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
			: base(additionalUrlsProvider, page) { }
		#endregion

		#region Helper
		protected override ArticleImporterBase GetArticleImporter() {
			return new SiquandoArticleImporter(AdditionalUrlsProvider, Page);
		}

		protected override ContentNodeDetectorBase GetContentNodeDetector() {
			return new SiquandoContentNodeDetector(Page, Doc);
		}

		protected override XmlArticleCollection DetectArticles() {
			var range = new XmlArticleCollection();
			// Cleaning runs on the whole document before detection, so the removed breadcrumb and
			// "more" nodes cannot reappear inside the detected content.
			CleanHtml(Doc);

			var detector = new SiquandoContentNodeDetector(Page, Doc);
			var contentNode = detector.Detect();
			if (contentNode != null) {
				var splitter = new SiquandoRawArticleSplitter(Page, Doc);
				range = splitter.Split(contentNode);
			}

			// This fallback covers both a missing content node and an empty split. For example, a
			// page with no content or contentmax id gives one article holding every child of body;
			// a document without a body element returns an empty collection.
			if (range.Count <= 0) {
				var bodyElem = Doc.SelectSingleNode("//body");
				if (bodyElem != null) {
					range.Add(new XmlArticle(bodyElem.ChildNodes.Cast<XmlNode>()));
				}
			}
			return range;
		}
		#endregion

		#region Input Handling
		#endregion

		public override void CleanHtml(XmlNode contentNode) {
			if (contentNode != null) {
				// Both id and class variants are removed anywhere under the given node before the
				// base cleanup runs; a null node goes straight to the base call.
				XmlHelper.RemoveAll(contentNode.SelectNodes(".//*[@id='breadcrumbs' or @class='breadcrumbs']"));
				XmlHelper.RemoveAll(contentNode.SelectNodes(".//*[@id='more' or @class='more']"));
			}
			base.CleanHtml(contentNode);
		}
	}
	#endregion
}
