namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A page of a project, a row of the [Page] table. A new page (ID 0) gets its row on the first
	/// <see cref="Store()"/>.
	/// </summary>
	public partial class WebPage : IWebPage, IEmpty
	{
		internal WebPage(WebPageManager pageManager)
		{
			PageManager = pageManager;
			IsActive = true;
			IsVisible = true;
		}

		public WebPageManager PageManager { get; set; }

		/// <summary>The project of the page; setting it moves the (not stored) page to that project's page manager.</summary>
		public WebProject WebProject
		{
			get => PageManager?.WebProject;
			set => PageManager = value?.PageManager;
		}

		public int ID { get; private set; }

		/// <summary>The ID of the page that stays the same when the page moves to another project.</summary>
		public string ObjectID { get; set; }

		public PageType Type { get; set; }

		public bool IsProjectFolder => Type == PageType.ProjectFolder;

		/// <summary>The parent page, or the project folder for a page right below it; 0 for a project folder.</summary>
		public int ParentID { get; private set; }

		public int ProjectFolderID { get; set; }

		public string Name { get; set; }

		public string Title { get; set; }

		public string TitleOrName => string.IsNullOrEmpty(Title) ? Name : Title;

		public string NameOrTitle => string.IsNullOrEmpty(Name) ? Title : Name;

		public string Description { get; set; }

		public bool IsActive { get; set; }

		public bool IsVisible { get; set; }

		public string FileName { get; set; }

		public string FileType { get; set; }

		/// <summary>The folder of the page's output file, relative to the site ([Page].[Folder]).</summary>
		public string FolderName { get; set; }

		/// <summary>Where a forwarding page leads.</summary>
		public string TargetUrl { get; set; }

		public int OrderPosition { get; set; }

		public PageBuildState OutputBuildState { get; internal set; }

		public PageBuildState PreviewBuildState { get; internal set; }

		public bool IsEmpty => ID <= 0 && string.IsNullOrEmpty(Name);

		/// <summary>The parent page, or the project folder for a page right below it.</summary>
		public WebPage ParentPage
		{
			get => ParentID > 0 ? PageManager.GetPageByID(ParentID) : null;
			set
			{
				ParentID = value?.ID ?? 0;
				ProjectFolderID = value == null ? 0 : value.IsProjectFolder ? value.ID : value.ProjectFolderID;
			}
		}

		/// <summary>The project folder of the page; setting it makes a page without a parent page a page right below it.</summary>
		public WebProjectFolder ProjectFolder
		{
			get => ProjectFolderID > 0 ? PageManager.GetProjectFolderByID(ProjectFolderID) : null;
			set
			{
				if (ParentID <= 0 || ParentID == ProjectFolderID)
				{
					ParentID = value?.ID ?? 0;
				}

				ProjectFolderID = value?.ID ?? 0;
			}
		}

		/// <summary>Whether the page leads to an address of its own (a forwarding page).</summary>
		public bool HasUrl => !string.IsNullOrEmpty(TargetUrl);

		/// <summary>The names from the project folder down to the page ("Site / Products / Shoes").</summary>
		public string TreePath
		{
			get
			{
				var names = new List<string>();
				for (var page = this; page != null; page = page.ParentPage)
				{
					names.Insert(0, page.Name);
				}

				return string.Join(@" / ", names);
			}
		}

		/// <summary>Whether the page's output is a PHP file (its preview then needs the PHP web server).</summary>
		public bool WantPhp()
		{
			return string.Equals(FileType, @".php", StringComparison.OrdinalIgnoreCase);
		}

		public void Store()
		{
			Store(StoreInformation.All);
		}

		/// <summary>Writes the page to the database; a new page gets its ID.</summary>
		public void Store(StoreInformation storeInformation)
		{
			if (string.IsNullOrEmpty(ObjectID))
			{
				ObjectID = Guid.NewGuid().ToString(@"N");
			}

			WebProject.DependencyManager.SetPageDirty(this, storeInformation, @"The page was stored.", WebDependencyManager.MenuCacheRelevance.Relevant);
			var parameters = new Dictionary<string, object>
			{
				{ @"@ObjectID", ObjectID },
				{ @"@ParentID", ParentID > 0 ? ParentID : null },
				{ @"@ProjectFolderID", ProjectFolderID > 0 ? ProjectFolderID : null },
				{ @"@Type", (int) Type },
				{ @"@Name", Name },
				{ @"@Title", Title },
				{ @"@Description", Description },
				{ @"@Active", IsActive ? 1 : 0 },
				{ @"@Visible", IsVisible ? 1 : 0 },
				{ @"@FileName", FileName },
				{ @"@FileType", FileType },
				{ @"@Folder", FolderName },
				{ @"@TargetUrl", TargetUrl },
				{ @"@OrderPosition", OrderPosition },
				{ @"@BuildState", (int) OutputBuildState },
				{ @"@PreviewBuildState", (int) PreviewBuildState }
			};

			var querier = WebProject.Querier;
			var cacheInformation = new DataCacheInformation(@"Page");
			if (ID <= 0)
			{
				ID = (int) querier.ExecuteInsert(
					@"INSERT INTO [Page] ([ObjectID], [ParentID], [ProjectFolderID], [Type], [Name], [Title], [Description],
						[Active], [Visible], [FileName], [FileType], [Folder], [TargetUrl], [OrderPosition], [BuildState], [PreviewBuildState])
					VALUES (@ObjectID, @ParentID, @ProjectFolderID, @Type, @Name, @Title, @Description,
						@Active, @Visible, @FileName, @FileType, @Folder, @TargetUrl, @OrderPosition, @BuildState, @PreviewBuildState)",
					cacheInformation, parameters);
			}
			else
			{
				parameters[@"@ID"] = ID;
				querier.ExecuteNonQuery(
					@"UPDATE [Page] SET [ObjectID]=@ObjectID, [ParentID]=@ParentID, [ProjectFolderID]=@ProjectFolderID,
						[Type]=@Type, [Name]=@Name, [Title]=@Title, [Description]=@Description, [Active]=@Active,
						[Visible]=@Visible, [FileName]=@FileName, [FileType]=@FileType, [Folder]=@Folder,
						[TargetUrl]=@TargetUrl, [OrderPosition]=@OrderPosition, [BuildState]=@BuildState,
						[PreviewBuildState]=@PreviewBuildState
					WHERE [ID]=@ID",
					cacheInformation, parameters);
			}

			storePageEdit();
			storePageTree();
		}

		/// <summary>Writes only the position among the siblings.</summary>
		public void StoreOrderPosition()
		{
			WebProject.DependencyManager.SetPageDirty(this, StoreInformation.All, @"The page's position was stored.", WebDependencyManager.MenuCacheRelevance.Relevant);
			WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [Page] SET [OrderPosition]=@OrderPosition WHERE [ID]=@ID",
				new DataCacheInformation(@"Page"),
				new Dictionary<string, object> { { @"@OrderPosition", OrderPosition }, { @"@ID", ID } });
		}

		/// <summary>Deletes the page with its child pages and their articles.</summary>
		public void Delete()
		{
			if (ID <= 0)
			{
				return;
			}

			WebProject.DependencyManager.SetPageDirty(this, StoreInformation.All, @"The page was deleted.", WebDependencyManager.MenuCacheRelevance.Relevant);
			foreach (var child in PageManager.GetPageChildPages(this, PageActiveMode.All, PageVisibleMode.All))
			{
				child.Delete();
			}

			var parameters = new Dictionary<string, object> { { @"@ID", ID } };
			foreach (var table in new[] { @"PageItem", @"ParagraphColumn", @"Paragraph", @"Container" })
			{
				WebProject.Querier.ExecuteNonQuery(
					@"DELETE FROM [" + table + @"] WHERE [PageID]=@ID", new DataCacheInformation(table), parameters);
			}

			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [Page] WHERE [ID]=@ID", new DataCacheInformation(@"Page"), parameters);
			ID = 0;
		}

		/// <summary>
		/// Takes the settings of another page (of any project): names, texts, flags, file and
		/// target; not its ID, position or place in the tree.
		/// </summary>
		public void CopyFrom(WebPage source)
		{
			Type = source.Type;
			Name = source.Name;
			Title = source.Title;
			Description = source.Description;
			IsActive = source.IsActive;
			IsVisible = source.IsVisible;
			FileName = source.FileName;
			FileType = source.FileType;
			FolderName = source.FolderName;
			TargetUrl = source.TargetUrl;
			copyPageEditFrom(source);
			copyPageTreeFrom(source);
		}

		/// <summary>
		/// Makes this (new) page a copy of another page (of any project) below a new parent page or
		/// project folder, with the source's content and child pages, and stores it all.
		/// </summary>
		public void CopyAndStoreDeepFrom(WebPage source, WebPage newParentPage, StoreInformation storeInformation, ISet<string> copies = null)
		{
			// Read before storing, so that a copy into the source's own subtree is not copied again; deeper down, the
			// pages this copy made (their object IDs in copies) are passed over.
			var sourceChildren = source.PageManager.GetPageChildPages(source);
			copies = copies ?? new HashSet<string>();

			CopyFrom(source);
			ParentPage = newParentPage;
			// A copy whose file another page of the project already writes (a copied start page's "index") gets no file
			// name, as a new page has none: the build then names it by its name and ID (RenderEngine.GetPageFileRelativePath).
			if (!string.IsNullOrEmpty(FileName) && PageManager.GetPageByUrl(RenderEngine.GetPageFileRelativePath(this)) != null) FileName = null;
			Store(storeInformation);
			copies.Add(ObjectID);

			CopyContentFrom(source, storeInformation);

			foreach (var sourceChild in sourceChildren)
			{
				if (copies.Contains(sourceChild.ObjectID)) continue;
				var child = new WebPage(PageManager) { OrderPosition = sourceChild.OrderPosition };
				child.CopyAndStoreDeepFrom(sourceChild, this, storeInformation, copies);
			}
		}

		internal void CopyContentFrom(WebPage source, StoreInformation storeInformation)
		{
			var pageCondition = new Dictionary<string, object> { { @"@PageID", source.ID } };
			var containerIDs = new Dictionary<int, int> { { 0, 0 } };
			var paragraphIDs = new Dictionary<int, int> { { 0, 0 } };
			var columnIDs = new Dictionary<int, int> { { 0, 0 } };

			foreach (var container in WebPageContentEntity.ReadWhere(source.WebProject, @"Container", @"[PageID]=@PageID",
				         pageCondition, () => new WebContainer(source.WebProject)))
			{
				var copy = new WebContainer(WebProject) { Page = this };
				copy.CopyFrom(container);
				copy.Store();
				containerIDs[container.ID] = copy.ID;
			}

			foreach (var paragraph in WebPageContentEntity.ReadWhere(source.WebProject, @"Paragraph", @"[PageID]=@PageID",
				         pageCondition, () => new WebParagraph(source.WebProject)))
			{
				var copy = new WebParagraph(WebProject) { Page = this, ContainerID = containerIDs[paragraph.ContainerID] };
				copy.CopyFrom(paragraph);
				copy.Store();
				paragraphIDs[paragraph.ID] = copy.ID;
			}

			foreach (var column in WebPageContentEntity.ReadWhere(source.WebProject, @"ParagraphColumn", @"[PageID]=@PageID",
				         pageCondition, () => new WebParagraphColumn(source.WebProject)))
			{
				var copy = new WebParagraphColumn(WebProject)
				{
					Page = this,
					ContainerID = containerIDs[column.ContainerID],
					ParagraphID = paragraphIDs[column.ParagraphID]
				};
				copy.CopyFrom(column);
				copy.Store();
				columnIDs[column.ID] = copy.ID;
			}

			foreach (var article in source.WebProject.ArticleManager.GetArticles(source, false))
			{
				var copy = article.Clone();
				copy.WebProject = WebProject;
				copy.Page = this;
				copy.ContainerID = containerIDs[article.ContainerID];
				copy.ParagraphID = paragraphIDs[article.ParagraphID];
				copy.ParagraphColumnID = columnIDs[article.ParagraphColumnID];
				copy.Store(storeInformation);
			}
		}

		/// <summary>The containers of an area of the page, by their position.</summary>
		public WebContainerCollection GetContainers(string areaName)
		{
			return WebProject.ContainerManager.GetContainersForPageAndArea(ID, areaName);
		}

		/// <summary>Reads the page's row again.</summary>
		public void Reload()
		{
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT * FROM [Page] WHERE [ID]=@ID", new Dictionary<string, object> { { @"@ID", ID } });
			if (table.Rows.Count > 0)
			{
				Read(table.Rows[0]);
			}
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			ObjectID = DBHelper.ReadFieldString(row[@"ObjectID"]);
			ParentID = DBHelper.ReadFieldInteger(row[@"ParentID"]);
			ProjectFolderID = DBHelper.ReadFieldInteger(row[@"ProjectFolderID"]);
			Type = (PageType) DBHelper.ReadFieldInteger(row[@"Type"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			Title = DBHelper.ReadFieldString(row[@"Title"]);
			Description = DBHelper.ReadFieldString(row[@"Description"]);
			IsActive = DBHelper.ReadFieldBoolean(row[@"Active"]);
			IsVisible = DBHelper.ReadFieldBoolean(row[@"Visible"]);
			FileName = DBHelper.ReadFieldString(row[@"FileName"]);
			FileType = DBHelper.ReadFieldString(row[@"FileType"]);
			FolderName = DBHelper.ReadFieldString(row[@"Folder"]);
			TargetUrl = DBHelper.ReadFieldString(row[@"TargetUrl"]);
			OrderPosition = DBHelper.ReadFieldInteger(row[@"OrderPosition"]);
			OutputBuildState = (PageBuildState) DBHelper.ReadFieldInteger(row[@"BuildState"]);
			PreviewBuildState = (PageBuildState) DBHelper.ReadFieldInteger(row[@"PreviewBuildState"]);
			readPageEdit(row);
			readPageTree(row);
		}

		public override string ToString()
		{
			return TitleOrName;
		}
	}

	/// <summary>
	/// A root folder of pages (a row of the [Page] table of type <see cref="PageType.ProjectFolder"/>).
	/// </summary>
	public partial class WebProjectFolder : WebPage
	{
		internal WebProjectFolder(WebPageManager pageManager)
			: base(pageManager)
		{
			Type = PageType.ProjectFolder;
		}

		/// <summary>The numbers of the pages below the folder, read now.</summary>
		public Projects.WebProjectFolderStatistics Statistics => new Projects.WebProjectFolderStatistics(this);
	}

	public class WebPageCollection : List<WebPage>
	{
		public WebPageCollection()
		{
		}

		public WebPageCollection(IEnumerable<WebPage> pages)
			: base(pages)
		{
		}
	}
}
