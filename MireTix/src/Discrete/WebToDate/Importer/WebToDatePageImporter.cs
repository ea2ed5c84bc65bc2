/*
 * Turns a parsed WebToDate page into articles: the document is cleaned, the content node is found
 * and split with WebToDateRawArticleSplitter, and the whole body becomes one article if that
 * yields nothing.
 */
using System;
using System.Linq;
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;
using MireTix.Helper.Xml;

namespace MireTix.Discrete.WebToDate.Importer
{
    internal class WebToDatePageImporter : PageImporterBase
    {
        public WebToDatePageImporter(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
            : base(additionalUrlsProvider, page)
        {
        }

        protected override ArticleImporterBase GetArticleImporter()
        {
            return new WebToDateArticleImporter(AdditionalUrlsProvider, Page);
        }

        protected override ContentNodeDetectorBase GetContentNodeDetector()
        {
            return new WebToDateContentNodeDetector(Page, Doc);
        }

        protected override XmlArticleCollection DetectArticles()
        {
            var articles = new XmlArticleCollection();
            // Cleaning runs before detection so breadcrumb and more elements are gone before the
            // content node is chosen and split.
            CleanHtml(Doc);
            var contentDetector = new WebToDateContentNodeDetector(Page, Doc);
            XmlNode contentNode = contentDetector.Detect();
            if (contentNode != null)
            {
                var splitter = new WebToDateRawArticleSplitter(Doc);
                articles = splitter.Split(contentNode);
            }
            // Reached both when no content node was found and when the splitter returned an empty
            // collection; all body children, text nodes included, then form a single article.
            if (articles.Count <= 0)
            {
                XmlNode body = Doc.SelectSingleNode("//body");
                if (body != null)
                {
                    articles.Add(new XmlArticle(body.ChildNodes.Cast<XmlNode>()));
                }
            }
            return articles;
        }

        public override void CleanHtml(XmlNode contentNode)
        {
            if (contentNode != null)
            {
                // The id and class tests are exact equality, so a class with several tokens such
                // as 'breadcrumbs nav' is kept.
                XmlHelper.RemoveAll(contentNode.SelectNodes(".//*[@id='breadcrumbs' or @class='breadcrumbs']"));
                XmlHelper.RemoveAll(contentNode.SelectNodes(".//*[@id='more' or @class='more']"));
            }

            // The base cleanup runs after the WebToDate removals, and also when contentNode is
            // null.
            base.CleanHtml(contentNode);
        }
    }
}
