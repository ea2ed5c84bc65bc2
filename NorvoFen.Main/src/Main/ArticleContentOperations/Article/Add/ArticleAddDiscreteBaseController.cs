/*
 * Inserts a new article into a page area's layout, where containers hold paragraphs, paragraphs
 * hold columns, and columns hold articles. InsertArticle sets the article's page and area, then
 * dispatches on the add context: next to another article, into or beside a column, in a new
 * paragraph, in a new container, or in a fresh container chain. Levels that are needed are created
 * and stored, and sibling lists are renumbered so each OrderPosition matches its list index. The
 * article itself is saved through doStore, which adds a page-extension check and inheritance
 * propagation.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ZetaAsync;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Pages.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Add
{
	/// <summary>
	/// Holds only static helpers; derived controllers reach them through InsertArticle.
	/// </summary>
	abstract class ArticleAddDiscreteBaseController
	{
		/// <summary>
		/// Page and AreaName are set before dispatch so every branch, including those that create
		/// containers, finds them on the article.
		/// </summary>
		protected static void InsertArticle(WebArticle article, ArticleAddInformation addInformation)
		{
			article.Page = addInformation.Page;
			article.AreaName = addInformation.AreaName;

			// An unknown context throws ArgumentOutOfRangeException.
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
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// ContextID is an article ID here: the new article goes above or below it in that
		/// article's column.
		/// </summary>
		private static void insertArticleToArticle(WebArticle article, ArticleAddInformation addInformation)
		{
			WebArticle contextArticle = addInformation.WebProject.ArticleManager.GetArticleByID(addInformation.ContextID);
			var articles = contextArticle.ParagraphColumn.GetArticles(ArticleActiveMode.All);
			WebArticle targetArticle = articles.First(pi => pi.ID == addInformation.ContextID);

			if (targetArticle == null)
			{
				articles.Add(article);
			}
			else
			{
				// Directions other than Top and Bottom throw.
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						articles.InsertBefore(targetArticle, article);
						break;

					case ArticleAddDirection.Bottom:
						articles.InsertAfter(targetArticle, article);
						break;

					default:
						throw new ZpMainException(string.Format("Unexpected add direction '{0}' for article addition.", addInformation.Direction));
				}
			}

			// The new article takes over the context article's container, paragraph and column
			// IDs, so both sit in the same column.
			article.ContainerID = contextArticle.ContainerID;
			article.ParagraphID = contextArticle.ParagraphID;
			article.ParagraphColumnID = contextArticle.ParagraphColumnID;

			bool selfStored = false;

			// Renumbers the list 0, 1, 2, …, saving only entries whose position changed. Example:
			// [A(0), B(1)] with the new article N inserted before B gives A 0, N 1, B 2; B is
			// saved through StoreOrderPosition and N through doStore.
			int position = 0;
			articles.ForEach(x =>
				{
					if (x.OrderPosition != position)
					{
						x.OrderPosition = position;

						// The new article gets the full doStore rather than a position-only save.
						// selfStored ensures it is stored exactly once, after the loop if its
						// position already matched.
						if (x.ID == article.ID)
						{
							selfStored = true;
							doStore(article);
						}
						else
						{
							// Other articles store only their order position, queued with
							// EnqueueIfAllThreadsAreBusy.
							x.StoreOrderPosition(null, AsynchronousMode.EnqueueIfAllThreadsAreBusy, null);
						}
					}

					position++;
				});

			if (!selfStored)
				doStore(article);
		}

		/// <summary>
		/// ContextID is a column ID. Top and Bottom place the article inside that column; Left and
		/// Right add a new column beside it.
		/// </summary>
		private static void insertArticleToColumn(WebArticle article, ArticleAddInformation addInformation)
		{
			switch (addInformation.Direction)
			{
				case ArticleAddDirection.Top:
				case ArticleAddDirection.Bottom:
					{
						var project = addInformation.WebProject;
						var targetParagraphColumn = project.ParagraphColumnManager.GetParagraphColumnByID(addInformation.ContextID);
						var articles = targetParagraphColumn.GetArticles(ArticleActiveMode.All);

						switch (addInformation.Direction)
						{
							case ArticleAddDirection.Top:
								// When ContextArticleID is 0 or less, the article goes before the
								// first article; otherwise it goes before the matching one.
								articles.InsertBefore(articles.FirstOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
								break;

							case ArticleAddDirection.Bottom:
								// When ContextArticleID is 0 or less, the article goes after the
								// last article; otherwise it goes after the matching one.
								articles.InsertAfter(articles.LastOrDefault(pi => addInformation.ContextArticleID <= 0 || addInformation.ContextArticleID == pi.ID), article);
								break;

							default:
								throw new ZpMainException(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
						}

						// IDs come from the target column; the renumbering below follows the same
						// rules as insertArticleToArticle.
						article.ContainerID = targetParagraphColumn.ContainerID;
						article.ParagraphID = targetParagraphColumn.ParagraphID;
						article.ParagraphColumnID = targetParagraphColumn.ID;

						bool selfStored = false;

						int position = 0;
						articles.ForEach(x =>
							{
								if (x.OrderPosition != position)
								{
									x.OrderPosition = position;

									if (x.ID == article.ID)
									{
										selfStored = true;
										doStore(article);
									}
									else
									{
										x.StoreOrderPosition(null, AsynchronousMode.EnqueueIfAllThreadsAreBusy, null);
									}
								}

								position++;
							});

						if (!selfStored)
							doStore(article);
					}
					break;

				case ArticleAddDirection.Right:
				case ArticleAddDirection.Left:
					{
						var project = addInformation.WebProject;
						var targetParagraphColumn = project.ParagraphColumnManager.GetParagraphColumnByID(addInformation.ContextID);
						var targetParagraph = targetParagraphColumn.Paragraph;
						var columns = targetParagraphColumn.Paragraph.Columns;

						// A split happens only when the paragraph has exactly one column holding
						// more than one article. Otherwise the new column is added directly.
						if (columns.Count == 1)
						{
							// If there is already an article in column with some text de-order this text.
							// We need 2 new paragraphs for this. One for the article to the left and one for the article to the right.

							var articlesInTargetColumn = targetParagraphColumn.GetArticles(ArticleActiveMode.All);

							if (articlesInTargetColumn.Count > 1)
							{
								doSplitOneColumnArticlesIntoParagraphs(addInformation, targetParagraph);
							}
						}

						doInsertToColumnLeftOrRight(article, addInformation, targetParagraph, columns);
					}
					break;

				default:
					throw new ZpMainException(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
			}
		}

#pragma warning disable 612,618

		/// <summary>
		/// Uses the article given by ContextArticleID. Articles in keepArticlesHere move to a new
		/// paragraph inserted before the given paragraph, and articles in
		/// moveArticlesToNewParagraph move to a new paragraph inserted after it. Each new paragraph
		/// gets one new column, and articles in neither list stay where they are.
		/// </summary>
		private static void doSplitOneColumnArticlesIntoParagraphs(ArticleAddInformation addInformation, WebParagraph paragraph)
		{
			var project = addInformation.WebProject;
			var contextArticle = project.ArticleManager.GetArticleByID(addInformation.ContextArticleID);
			List<WebArticle> keepArticlesHere = new List<WebArticle>();
			List<WebArticle> moveArticlesToNewParagraph = new List<WebArticle>();
			WebArticleParagraphColumnHelper.GetArticlesBeforeAndAfterInColumn(contextArticle, ref keepArticlesHere, ref moveArticlesToNewParagraph);

			if (keepArticlesHere.Count > 0)
			{
				WebParagraphCollection targetParagraphs = contextArticle.Container.Paragraphs;

				// The new paragraph takes its container ID and editing mode from the first article
				// moved into it.
				WebParagraph beforeParagraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, ContainerID = keepArticlesHere.First().ContainerID, EditingMode = keepArticlesHere.First().EditingMode };
				targetParagraphs.InsertBefore(paragraph, beforeParagraph);
				// Adjusts the order positions of the container's paragraphs around the inserted
				// one.
				WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(targetParagraphs, beforeParagraph);

				WebParagraphColumn beforeParagraphColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, ContainerID = beforeParagraph.ContainerID, Paragraph = beforeParagraph, EditingMode = beforeParagraph.EditingMode };
				beforeParagraphColumn.Store();

				foreach (var articleToMove in keepArticlesHere)
				{
					articleToMove.ContainerID = beforeParagraph.ContainerID;
					articleToMove.ParagraphID = beforeParagraph.ID;
					articleToMove.ParagraphColumnID = beforeParagraphColumn.ID;

					// Moved articles are saved with plain Store, so they skip doStore's
					// page-extension check and inheritance notice.
					articleToMove.Store();
				}
			}

			if (moveArticlesToNewParagraph.Count > 0)
			{
				WebParagraphCollection targetParagraphs = contextArticle.Container.Paragraphs;

				WebParagraph afterParagraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, ContainerID = moveArticlesToNewParagraph.First().ContainerID, EditingMode = moveArticlesToNewParagraph.First().EditingMode };
				targetParagraphs.InsertAfter(paragraph, afterParagraph);
				WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(targetParagraphs, afterParagraph);

				WebParagraphColumn afterParagraphColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, ContainerID = afterParagraph.ContainerID, Paragraph = afterParagraph, EditingMode = afterParagraph.EditingMode };
				afterParagraphColumn.Store();

				foreach (var articleToMove in moveArticlesToNewParagraph)
				{
					articleToMove.ContainerID = afterParagraph.ContainerID;
					articleToMove.ParagraphID = afterParagraph.ID;
					articleToMove.ParagraphColumnID = afterParagraphColumn.ID;

					articleToMove.Store();
				}
			}
		}

		/// <summary>
		/// Adds a new column to the left or right of the context column and places the article in
		/// it. The column CSS from addInformation is applied only when it is non-empty.
		/// </summary>
		private static void doInsertToColumnLeftOrRight(WebArticle article, ArticleAddInformation addInformation, WebParagraph paragraph, List<WebParagraphColumn> columns)
		{
			var columnForNewArticle = columns.First(x => x.ID == addInformation.ContextID);
			WebParagraphColumn newColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, ContainerID = paragraph.ContainerID, Paragraph = paragraph, EditingMode = article.EditingMode };

			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
				newColumn.InlineCss = addInformation.ColumnInlineCss;

			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
				newColumn.CssClass = addInformation.ColumnCssClass;

			if (columnForNewArticle == null)
			{
				columns.Add(newColumn);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Right:
						columns.InsertAfter(columnForNewArticle, newColumn);
						break;

					case ArticleAddDirection.Left:
						columns.InsertBefore(columnForNewArticle, newColumn);
						break;

					default:
						throw new ZpMainException(string.Format("Unexpected add direction '{0}' for column addition.", addInformation.Direction));
				}
			}

			// Uses the same renumbering as for articles: changed columns store only their
			// position, queued; the new column gets a full Store exactly once, tracked by
			// selfStored.
			bool selfStored = false;

			int position = 0;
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
							x.StoreOrderPosition(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.EnqueueIfAllThreadsAreBusy });
						}
					}

					position++;
				});

			if (!selfStored)
				newColumn.Store();

			// The article is attached by object reference to the paragraph and the new column, and
			// takes the paragraph's container ID.
			article.ContainerID = paragraph.ContainerID;
			article.Paragraph = paragraph;
			article.ParagraphColumn = newColumn;

			doStore(article);
		}

		/// <summary>
		/// Adds a new container above or below the context container (ContextID is a container ID),
		/// holding one empty paragraph and one column for the article.
		/// </summary>
		private static void insertArticleToContainer(WebArticle article, ArticleAddInformation addInformation)
		{
			var containers = addInformation.WebProject.ContainerManager.GetContainersForPageAndArea(addInformation.Page.ID, addInformation.AreaName);

			// An area with no containers throws, with page, area and context values attached in
			// the exception's Data.
			if (containers.Count <= 0)
			{
				var zmex = new ZpMainException("Keine Container für Seite '" + addInformation.Page.TitleOrName + "' und Bereich '" + addInformation.AreaName + "' gefunden.");
				zmex.Data["Page ID"] = addInformation.Page.ID;
				zmex.Data["Area name"] = addInformation.AreaName;
				zmex.Data["Context article ID"] = addInformation.ContextArticleID;
				zmex.Data["Context ID"] = addInformation.ContextID;
				zmex.Data["Context"] = addInformation.Context;

				throw zmex;
			}

			// If no container matches ContextID, the new container is appended at the end.
			var contextContainer = containers.FirstOrDefault(x => x.ID == addInformation.ContextID);

			var newContainer = new WebContainer(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, EditingMode = article.EditingMode };

			if (contextContainer == null)
			{
				containers.Add(newContainer);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						containers.InsertBefore(contextContainer, newContainer);
						break;

					case ArticleAddDirection.Bottom:
						containers.InsertAfter(contextContainer, newContainer);
						break;

					default:
						throw new ZpMainException(string.Format("Unexpected add direction '{0}' for container addition.", addInformation.Direction));
				}
			}

			// Brings the container list's order positions in line after the insert.
			containers.EnsureContainersOrderPositionForNewContainer(newContainer);

			// Added an empty paragraph (line) and an empty column

			WebParagraph newParagraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, ContainerID = newContainer.ID, EditingMode = article.EditingMode };

			// The column CSS values are applied to the new paragraph as well as to its column.
			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
				newParagraph.InlineCss = addInformation.ColumnInlineCss;

			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
				newParagraph.CssClass = addInformation.ColumnCssClass;

			newParagraph.Store();

			WebParagraphColumn newColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = newParagraph, ContainerID = newParagraph.ContainerID, EditingMode = article.EditingMode };

			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
				newColumn.InlineCss = addInformation.ColumnInlineCss;

			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
				newColumn.CssClass = addInformation.ColumnCssClass;

			newColumn.Store();

			article.Container = newContainer;
			article.Paragraph = newParagraph;
			article.ParagraphColumn = newColumn;

			doStore(article);
		}

		/// <summary>
		/// Adds a new paragraph above or below the context paragraph (ContextID is a paragraph ID)
		/// inside that paragraph's container, with one new column for the article.
		/// </summary>
		private static void insertArticleToParagraph(WebArticle article, ArticleAddInformation addInformation)
		{
			if (addInformation.Context != ArticleAddContext.Paragraph)
				throw new ArgumentOutOfRangeException("Context", addInformation.Context, null);

			var contextParagraph = article.WebProject.ParagraphManager.GetParagraphByID(addInformation.ContextID);
			var container = contextParagraph.Container;
			var paragraphs = container.Paragraphs;

			// A container without paragraphs throws, with page, area and context values attached
			// in the exception's Data.
			if (paragraphs.Count <= 0)
			{
				var zmex = new ZpMainException("Keine Reihen für Seite '" + addInformation.Page.TitleOrName + "' und Bereich '" + addInformation.AreaName + "' gefunden.");
				zmex.Data["Page ID"] = addInformation.Page.ID;
				zmex.Data["Area name"] = addInformation.AreaName;
				zmex.Data["Context article ID"] = addInformation.ContextArticleID;
				zmex.Data["Context ID"] = addInformation.ContextID;
				zmex.Data["Context"] = addInformation.Context;

				throw zmex;
			}

			var targetParagraph = paragraphs.First(x => x.ID == addInformation.ContextID);

			var newParagraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Container = container, EditingMode = article.EditingMode };

			if (targetParagraph == null)
			{
				paragraphs.Add(newParagraph);
				newParagraph.ContainerID = paragraphs.First().ContainerID;
			}
			else
			{
				// The new paragraph is placed in the same container as the target paragraph.
				newParagraph.ContainerID = targetParagraph.ContainerID;

				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						paragraphs.InsertBefore(targetParagraph, newParagraph);
						break;

					case ArticleAddDirection.Bottom:
						paragraphs.InsertAfter(targetParagraph, newParagraph);
						break;

					default:
						throw new ZpMainException(string.Format("Unexpected add direction '{0}' for paragraph addition.", addInformation.Direction));
				}
			}

			// Adjusts paragraph order positions around the new paragraph before its column is
			// built.
			paragraphs.EnsureParagraphsOrderPositionForNewParagraph(newParagraph);

			// Added an empty column

			WebParagraphColumn newColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = newParagraph, ContainerID = newParagraph.ContainerID, EditingMode = article.EditingMode };

			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
				newColumn.InlineCss = addInformation.ColumnInlineCss;

			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
				newColumn.CssClass = addInformation.ColumnCssClass;

			newColumn.Store();

			// The article is attached to the new paragraph and column and saved with full doStore
			// handling.
			article.ContainerID = newParagraph.ContainerID;
			article.Paragraph = newParagraph;
			article.ParagraphColumn = newColumn;

			doStore(article);
		}

		/// <summary>
		/// Builds a fresh container, paragraph and column and places the article in the column.
		/// Each level is stored before the level below it is stored, so a parent exists in storage
		/// before any child that points to it.
		/// </summary>
		private static void insertArticleToArea(WebArticle article, ArticleAddInformation addInformation)
		{
			WebContainer container = new WebContainer(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, EditingMode = article.EditingMode };
			container.Store();

			WebParagraph paragraph = new WebParagraph(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Container = container, EditingMode = article.EditingMode };
			paragraph.Store();

			WebParagraphColumn paragraphColumn = new WebParagraphColumn(addInformation.WebProject) { AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Container = container, Paragraph = paragraph, EditingMode = article.EditingMode };

			if (!string.IsNullOrEmpty(addInformation.ColumnInlineCss))
				paragraphColumn.InlineCss = addInformation.ColumnInlineCss;

			if (!string.IsNullOrEmpty(addInformation.ColumnCssClass))
				paragraphColumn.CssClass = addInformation.ColumnCssClass;

			paragraphColumn.Store();

			article.Container = container;
			article.Paragraph = paragraph;
			article.ParagraphColumn = paragraphColumn;

			doStore(article);
		}


		/// <summary>
		/// Final save for every inserted article. Store runs first, so the page-extension check and
		/// inheritance propagation run only after the article is saved.
		/// </summary>
		private static void doStore(WebArticle article)
		{
			article.Store();

			// If we are changing the container and page of an item, we maybe want to change it's page extension to match the new page's
			WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);

			// Propagate inheritance
			article.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.ForInsert);
		}

#pragma warning restore 612,618
	}
}
