/*
 * Places an article on a page at the spot the add request names: beside another article, at the
 * top or bottom of a column, in a new column left or right of one, in a new row (paragraph) beside
 * another, in a new container beside another, or in a fresh container at area level. InsertArticle
 * sets page and area, then dispatches on the add context to one private routine. Each path that
 * completes ends in doStore, which stores the article and then checks the page extension against
 * the item template. Routines that slot an item into an existing list renumber that list's
 * OrderPosition values from zero and store only the changed entries, asynchronously. Routines that
 * build new structure create it top down (container, paragraph, column), each before the child
 * that refers to it.
 */
using System.Linq;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaAsync;

namespace NorvoFen.Main.Main.ContentOperations.Article.Add
{
	/// <summary>
	/// Holds the shared placement logic: InsertArticle is protected for derived controllers, and
	/// every other member is a private static helper.
	/// </summary>
	internal abstract class ArticleAddDiscreteBaseController
	{
		/// <summary>
		/// Page and AreaName are set before dispatch because every branch stores the article, and
		/// the Area branch's Bottom case reads the containers of addInformation.Page. An unknown
		/// context throws ArgumentOutOfRangeException before anything is stored.
		/// </summary>
		protected static void InsertArticle(WebArticle article, ArticleAddInformation addInformation)
		{
			article.Page = addInformation.Page;
			article.AreaName = addInformation.AreaName;

			switch (addInformation.Context)
			{
				case ArticleAddContext.Article:
					insertArticleToArticle(article, addInformation);
					break;
				case ArticleAddContext.Column:
					insertArticleToColumn(article, addInformation);
					break;
				case ArticleAddContext.Paragraph:
					insertArticleToParagraph(article, addInformation);
					break;
				case ArticleAddContext.Container:
					insertArticleToContainer(article, addInformation);
					break;
				case ArticleAddContext.Area:
					insertArticleToArea(article, addInformation);
					break;
				default:
					// ReSharper disable once NotResolvedInText
					throw new System.ArgumentOutOfRangeException();
			}
		}

		private static void insertArticleToArticle(WebArticle article, ArticleAddInformation addInformation)
		{
			WebArticle webArticle = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextID);
			// An anchor article that is not found (inherited or deleted) puts the new article into
			// the area, as the Area context does.
			if (webArticle == null)
			{
				insertArticleToArea(article, addInformation);
				return;
			}

			// The anchor's column supplies the sibling list; an anchor with no column yields an
			// empty list, so the lookup below finds nothing and the article is appended.
			var webArticles = webArticle.ParagraphColumn?.GetArticles() ?? new System.Collections.Generic.List<WebArticle>();
			WebArticle doOut = webArticles.FirstOrDefault(x => x.ID == addInformation.ContextID);

			if (doOut == null)
			{
				webArticles.Add(article);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						webArticles.InsertBefore(doOut, article);
						break;
					case ArticleAddDirection.Bottom:
						webArticles.InsertAfter(doOut, article);
						break;
					default:
						throw new ZpMainException(string.Format("Unexpected add direction „{0}“ for article addition.", addInformation.Direction));
				}
			}

			// Whichever branch placed it in the list, the article joins the anchor's container,
			// paragraph and column by ID.
			article.ContainerID = webArticle.ContainerID;
			article.ParagraphID = webArticle.ParagraphID;
			article.ParagraphColumnID = webArticle.ParagraphColumnID;

