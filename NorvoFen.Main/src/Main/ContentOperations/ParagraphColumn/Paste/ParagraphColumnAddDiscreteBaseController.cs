/*
 * Places added or pasted paragraph columns in one of three ways: beside an existing column, at the
 * top or bottom of an existing paragraph, or in a new paragraph inside an area. Insert sets the
 * area and page on every column and then chooses a path based on the add context. Each path sets
 * the paragraph and container IDs on the columns and stores them through doStore. doStore also
 * moves each column's articles onto that column's area, page and container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using MoreLinq;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Add;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste {
	internal abstract class ParagraphColumnAddDiscreteBaseController {
		/// <summary>
		/// OrderPosition is reset to 0 before placement. The column and paragraph paths then
		/// recompute order over the whole sibling list, while the area path leaves it at 0. Returns
		/// a paragraph, or a container for the area context.
		/// </summary>
		protected static WebEntityBase Insert([NotNull] IList<WebParagraphColumn> paragraphColumns, [NotNull] ParagraphColumnAddInformation addInformation) {
			paragraphColumns.ForEach(p => {
				p.AreaName = addInformation.AreaName;
				p.Page = addInformation.Page;
				p.OrderPosition = 0;
			});

			// Any context other than Paragraph, Column or Area throws ArgumentOutOfRangeException.
			WebEntityBase result = addInformation.Context switch {
				ArticleAddContext.Paragraph => insertToParagraph(paragraphColumns, addInformation),
				ArticleAddContext.Column => insertToParagraphColumn(paragraphColumns, addInformation),
				ArticleAddContext.Area => insertToArea(paragraphColumns, addInformation),
				_ => throw new ArgumentOutOfRangeException("Context", addInformation.Context, "Kontext nicht zulässig.")
			};
			return result;
		}

		private static WebParagraph insertToParagraphColumn([NotNull][ItemNotNull] IEnumerable<WebParagraphColumn> paragraphColumnsToInsert, [NotNull] ParagraphColumnAddInformation addInformation) {
			var addToParagraphColumn = addInformation.WebProject.ParagraphColumnManager.GetParagraphColumnByID(addInformation.ContextID);
			var refParagraph = addToParagraphColumn?.Paragraph;
			// Siblings are the paragraph's columns minus any whose ID matches an inserted column,
			// so a column moved within its own paragraph is not listed twice. ToList gives a
			// separate list for the insertions below.
			var parent = refParagraph?.Columns.Where(p => paragraphColumnsToInsert.All(i => p.ID != i.ID)).ToList() ?? new List<WebParagraphColumn>();

			// An empty sibling list throws, with the add parameters stored in Data. This includes
			// the case where the reference column was not found.
			if (parent.Count <= 0) {
				var ex = new ZpMainException($"Keine Spalten für Seite „{addInformation.Page.TitleOrName}“ und Bereich „{addInformation.AreaName}“ gefunden.") {
					Data = {
						["Page ID"] = addInformation.Page.ID,
						["Area name"] = addInformation.AreaName,
						["Context ID"] = addInformation.ContextID,
						["Context"] = addInformation.Context,
						["Direction"] = addInformation.Direction
					}
				};
				throw ex;
			}
			var refColumn = parent.FirstOrDefault(x => x.ID == addInformation.ContextID);
			// The reference column is missing from the siblings when it is itself being inserted,
			// so the columns are appended at the end instead.
			if (refColumn == null) {
				parent.AddRange(paragraphColumnsToInsert);
			}
			else {
				// Example: for siblings A, B, C with reference B, Right gives A, B, X, C and Left
				// gives A, X, B, C; Top and Bottom throw.
				switch (addInformation.Direction) {
					case ArticleAddDirection.Left:
						parent.InsertBefore(refColumn, paragraphColumnsToInsert);
						break;

					case ArticleAddDirection.Right:
						parent.InsertAfter(refColumn, paragraphColumnsToInsert);
						break;

					default:
						throw new ZpMainException($"Unexpected add direction „{addInformation.Direction}“ for paragraph column addition.");
				}
			}

			parent.EnsureParagraphColumnsOrderPositionForNewParagraphColumns();

			// Every sibling is re-parented to the reference column's container and paragraph and
			// stored, not just the inserted ones, so any order positions changed above are
			// persisted as well.
			parent.ForEach(column => {
				column.ContainerID = addToParagraphColumn?.ContainerID ?? 0;
				column.ParagraphID = addToParagraphColumn?.ParagraphID ?? 0;
				doStore(column);
			});

			return parent.First().Paragraph;
		}

		/// <summary>
		/// ContextID names a paragraph. The columns go before its first column for Top or after its
		/// last for Bottom, and simply fill it when it has no columns.
		/// </summary>
		private static WebParagraph insertToParagraph(IEnumerable<WebParagraphColumn> paragraphColumnsToInsert, [NotNull] ParagraphColumnAddInformation addInformation) {
			var refParagraph = addInformation.WebProject.ParagraphManager.GetParagraphByID(addInformation.ContextID);

			if (refParagraph == null) {
				var ex = new ZpMainException($"Keine Reihe mit ID „{addInformation.ContextID}“ für Seite „{addInformation.Page?.TitleOrName}“ und Bereich „{addInformation.AreaName}“ gefunden.") {
					Data = {
						["Page ID"] = addInformation.Page?.ID,
						["Area name"] = addInformation.AreaName,
						["Context ID"] = addInformation.ContextID,
						["Context"] = addInformation.Context,
						["Direction"] = addInformation.Direction
					}
				};
				throw ex;
			}
			var parent = refParagraph.Columns;

			if (parent.Count <= 0) {
				parent.AddRange(paragraphColumnsToInsert);
			}
			else {
				switch (addInformation.Direction) {
					case ArticleAddDirection.Top:
						parent.InsertBefore(parent.First(), paragraphColumnsToInsert);
						break;

					case ArticleAddDirection.Bottom:
						parent.InsertAfter(parent.Last(), paragraphColumnsToInsert);
						break;

					default:
						throw new ZpMainException($"Unexpected add direction „{addInformation.Direction}“ for paragraphColumn addition.");
				}
			}

			parent.EnsureParagraphColumnsOrderPositionForNewParagraphColumns();

			// These values come from the reference paragraph and overwrite the area and page that
			// Insert set.
			parent.ForEach(column => {
				column.AreaName = refParagraph.AreaName;
				column.PageID = refParagraph.PageID;
				column.ContainerID = refParagraph.ContainerID;
				column.ParagraphID = refParagraph.ID;
				doStore(column);
			});

			return refParagraph;
		}

		/// <summary>
		/// The list must not be empty, because its first column supplies the project. A supplied
		/// container is reused; otherwise a new one is stored first so its ID can be assigned.
		/// </summary>
		private static WebContainer insertToArea([NotNull][ItemNotNull] IList<WebParagraphColumn> paragraphColumns, [NotNull] ParagraphColumnAddInformation addInformation) {
			var para = new WebParagraph(paragraphColumns.First().WebProject) {
				AreaName = addInformation.AreaName,
				PageID = addInformation.Page.ID
			};

			if (para.ContainerID <= 0) {
				if (addInformation.Container != null) {
					para.ContainerID = addInformation.Container.ID;
				}
				else {
					var cont = new WebContainer(paragraphColumns.First().WebProject) {
						AreaName = addInformation.AreaName,
						PageID = addInformation.Page.ID
					};
					cont.Store();
					para.ContainerID = cont.ID;
				}
			}

			// The paragraph is stored before its ID is copied onto the columns. No order pass runs
			// on this path.
			para.Store();

			paragraphColumns.ForEach(p => {
				p.ParagraphID = para.ID;
				p.ContainerID = para.ContainerID;
			});
			paragraphColumns.ForEach(doStore);

			return para.Container;
		}

		/// <summary>
		/// Stores the column first, then aligns its articles with it, then has each article's page
		/// extension checked against its item template.
		/// </summary>
		private static void doStore(WebParagraphColumn paragraphColumn) {
			paragraphColumn.Store();

			ensureAreasSet(paragraphColumn);

			paragraphColumn.GetArticles().ForEach(WebArticleManager.CheckChangePageExtensionToMatchItemTemplate);
		}

		private static void ensureAreasSet([NotNull] WebParagraphColumn paragraphColumn) {
			paragraphColumn.GetArticles()?.ForEach(a => {
				// Only articles whose area, page or container differ from the column are changed
				// and stored.
				if (a.AreaName != paragraphColumn.AreaName || a.PageID != paragraphColumn.PageID || a.ContainerID != paragraphColumn.ContainerID) {
					a.AreaName = paragraphColumn.AreaName;
					a.PageID = paragraphColumn.PageID;
					a.ContainerID = paragraphColumn.ContainerID;
					a.Store();
				}
			});
		}
	}
}
