/*
 * Places a new page item into a page's layout and persists it. It can go beside an existing
 * article, at the top or bottom of a column, into a new column left or right of one, into a new
 * paragraph above or below one, or into a fresh paragraph of an area. Insert is the entry point:
 * it stamps the page and area on the item, then dispatches on the context to one private routine
 * per case. The article and column routines renumber the sibling list after inserting. Neighbours
 * get only an OrderPosition write, and the new item is stored through doStore, which also notifies
 * inheritance propagation.
 */
namespace NorvoFen.Main.Main.PageItemContentOperations.AddArticle
{
	#region using...

	using System;
	using System.Collections.Generic;
	using System.Linq;

	using NorvoFen.RuntimeBase.Collections;
	using NorvoFen.RuntimeBase.ThreadPooling;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Inheritance.Helper;

	#endregion

	/// <summary>
	/// See <see cref="AddArticleController"/> for more information.
	/// </summary>
	internal abstract class AddDiscreteControllerBase
	{
		#region constructor...

		/// <summary>
		/// Constructc 
		/// a new <see cref="AddDiscreteControllerBase"/> class.
		/// </summary>
		protected AddDiscreteControllerBase(ThreadPoolManager threadPoolManager)
		{
			_threadPoolManager = threadPoolManager;
		}

		#endregion

		#region fields...

		private readonly ThreadPoolManager _threadPoolManager;

		#endregion

		#region protected methods...

