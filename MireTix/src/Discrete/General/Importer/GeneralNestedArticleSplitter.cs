/*
 * Splits a content node into articles by running a fixed series of XPath queries for article-like
 * containers beneath it. The non-empty children of each matching element become one article.
 * Because the queries run in a fixed order, articles are grouped by query rather than by their
 * position in the document.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Helper.Xml;
using MireTix.Results;

namespace MireTix.Discrete.General.Importer
{
    internal class GeneralNestedArticleSplitter
    {
        protected XmlDocument Doc { get; }

        protected ImportedPage Page { get; }

        public GeneralNestedArticleSplitter(ImportedPage page, XmlDocument doc)
        {
            Page = page;
            Doc = doc;
        }

        public virtual XmlArticleCollection Split(XmlNode contentNode)
        {
            var articleCollection = new XmlArticleCollection();
            if (contentNode != null)
            {
                // Class and id comparisons are exact, so class="article big" does not match. The
                // .// queries search descendants only, never the content node itself, so a content
                // node that is div#main is not matched by the last query.
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//*[@class='article' or @id='article']"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//article"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//section"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//*[@class='articlearea' or @id='articlearea']"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//*[@class='block' or @id='block']"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//*[@class='entry' or @id='entry']"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//*[@class='content' or @id='content']"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//*[@class='container' or @id='container']"));
                CheckAddNodeChilds(articleCollection, contentNode.SelectNodes(".//div[@id='main']"));
            }
            return articleCollection;
        }

        /// <summary>
        /// Each element with children yields one article, even when every child fails IsNodeEmpty
        /// and the article holds nothing. An element matched by several queries, such as an article
        /// element with class article, is added once per query.
        /// </summary>
        protected static void CheckAddNodeChilds(ICollection<XmlArticle> articles, XmlNodeList nodes)
        {
            if (nodes != null && nodes.Count > 0)
            {
                foreach (XmlNode node in nodes)
                {
                    if (node.ChildNodes.Count > 0)
                    {
                        var nonEmptyNodes = node.ChildNodes.Cast<XmlNode>().Where(x => !x.IsNodeEmpty());
                        articles.Add(new XmlArticle(nonEmptyNodes));
                    }
                }
            }
        }
    }
}
