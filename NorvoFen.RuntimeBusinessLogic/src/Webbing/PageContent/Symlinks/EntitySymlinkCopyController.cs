/*
 * Copies one container, paragraph, column or article onto a list of pages as symlinks of it, and
 * deletes such symlinks again. MassCopyToPages first collects the pages that already hold a
 * symlink of the element, skips those, missing pages and the element's own page, and for every
 * other page makes a copy, stores it and places it before the first or after the last element of
 * the same table in the copy's area. MassRemoveFromPages goes from the element's symlinks to their
 * pages. Both look at the cancel state before each item.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>A page that did not get a symlink of the element (it shows the element already, or is gone).</summary>
	public class EntitySymlinkMassCopyToPagesNotCopiedResultItem
	{
		public int PageID { get; set; }

		public string PageName { get; set; }
	}

	public class EntitySymlinkMassCopyToPagesResult
	{
		public int AddedCount { get; set; }

		public EntitySymlinkMassCopyToPagesNotCopiedResultItem[] NotCopiedInfos { get; set; }
	}

	/// <summary>
	/// Puts symlinks of a container, paragraph, column or article on many pages at once (in the
	/// same area, first or last there) and takes them away again.
	/// </summary>
	public class EntitySymlinkCopyController
	{
		private readonly WebProject _webProject;

		public EntitySymlinkCopyController(WebProject webProject)
		{
			_webProject = webProject;
		}

		/// <summary>A symlink of the element on each page; a page that shows the element already gets none.</summary>
		public EntitySymlinkMassCopyToPagesResult MassCopyToPages(StoreInformation storeInformation, ISymlinkableEntity entity, int[] pageIDs, bool addTop)
		{
			var notCopied = new List<EntitySymlinkMassCopyToPagesNotCopiedResultItem>();
			var added = 0;
			// Grows with each copy made, so a page listed twice gets one copy: for pages {5, 5}
			// the result is AddedCount 1 with page 5 in NotCopiedInfos.
			var shownOn = new HashSet<int>(getSymlinkPageIDs(entity.SymlinkElementType, entity.ID));

			// A null list counts as empty: AddedCount 0 and an empty NotCopiedInfos.
			foreach (var pageID in pageIDs ?? new int[0])
			{
				storeInformation?.Cancelable?.CheckThrowCancel();

				var page = _webProject.PageManager.GetPageByID(pageID);
				// Three reasons to skip: the page does not exist, a symlink already stands there,
				// or the page is the element's own.
				if (page == null || shownOn.Contains(pageID) || pageID == getPageID(entity))
				{
					// PageName stays null for a page that does not exist.
					notCopied.Add(new EntitySymlinkMassCopyToPagesNotCopiedResultItem { PageID = pageID, PageName = page?.TitleOrName });
					continue;
				}

				copyToPage(storeInformation, entity, pageID, addTop);
				shownOn.Add(pageID);
				++added;
			}

			return new EntitySymlinkMassCopyToPagesResult { AddedCount = added, NotCopiedInfos = notCopied.ToArray() };
		}

		/// <summary>Deletes the symlinks of the element that stand on the pages; returns how many.</summary>
		public int MassRemoveFromPages(StoreInformation storeInformation, int elementID, SymlinkElementType elementType, int[] pageIDs)
		{
			// A null list gives an empty set, so no symlink matches and 0 is returned.
			var pages = new HashSet<int>(pageIDs ?? new int[0]);
			var removed = 0;
			foreach (var symlinkID in SymlinkStore.GetSymlinkIDs(_webProject, elementType, elementID))
			{
				storeInformation?.Cancelable?.CheckThrowCancel();

				var symlink = getEntity(elementType, symlinkID);
				// Symlinks whose element is gone, or that stand on other pages, are left alone and
				// not counted.
				if (symlink == null || !pages.Contains(getPageID(symlink)))
				{
					continue;
				}

				switch (symlink)
				{
					case WebArticle article:
						article.Delete();
						break;
					case WebContainer container:
						container.Delete();
						break;
					case WebParagraph paragraph:
						paragraph.Delete();
						break;
					case WebParagraphColumn column:
						column.Delete();
						break;
				}

				++removed;
			}

			return removed;
		}

		private void copyToPage(StoreInformation storeInformation, ISymlinkableEntity entity, int pageID, bool addTop)
		{
			switch (entity)
			{
				case WebContainer container:
					// Containers and columns are copied by PageContentCopier; the paragraph and
					// article cases below register their copies with SymlinkStore themselves.
					var containerCopy = PageContentCopier.CopyContainer(container, pageID, storeInformation, true);
					place(containerCopy, @"Container", addTop, storeInformation);
					break;
				case WebParagraph paragraph:
					var paragraphCopy = new WebParagraph(_webProject);
					paragraphCopy.CopyFrom(paragraph);
					paragraphCopy.PageID = pageID;
					// Stored before the content copy and SetTarget, as both use paragraphCopy.ID.
					paragraphCopy.Store(storeInformation);
					PageContentCopier.CopyParagraphContent(paragraph, paragraphCopy, storeInformation);
					SymlinkStore.SetTarget(_webProject, SymlinkElementType.Paragraph, paragraphCopy.ID, paragraph.ID);
					place(paragraphCopy, @"Paragraph", addTop, storeInformation);
					break;
				case WebParagraphColumn column:
					var columnCopy = PageContentCopier.CopyParagraphColumn(column, null, pageID, storeInformation, true);
					place(columnCopy, @"ParagraphColumn", addTop, storeInformation);
					break;
				case WebArticle article:
					var articleCopy = article.Clone();
					articleCopy.PageID = pageID;
					// The article copy leaves any container, paragraph and column and stands
					// directly in its page area, positioned by the PageItem table.
					articleCopy.ContainerID = 0;
					articleCopy.ParagraphID = 0;
					articleCopy.ParagraphColumnID = 0;
					articleCopy.OrderPosition = nextPosition(@"PageItem", pageID, article.AreaName, addTop);
					articleCopy.Store(storeInformation);
					SymlinkStore.SetTarget(_webProject, SymlinkElementType.Article, articleCopy.ID, article.ID);
					break;
			}
		}

		private void place(WebPageContentEntity copy, string tableName, bool addTop, StoreInformation storeInformation)
		{
			// The copy is already stored, so its own ID is left out of the MIN or MAX, where its
			// present position would otherwise count; then it is stored again.
			copy.OrderPosition = nextPosition(tableName, copy.PageID, copy.AreaName, addTop, copy.ID);
			copy.Store(storeInformation);
		}

		/// <summary>Before the first or after the last element of the table in the page's area.</summary>
		private int nextPosition(string tableName, int pageID, string areaName, bool addTop, int exceptID = 0)
		{
			// Steps one past the MIN or MAX: with positions 3 and 7 in the area, addTop gives 2,
			// otherwise 8. The table name is joined into the SQL; only fixed names are passed
			// here.
			var value = _webProject.Querier.ExecuteScalar(
				@"SELECT " + (addTop ? @"MIN" : @"MAX") + @"([OrderPosition]) FROM [" + tableName + @"] WHERE [PageID]=@PageID AND [AreaName]=@AreaName AND [ID]<>@ID",
				new Dictionary<string, object> { { @"@PageID", pageID }, { @"@AreaName", areaName }, { @"@ID", exceptID } });
			return DBHelper.ReadFieldInteger(value) + (addTop ? -1 : 1);
		}

		private IEnumerable<int> getSymlinkPageIDs(SymlinkElementType type, int targetID)
		{
			// Symlinks whose element can no longer be loaded give no page.
			return SymlinkStore.GetSymlinkIDs(_webProject, type, targetID).Select(id => getEntity(type, id)).Where(e => e != null).Select(getPageID);
		}

		private ISymlinkableEntity getEntity(SymlinkElementType type, int id)
		{
			switch (type)
			{
				case SymlinkElementType.Container:
					return _webProject.ContainerManager.GetContainerByID(id);
				case SymlinkElementType.Paragraph:
					return _webProject.ParagraphManager.GetParagraphByID(id);
				case SymlinkElementType.ParagraphColumn:
					return _webProject.ParagraphColumnManager.GetParagraphColumnByID(id);
				default:
					// Article and any other enum value go to the article manager.
					return _webProject.ArticleManager.GetArticleByID(id);
			}
		}

		private static int getPageID(ISymlinkableEntity entity)
		{
			// An entity that is neither a WebArticle nor a WebPageContentEntity fails the cast
			// with InvalidCastException.
			return entity is WebArticle article ? article.PageID : ((WebPageContentEntity) entity).PageID;
		}
	}
}
