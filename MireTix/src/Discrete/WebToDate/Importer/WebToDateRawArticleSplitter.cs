/*
 * Splits the children of a content node into raw articles for import. Split works on a deep clone
 * and runs four passes in a fixed order. First it cuts the children into groups that each begin at
 * a headline-like node. Then it replaces column containers by the contents of their columns,
 * combines headlines with their content through DoCombineHeadlineAndContent, and finally unwraps
 * paragraph divs. Paragraph divs mark group starts in the first pass, so they are unwrapped only
 * at the end, and columns are flattened before headlines are combined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Importer.Base;

namespace MireTix.Discrete.WebToDate.Importer
{
    internal class WebToDateRawArticleSplitter
    {
        private readonly XmlDocument _doc;

        public WebToDateRawArticleSplitter(XmlDocument doc)
        {
            _doc = doc;
        }

        public XmlArticleCollection Split(XmlNode contentNode)
        {
            // Cloning with deep set to true means the collected nodes belong to a copy, not to the
            // caller's document tree.
            XmlNode workingContentNode = contentNode.CloneNode(true);

            XmlArticleCollection rawArticles = doFirstRawSplitting(workingContentNode);
            XmlArticleCollection rawArticlesFurtherSplitUp = doFurtherSplitUpContainers(rawArticles);
            XmlArticleCollection rawArticlesWithMergedHeadlines = rawArticlesFurtherSplitUp.DoCombineHeadlineAndContent();
            XmlArticleCollection rawArticlesParagraphSplitUp = doSplitUpParagraphs(rawArticlesWithMergedHeadlines);

            return rawArticlesParagraphSplitUp;
        }

        /// <summary>
        /// Starts a new article at each h1 to h6 and at each div checked for class paragraph or
        /// columncontainer; any other node joins the open article. Example: children p, h2, p,
        /// div.paragraph give [p], [h2, p], [div.paragraph]. A leading non-headline node forms its
        /// own article, and a node without children gives an empty collection.
        /// </summary>
        private static XmlArticleCollection doFirstRawSplitting(XmlNode contentNode)
        {
            XmlArticleCollection ret = new XmlArticleCollection();
            XmlArticle currentArticle = null;

            foreach (XmlNode childNode in contentNode.ChildNodes)
            {
                string childNodeLowerName = childNode.Name.ToLowerInvariant();
                bool isHeadline = childNodeLowerName == "h1" ||
                                  childNodeLowerName == "h2" ||
                                  childNodeLowerName == "h3" ||
                                  childNodeLowerName == "h4" ||
                                  childNodeLowerName == "h5" ||
                                  childNodeLowerName == "h6"
                                  ||
                                  (childNodeLowerName == "div" &&
                                   (childNode.HasAttributeWithValue("class", "paragraph") ||
                                    childNode.HasAttributeWithValue("class", "columncontainer")));
                // A headline closes the open article, so the next step opens a fresh one that
                // begins with the headline itself.
                if (isHeadline && currentArticle != null)
                {
                    ret.Add(currentArticle);
                    currentArticle = null;
                }

                if (currentArticle == null)
                {
                    currentArticle = new XmlArticle();
                }

                currentArticle.ArticleNodes.Add(childNode);
            }

            // Flushes the last group, which no later headline closed.
            if (currentArticle != null)
            {
                ret.Add(currentArticle);
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds each article's node list in place and returns the same article objects in a new
        /// collection.
        /// </summary>
        private static XmlArticleCollection doFurtherSplitUpContainers(IEnumerable<XmlArticle> articleNodes)
        {
            XmlArticleCollection ret = new XmlArticleCollection();

            foreach (XmlArticle article in articleNodes)
            {
                List<XmlNode> newArticleNodes = new List<XmlNode>();
                foreach (XmlNode articleNode in article.ArticleNodes)
                {
                    // The union matches column divs both when the node itself is the
                    // columncontainer div and when that div is its direct child. Each matched
                    // column is replaced by its children, so a container whose columns are all
                    // empty contributes nothing.
                    XmlNodeList columns = articleNode.SelectNodes("self::div[@class='columncontainer']/div[@class='column'] | div[@class='columncontainer']/div[@class='column']");
                    if (columns != null && columns.Count > 0)
                    {
                        foreach (XmlNode node in columns)
                        {
                            XmlNodeList childNodes = node.ChildNodes;
                            if (childNodes.Count > 0)
                            {
                                // ReSharper disable once AssignNullToNotNullAttribute
                                newArticleNodes.AddRange(childNodes.Cast<XmlNode>());
                            }
                        }
                    }
                    else
                    {
                        newArticleNodes.Add(articleNode);
                    }
                }
                article.ArticleNodes.Clear();
                article.ArticleNodes.AddRange(newArticleNodes);

                ret.Add(article);
            }

            return ret;
        }

        /// <summary>
        /// Unwraps paragraph divs one level. Nodes passing the three-argument HasAttributeWithValue
        /// check with div, class and paragraph are replaced by their children, and other nodes are
        /// kept, so an empty paragraph div drops out.
        /// </summary>
        private static XmlArticleCollection doSplitUpParagraphs(IEnumerable<XmlArticle> articles)
        {
            XmlArticleCollection ret = new XmlArticleCollection();

            foreach (XmlArticle article in articles)
            {
                List<XmlNode> newArticleNodes = new List<XmlNode>();
                foreach (XmlNode articleNode in article.ArticleNodes)
                {
                    if (articleNode.HasAttributeWithValue("div", "class", "paragraph"))
                    {
                        XmlNodeList childNodes = articleNode.ChildNodes;
                        if (childNodes.Count > 0)
                        {
                            newArticleNodes.AddRange(childNodes.Cast<XmlNode>());
                        }
                    }
                    else
                    {
                        newArticleNodes.Add(articleNode);
                    }
                }
                article.ArticleNodes.Clear();
                article.ArticleNodes.AddRange(newArticleNodes);

                ret.Add(article);
            }

            return ret;
        }
    }
}
