/*
 * Pastes articles into an area list at the position that the add-article logic derives from the
 * current selection. The list is refreshed only when the paste succeeds.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Article.Paste;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.AreaSection.Core;
using SolsaRel.Skinning.CustomTreeList.Normal;
using SolsaRel.Skinning.GlobalExtension;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListPasteArticleController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListPasteArticleController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void PasteArticles()
		{
			// Reusing the article add context means a paste lands where Add would place a new
			// article, including selecting the first item when nothing is selected.
			ArticleAddInformation addInformation=AreaListAddArticleController.CreateAddInformation(_owner);
			ArticlePasteController pasteController=new ArticlePasteController(_owner);

			if(pasteController.PasteArticle(addInformation))
			{
				// When IsOnSamePage is true the refresh uses RefillAll, otherwise Refill; a failed
				// paste refreshes nothing.
				if(addInformation.IsOnSamePage())
					_owner.RefillAll();
				else
					_owner.Refill();
			}
		}
	}
}
