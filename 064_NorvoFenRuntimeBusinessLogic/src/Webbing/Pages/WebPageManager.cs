namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The pages and project folders of a project: makes new ones and reads them from the
	/// [Page] table.
	/// </summary>
	public class WebPageManager
	{
		public WebPageManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>A new page (not stored yet) in the first project folder.</summary>
		public WebPage FactorNewPage()
		{
			return new WebPage(this) { ProjectFolder = GetFirstProjectFolder() };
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

		public static bool IsPageActive(WebPage page)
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
			return parentPage.IsProjectFolder
				? @"SELECT * FROM [Page] WHERE [ProjectFolderID]=@ID AND [ParentID] IS NULL"
				: @"SELECT * FROM [Page] WHERE [ParentID]=@ID";
		}

		private static string filter(PageActiveMode activeMode, PageVisibleMode visibleMode)
		{
			return (activeMode == PageActiveMode.ActiveOnly ? @" AND [Active]<>0" : string.Empty) +
			       (visibleMode == PageVisibleMode.VisibleOnly ? @" AND [Visible]<>0" : string.Empty);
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
