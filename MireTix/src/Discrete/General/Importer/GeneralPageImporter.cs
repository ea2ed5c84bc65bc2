/*
 * Turns a page's document into articles. A content node detector picks the content area, then a
 * nested splitter, a flat splitter and finally the whole body are tried in turn until one yields
 * articles. Each stage comes from a virtual factory or flag that subclasses such as the Contao
 * importer override.
 */
using System;
using System.Linq;
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;
using ZetaLongPaths;

namespace MireTix.Discrete.General.Importer
{
    internal class GeneralPageImporter : PageImporterBase
    {
        public GeneralPageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page) : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new GeneralArticleImporter(AdditionalUrlsProvider, Page);
        }

        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            return new GeneralContentNodeDetector(Page, Doc);
        }

        protected virtual GeneralNestedArticleSplitter GetNestedArticleSplitter()
        {
            return new GeneralNestedArticleSplitter(Page, Doc);
        }

        protected virtual GeneralFlatArticleSplitter GetFlatArticleSplitter()
        {
            return new GeneralFlatArticleSplitter(Page, Doc);
        }

        protected virtual bool WantFullContentNode()
        {
            // When the page content contains this marker, DetectArticles skips splitting and
            // returns the detected content node as a single article.
            return Page.Content.ContainsNoCase("example-vendor");
        }

        protected override XmlArticleCollection DetectArticles()
        {
            var contentNode = GetContentNodeDetector().Detect();
            if (WantFullContentNode())
            {
                var x = new XmlArticleCollection();
                x.Add(new XmlArticle(new[] { contentNode }));
                return x;
            }
            var details = GetNestedArticleSplitter().Split(contentNode);
            // For example, if the nested split finds 0 articles, the flat splitter runs, and if
            // that also yields 0, the whole body is used. ForceFlatArticles discards even a
            // non-empty nested result.
            if (details.Count <= 0 || ForceFlatArticles)
            {
                details = GetFlatArticleSplitter().Split(contentNode);
            }
            if (details.Count <= 0 || ForceFullBodyArticles)
            {
                details = GetFullBody();
            }
            return details;
        }

        protected virtual bool ForceFlatArticles => false;

        protected virtual bool ForceFullBodyArticles => false;

        protected XmlArticleCollection GetFullBody()
        {
            var articleCollection = new XmlArticleCollection();
            // Takes every child of the first body element, text and whitespace nodes included,
            // with no emptiness filter. A document without a body gives an empty collection.
            XmlNode node = Doc.SelectSingleNode("//body");
            if (node != null)
            {
                articleCollection.Add(new XmlArticle(node.ChildNodes.Cast<XmlNode>()));
            }
            return articleCollection;
        }
    }
}
