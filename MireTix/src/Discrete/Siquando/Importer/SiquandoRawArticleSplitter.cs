/*
 * Turns a Siquando content node into articles in four passes over a deep copy of that node.
 * Top-level children are cut into articles at headings and at paragraph or column-container divs,
 * column containers are flattened into their columns' children, headlines are combined with their
 * content, and paragraph wrappers are unwrapped. Each pass keeps the order of the nodes it passes
 * on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Siquando.Importer
{
	/// <summary>
	/// Splits up Siquando content into articles.
	/// </summary>
	class SiquandoRawArticleSplitter
	{
		private readonly XmlDocument _doc;
		private readonly ImportedPage _page;

		public SiquandoRawArticleSplitter(ImportedPage page, XmlDocument doc)
		{
			_page = page;
			_doc = doc;
		}

		public XmlArticleCollection Split(XmlNode contentNode)
		{
			return doSplitUpParagraphs(doFurtherSplitUpContainers(doFirstRawSplitting(contentNode.CloneNode(true))).DoCombineHeadlineAndContent());
		}

		private static XmlArticleCollection doFirstRawSplitting(XmlNode contentNode)
		{
			var articles = new XmlArticleCollection();
			XmlArticle curArticle = null;
			foreach (XmlNode child in contentNode.ChildNodes)
			{
				switch (child.Name.ToLowerInvariant())
				{
					case "h1":
					case "h2":
					case "h3":
					case "h4":
					case "h5":
					case "h6":
					// Headings, and divs whose class is paragraph or columncontainer, close the
					// open article, and the node itself then opens the next one. For example,
					// children h2, p, div.paragraph, p give two articles: [h2, p] and
					// [div.paragraph, p].
					case "div" when (child.HasAttributeWithValue("class", "paragraph") || child.HasAttributeWithValue("class", "columncontainer")):
						// main start of new article -> headline or header
						if (curArticle != null)
						{
							articles.Add(curArticle);
							curArticle = null;
						}
						break;
				}

				if (curArticle == null)
				{
					curArticle = new XmlArticle();
				}
				curArticle.ArticleNodes.Add(child);
			}

			// The last open article is added here. A content node with no children yields an empty
			// collection.
			if (curArticle != null)
			{
				articles.Add(curArticle);
			}

			return articles;
		}

		private static XmlArticleCollection doFurtherSplitUpContainers(IEnumerable<XmlArticle> articleNodes)
		{
			var articles = new XmlArticleCollection();
			foreach (var article in articleNodes)
			{
				var newNodes = new List<XmlNode>();
				foreach (XmlNode node in article.ArticleNodes)
				{
					// Matches the columns of the node itself when it is a column container, or of
					// its direct column-container children. For example, [h2,
					// columncontainer(column(p1, p2), column(p3))] becomes [h2, p1, p2, p3], and a
					// container whose columns are all empty contributes nothing.
					var columns = node.SelectNodes("self::div[@class='columncontainer']/div[@class='column'] | div[@class='columncontainer']/div[@class='column']");
					if (columns != null && columns.Count > 0)
					{
						// split it up
						foreach (XmlNode column in columns)
						{
							var columnChildren = column.ChildNodes;
							if (columnChildren.Count > 0)
							{
								newNodes.AddRange(columnChildren.Cast<XmlNode>());
							}
						}
					}
					else
					{
						newNodes.Add(node);
					}
				}

				// The same article object is refilled and reused rather than copied.
				article.ArticleNodes.Clear();
				article.ArticleNodes.AddRange(newNodes);

				articles.Add(article);
			}

			return articles;
		}

		private static XmlArticleCollection doSplitUpParagraphs(IEnumerable<XmlArticle> articles)
		{
			var result = new XmlArticleCollection();
			foreach (var article in articles)
			{
				var newNodes = new List<XmlNode>();
				foreach (var articleNode in article.ArticleNodes)
				{
					// Paragraph wrappers are replaced by their children, so an empty paragraph is
					// dropped.
					if (articleNode.HasAttributeWithValue("div", "class", "paragraph"))
					{
						var children = articleNode.ChildNodes;
						if (children.Count > 0)
						{
							newNodes.AddRange(children.Cast<XmlNode>());
						}
					}
					else
					{
						newNodes.Add(articleNode);
					}
				}

				article.ArticleNodes.Clear();
				article.ArticleNodes.AddRange(newNodes);

				result.Add(article);
			}

			return result;
		}
	}
}
