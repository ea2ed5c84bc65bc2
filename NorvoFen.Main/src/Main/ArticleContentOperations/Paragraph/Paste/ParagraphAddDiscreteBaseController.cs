/*
 * Places a set of paragraphs into a page area at a position taken from ParagraphAddInformation,
 * then persists them. Insert sets the area, the page and a zero order position on each paragraph.
 * It then dispatches on the add context: next to an anchor paragraph, at the top or bottom of a
 * container, or into an area that gets a new container if it has none. Every branch ends by
 * storing its paragraphs through doStore. doStore copies the area, page and container onto columns
 * and their articles and sends inheritance notifications for each article.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;

namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste
{
	/// <summary>
	/// Holds only static helpers; ParagraphPasteController derives from it and calls Insert after
	/// it has resolved the target and prepared the paragraphs.
	/// </summary>
	internal abstract class ParagraphAddDiscreteBaseController
	{
		protected static void Insert(IList<WebParagraph> paragraphs, ParagraphAddInformation addInformation)
		{
			paragraphs.ForEach(p =>
				                       {
					                       p.AreaName = addInformation.AreaName;
					                       p.Page = addInformation.Page;
					                       // Resetting the position lets the ordering helper in
					                       // the container and paragraph branches place the
					                       // incoming paragraphs; the area branch leaves it at
					                       // zero.
					                       p.OrderPosition = 0;

					                       if (p.ContainerID <= 0 && addInformation.Container != null)
					                       {
						                       p.Container = addInformation.Container;
					                       }
				                       });

            switch (addInformation.Context)
			{
				case ArticleAddContext.Paragraph:
					insertToParagraph(paragraphs, addInformation);
					break;
				case ArticleAddContext.Container:
					insertToContainer(paragraphs, addInformation);
					break;
				case ArticleAddContext.Area:
					insertToArea(paragraphs, addInformation);
					break;
				default:
					// Any context other than the three handled ones is rejected before anything is
					// stored.
					throw new ArgumentOutOfRangeException(nameof(addInformation.Context), addInformation.Context, null);
			}
		}

		private static void insertToContainer(IEnumerable<WebParagraph> paragraphsToInsert, ParagraphAddInformation addInformation)
		{
			var paragraphs = paragraphsToInsert.ToList();

			// Container
			paragraphs.ForEach(p =>
				                       {
					                       p.AreaName = addInformation.AreaName;
					                       p.Page = addInformation.Page;
					                       p.Container = addInformation.Container;
				                       });

			var container = addInformation.Container;
			// The exception data carries the page, area, context ID, context and direction, so the
			// failed target can be identified.
			if (container == null)
			{
				var ex = new ZpMainException("Kein Container für Seite '" + addInformation.Page.TitleOrName + "' und Bereich '" + addInformation.AreaName + "' gefunden.");
				ex.Data["Page ID"] = addInformation.Page.ID;
				ex.Data["Area name"] = addInformation.AreaName;
				ex.Data["Context ID"] = addInformation.ContextID;
				ex.Data["Context"] = addInformation.Context;
				ex.Data["Direction"] = addInformation.Direction;
				throw ex;
			}

			var paras = container.Paragraphs;

			// An empty container takes the paragraphs as they are, because there is no first or
			// last paragraph to anchor Top or Bottom against.
			if (paras.None())
			{
				paras.AddRange(paragraphs);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						// Top puts the whole batch ahead of the current first paragraph, and
						// Bottom puts it after the current last one.
						paras.InsertBefore(paras.First(), paragraphs);
						break;
					case ArticleAddDirection.Bottom:
						paras.InsertAfter(paras.Last(), paragraphs);
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(addInformation.Direction), addInformation.Direction, null);
				}
			}

			// Called after the merge so it sees the final sequence, in which the incoming
			// paragraphs still carry the zero order position set by Insert.
			WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraphs(paras, paras);

			// Stores every paragraph of the container, not only the inserted ones, so any position
			// the helper changed on an existing paragraph is persisted as well.
			paras.ForEach(doStore);
		}

		private static void insertToParagraph(IEnumerable<WebParagraph> paragraphsToInsert, ParagraphAddInformation addInformation)
		{
			var paragraphsToInsertList = paragraphsToInsert.ToList();

			// Container
			paragraphsToInsertList.ForEach(p =>
				                       {
					                       p.AreaName = addInformation.AreaName;
					                       p.Page = addInformation.Page;
					                       p.Container = addInformation.Container;
				                       });

			// Drops the incoming paragraphs by ID, so moving a paragraph inside its own container
			// does not list it twice; the result is a new list, not the container's collection.
			// Example: container A, B, C with B pasted below C gives A, C and then B.
			var paragraphs = addInformation.Container.Paragraphs.Where(p => paragraphsToInsertList.All(i => p.ID != i.ID)).ToList();
			// A container that holds nothing but the pasted paragraphs also ends here, because
			// they were all filtered out above.
			if (paragraphs.Count <= 0)
			{
				var ex = new ZpMainException("Keine Reihen für Seite '" + addInformation.Page.TitleOrName + "' und Bereich '" + addInformation.AreaName + "' gefunden.");
				ex.Data["Page ID"] = addInformation.Page.ID;
				ex.Data["Area name"] = addInformation.AreaName;
				ex.Data["Context ID"] = addInformation.ContextID;
				ex.Data["Context"] = addInformation.Context;
				ex.Data["Direction"] = addInformation.Direction;
				throw ex;
			}

			var paragraph = paragraphs.FirstOrDefault(x => x.ID == addInformation.ContextID);

			// When the anchor ID is not among the remaining paragraphs, for instance because the
			// anchor is itself being moved, the batch is appended at the end.
			if (paragraph == null)
			{
				paragraphs.AddRange(paragraphsToInsertList);
			}
			else
			{
				switch (addInformation.Direction)
				{
					case ArticleAddDirection.Top:
						paragraphs.InsertBefore(paragraph, paragraphsToInsertList);
						break;
					case ArticleAddDirection.Bottom:
						paragraphs.InsertAfter(paragraph, paragraphsToInsertList);
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(addInformation.Direction), addInformation.Direction, null);
				}
			}

			WebArticleParagraphHelper.EnsureParagraphsOrderPositionForNewParagraphs(paragraphs, paragraphs);

			// Stores the remaining paragraphs together with the inserted ones, in the order of the
			// filtered list.
			paragraphs.ForEach(doStore);
		}

		private static void insertToArea(IList<WebParagraph> paragraphs, ParagraphAddInformation addInformation)
		{
			// PasteParagraph creates the container before it calls Insert, so on that path this
			// branch is skipped. Otherwise the container is built in the first paragraph's project
			// and stored before the paragraphs point to it; an empty list throws at First.
			if (addInformation.Container == null)
			{
				var container = new WebContainer(paragraphs.First().WebProject)
				               {
					               AreaName = addInformation.AreaName,
					               Page = addInformation.Page
				               };
				container.Store();

				addInformation.Container = container;
			}

			paragraphs.ForEach(p =>
				                       {
					                       p.AreaName = addInformation.AreaName;
					                       p.Page = addInformation.Page;
					                       p.Container = addInformation.Container;
				                       });

			// No ordering helper runs here, so each paragraph keeps the zero order position set by
			// Insert.
			paragraphs.ForEach(doStore);
		}

		private static void doStore(WebParagraph paragraph)
		{
			// The paragraph is stored first; ensureAreasSet then compares its columns against the
			// paragraph's area, page ID and container ID.
			paragraph.Store();
			ensureAreasSet(paragraph);
			paragraph.GetArticles().ForEach(article =>
				                                        {
					                                        // Runs for each article of the paragraph once
					                                        // ensureAreasSet has realigned the columns and their
					                                        // articles.
					                                        WebArticleManager.CheckChangePageExtensionToMatchItemTemplate(article);
					                                        // inheritances must be notified articles here, because a CUT does not call the inheritance manager.
					                                        paragraph.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.Inserted);
				                                        });
		}

		/// <summary>
		/// Copies the area, page and container from the paragraph to each column, then from each
		/// column to its articles. An item is stored only when one of its values differs, and null
		/// column or article collections are skipped.
		/// </summary>
		private static void ensureAreasSet(WebParagraph paragraph)
		{
			paragraph.Columns?.ForEach(col =>
				                           {
					                           if (col.AreaName != paragraph.AreaName || col.PageID != paragraph.PageID ||
					                               col.ContainerID != paragraph.ContainerID)
					                           {
						                           col.AreaName = paragraph.AreaName;
						                           col.PageID = paragraph.PageID;
						                           col.ContainerID = paragraph.ContainerID;
						                           col.Store();
					                           }

					                           col.GetArticles()?.ForEach(a =>
						                                                  {
							                                                  if (a.AreaName != col.AreaName || a.PageID != col.PageID ||
							                                                      a.ContainerID != col.ContainerID)
							                                                  {
								                                                  a.AreaName = col.AreaName;
								                                                  a.PageID = col.PageID;
								                                                  a.ContainerID = col.ContainerID;
								                                                  a.Store();
							                                                  }
						                                                  });
				                           });
		}
	}
}
