/*
 * Keeps the rows of a page's containers, paragraphs and columns in step with their tables. Read
 * fills an entity from a row, and ReadWhere builds a list of entities from a filtered query
 * through a factory. Store writes an entity back as an INSERT or an UPDATE whose columns are the
 * shared ones plus the subclass's ParentIDs, in the table that the subclass's TableName gives. An
 * ID of 0 or less marks an entity without a row: Store inserts it, DeleteRow does nothing, and
 * DeleteRow sets ID back to 0 after deleting. WebPageContentCollection places new items next to an
 * item it finds by ID.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// What containers, paragraphs (rows) and paragraph columns of a page's area have in common:
	/// a row of their table with the page, the area, the position, CSS and field values. An area
	/// holds containers, a container paragraphs, a paragraph columns, a column articles.
	/// </summary>
	public abstract partial class WebPageContentEntity : WebEntityBase
	{
		/// <summary>
		/// Cache for Page, loaded lazily from PageID; Read clears it so that a re-read row does not
		/// keep the page of an earlier row.
		/// </summary>
		private WebPage _page;

		protected WebPageContentEntity(WebProject webProject)
			: base(webProject)
		{
		}

		public int ID { get; private set; }

		public int PageID { get; set; }

		public WebPage Page
		{
			get
			{
				// Loads only when nothing is cached and PageID names a row; with a PageID of 0 the
				// getter returns null every time without asking the page manager.
				if (_page == null && PageID > 0)
				{
					_page = WebProject.PageManager.GetPageByID(PageID);
				}

				return _page;
			}
			set
			{
				_page = value;
				// Keeps PageID in step, so setting null leaves PageID 0, which Store writes as
				// NULL.
				PageID = value?.ID ?? 0;
			}
		}

		public string AreaName { get; set; }

		public int OrderPosition { get; set; }

		public string CssClass { get; set; }

		public string InlineCss { get; set; }

		public StringObjectDictionary Values { get; private set; } = new StringObjectDictionary();

		/// <summary>The table of the rows.</summary>
		protected abstract string TableName { get; }

		/// <summary>The article column that names the entity ([ContainerID] ...).</summary>
		protected abstract string ArticleColumnName { get; }

		/// <summary>The ID columns besides [PageID] and their values.</summary>
		protected virtual IDictionary<string, int> ParentIDs => new Dictionary<string, int>();

		protected virtual void ReadParentIDs(DataRow row)
		{
		}

		public void Store()
		{
			// Each key is both the column name and, with a leading @, the parameter name; a PageID
			// of 0 or less is written as NULL.
			var columns = new Dictionary<string, object>
			{
				{ @"PageID", PageID > 0 ? PageID : null },
				{ @"AreaName", AreaName },
				{ @"OrderPosition", OrderPosition },
				{ @"CssClass", CssClass },
				{ @"InlineCss", InlineCss },
				{ @"FieldValues", WebArticle.SerializeValues(Values) }
			};
			// Non-positive parent IDs become NULL. For example, with ParentIDs { ContainerID: 7 }
			// the insert ends in "[FieldValues], [ContainerID]) VALUES (..., @FieldValues,
			// @ContainerID)".
			foreach (var pair in ParentIDs)
			{
				columns[pair.Key] = pair.Value > 0 ? pair.Value : null;
			}

			var parameters = columns.ToDictionary(p => @"@" + p.Key, p => p.Value);
			var cacheInformation = new DataCacheInformation(TableName);
			// No row yet: the ID returned by the insert is kept, so a second Store updates the
			// same row.
			if (ID <= 0)
			{
				ID = (int) WebProject.Querier.ExecuteInsert(
					string.Format(@"INSERT INTO [{0}] ({1}) VALUES ({2})", TableName,
						string.Join(@", ", columns.Keys.Select(k => @"[" + k + @"]")),
						string.Join(@", ", columns.Keys.Select(k => @"@" + k))),
					cacheInformation, parameters);
			}
			else
			{
				// Added after the column list is built, so ID appears only in the WHERE clause and
				// never in SET.
				parameters[@"@ID"] = ID;
				WebProject.Querier.ExecuteNonQuery(
					string.Format(@"UPDATE [{0}] SET {1} WHERE [ID]=@ID", TableName,
						string.Join(@", ", columns.Keys.Select(k => @"[" + k + @"]=@" + k))),
					cacheInformation, parameters);
			}

			// Runs after either branch and marks the page for a new build; the message names the
			// table.
			WebProject.DependencyManager.SetPageDirty(Page, StoreInformation.All, @"A " + TableName + @" of the page was stored.", WebDependencyManager.MenuCacheRelevance.Independent);
		}

		public void StoreOrderPosition()
		{
			// Unlike Store, this changes only [OrderPosition] and marks no page dirty.
			WebProject.Querier.ExecuteNonQuery(
				string.Format(@"UPDATE [{0}] SET [OrderPosition]=@OrderPosition WHERE [ID]=@ID", TableName),
				new DataCacheInformation(TableName),
				new Dictionary<string, object> { { @"@OrderPosition", OrderPosition }, { @"@ID", ID } });
		}

		/// <summary>Takes the area, position, CSS and field values of another entity (of any project).</summary>
		public void CopyFrom(WebPageContentEntity source)
		{
			AreaName = source.AreaName;
			OrderPosition = source.OrderPosition;
			CssClass = source.CssClass;
			InlineCss = source.InlineCss;
			// The values are cloned, so later edits to either entity's Values do not reach the
			// other; ID, PageID and parent IDs stay this entity's own.
			Values = (StringObjectDictionary) source.Values.Clone();
		}

		/// <summary>Deletes the entity's own row (the entities inside are deleted by the caller).</summary>
		protected void DeleteRow()
		{
			// An entity that was never stored has no row to delete.
			if (ID <= 0)
			{
				return;
			}

			// Runs before the row goes, while ID still names it.
			deleteSymlinksOfDeleted();
			WebProject.Querier.ExecuteNonQuery(
				string.Format(@"DELETE FROM [{0}] WHERE [ID]=@ID", TableName),
				new DataCacheInformation(TableName),
				new Dictionary<string, object> { { @"@ID", ID } });
			// Marks the entity as having no row, so a later Store inserts it anew.
			ID = 0;
		}

		/// <summary>The articles inside, by their position.</summary>
		public List<WebArticle> GetArticles(ArticleActiveMode activeMode = ArticleActiveMode.All)
		{
			// Matches this entity's ID in the article column that ArticleColumnName names; only
			// the Active mode narrows the result, and any other mode returns every article.
			return WebProject.ArticleManager.GetArticlesWhere(ArticleColumnName, ID, activeMode == ArticleActiveMode.Active);
		}

		public WebArticle GetFirstArticle()
		{
			// Asks for all articles, active or not, and returns the first of them, or null when
			// there are none.
			return GetArticles().FirstOrDefault();
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			PageID = DBHelper.ReadFieldInteger(row[@"PageID"]);
			_page = null;
			AreaName = DBHelper.ReadFieldString(row[@"AreaName"]);
			OrderPosition = DBHelper.ReadFieldInteger(row[@"OrderPosition"]);
			CssClass = DBHelper.ReadFieldString(row[@"CssClass"]);
			InlineCss = DBHelper.ReadFieldString(row[@"InlineCss"]);
			Values = WebArticle.DeserializeValues(DBHelper.ReadFieldString(row[@"FieldValues"]));
			// Lets a subclass take its own parent ID columns from the same row.
			ReadParentIDs(row);
		}

		/// <summary>Reads the entities of a table whose column has a value, by their position.</summary>
		internal static List<T> ReadWhere<T>(WebProject project, string tableName, string condition,
			Dictionary<string, object> parameters, System.Func<T> factory)
			where T : WebPageContentEntity
		{
			// The condition goes into the SQL as given, with its values passed as parameters; rows
			// with the same OrderPosition are ordered by ID.
			var table = project.Querier.ExecuteTable(
				string.Format(@"SELECT * FROM [{0}] WHERE {1} ORDER BY [OrderPosition], [ID]", tableName, condition),
				parameters);
			var result = new List<T>();
			foreach (DataRow row in table.Rows)
			{
				// The factory gives a fresh entity for each row, and Read then fills it.
				var entity = factory();
				entity.Read(row);
				result.Add(entity);
			}

			return result;
		}
	}

	/// <summary>A list of containers, paragraphs or columns that inserts next to one of its items.</summary>
	public class WebPageContentCollection<T> : List<T>
		where T : WebPageContentEntity
	{
		public WebPageContentCollection()
		{
		}

		public WebPageContentCollection(IEnumerable<T> items)
			: base(items)
		{
		}

		/// <summary>
		/// Items are matched by ID, not by reference; when the context item is not in the list, the
		/// new item goes first.
		/// </summary>
		public void InsertBefore(T contextItem, T newItem)
		{
			var index = FindIndex(i => i.ID == contextItem.ID);
			Insert(index < 0 ? 0 : index, newItem);
		}

		/// <summary>
		/// When the context item is missing, the new item is appended. Example: with IDs [3, 5, 8]
		/// and context 5, the index is 1 and the new item goes in at 2, between 5 and 8.
		/// </summary>
		public void InsertAfter(T contextItem, T newItem)
		{
			var index = FindIndex(i => i.ID == contextItem.ID);
			Insert(index < 0 ? Count : index + 1, newItem);
		}

		/// <summary>
		/// Same placement as the single-item overload; the items are copied into a list before they
		/// are inserted.
		/// </summary>
		public void InsertBefore(T contextItem, IEnumerable<T> newItems)
		{
			var index = FindIndex(i => i.ID == contextItem.ID);
			InsertRange(index < 0 ? 0 : index, newItems.ToList());
		}

		public void InsertAfter(T contextItem, IEnumerable<T> newItems)
		{
			var index = FindIndex(i => i.ID == contextItem.ID);
			InsertRange(index < 0 ? Count : index + 1, newItems.ToList());
		}
	}
}