			// Positions are reassigned 0, 1, 2… in list order, and only entries whose value
			// changes are stored. Example: A=0, B=1, C=2 with anchor B and Top gives A, article,
			// B, C; A keeps 0, the article gets 1 (stored only if it was not already 1), B becomes
			// 2 and C becomes 3.
			var position = 0;
			webArticles.ForEach(x =>
			{
				if (x.OrderPosition != position)
				{
					x.OrderPosition = position;
					if (x.ID == article.ID)
					{
						// The article itself goes through doStore with the symlink flag left as
						// the cloned settings have it; the final call after the loop stores it
						// again with dependency checking switched on.
						doStore(article, null);
					}
					else
					{
						x.StoreOrderPosition(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Async });
					}
				}
				position++;
			});

			doStore(article, true);
		}

		private static void insertArticleToColumn(WebArticle article, ArticleAddInformation addInformation)
		{
			// Top and Bottom put the article into the existing column given by ContextID; Left and
			// Right instead create a new column in that column's paragraph.
			switch (addInformation.Direction)
			{
				case ArticleAddDirection.Top:
				case ArticleAddDirection.Bottom:
					{
						WebProject webProject = addInformation.WebProject;
						WebParagraphColumn webParagraphColumn = webProject.ParagraphColumnManager.GetParagraphColumnByID(addInformation.ContextID);

						var webArticles = webParagraphColumn?.GetArticles();
						
						switch (addInformation.Direction)
						{
							case ArticleAddDirection.Top:
								// With ContextArticleID zero or negative the predicate matches
								// every article, so Top picks the column's first article and
								// Bottom its last; otherwise both pick the article with that ID.
								// Example: articles 7, 9, 12 with ContextArticleID 9 and Top place
								// the article between 7 and 9.
								webArticles.InsertBefore(webArticles?.FirstOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
		                        break;
							case ArticleAddDirection.Bottom:
								webArticles.InsertAfter(webArticles?.LastOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
		                        break;
							default:
								throw new ZpMainException(string.Format("Unexpected add direction „{0}“ for column addition.", addInformation.Direction));
						}

						// A column that is not found leaves all three IDs at 0.
						article.ContainerID = webParagraphColumn?.ContainerID ?? 0;
						article.ParagraphID = webParagraphColumn?.ParagraphID ?? 0;
						article.ParagraphColumnID = webParagraphColumn?.ID ?? 0;

						// Same renumbering as when adding beside an article; the loop is skipped
						// when the column yields no article list.
						var position = 0;
						webArticles?.ForEach(x =>
						{
							if (x.OrderPosition != position)
							{
								x.OrderPosition = position;
								if (x.ID == article.ID)
								{
									doStore(article, null);
								}
								else
								{
									x.StoreOrderPosition(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Async });
								}
							}
							position++;
						});

						doStore(article, true);
					}
	                break;
				case ArticleAddDirection.Right:
				case ArticleAddDirection.Left:
					// The column given by ContextID is the neighbour, and its paragraph's columns
					// are the list the new column joins; a missing column or paragraph passes an
					// empty list.
					WebProject webProject1 = addInformation.WebProject;
					WebParagraphColumn webParagraphColumn1 = webProject1.ParagraphColumnManager.GetParagraphColumnByID(addInformation.ContextID);
					WebParagraph paragraph = webParagraphColumn1?.Paragraph;

					var webParagraphColumns = webParagraphColumn1?.Paragraph?.Columns ?? new System.Collections.Generic.List<WebParagraphColumn>();
					doInsertToColumnLeftOrRight(article, addInformation, paragraph, webParagraphColumns);
	                break;
			   default:
				   throw new ZpMainException(string.Format("Unexpected add direction „{0}“ for column addition.", addInformation.Direction));
			}
		}

		/// <summary>
		/// Splits a column around the article given by ContextArticleID: articles the helper
		/// reports before it get a new paragraph inserted above paragraph, those after get one
		/// inserted below, each with one new column, and the articles are re-pointed to it and
		/// stored.
		/// </summary>
		private static void doSplitOneColumnArticlesIntoParagraphs(ArticleAddInformation addInformation, WebParagraph paragraph)
		{
			WebProject webProject = addInformation.WebProject;
			WebArticle webArticleByID = webProject.ArticleManager.GetArticleByID(addInformation.ContextArticleID);
			var articlesBefore = new System.Collections.Generic.List<WebArticle>();
			var articlesAfter = new System.Collections.Generic.List<WebArticle>();
			// Both lists are filled by the helper through ref; an empty list skips its half of the
			// work.
			WebArticleParagraphColumnHelper.GetArticlesBeforeAndAfterInColumn(webArticleByID, ref articlesBefore, ref articlesAfter);

			if (articlesBefore.Count > 0)
			{
				var list = webArticleByID.Container?.Paragraphs;
				// The new paragraph takes its container and editing mode from the first article it
				// will receive.
				var webParagraph = new WebParagraph(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName,
					OrderPosition = 0,
					Page = addInformation.Page,
					ContainerID = articlesBefore.First().ContainerID,
					EditingMode = articlesBefore.First().EditingMode
				};
				
				list.InsertBefore(paragraph, webParagraph);
				// This helper runs with StoreInformation.All before webParagraph.ID is read below;
				// the paragraph has no Store call of its own in this method.
				WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(StoreInformation.All, list, webParagraph);
				var webParagraphColumn = new WebParagraphColumn(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName,
					OrderPosition = 0,
					Page = addInformation.Page,
					ContainerID = webParagraph.ContainerID,
					Paragraph = webParagraph,
					EditingMode = webParagraph.EditingMode
				};
				// The column is stored before the loop because every moved article takes its ID.
				webParagraphColumn.Store();
				
				foreach (WebArticle webArticle in articlesBefore)
				{
					webArticle.ContainerID = webParagraph.ContainerID;
					webArticle.ParagraphID = webParagraph.ID;
					webArticle.ParagraphColumnID = webParagraphColumn.ID;
					webArticle.Store();
				}
			}

			if (articlesAfter.Count > 0)
			{
				var list = webArticleByID.Container?.Paragraphs;
				var webParagraph = new WebParagraph(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName,
					OrderPosition = 0,
					Page = addInformation.Page,
					ContainerID = articlesAfter.First().ContainerID,
					EditingMode = articlesAfter.First().EditingMode
				};
				
				// Mirrors the block above, but the new paragraph goes after paragraph and receives
				// the later articles.
				list.InsertAfter(paragraph, webParagraph);
				WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(StoreInformation.All, list, webParagraph);
				var webParagraphColumn = new WebParagraphColumn(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName,
					OrderPosition = 0,
					Page = addInformation.Page,
					ContainerID = webParagraph.ContainerID,
					Paragraph = webParagraph,
					EditingMode = webParagraph.EditingMode
				};
				webParagraphColumn.Store();
				
				foreach (WebArticle webArticle in articlesAfter)
				{
					webArticle.ContainerID = webParagraph.ContainerID;
					webArticle.ParagraphID = webParagraph.ID;
					webArticle.ParagraphColumnID = webParagraphColumn.ID;
					webArticle.Store();
				}
			}
		}

		private static void doInsertToColumnLeftOrRight(WebArticle article, ArticleAddInformation addInformation, WebParagraph paragraph, System.Collections.Generic.List<WebParagraphColumn> columns)
        {
            // First throws InvalidOperationException when no column has ContextID, which includes
            // the empty list passed for a missing column or paragraph.
            WebParagraphColumn doOut = columns.First(x => x.ID == addInformation.ContextID);
            var newColumn = new WebParagraphColumn(addInformation.WebProject)
                                   {
                                       AreaName = addInformation.AreaName,
                                       OrderPosition = 0,
                                       Page = addInformation.Page,
                                       ContainerID = paragraph.ContainerID,
                                       Paragraph = paragraph,
                                       EditingMode = article.EditingMode
                                   };
            // Optional styling from the request; a null or empty string leaves the column's own
            // value.
            if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
            {
                newColumn.InlineCss = addInformation.ColumnInlineCss;
            }
            if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
            {
                newColumn.CssClass = addInformation.ColumnCssClass;
            }

            if (doOut == null)
            {
                columns.Add(newColumn);
            }
            else
            {
                switch (addInformation.Direction)
                {
                    case ArticleAddDirection.Left:
                        columns.InsertBefore(doOut, newColumn);
                        break;
                    case ArticleAddDirection.Right:
                        columns.InsertAfter(doOut, newColumn);
                        break;
                    default:
                        throw new ZpMainException(string.Format("Unexpected add direction „{0}“ for column addition.", addInformation.Direction));
                }
            }

            // selfStored records whether the renumbering already stored the new column, so the
            // call after the loop runs only when it did not. Example: X=0, Y=1 with Right of Y
            // gives X, Y, new; the new column moves from 0 to 2 and is stored in the loop. With
            // Left of X it stays at 0, so it is stored after the loop while X and Y move to 1 and
            // 2.
            bool selfStored = false;
            var position = 0;
            columns.ForEach(x =>
                                {
                                    if (x.OrderPosition != position)
                                    {
                                        x.OrderPosition = position;
                                        if (x.ID == newColumn.ID)
                                        {
                                            selfStored = true;
                                            newColumn.Store();
                                        }
                                        else
                                        {
                                            x.StoreOrderPosition(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Async });
                                        }
                                    }
                                    position++;
                                });
            if (!selfStored)
                newColumn.Store();
            // The article is linked by object to the paragraph and the new column, then stored
            // with symlink dependency checking.
            article.ContainerID = paragraph.ContainerID;
            article.Paragraph = paragraph;
            article.ParagraphColumn = newColumn;
            doStore(article, true);
        }

        private static void insertArticleToContainer(WebArticle article, ArticleAddInformation addInformation)
		{
			// All containers of the page's area form the list the new container joins; an area
			// with none throws, with page, area and context values attached to Exception.Data for
			// diagnosis.
			WebContainerCollection containerCollection = addInformation.WebProject.ContainerManager.GetContainersForPageAndArea(addInformation.Page.ID, addInformation.AreaName);
			if (!(containerCollection.Count > 0))
			{
				var ex = new ZpMainException("Keine Container für Seite „" + addInformation.Page.TitleOrName + "“ und Bereich „" + addInformation.AreaName + "“ gefunden.");
				ex.Data["Page ID"] = addInformation.Page.ID;
				ex.Data["Area name"] = addInformation.AreaName;
				ex.Data["Context article ID"] = addInformation.ContextArticleID;
				ex.Data["Context ID"] = addInformation.ContextID;
				ex.Data["Context"] = addInformation.Context;
				throw ex;
			}

			// A ContextID missing from the list appends the new container at the end instead of
			// placing it beside an anchor.
			WebContainer webContainer = containerCollection.FirstOrDefault(x => x.ID == addInformation.ContextID);
			var newWebContainer = new WebContainer(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = 0,
				Page = addInformation.Page,
				EditingMode = article.EditingMode
			};
			if (webContainer == null)
			{
				containerCollection.Add(newWebContainer);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						containerCollection.InsertBefore(webContainer, newWebContainer);
						break;
					case ArticleAddDirection.Bottom:
						containerCollection.InsertAfter(webContainer, newWebContainer);
						break;
					default:
						throw new ZpMainException(string.Format("Unexpected add direction „{0}“ for container addition.", addInformation.Direction));
				}
			}
			// Positions across the container list are fixed here with StoreInformation.All, and
			// newWebContainer.ID is read right after for the paragraph.
			WebArticleContainerHelper.EnsureContainersOrderPositionForNewContainer(StoreInformation.All, containerCollection, newWebContainer);
			var webParagraph = new WebParagraph(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = 0,
				Page = addInformation.Page,
				ContainerID = newWebContainer.ID,
				EditingMode = article.EditingMode
			};
			// The column CSS values from the request are applied to both the new paragraph and its
			// column.
			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
			{
				webParagraph.InlineCss = addInformation.ColumnInlineCss;
			}
			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
			{
				webParagraph.CssClass = addInformation.ColumnCssClass;
			}
			webParagraph.Store();
			
			var newWebParagraphColumn = new WebParagraphColumn(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = 0,
				Page = addInformation.Page,
				Paragraph = webParagraph,
				ContainerID = webParagraph.ContainerID,
				EditingMode = article.EditingMode
			};
			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
			{
				newWebParagraphColumn.InlineCss = addInformation.ColumnInlineCss;
			}
			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
			{
				newWebParagraphColumn.CssClass = addInformation.ColumnCssClass;
			}
			newWebParagraphColumn.Store();
			// The article is linked by object to all three new levels before the final store.
			article.Container = newWebContainer;
			article.Paragraph = webParagraph;
			article.ParagraphColumn = newWebParagraphColumn;
			doStore(article, true);
		}

		private static void insertArticleToParagraph(WebArticle article, ArticleAddInformation addInformation)
		{
			// Guards direct calls; through InsertArticle the context is always Paragraph here.
			if (addInformation.Context != ArticleAddContext.Paragraph)
			{
				throw new System.ArgumentOutOfRangeException("Context", addInformation.Context, null);
			}
			// Unlike the other paths, this lookup goes through article.WebProject rather than
			// addInformation.WebProject. The anchor paragraph leads to its container, whose
			// paragraphs form the list the new one joins; a missing paragraph or container, or an
			// empty list, throws.
			WebParagraph paragraphByID = article.WebProject.ParagraphManager.GetParagraphByID(addInformation.ContextID);
			WebContainer container = paragraphByID?.Container;
			WebParagraphCollection paragraphCollection = container?.Paragraphs;
			if (paragraphCollection == null || !(paragraphCollection.Count > 0))
			{
				var ex = new ZpMainException("Keine Reihen für Seite „" + addInformation.Page.TitleOrName + "“ und Bereich „" + addInformation.AreaName + "“ gefunden.");
				ex.Data["Page ID"] = addInformation.Page.ID;
				ex.Data["Area name"] = addInformation.AreaName;
				ex.Data["Context article ID"] = addInformation.ContextArticleID;
				ex.Data["Context ID"] = addInformation.ContextID;
				ex.Data["Context"] = addInformation.Context;
				throw ex;
			}

			// Normally finds the anchor found above again; if it is not in the list, the new
			// paragraph is appended and takes the container ID of the list's first paragraph.
			WebParagraph webParagraph = paragraphCollection.FirstOrDefault(x => x.ID == addInformation.ContextID);
			var newWebParagraph = new WebParagraph(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = 0,
				Page = addInformation.Page,
				Container = container,
				EditingMode = article.EditingMode
			};
			if (webParagraph == null)
			{
				paragraphCollection.Add(newWebParagraph);
				newWebParagraph.ContainerID = paragraphCollection.First().ContainerID;
			}
			else
			{
				newWebParagraph.ContainerID = webParagraph.ContainerID;
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						paragraphCollection.InsertBefore(webParagraph, newWebParagraph);
						break;
					case ArticleAddDirection.Bottom:
						paragraphCollection.InsertAfter(webParagraph, newWebParagraph);
						break;
					default:
						throw new ZpMainException(string.Format("Unexpected add direction „{0}“ for paragraph addition.", addInformation.Direction));
				}
			}
			// Renumbers the paragraph list around the new paragraph with StoreInformation.All
			// before its column is built.
			WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(StoreInformation.All, paragraphCollection, newWebParagraph);
			var newWebParagraphColumn = new WebParagraphColumn(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = 0,
				Page = addInformation.Page,
				Paragraph = newWebParagraph,
				ContainerID = newWebParagraph.ContainerID,
				EditingMode = article.EditingMode
			};
			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
			{
				newWebParagraphColumn.InlineCss = addInformation.ColumnInlineCss;
			}
			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
			{
				newWebParagraphColumn.CssClass = addInformation.ColumnCssClass;
			}
			newWebParagraphColumn.Store();
			article.ContainerID = newWebParagraph.ContainerID;
			article.Paragraph = newWebParagraph;
			article.ParagraphColumn = newWebParagraphColumn;
			doStore(article, true);
		}

		private static void insertArticleToArea(WebArticle article, ArticleAddInformation addInformation)
		{
			int orderPosition;
			// Only Bottom computes a position: one past the largest OrderPosition among the area's
			// containers. Example: containers at 0, 2 and 5 give 6; an area with none gives 1,
			// since DefaultIfEmpty yields a single null counted as 0. Every other listed direction
			// uses 0, and no existing container is renumbered here.
			switch (addInformation.Direction)
			{
				case ArticleAddDirection.None:
					orderPosition = 0;
					break;
				case ArticleAddDirection.Top:
					orderPosition = 0;
					break;
				case ArticleAddDirection.Right:
					orderPosition = 0;
					break;
				case ArticleAddDirection.Bottom:
					{
						WebContainerCollection containers = addInformation.Page.GetContainers(addInformation.AreaName);
						orderPosition = containers.DefaultIfEmpty().Max(c => c?.OrderPosition ?? 0) + 1;
						break;
					}
				case ArticleAddDirection.Left:
					orderPosition = 0;
					break;
				default:
					throw new System.ArgumentOutOfRangeException("Direction", addInformation.Direction, null);
			}
			var newWebContainer = new WebContainer(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = orderPosition,
				Page = addInformation.Page,
				EditingMode = article.EditingMode
			};
			// Container, paragraph and column are stored in that order because each child refers
			// to the level above it.
			newWebContainer.Store();
			
			var newWebParagraph = new WebParagraph(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = 0,
				Page = addInformation.Page,
				Container = newWebContainer,
				EditingMode = article.EditingMode
			};
			newWebParagraph.Store();
			
			var newWebParagraphColumn = new WebParagraphColumn(addInformation.WebProject)
			{
				AreaName = addInformation.AreaName,
				OrderPosition = 0,
				Page = addInformation.Page,
				Container = newWebContainer,
				Paragraph = newWebParagraph,
				EditingMode = article.EditingMode
			};
			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
			{
				newWebParagraphColumn.InlineCss = addInformation.ColumnInlineCss;
			}
			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
			{
				newWebParagraphColumn.CssClass = addInformation.ColumnCssClass;
			}
			newWebParagraphColumn.Store();
			article.Container = newWebContainer;
			article.Paragraph = newWebParagraph;
			article.ParagraphColumn = newWebParagraphColumn;
			doStore(article, true);
		}

		/// <summary>
		/// Changes go to the result of Clone(), not to StoreInformation.All itself. Null leaves the
		/// symlink dependency flag as the clone has it; true or false overrides it. The page
		/// extension check runs after the store, so every insertion path ends with it.
		/// </summary>
		private static void doStore(WebArticle article, bool? wantTriggerSymlinkDependencyChecking = null)
		{
			StoreInformation storeInformation = StoreInformation.All.Clone();
			if (wantTriggerSymlinkDependencyChecking != null)
			{
				storeInformation.SymlinkRelated.WantTriggerSymlinkDependencyChecking = wantTriggerSymlinkDependencyChecking.GetValueOrDefault();
			}
			article.Store(storeInformation);
			WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);
		}
	}
}
