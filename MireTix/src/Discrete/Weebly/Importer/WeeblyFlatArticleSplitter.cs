/*
 * Splits Weebly content into flat articles: each div whose class passes z:contains-ci with
 * 'wysiwyg' and has child nodes becomes one article of those children. DoCombineHeadlineAndContent
 * then post-processes the collection.
 */
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Results;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xslt;

namespace MireTix.Discrete.Weebly.Importer
{
    internal sealed class WeeblyFlatArticleSplitter : GeneralFlatArticleSplitter
    {
        public WeeblyFlatArticleSplitter(ImportedPage page, XmlDocument doc)
            : base(page, doc)
        {
        }

        /// <summary>
        /// Splits the specified content node.
        /// </summary>
        /// <param name="contentNode">The content node.</param>
        /// <returns>XmlArticleCollection.</returns>
        public override XmlArticleCollection Split(XmlNode contentNode)
        {
            // contentNode must not be null, because the raw splitting calls SelectNodes on it
            // without a check.
            return doRawSplitting(contentNode).DoCombineHeadlineAndContent();
        }

        /// <summary>
        /// Does the raw splitting.
        /// </summary>
        /// <param name="contentNode">The content node.</param>
        /// <returns>XmlArticleCollection.</returns>
        private static XmlArticleCollection doRawSplitting(XmlNode contentNode)
        {
            var articles = new XmlArticleCollection();
            // Matches are visited in document order, so the articles keep the page's order.
            var matches = contentNode.SelectNodes(".//div[z:contains-ci(@class, 'wysiwyg')]", XPathHelper.GetCommonFunctionsContext());
            // A null result from SelectNodes yields an empty collection rather than an exception.
            if (matches != null)
            {
                foreach (XmlNode match in matches)
                {
                    // Empty divs are skipped, so no article is created with zero nodes.
                    if (match.ChildNodes.Count > 0)
                    {
                        articles.Add(new XmlArticle(match.ChildNodes));
                    }
                }
            }
            return articles;
        }
    }
}
