/*
 * Copies articles from an area list, either as entities or as their URLs, by delegating to a fresh
 * ArticleCopyController bound to the list control. Entity copying takes the articles from its
 * caller, while URL copying reads them from the list's current selection.
 */
using EltaTor.WinForms.Common;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Copy;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListCopyArticleController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListCopyArticleController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void CopyArticles(IEnumerable<WebArticle> articles)
		{
			// The wait cursor is disposed when the using block ends, including when the copy
			// throws.
			using(new WaitCursor(_owner))
			{
				ArticleCopyController controller=new ArticleCopyController(_owner);
				// The sequence is copied to an array before it is handed to the copy controller.
				controller.CopyArticles(articles.ToArray());
			}
		}

		public void CopyArticleUrls()
		{
			ArticleCopyController controller=new ArticleCopyController(_owner);

			// Ignores any caller-supplied set and uses the current selection, resolved with
			// TypedSelectionMode.UnwindAll.
			controller.CopyArticleUrls(_owner.ListViewControl.SelectedItems.TypedSelection(TypedSelectionMode.UnwindAll).Articles);
		}
	}
}
