/*
 * Edits one article from an area list through ArticleEditController and reloads the list only when
 * the edit reports success.
 */
using EltaTor.Tools.Extensions;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Edit;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.AreaSection.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.Skinning.CustomTreeList.Normal;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListEditArticleController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListEditArticleController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void EditArticle(WebArticle article)
		{
			// Nothing happens unless the list has a selection, even though the article to edit is
			// passed in separately.
			if(_owner.ListViewControl.SelectedItemCount>0)
			{
				ArticleEditController editController=new ArticleEditController(_owner);

				// A false result leaves the list untouched.
				if(editController.EditArticle(article, 0L))
					_owner.Refill();
			}
		}
	}
}
