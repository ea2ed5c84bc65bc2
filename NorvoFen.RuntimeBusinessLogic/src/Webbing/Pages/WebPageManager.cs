namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Collections;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The pages and project folders of a project: makes new ones and reads them from the
	/// [Page] table.
	/// </summary>
	public partial class WebPageManager
	{
		public WebPageManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>A new page (not stored yet) in the first project folder.</summary>
		public WebPage FactorNewPage()
		{
			return new WebPage(this) { ParentPage = GetFirstProjectFolder() };
		}

		/// <summary>A new page (not stored yet) below a page or a project folder.</summary>
		public static WebPage FactorNewPage(WebPage parentPage)
		{
			return new WebPage(parentPage.PageManager) { ParentPage = parentPage };
		}

		/// <summary>A new project folder (not stored yet).</summary>
		public WebProjectFolder FactorNewProjectFolder()
		{
			return new WebProjectFolder(this);
		}

		public static bool IsPageActive(IWebPage page)
		{
			return page != null && page.IsActive;
		}

		public WebPage GetPageByID(int pageID)
		{
			return readPages(@"SELECT * FROM [Page] WHERE [ID]=@ID", new Dictionary<string, object> { { @"@ID", pageID } })
				.FirstOrDefault();
		}

		public WebPage GetPageByObjectID(string objectID)
		{
			return readPages(@"SELECT * FROM [Page] WHERE [ObjectID]=@ObjectID",
				new Dictionary<string, object> { { @"@ObjectID", objectID } }).FirstOrDefault();
		}

		public WebProjectFolder GetProjectFolderByID(int projectFolderID)
		{
			return GetPageByID(projectFolderID) as WebProjectFolder;
		}

		public List<WebProjectFolder> GetAllProjectFolders(
			PageActiveMode activeMode = PageActiveMode.All,
			PageVisibleMode visibleMode = PageVisibleMode.All)
		{
			return readPages(
					@"SELECT * FROM [Page] WHERE [Type]=@Type" + filter(activeMode, visibleMode) + @" ORDER BY [OrderPosition], [ID]",
					new Dictionary<string, object> { { @"@Type", (int) PageType.ProjectFolder } })
				.Cast<WebProjectFolder>().ToList();
		}

		public WebProjectFolder GetFirstProjectFolder(
			PageActiveMode activeMode = PageActiveMode.All,
			PageVisibleMode visibleMode = PageVisibleMode.All)
		{
			return GetAllProjectFolders(activeMode, visibleMode).FirstOrDefault();
		}

		public int ProjectFolderCount()
		{
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [Page] WHERE [Type]=@Type",
				new Dictionary<string, object> { { @"@Type", (int) PageType.ProjectFolder } }));
		}

		/// <summary>The project folders as the page tree shows them, by their position.</summary>
		public List<VisualPageInfo> GetAllVisualPageInfoProjectFolders()
		{
			return readVisualPageInfos(@"p.[Type]=@Type",
				new Dictionary<string, object> { { @"@Type", (int) PageType.ProjectFolder } });
		}

		/// <summary>The pages right below a page or project folder as the page tree shows them, by their position.</summary>
		public List<VisualPageInfo> GetVisualPageInfosByParentID(int parentID)
		{
			return readVisualPageInfos(@"p.[ParentID]=@ID", new Dictionary<string, object> { { @"@ID", parentID } });
		}

		public VisualPageInfo GetVisualPageInfoByID(int pageID)
		{
			return readVisualPageInfos(@"p.[ID]=@ID", new Dictionary<string, object> { { @"@ID", pageID } }).FirstOrDefault();
		}

		/// <summary>
		/// The pages right below a page, or right below a project folder, by their position.
		/// </summary>
		public WebPageCollection GetPageChildPages(
			WebPage parentPage,
			PageActiveMode activeMode = PageActiveMode.All,
			PageVisibleMode visibleMode = PageVisibleMode.All)
		{
			return new WebPageCollection(readPages(
				childCondition(parentPage, out var parameters) + filter(activeMode, visibleMode) +
				@" ORDER BY [OrderPosition], [ID]",
				parameters));
		}

		/// <summary>
		/// The highest position among the children of a page or project folder (among the project
		/// folders for null); 0 when there are none.
		/// </summary>
		public int GetMaxChildPosition(WebPage parentPage)
		{
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				childCondition(parentPage, out var parameters).Replace(@"SELECT *", @"SELECT MAX([OrderPosition])"),
				parameters));
		}

		public List<WebPage> GetPagesWithIDs(int[] pageIDs)
		{
			return pageIDs.Select(GetPageByID).Where(p => p != null).ToList();
		}

		/// <summary>Whether another page than <paramref name="exceptPageID"/> has the object ID.</summary>
		public bool IsPageObjectIDInUse(string objectID, int exceptPageID)
		{
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [Page] WHERE [ObjectID]=@ObjectID AND [ID]<>@ID",
				new Dictionary<string, object> { { @"@ObjectID", objectID }, { @"@ID", exceptPageID } })) > 0;
		}

		/// <summary>The output folders entered at the pages, each once, sorted.</summary>
		public string[] GetDistinctEnteredFolderNames()
		{
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT DISTINCT [Folder] FROM [Page] WHERE [Folder] IS NOT NULL AND [Folder]<>'' ORDER BY [Folder]", null);
			return table.Rows.Cast<DataRow>().Select(r => DBHelper.ReadFieldString(r[0])).ToArray();
		}

		/// <summary>The pages from the one right below the project folder down to the page itself.</summary>
		public IList<WebPage> GetPathToRootPagesIgnoreProjectFolders(int pageID)
		{
			var path = new List<WebPage>();
			for (var page = GetPageByID(pageID); page != null && !page.IsProjectFolder; page = page.ParentPage)
			{
				path.Insert(0, page);
			}

			return path;
		}

		/// <summary>Every page (no project folders) of the project, by the active and dirty modes.</summary>
		public List<WebPage> GetAllPagesDeep(PageActiveMode activeMode, PageDirtyMode dirtyMode, StoreInformation storeInformation)
		{
			return GetPagesWithIDs(GetAllPageIDsDeep(activeMode, dirtyMode, storeInformation).ToArray());
		}

		public IntCollection GetAllPageIDsDeep(PageActiveMode activeMode, PageDirtyMode dirtyMode, StoreInformation storeInformation)
		{
			return readIDs(@"[Type]<>@FolderType" + filter(activeMode, PageVisibleMode.All) + dirtyFilter(dirtyMode, storeInformation),
				new Dictionary<string, object> { { @"@FolderType", (int) PageType.ProjectFolder } });
		}

		/// <summary>The IDs of all pages below a page or project folder, at any depth.</summary>
		public IntCollection GetAllChildPageIDsDeep(int pageID, PageActiveMode activeMode, PageDirtyMode dirtyMode, StoreInformation storeInformation)
		{
			var wanted = new HashSet<int>(GetAllPageIDsDeep(activeMode, dirtyMode, storeInformation));
			var result = new IntCollection();
			var parents = new Queue<int>(new[] { pageID });
			while (parents.Count > 0)
			{
				foreach (var childID in readIDs(@"[ParentID]=@ID", new Dictionary<string, object> { { @"@ID", parents.Dequeue() } }))
				{
					parents.Enqueue(childID);
					if (wanted.Contains(childID))
					{
						result.Add(childID);
					}
				}
			}

			return result;
		}

		/// <summary>Every page below a project folder, at any depth, by the active and dirty modes.</summary>
		public List<WebPage> GetAllProjectFolderPagesDeep(int projectFolderID, PageActiveMode activeMode, PageDirtyMode dirtyMode, StoreInformation storeInformation)
		{
			return GetPagesWithIDs(GetAllChildPageIDsDeep(projectFolderID, activeMode, dirtyMode, storeInformation).ToArray());
		}

		public IntCollection GetAllProjectFolderIDs(PageActiveMode activeMode, PageVisibleMode visibleMode)
		{
			return new IntCollection(GetAllProjectFolders(activeMode, visibleMode).Select(f => f.ID));
		}

		public IntCollection GetAllInactivePageIDs()
		{
			return readIDs(@"[Active]=0", null);
		}

		/// <summary>The active articles of a page (all with <see cref="PageActiveMode.All"/>).</summary>
		public List<WebArticle> GetArticles(WebPage page, PageActiveMode activeMode)
		{
			return WebProject.ArticleManager.GetArticles(page, activeMode == PageActiveMode.ActiveOnly);
		}

		/// <summary>Marks whether a page must be rendered again.</summary>
		public void StorePageBuildState(WebPage page, PageBuildState buildState, StoreInformation storeInformation)
		{
			var flavor = storeInformation?.OutputFlavor;
			if (flavor == null || flavor == OutputFlavor.Output)
			{
				page.OutputBuildState = buildState;
			}

			if (flavor == null || flavor == OutputFlavor.Preview)
			{
				page.PreviewBuildState = buildState;
			}

			WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [Page] SET [BuildState]=@BuildState, [PreviewBuildState]=@PreviewBuildState WHERE [ID]=@ID",
				new DataCacheInformation(@"Page"),
				new Dictionary<string, object>
				{
					{ @"@BuildState", (int) page.OutputBuildState },
					{ @"@PreviewBuildState", (int) page.PreviewBuildState },
					{ @"@ID", page.ID }
				});
		}

		private static string childCondition(WebPage parentPage, out Dictionary<string, object> parameters)
		{
			parameters = new Dictionary<string, object>();
			if (parentPage == null)
			{
				parameters[@"@Type"] = (int) PageType.ProjectFolder;
				return @"SELECT * FROM [Page] WHERE [Type]=@Type";
			}

			parameters[@"@ID"] = parentPage.ID;
			return @"SELECT * FROM [Page] WHERE [ParentID]=@ID";
		}

		private static string filter(PageActiveMode activeMode, PageVisibleMode visibleMode)
		{
			return (activeMode == PageActiveMode.ActiveOnly ? @" AND [Active]<>0" : string.Empty) +
			       (visibleMode == PageVisibleMode.VisibleOnly ? @" AND [Visible]<>0" : string.Empty);
		}

		private List<VisualPageInfo> readVisualPageInfos(string condition, Dictionary<string, object> parameters)
		{
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT p.[ID], p.[Type], p.[Name], p.[OrderPosition], p.[ParentID], p.[ProjectFolderID], p.[Active],
					p.[Visible], p.[TargetUrl], (SELECT COUNT(*) FROM [Page] c WHERE c.[ParentID]=p.[ID]) AS [ChildCount]
				FROM [Page] p WHERE " + condition + @" ORDER BY p.[OrderPosition], p.[ID]",
				parameters);
			return table.Rows.Cast<DataRow>().Select(row => new VisualPageInfo(WebProject, row)).ToList();
		}

		/// <summary>Pages that must be rendered again (or not) for the output of the store information.</summary>
		private static string dirtyFilter(PageDirtyMode dirtyMode, StoreInformation storeInformation)
		{
			var column = storeInformation?.OutputFlavor == OutputFlavor.Preview ? @"[PreviewBuildState]" : @"[BuildState]";
			switch (dirtyMode)
			{
				case PageDirtyMode.Dirty:
					return @" AND " + column + @"<>0";
				case PageDirtyMode.Original:
					return @" AND " + column + @"=0";
				default:
					return string.Empty;
			}
		}

		private IntCollection readIDs(string condition, Dictionary<string, object> parameters)
		{
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT [ID] FROM [Page] WHERE " + condition + @" ORDER BY [OrderPosition], [ID]", parameters);
			return new IntCollection(table.Rows.Cast<DataRow>().Select(r => DBHelper.ReadFieldInteger(r[0])));
		}

		private IEnumerable<WebPage> readPages(string sql, Dictionary<string, object> parameters)
		{
			var table = WebProject.Querier.ExecuteTable(sql, parameters);
			foreach (DataRow row in table.Rows)
			{
				var page = (PageType) DBHelper.ReadFieldInteger(row[@"Type"]) == PageType.ProjectFolder
					? new WebProjectFolder(this)
					: new WebPage(this);
				page.Read(row);
				yield return page;
			}
		}
	}
}
