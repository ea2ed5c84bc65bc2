/*
 * Builds a recycler entry from the database just before an element is deleted. newItem records
 * where the element stood. addRows copies every row of a table whose given column matches, and
 * save counts the children, picks a name and writes the entry through RecyclerController. Each
 * overload adds its element's own row first and then the rows inside it, parent tables before
 * child tables, which is the order the restorer inserts them in. A page is collected with all its
 * content and, recursively, its subpages. For an image asset, the file is copied into the entry's
 * folder afterwards and the entry is written again.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing
{
	using System;
	using System.Collections.Generic;
	using ZetaLongPaths;
	using System.Data;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

	/// <summary>
	/// Told about an element just before it is deleted: saves its rows (with those of everything
	/// inside it) as a new recycler entry. The flag marks the element the user deleted himself;
	/// elements removed along with it are saved too but listed only when all entries are shown.
	/// (The article's forceNoJournalize and the others' removing/forceNoJournalize all set that flag.)
	/// </summary>
	public class RecyclerItemDeletionNotifier
	{
		/// <summary>Asset files up to this size are kept in the entry; larger ones are not.</summary>
		public const long MaxAssetFileSize = 10 * 1024 * 1024;

		private readonly WebProject _project;

		public RecyclerItemDeletionNotifier(WebProject project)
		{
			_project = project;
		}

		public void NotifyAboutToDelete(WebArticle article, bool forceNoJournalize = false)
		{
			// An article entry holds only its own PageItem row; its container, paragraph and
			// column are kept only as parent IDs.
			var item = newItem(DeletedItemType.Article, forceNoJournalize, article.Name, article.PageID, article.AreaName);
			item.ParentContainerID = article.ContainerID;
			item.ParentParagraphID = article.ParagraphID;
			item.ParentColumnID = article.ParagraphColumnID;
			addRows(item, @"PageItem", @"ID", article.ID);
			save(item);
		}

		public void NotifyAboutToDelete(WebParagraphColumn column, bool removing = false, bool forceNoJournalize = false)
		{
			var item = newItem(DeletedItemType.ParagraphColumn, removing || forceNoJournalize, null, column.PageID, column.AreaName);
			item.ParentContainerID = column.ContainerID;
			item.ParentParagraphID = column.ParagraphID;
			addRows(item, @"ParagraphColumn", @"ID", column.ID);
			// The column's articles are found by their ParagraphColumnID.
			addRows(item, @"PageItem", @"ParagraphColumnID", column.ID);
			save(item);
		}

		public void NotifyAboutToDelete(WebParagraph paragraph, bool removing = false, bool forceNoJournalize = false)
		{
			var item = newItem(DeletedItemType.Paragraph, removing || forceNoJournalize, null, paragraph.PageID, paragraph.AreaName);
			item.ParentContainerID = paragraph.ContainerID;
			addRows(item, @"Paragraph", @"ID", paragraph.ID);
			// The paragraph's columns and articles are found by their ParagraphID.
			addRows(item, @"ParagraphColumn", @"ParagraphID", paragraph.ID);
			addRows(item, @"PageItem", @"ParagraphID", paragraph.ID);
			save(item);
		}

		public void NotifyAboutToDelete(WebContainer container, bool removing = false, bool forceNoJournalize = false)
		{
			var item = newItem(DeletedItemType.Container, removing || forceNoJournalize, null, container.PageID, container.AreaName);
			addRows(item, @"Container", @"ID", container.ID);
			// Everything inside the container is found by ContainerID in each content table.
			addRows(item, @"Paragraph", @"ContainerID", container.ID);
			addRows(item, @"ParagraphColumn", @"ContainerID", container.ID);
			addRows(item, @"PageItem", @"ContainerID", container.ID);
			save(item);
		}

		public void NotifyAboutToDelete(WebPage page, bool removing = false)
		{
			// The parent page is kept as ParentPageID, so the restorer can tell whether the page
			// goes back under its old parent.
			var item = newItem(DeletedItemType.Page, removing, page.TitleOrName, page.ParentID, null);
			addPageRows(item, page.ID);
			save(item);
		}

		public void NotifyAboutToDelete(WebImageAsset asset, bool removing = false)
		{
			var item = newItem(DeletedItemType.ImageAsset, removing, asset.Name, 0, null);
			item.ParentCategoryID = asset.CategoryID;
			item.Hierarchy = asset.Category?.Name;
			addRows(item, @"Asset", @"ID", asset.ID);
			// The entry is saved first so that its folder exists to copy into. It is then saved
			// again into the same folder with AssetFileName set. A missing file, or one larger
			// than 10 MiB, leaves AssetFileName null, and only the row is kept.
			var file = string.IsNullOrEmpty(asset.FileName) ? null : _project.BaseFolderPath.CombineFile(asset.FileName);
			var folder = save(item);
			if (file != null && file.Exists && file.Length <= MaxAssetFileSize)
			{
				item.AssetFileName = file.Name;
				file.CopyTo(folder.CombineFile(file.Name), true);
				new RecyclerController(_project).Save(item, folder);
			}
		}

		private RecyclerDeletedItemModel newItem(DeletedItemType type, bool isExplicit, string name, int pageID, string areaName)
		{
			// Hierarchy is the title of the page the element sat on; a pageID of 0, as for assets,
			// leaves it null.
			var page = pageID > 0 ? _project.PageManager.GetPageByID(pageID) : null;
			var now = DateTime.Now;
			return new RecyclerDeletedItemModel
			{
				ID = now.Ticks,
				Type = type,
				CreatedAt = now,
				IsExplicit = isExplicit,
				UserReadableName = name,
				ParentPageID = pageID,
				ParentAreaName = areaName,
				Context = areaName,
				Hierarchy = page?.TitleOrName
			};
		}

		/// <summary>
		/// Depth first: a page's own rows are added before its subpages', so the first Page row is
		/// the deleted page, and each parent page is stored before its children.
		/// </summary>
		private void addPageRows(RecyclerDeletedItemModel item, int pageID)
		{
			addRows(item, @"Page", @"ID", pageID);
			foreach (var table in new[] { @"Container", @"Paragraph", @"ParagraphColumn", @"PageItem" })
			{
				addRows(item, table, @"PageID", pageID);
			}

			foreach (DataRow row in _project.Querier.ExecuteTable(@"SELECT [ID] FROM [Page] WHERE [ParentID]=@ID",
				         new Dictionary<string, object> { { @"@ID", pageID } }).Rows)
			{
				addPageRows(item, Convert.ToInt32(row[@"ID"]));
			}
		}

		/// <summary>Adds the rows of a table whose column has the given value (table and column are fixed names).</summary>
		private void addRows(RecyclerDeletedItemModel item, string table, string column, int value)
		{
			var data = _project.Querier.ExecuteTable(@"SELECT * FROM [" + table + @"] WHERE [" + column + @"]=@Value",
				new Dictionary<string, object> { { @"@Value", value } });
			if (!item.Rows.TryGetValue(table, out var rows))
			{
				item.Rows[table] = rows = new List<Dictionary<string, object>>();
			}

			foreach (DataRow row in data.Rows)
			{
				// A row whose ID is already in the entry is not added a second time.
				if (rows.Any(r => Convert.ToInt64(r[@"ID"]) == Convert.ToInt64(row[@"ID"])))
				{
					continue;
				}

				// DBNull becomes null, so the row is written as plain JSON values.
				rows.Add(data.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c] == DBNull.Value ? null : row[c]));
			}
		}

		private ZlpDirectoryInfo save(RecyclerDeletedItemModel item)
		{
			// Every row except the element's own counts as a child. Example: a paragraph with 2
			// columns and 3 articles has 6 rows, so 5 children; empty Rows gives 0, not -1.
			item.ChildElementCount = Math.Max(0, item.Rows.Values.Sum(r => r.Count) - 1);
			if (string.IsNullOrEmpty(item.UserReadableName))
			{
				// Without a name, the first non-empty article Name among the rows is used, or null
				// when there is none.
				item.UserReadableName = item.Rows.TryGetValue(@"PageItem", out var articles)
					? articles.Select(a => a.TryGetValue(@"Name", out var n) ? n as string : null).FirstOrDefault(n => !string.IsNullOrEmpty(n))
					: null;
			}

			return new RecyclerController(_project).Save(item, null);
		}
	}
}
