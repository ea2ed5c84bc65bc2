/*
 * Restores a recycler entry by inserting its stored rows again, one table at a time in the fixed
 * order of _tables, so a parent row has its new ID before any row that points at it is inserted.
 * Each public Import method builds two value sets for import. The first holds columns that are
 * forced on every row; the second holds values for references that lead outside the entry, which
 * point at the new place the caller chose. import returns the new ID of the top element, and the
 * method loads that element through the matching project manager. For an asset whose file was
 * kept, the file is first copied back into the project folder.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing
{
	using System.Collections.Generic;
	using ZetaLongPaths;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

	/// <summary>
	/// Puts a recycler entry back into the project: its rows are inserted again as new rows (new
	/// IDs, the references among them carried over), placed under the parent the caller names.
	/// The entry itself stays; the caller deletes it.
	/// </summary>
	public partial class RecyclerItemDeserializationController
	{
		/// <summary>The tables in insert order and, per table, the columns that refer to another table.</summary>
		private static readonly (string Table, Dictionary<string, string> References)[] _tables =
		{
			(@"Page", new Dictionary<string, string> { { @"ParentID", @"Page" } }),
			(@"Container", new Dictionary<string, string> { { @"PageID", @"Page" } }),
			(@"Paragraph", new Dictionary<string, string> { { @"PageID", @"Page" }, { @"ContainerID", @"Container" } }),
			(@"ParagraphColumn", new Dictionary<string, string> { { @"PageID", @"Page" }, { @"ContainerID", @"Container" }, { @"ParagraphID", @"Paragraph" } }),
			(@"PageItem", new Dictionary<string, string> { { @"PageID", @"Page" }, { @"ContainerID", @"Container" }, { @"ParagraphID", @"Paragraph" }, { @"ParagraphColumnID", @"ParagraphColumn" } }),
			(@"Asset", new Dictionary<string, string>())
		};

		private readonly WebProject _project;

		public RecyclerItemDeserializationController(WebProject project)
		{
			_project = project;
		}

		/// <summary>
		/// Restores a page and its subpages below parentPage. The top page's ParentID points
		/// outside the entry, so it takes parentPage.ID from unmapped; each subpage's ParentID is
		/// mapped to its restored parent.
		/// </summary>
		public WebPage ImportPage(RecyclerDeletedItemModel item, WebPage parentPage)
		{
			// Every Page row of the entry, subpages too, gets the project folder of the new place:
			// parentPage's own ID when parentPage is a project folder, else its ProjectFolderID
			// when that is above zero, else null.
			var always = new Dictionary<string, object>
			{
				{ @"ProjectFolderID", parentPage.IsProjectFolder ? parentPage.ID : parentPage.ProjectFolderID > 0 ? parentPage.ProjectFolderID : null }
			};
			var unmapped = new Dictionary<string, object> { { @"ParentID", parentPage.ID } };
			// Pasted under another page than its own, it goes after that page's children, as a copied page does.
			var position = parentPage.ID == item.ParentPageID ? 0 : _project.PageManager.GetMaxChildPosition(parentPage) + 1;
			// import returns the ID of the first Page row, which is the deleted page itself,
			// because the notifier stores a page's row before those of its subpages.
			var page = _project.PageManager.GetPageByID(import(item, @"Page", always, unmapped));
			// Position 0 means the page goes back under its old parent and keeps the stored
			// OrderPosition. Example: if the new parent's highest child position is 4, the page
			// gets 5.
			if (position > 0)
			{
				page.OrderPosition = position;
				page.StoreOrderPosition();
			}

			return page;
		}

		public WebContainer ImportContainer(RecyclerDeletedItemModel item, WebPage page, string areaName)
		{
			// The same page and area go into both sets. PageID is forced on every row of the
			// entry, so the container's paragraphs, columns and articles all land on the target
			// page, and in the target area when one is given.
			return _project.ContainerManager.GetContainerByID(import(item, @"Container", content(page, areaName), content(page, areaName)));
		}

		public WebParagraph ImportParagraph(RecyclerDeletedItemModel item, WebPage page, string areaName, WebContainer container)
		{
			// The paragraph's ContainerID points outside the entry, so it takes the target
			// container from unmapped; with a null container it is stored as null.
			var unmapped = content(page, areaName);
			unmapped[@"ContainerID"] = container?.ID;
			return _project.ParagraphManager.GetParagraphByID(import(item, @"Paragraph", content(page, areaName), unmapped));
		}

		public WebParagraphColumn ImportColumn(RecyclerDeletedItemModel item, WebPage page, string areaName, WebParagraph paragraph)
		{
			var unmapped = content(page, areaName);
			// The column's ContainerID follows the target paragraph: that paragraph's container
			// when above zero, else null.
			unmapped[@"ContainerID"] = paragraph?.ContainerID > 0 ? paragraph.ContainerID : null;
			unmapped[@"ParagraphID"] = paragraph?.ID;
			return _project.ParagraphColumnManager.GetParagraphColumnByID(import(item, @"ParagraphColumn", content(page, areaName), unmapped));
		}

		public WebArticle ImportArticle(RecyclerDeletedItemModel item, WebPage page, string areaName, WebParagraph paragraph,
			WebParagraphColumn column)
		{
			// Each outside reference of the article takes the target container, paragraph or
			// column; a reference set to null here is stored as null.
			var unmapped = content(page, areaName);
			unmapped[@"ContainerID"] = paragraph?.ContainerID > 0 ? paragraph.ContainerID : null;
			unmapped[@"ParagraphID"] = paragraph?.ID;
			unmapped[@"ParagraphColumnID"] = column?.ID;
			return _project.ArticleManager.GetArticleByID(import(item, @"PageItem", content(page, areaName), unmapped));
		}

		public WebImageAsset ImportImageAsset(RecyclerDeletedItemModel item, WebAssetCategory category)
		{
			// importAsset restores the row and, when it was kept, the file; the manager then loads
			// the result as an image asset.
			return _project.AssetManager.GetImageAssetByID(importAsset(item, category));
		}

		public WebFileAsset ImportFileAsset(RecyclerDeletedItemModel item, WebAssetCategory category)
		{
			return _project.AssetManager.GetFileAssetByID(importAsset(item, category));
		}

		/// <summary>The page and (when named) the area for every content row.</summary>
		private static Dictionary<string, object> content(WebPage page, string areaName)
		{
			var values = new Dictionary<string, object> { { @"PageID", page.ID } };
			// Without an area name, AreaName is not in the set, so each restored row keeps its
			// stored area.
			if (areaName != null)
			{
				values[@"AreaName"] = areaName;
			}

			return values;
		}

		private int importAsset(RecyclerDeletedItemModel item, WebAssetCategory category)
		{
			// This only runs when the entry kept the file. The stored row's FileName, taken
			// relative to the project folder, is the target, and a file that already exists there
			// is left untouched.
			if (item.AssetFileName != null)
			{
				var fileName = item.Rows[@"Asset"][0][@"FileName"] as string;
				var target = _project.BaseFolderPath.CombineFile(fileName);
				if (!target.Exists)
				{
					target.Directory.Create();
					item.LoadedFromFolder.CombineFile(item.AssetFileName).CopyTo(target, true);
				}
			}

			// CategoryID replaces the stored category on the restored asset row.
			var values = new Dictionary<string, object> { { @"CategoryID", category.ID } };
			return import(item, @"Asset", values, values);
		}

		/// <summary>
		/// Inserts all rows of the entry. A reference to a row of the entry is pointed at its new
		/// row; one to a row outside the entry takes the value of <paramref name="unmapped"/>;
		/// <paramref name="always"/> columns take their value on every row.
		/// Returns the new ID of the first row of <paramref name="topTable"/>.
		/// </summary>
		private int import(RecyclerDeletedItemModel item, string topTable, IDictionary<string, object> always,
			IDictionary<string, object> unmapped)
		{
			// Maps each table name to a map from old ID to new ID. It is filled as rows are
			// inserted, so later rows can redirect their references.
			var newIDs = new Dictionary<string, Dictionary<long, long>>();
			var topID = 0;
			foreach (var (table, references) in _tables)
			{
				if (!item.Rows.TryGetValue(table, out var rows))
				{
					continue;
				}

				// The map is registered before its rows are inserted, so a subpage row can point
				// at a Page row inserted earlier in the same list.
				var map = newIDs[table] = new Dictionary<long, long>();
				foreach (var row in rows)
				{
					var parameters = new Dictionary<string, object>();
					// The old ID is left out so the database assigns a new one.
					foreach (var pair in row.Where(p => p.Key != @"ID"))
					{
						var value = pair.Value;
						// A reference to a row of this entry takes that row's new ID. Example: a
						// Paragraph row with ContainerID 12, where Container 12 was inserted again
						// as 57, gets 57.
						if (references.TryGetValue(pair.Key, out var referenced) && value != null &&
						    newIDs.TryGetValue(referenced, out var referencedMap) &&
						    referencedMap.TryGetValue(System.Convert.ToInt64(value), out var newID))
						{
							value = newID;
						}
						else if (always.TryGetValue(pair.Key, out var forced) ||
						         references.ContainsKey(pair.Key) && unmapped.TryGetValue(pair.Key, out forced) ||
						         table == @"Asset" && unmapped.TryGetValue(pair.Key, out forced))
						{
							value = forced;
						}

						// Parameters are named @p0, @p1 and so on, in the same order in which the
						// column list below is taken from the same row.
						parameters[@"@p" + parameters.Count] = value;
					}

					var columns = row.Keys.Where(k => k != @"ID").ToList();
					var inserted = _project.Querier.ExecuteInsert(
						@"INSERT INTO [" + table + @"] (" + string.Join(@", ", columns.Select(c => @"[" + c + @"]")) + @") VALUES (" +
						string.Join(@", ", parameters.Keys) + @")",
						new DataCacheInformation(table), parameters);
					// The value ExecuteInsert returns is recorded as the row's new ID.
					map[System.Convert.ToInt64(row[@"ID"])] = inserted;
					// The first row of topTable is the element the entry was made for, because the
					// notifier adds it before its children.
					if (table == topTable && topID == 0)
					{
						topID = (int) inserted;
					}
				}
			}

			return topID;
		}
	}
}
