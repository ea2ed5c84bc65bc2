namespace MireTix.Importer.Base
{
	#region ========== Using ==========

using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Xml;
	using MireTix.Helper.Xml;

	#endregion

	/// <summary>
	/// Extensions Methods for XmlArticle.
	/// </summary>
	internal static class XmlArticleExtensions
	{
		#region: Public Extension Methods :

		/// <summary>
		/// Checks, if the given XmlArticle has only a Headline.
		/// </summary>
		public static bool HasOnlyHeadline(
			this XmlArticle article)
		{
			return
				article != null &&
				article.ArticleNodes.Count == 1 &&
				doHasOnlyOneHeadline(article.ArticleNodes[0]);
		}

		private static bool doHasOnlyOneHeadline(
			XmlNode xmlNode)
		{
			if(ContainsHeadline(xmlNode))
			{
				if(!xmlNode.HasChildNodes)
				{
					return true;
				}

				// has only headline (and/or whitespace)
				if(XmlHelper.AreType(xmlNode.ChildNodes, XmlNodeType.Text, XmlNodeType.Whitespace))
				{
					return true;
				}

				// has only link to headline
				if(xmlNode.ChildNodes.Cast<XmlNode>().Any(n => n.HasNameAndAttribute("a", "href")))
				{
					return false;
				}

				// has only picture to headline
				return
					(!xmlNode.ChildNodes.Cast<XmlNode>().Any(n => n.HasNameAndAttribute("img", "src")));
			}

			return
				xmlNode.ChildNodes.Count == 1 && doHasOnlyOneHeadline(xmlNode.ChildNodes[0]);
		}

		/// <summary>
		/// Checks, if the given XmlArticle has a Headline.
		/// </summary>
		public static bool HasAnyHeadline(
			this XmlArticle article)
		{
			if(article != null)
			{
				return
					article.ArticleNodes.Any(articleNode => articleNode.ContainsHeadline());
			}
			return false;
		}

		/// <summary>
		/// Gets the Headline from the given XmlArticle.
		/// </summary>
		public static string GetHeadline(
			this XmlArticle article)
		{
			if(article == null)
			{
				return null;
			}

			var node = article.GetAsOne();

			return coreGetHeadline(node);
		}

		private static string coreGetHeadline(
			XmlNode node)
		{
			if (node.IsName("h1", "h2", "h3", "h4", "h5", "h6"))
			{
				return node.InnerText;
			}

			var headlineNode = node.SelectSingleNode(@".//h1 | .//h2 | .//h3 | .//h4 | .//h5 | .//h6");
			return headlineNode?.InnerText;
		}

		/// <summary>
		/// Checks, if the given XmlNode contains a Headline.
		/// </summary>
		public static bool ContainsHeadline(
			this XmlNode node)
		{
			if (node == null)
			{
				return false;
			}

			return node.IsName("h1", "h2", "h3", "h4", "h5", "h6") ||
				node.SelectSingleNode(@".//h1 | .//h2 | .//h3 | .//h4 | .//h5 | .//h6") != null;
		}

		/// <summary>
		/// Appends / Merges another XmlArticle to the given one.
		/// </summary>
		public static XmlArticle AppendOther(
			this XmlArticle article,
			XmlArticle other)
		{
			article.ArticleNodes.AddRange(other.ArticleNodes);
			other.ArticleNodes.Clear();

			return article;
		}

		/// <summary>
		/// Get whole Article as one Node, but exclude all headlines.
		/// </summary>
		public static XmlNode GetAsOneExcludingHeadline(
			this XmlArticle article)
		{
			var headlineNode = article.GetAsOne();
			if (headlineNode != null)
			{
				// Remove Headline
				var headlineText = coreGetHeadline(headlineNode);

				bool hasHeadlineBeenRemoved;
				do
				{
					hasHeadlineBeenRemoved = false;

					foreach (XmlNode childNodeToBeRemoved in headlineNode.ChildNodes)
					{
						if(childNodeToBeRemoved.ContainsHeadline())
						{
							// remove only the headline with the same text
							if (!string.IsNullOrEmpty(headlineText))
							{
								var childHeadlineText = childNodeToBeRemoved.InnerText;
								if (childHeadlineText != headlineText)
								{
									// NOT REMOVED
									continue;
								}
							}

							// REMOVED
							headlineNode.RemoveChild(childNodeToBeRemoved);
							hasHeadlineBeenRemoved = true;
							break;
						}
					}
				}
				while (hasHeadlineBeenRemoved);
			}
			return headlineNode;
		}

		/// <summary>
		/// Removes all XmlArticles without ArticleNodes from the given collection.
		/// </summary>
		public static XmlArticleCollection RemoveEmptyArticles(
			this XmlArticleCollection articles)
		{
			if(articles == null || articles.Count <= 0)
			{
				return articles;
			}

			var resultArticles = new XmlArticleCollection();
			foreach(var article in articles)
			{
				if(article == null)
				{
					continue;
				}

				var articleNodes = new List<XmlNode>();
				foreach (var articleNode in article.ArticleNodes)
				{
					if (!XmlHelper.IsNodeEmptyIncludingChilds(articleNode))
					{
						articleNodes.Add(articleNode);
					}
				}

				article.ArticleNodes.Clear();
				article.ArticleNodes.AddRange(articleNodes);

				if (article.ArticleNodes.Count > 0)
				{
					resultArticles.Add(article);
				}
			}
			return resultArticles;
		}

		/// <summary>
		/// Removes the attributes with the given name from the given articles.
		/// </summary>
		public static void RemoveAttributes(
			this XmlArticleCollection articles,
			params string[] attributeNames)
		{
			foreach(var attributeName in attributeNames)
			{
				RemoveAttributes(articles, attributeName);
			}
		}

		/// <summary>
		/// Removes the attributes with the given name from the given articles.
		/// </summary>
		public static void RemoveAttributes(
			this XmlArticleCollection articles,
			string attributeName)
		{
			if(articles == null || articles.Count <= 0)
			{
				return;
			}

			foreach(var article in articles)
			{
				if(article == null)
				{
					continue;
				}

				foreach(var articleNode in article.ArticleNodes)
				{
					// remove attribute on current node
					articleNode.RemoveAttribute(attributeName);

					// remove attributes with matching value on all child nodes
					var childNodesWithAttributeValue = articleNode.SelectNodes(
						$@".//*[z:is-non-empty(@{attributeName})]",
						MireTix.Helper.Xslt.XPathHelper.GetCommonFunctionsContext());
					if(childNodesWithAttributeValue != null)
					{
						foreach(XmlNode xmlElementWithAttributeValue in childNodesWithAttributeValue)
						{
							// remove attribute
							xmlElementWithAttributeValue.RemoveAttribute(attributeName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Combine article with headline and article with content.
		/// </summary>
		public static XmlArticleCollection DoCombineHeadlineAndContent(
			this XmlArticleCollection articles)
		{
			Trace.TraceInformation("- Before: ----------------");
			Trace.TraceInformation(string.Concat(articles.Where(a => a != null).SelectMany(a => a.ArticleNodes).Select(n => n?.OuterXml)));
			Trace.TraceInformation("--------------------------");

			var articlesLoop = new XmlArticleCollection();

			for(var i = 0; i < articles.Count; i++)
			{
				var article = articles[i];
				var nextArticle = i < articles.Count - 1 ? articles[i + 1] : null;

				if(nextArticle == null)
				{
					// last article
					if (article != null)
					{
						articlesLoop.Add(article);
					}
					continue;
				}

				if(article.HasOnlyHeadline() && !nextArticle.HasAnyHeadline())
				{
					article.AppendOther(nextArticle); // NEXT -> CURRENT
					articles[i + 1] = null;

					articlesLoop.Add(article);
				}
				else
				{
					if (article != null)
					{
						articlesLoop.Add(article);
					}
				}
			}

			// remove null entries
			articlesLoop.RemoveAll(x => x == null);

			Trace.TraceInformation("- After: -----------------");
			Trace.TraceInformation(string.Concat(articlesLoop.Where(a => a != null).SelectMany(a => a.ArticleNodes).Select(n => n?.OuterXml)));
			Trace.TraceInformation("--------------------------");

			return articlesLoop;
		}

		#endregion
	}
}
