/*
 * Cuts the given articles from an area list by handing them to a fresh ArticleCutController while
 * a wait cursor is shown. The list itself is not reloaded here.
 */
using EltaTor.WinForms.Common;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Cut;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListCutArticleController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListCutArticleController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void CutArticles(IEnumerable<WebArticle> articles)
		{
			// The using block disposes the wait cursor even if the cut throws; the articles are
			// copied to an array first.
			using(new WaitCursor(_owner))
			{
				ArticleCutController controller=new ArticleCutController(_owner);
				controller.CutArticles(articles.ToArray());
			}
		}
	}
}