		/// <summary>
		/// Page and area are assigned before dispatching, so every branch later stores the item
		/// with them already set; a context outside the four handled values throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		protected void Insert(
			WebPageItem pageItem,
			AddPageItemInformation addInformation,
			bool simpleStore)
		{
			pageItem.Page = addInformation.Page;
			pageItem.AreaName = addInformation.AreaName;

			switch (addInformation.Context)
			{
				case AddPageItemContext.Article:
					insertToArticle(pageItem, addInformation);
					break;
				case AddPageItemContext.Column:
					insertToColumn(pageItem, addInformation);
					break;
				case AddPageItemContext.Paragraph:
					insertToParagraph(pageItem, addInformation);
					break;
				case AddPageItemContext.Area:
					insertToArea(pageItem, addInformation);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Here ContextID names an existing article; the new item joins that article's column,
		/// directly above it (Top) or below it (Bottom), and only those two directions are
		/// accepted.
		/// </summary>
		private static void insertToArticle(
			WebPageItem pageItem,
			AddPageItemInformation addInformation)
		{
			var article = addInformation.WebProject.PageItemManager.GetPageItemByID(
				addInformation.ContextID);
			// The modified version of the column's items is used, so the renumbering below works
			// on the list as currently edited.
			var articles = article.ParagraphColumn.GetPageItems(
				PageItemRetrieveActiveMode.ModifiedVersion);

			var position = 0;

			var selfStored = false;

			var op = articles.First(x => x.ID == addInformation.ContextID);
			if (op == null)
			{
				articles.Add(pageItem);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case AddPageItemDirection.Top:
						articles.InsertBefore(op, pageItem);
						break;
					case AddPageItemDirection.Bottom:
						articles.InsertAfter(op, pageItem);
						break;
					default:
						throw new Exception(string.Format(
							"Unexpected add direction '{0}' for article addition.",
							addInformation.Direction));
				}
			}

			// The parent IDs are copied before the renumbering loop, because that loop may already
			// store the new item and must persist it with its column.
			pageItem.ParagraphID = article.ParagraphID;
			pageItem.ParagraphColumnID = article.ParagraphColumnID;

			// Renumbers items by list index. Example: A(0), B(1) with X inserted after A gives A,
			// X, B; A keeps 0, X is set to 1 and fully stored, B becomes 2 and only its position
			// is written.
			articles.ForEach(
				x =>
					{
						if (x.OrderPosition != position)
						{
							x.OrderPosition = position;

							if (x.ID == pageItem.ID)
							{
								selfStored = true;
								doStore(pageItem);
							}
							else
							{
								x.StoreOrderPosition(null, null);
							}
						}
						++position;
					});

			// If the new item's OrderPosition already matched its index, the loop never stored it,
			// so it is stored here; this way it is stored exactly once.
			if (!selfStored)
			{
				doStore(pageItem);
			}
		}

		/// <summary>
		/// ContextID names a column here; Top and Bottom add the item to that column's item list,
		/// while Left and Right create a new sibling column for it.
		/// </summary>
		private static void insertToColumn(
			WebPageItem pageItem,
			AddPageItemInformation addInformation)
		{
			switch (addInformation.Direction)
			{
				case AddPageItemDirection.Top:
				case AddPageItemDirection.Bottom:
				{
					var webProject = addInformation.WebProject;
					var column = webProject.ParagraphManager.GetParagraphColumnByID(
						addInformation.ContextID);
					var articles = column.GetPageItems(PageItemRetrieveActiveMode.ModifiedVersion);

					switch (addInformation.Direction)
					{
						case AddPageItemDirection.Top:
							// Top inserts before the current first item and Bottom after the
							// current last one, so the item lands at the column's start or end.
							articles.InsertBefore(articles.FirstOrDefault(), pageItem);
							break;
						case AddPageItemDirection.Bottom:
							articles.InsertAfter(articles.LastOrDefault(), pageItem);
							break;
						default:
							throw new Exception(string.Format(
								"Unexpected add direction '{0}' for column addition.",
								addInformation.Direction));
					}

					pageItem.ParagraphID = column.ParagraphID;
					pageItem.ParagraphColumnID = column.ID;

					var position = 0;
					var selfStored = false;

					// Same renumbering as in insertToArticle: only changed positions are written,
					// and the new item is stored through doStore at most once inside the loop.
					articles.ForEach(
						x =>
						{
							if (x.OrderPosition != position)
							{
								x.OrderPosition = position;

								if (x.ID == pageItem.ID)
								{
									selfStored = true;
									doStore(pageItem);
								}
								else
								{
									x.StoreOrderPosition(null, null);
								}
							}
							++position;
						});

					if (!selfStored)
					{
						doStore(pageItem);
					}

					break;
				}
				case AddPageItemDirection.Right:
				case AddPageItemDirection.Left:
				{
					var webProject = addInformation.WebProject;
					var column = webProject.ParagraphManager.GetParagraphColumnByID(
						addInformation.ContextID);
					var paragraph = column.Paragraph;
					var columns = column.Paragraph.Columns;

					// Only a paragraph with a single column holding more than one article is split
					// first, so the context article ends up alone in its paragraph before a column
					// is added beside it.
					if (columns.Count == 1)
					{
						var articles = column.GetPageItems(PageItemRetrieveActiveMode.ModifiedVersion);

						if (articles.Count > 1)
						{
							// take all left and right columns and articles and move it outside the
							// paragraph
							doSplitOneColumnArticlesIntoParagraphs(addInformation, paragraph);
						}
					}

					doInsertToColumnLeftOrRight(pageItem, addInformation, paragraph, columns);
					break;
				}
				default:
					throw new Exception(string.Format(
						"Unexpected add direction '{0}' for column addition.",
						addInformation.Direction));
			}
		}

		/// <summary>
		/// ContextArticleID selects the article to keep; the helper fills the articles that come
		/// before and after it, and each non-empty group is moved into a new one-column paragraph
		/// placed above or below the original paragraph.
		/// </summary>
		private static void doSplitOneColumnArticlesIntoParagraphs(
			AddPageItemInformation addInformation,
			WebParagraph paragraph)
		{
			var webProject = addInformation.WebProject;
			var article = webProject.PageItemManager.GetPageItemByID(
				addInformation.ContextArticleID);

			var articlesBefore = new WebPageItemCollection();
			var articlesAfter = new WebPageItemCollection();

			WebPageItemParagraphHelper.GetArticlesBeforeAndAfterInColumn(
				article,
				ref articlesBefore,
				ref articlesAfter);

			if (articlesBefore.Count > 0)
			{
				// make a new WebParagraph with WebParagraphColumn
				var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(
					addInformation.Page.ID,
					addInformation.AreaName);

				var newParagraph = new WebParagraph(addInformation.WebProject)
					{
						AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page
					};
				// Inserting before the original paragraph and then renumbering makes the moved
				// articles appear above the paragraph that keeps the context article.
				paragraphs.InsertBefore(paragraph, newParagraph);
				WebPageItemParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, newParagraph);

				var newColumn = new WebParagraphColumn(addInformation.WebProject)
					{
						AreaName = addInformation.AreaName,
						OrderPosition = 0,
						Page = addInformation.Page,
						Paragraph = newParagraph
					};
				// The column is stored before the articles are re-parented, since the loop below
				// copies newColumn.ID into each article.
				newColumn.Store();

				// store the new column ID with the paragraph before articles
				foreach (var paragraphBeforeArticle in articlesBefore)
				{
					paragraphBeforeArticle.ParagraphID = newParagraph.ID;
					paragraphBeforeArticle.ParagraphColumnID = newColumn.ID;
					paragraphBeforeArticle.Store();
				}
			}

			if (articlesAfter.Count > 0)
			{
				// make a new WebParagraph with WebParagraphColumn
				var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(
					addInformation.Page.ID,
					addInformation.AreaName);

				var newParagraph = new WebParagraph(addInformation.WebProject)
					{
						AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page
					};
				// The mirror case: articles after the context article go into a paragraph placed
				// directly below the original one.
				paragraphs.InsertAfter(paragraph, newParagraph);
				WebPageItemParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, newParagraph);

				var newColumn = new WebParagraphColumn(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName,
					OrderPosition = 0,
					Page = addInformation.Page,
					Paragraph = newParagraph
				};
				newColumn.Store();

				// store the new column ID with the paragraph after articles
				foreach (var paragraphBeforeArticle in articlesAfter)
				{
					paragraphBeforeArticle.ParagraphID = newParagraph.ID;
					paragraphBeforeArticle.ParagraphColumnID = newColumn.ID;
					paragraphBeforeArticle.Store();
				}
			}
		}

		/// <summary>
		/// Creates a column in the same paragraph on the chosen side of the context column,
		/// renumbers all columns of the paragraph, then moves the page item into the new column.
		/// </summary>
		private static void doInsertToColumnLeftOrRight(
			WebPageItem pageItem,
			AddPageItemInformation addInformation,
			WebParagraph paragraph,
			List<WebParagraphColumn> columns)
		{
			var column = columns.First(x => x.ID == addInformation.ContextID);
			var newColumn = new WebParagraphColumn(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page, Paragraph = paragraph
				};

			if (column == null)
			{
				columns.Add(newColumn);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case AddPageItemDirection.Left:
						columns.InsertBefore(column, newColumn);
						break;
					case AddPageItemDirection.Right:
						columns.InsertAfter(column, newColumn);
						break;
					default:
						throw new Exception(string.Format(
							"Unexpected add direction '{0}' for column addition.",
							addInformation.Direction));
				}
			}

			var position = 0;
			var selfStored = false;

			// Columns are renumbered like articles: changed neighbours write only their position,
			// and the new column gets a full Store, inside the loop or after it.
			columns.ForEach(
				x =>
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
							x.StoreOrderPosition(null, null);
						}
					}
					++position;
				});

			if (!selfStored)
			{
				newColumn.Store();
			}

			// The item is linked to the column only after the column has been stored, so doStore
			// persists it with the new parent.
			pageItem.Paragraph = paragraph;
			pageItem.ParagraphColumn = newColumn;
			doStore(pageItem);
		}

		/// <summary>
		/// ContextID names a paragraph of the same page and area; a new paragraph with one column
		/// is placed above (Top) or below (Bottom) it to hold the item.
		/// </summary>
		private static void insertToParagraph(
			WebPageItem pageItem,
			AddPageItemInformation addInformation)
		{
			var paragraphs = addInformation.WebProject.ParagraphManager.GetParagraphsForPageAndArea(
				addInformation.Page.ID,
				addInformation.AreaName);

			var paragraph = paragraphs.First(x => x.ID == addInformation.ContextID);
			var newParagraph = new WebParagraph(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page
				};

			if (paragraph == null)
			{
				paragraphs.Add(newParagraph);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case AddPageItemDirection.Top:
						paragraphs.InsertBefore(paragraph, newParagraph);
						break;
					case AddPageItemDirection.Bottom:
						paragraphs.InsertAfter(paragraph, newParagraph);
						break;
					default:
						throw new Exception(string.Format(
							"Unexpected add direction '{0}' for paragraph addition.",
							addInformation.Direction));
				}
			}

			// Renumbering happens after the list has its final order so that the new paragraph's
			// position reflects where it was inserted.
			WebPageItemParagraphHelper.EnsureParagraphsOrderPositionForNewParagraph(paragraphs, newParagraph);

			var column = new WebParagraphColumn(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName,
					OrderPosition = 0,
					Page = addInformation.Page,
					Paragraph = newParagraph
				};
			column.Store();

			pageItem.Paragraph = newParagraph;
			pageItem.ParagraphColumn = column;
			doStore(pageItem);
		}

		/// <summary>
		/// No sibling lookup or renumbering: the item gets a brand new paragraph and column, both
		/// with OrderPosition 0.
		/// </summary>
		private static void insertToArea(
			WebPageItem pageItem,
			AddPageItemInformation addInformation)
		{
			var newParagraph = new WebParagraph(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName, OrderPosition = 0, Page = addInformation.Page
				};
			// Objects are stored parent first: the paragraph, then the column that references it,
			// then the page item that references both.
			newParagraph.Store();

			var column = new WebParagraphColumn(addInformation.WebProject)
				{
					AreaName = addInformation.AreaName,
					OrderPosition = 0,
					Page = addInformation.Page,
					Paragraph = newParagraph
				};
			column.Store();

			pageItem.Paragraph = newParagraph;
			pageItem.ParagraphColumn = column;
			doStore(pageItem);
		}

		/// <summary>
		/// Every full store of the new item in this class goes through here, so inheritance
		/// propagation is notified right after each write, with the has-tree state preserved.
		/// </summary>
		private static void doStore(WebPageItem pageItem)
		{
			pageItem.Store();

			pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(
				pageItem,
				InheritancePageItemNotifyMode.PreserveHasTree);
		}

		#endregion
	}
}
