/*
 * Deletes articles shown in an area list, reloads the list, and acts on the outcome reported by
 * ArticleDeleteController. When that outcome asks for navigation, the page tree jumps to the page
 * and article named in the result. The method returns the outcome, or None for an empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaTor.Tools.Extensions;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Delete;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.Skinning.CustomTreeList.Normal;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListDeleteArticleController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListDeleteArticleController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public ArticleDeleteResult DeleteArticles(IEnumerable<WebArticle> articles, ArticleDeleteInformation info=null)
		{
			var arts=articles.ToArray();
			// An empty input returns None without creating a controller or reloading the list.
			if(arts.Any())
			{
				var deleteController=new ArticleDeleteController(_owner);
				ArticleDeleteResultInformation result=deleteController.DeleteArticles(arts, info);
				// The reload happens before the result is handled, so the list is current even
				// when navigation follows.
				_owner.Refill();
				
				switch(result.DeleteResult)
				{
					case ArticleDeleteResult.None:
					case ArticleDeleteResult.Deleted:
						break;
					case ArticleDeleteResult.WantGoto:
					{
						// Navigates using the page and article IDs carried in the result.
						TreeGotoController.Goto(result.PageID, result.ArticleID, true, false);
						break;
					}
					default:
						// Any outcome not handled above throws ArgumentOutOfRangeException.
						throw new ArgumentOutOfRangeException();
				}

				return result.DeleteResult;
			}

			return ArticleDeleteResult.None;
		}
	}
}
