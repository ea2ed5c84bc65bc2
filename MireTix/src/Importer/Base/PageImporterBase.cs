/*
 * Runs the import of one parsed page: it sets the page title and meta data, lets the subclass find
 * articles, then passes them through deduplication, headline merging, attribute stripping and HTML
 * cleaning before handing them to the subclass's article importer. Import fixes the step order,
 * and subclasses supply article detection, the article importer and an optional CleanHtml hook.
 * All steps read and write the shared Page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Xml;

using MireTix.Importer.Helper;
using MireTix.Main;
using MireTix.Results;
using MireTix.Helper;
using MireTix.Helper.Xml;

namespace MireTix.Importer.Base
{
	/// <summary>
	/// Base class for Page Importers.
	/// </summary>
	internal abstract class PageImporterBase
	{
		protected PageImporterBase(Func<IAdditionalUrlsProvider> additionalUrlsProvider, ImportedPage page)
		{
			AdditionalUrlsProvider = additionalUrlsProvider;
			Page = page;
		}

		public Func<IAdditionalUrlsProvider> AdditionalUrlsProvider { get; }
		public ImportedPage Page { get; }

		protected XmlDocument Doc
		{
			[DebuggerStepThrough]
			get { return Page.Document; }
		}

		protected abstract ArticleImporterBase GetArticleImporter();
		protected abstract ContentNodeDetectorBase GetContentNodeDetector();
		
		protected abstract XmlArticleCollection DetectArticles();

		public virtual void Import()
		{
			ParseTitle();
			ParseMetaInfos();

			var articles = DetectArticles();
			// Several selectors of the splitters can find the same node: it gives one article.
			articles = new XmlArticleCollection(articles.GroupBy(article => article.ArticleNodes.FirstOrDefault()).Select(group => group.First()));
			articles = articles.RemoveEmptyArticles();

			// CombineHeadlineAndContent
			articles.DoCombineHeadlineAndContent();
			articles = articles.RemoveEmptyArticles();

			// remove unnecessary attributes
			articles.RemoveAttributes("style", "class", "id");

			// Clean HTML
			cleanHtml(articles);

			// remove empty articles from list
			articles = articles.RemoveEmptyArticles();

			// Clean HTML
			articles = articles.RemoveEmptyArticles();
			// Cleaning can empty nodes and leave headline-only articles, so headlines are merged
			// with following content a second time.
			articles.DoCombineHeadlineAndContent();
			articles = articles.RemoveEmptyArticles();
			cleanHtml(articles);

			var importer = GetArticleImporter();
			importer.Import(articles);
		}

		private void cleanHtml(IEnumerable<XmlArticle> articles)
		{
			if (articles != null)
			{
				// call overridable method 'CleanHtml(XmlNode contentNode)'
				foreach (var xmlArticle in articles)
				{
					if (xmlArticle != null)
					{
						var newArticleNodeChilds = new List<XmlNode>();
						foreach (var articleNode in xmlArticle.ArticleNodes)
						{
							var doc = articleNode.OwnerDocument;
							if (doc != null)
							{
								// Workaround to ensure that the node has a parent node. Do not delete!
								var dummyNode = doc.CreateElement("dummy");
								// Detaching the node takes it out of the page tree, so later
								// changes happen only inside the article.
								articleNode.Remove();
								dummyNode.AppendChild(articleNode);

								doCleanHtml(articleNode);

								// Subclass cleaning runs after the built-in passes while the node
								// still sits under the dummy parent.
								CleanHtml(articleNode);

								// Cleaning may replace or unwrap the article node, so the dummy's
								// children, which may be zero or several nodes, become the
								// article's new node list.
								newArticleNodeChilds.AddRange(dummyNode.ChildNodes.Cast<XmlNode>());
							}
						}

						xmlArticle.ArticleNodes.Clear();
						xmlArticle.ArticleNodes.AddRange(newArticleNodeChilds);
					}
				}
			}
		}

		private static void doCleanHtml(XmlNode articleNode)
		{
			if (articleNode == null)
			{
				return;
			}

			articleNode.RemoveEmptyNodes();
			articleNode.UnwindNestedDivs();
			articleNode.RemoveChildNodesOfName("span");
			articleNode.RemoveEmptyNodes();
		}

		protected virtual void ParseMetaInfos()
		{
			var metaInfos = PageMetaInfoParser.Parse(Page.Document);

			Page.Description = metaInfos.Description;
			Page.Keywords = metaInfos.Keywords;
			Page.Generator = metaInfos.Generator;
		}

		protected virtual void ParseTitle()
		{
			if (Page.Document != null)
			{
				// Title
				var node = Page.Document.SelectSingleNode("//title");
				if (node != null)
				{
					Page.Title = getPageTitleIntelli(node);
				}

				// Also reached when getPageTitleIntelli returns empty because that title text is
				// already listed in PageTitles.
				if (string.IsNullOrEmpty(Page.Title))
				{
					// Headline
					var headlineNode = Page.Document.SelectSingleNode(@".//h1 | .//h2 | .//h3 | .//h4 | .//h5 | .//h6");
					if (headlineNode != null)
					{
						Page.Title = getPageTitleIntelli(headlineNode);
					}
				}
			}
		}

		private string getPageTitleIntelli(XmlNode node)
		{
			var text = string.Empty;
			var t = HttpUtility.HtmlDecode(node.InnerText);
			if (t != null)
			{
				// Separators are captured groups, so Length above one means at least one separator
				// was found.
				var xs = System.Text.RegularExpressions.Regex.Split(t, @"(\s-\s)|(:)|(\s\|\s)|(\s»\s)|(\s«\s)|(\s←\s)");
				if (xs.Length > 1)
				{
					// Import Title must have more than 3 characters
					foreach (var x in xs.Where(f => f.Trim().Length > 3))
					{
						Page.ImportResult.PageTitles.Add(x.Trim());
						text = x.Trim();

						break;
					}
				}
				else
				{
					text = t.Trim();
				}
			}

			// Nothing longer than 3 characters was found: the whole decoded text is used only if
			// it is not yet in PageTitles, otherwise the result stays empty.
			if (string.IsNullOrEmpty(text))
			{
				// Alternative: Own "Split"
				if (!Page.ImportResult.PageTitles.Contains(t))
				{
					Page.ImportResult.PageTitles.Add(t);
					text = t;
				}
			}
			return text;
		}

		public virtual void CleanHtml(XmlNode contentNode)
		{
		}
	}
}
