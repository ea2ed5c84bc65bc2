namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A page of a project, a row of the [Page] table. A new page (ID 0) gets its row on the first
	/// <see cref="Store()"/>.
	/// </summary>
	public class WebPage : IWebPage, IEmpty
	{
		internal WebPage(WebPageManager pageManager)
		{
			PageManager = pageManager;
			IsActive = true;
			IsVisible = true;
		}

		public WebPageManager PageManager { get; set; }

		public WebProject WebProject => PageManager?.WebProject;

		public int ID { get; private set; }

		/// <summary>The ID of the page that stays the same when the page moves to another project.</summary>
		public string ObjectID { get; set; }

		public PageType Type { get; set; }

		public bool IsProjectFolder => Type == PageType.ProjectFolder;

		/// <summary>The parent page; 0 for a page right below its project folder.</summary>
		public int ParentID { get; private set; }

		public int ProjectFolderID { get; private set; }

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

		public WebPage ParentPage
		{
			get => ParentID > 0 ? PageManager.GetPageByID(ParentID) : null;
			set
			{
				if (value == null || value.IsProjectFolder)
				{
					ParentID = 0;
					if (value != null)
					{
						ProjectFolderID = value.ID;
					}
				}
				else
				{
					ParentID = value.ID;
					ProjectFolderID = value.ProjectFolderID;
				}
			}
		}

		public WebProjectFolder ProjectFolder
		{
			get => ProjectFolderID > 0 ? PageManager.GetProjectFolderByID(ProjectFolderID) : null;
			set => ProjectFolderID = value?.ID ?? 0;
		}

		public bool IsRootPage()
		{
			return !IsProjectFolder && ParentID <= 0;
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

			var parameters = new Dictionary<string, object>
			{
				{ @"@ObjectID", ObjectID },
				{ @"@ParentID", ParentID > 0 ? (object) ParentID : null },
				{ @"@ProjectFolderID", ProjectFolderID > 0 ? (object) ProjectFolderID : null },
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
		}

		/// <summary>Writes only the position among the siblings.</summary>
		public void StoreOrderPosition()
		{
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

			foreach (var child in PageManager.GetPageChildPages(this, PageActiveMode.All, PageVisibleMode.All))
			{
				child.Delete();
			}

			var parameters = new Dictionary<string, object> { { @"@ID", ID } };
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [PageItem] WHERE [PageID]=@ID", new DataCacheInformation(@"PageItem"), parameters);
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [Page] WHERE [ID]=@ID", new DataCacheInformation(@"Page"), parameters);
			ID = 0;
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
		}

		public override string ToString()
		{
			return TitleOrName;
		}
	}

	/// <summary>
	/// A root folder of pages (a row of the [Page] table of type <see cref="PageType.ProjectFolder"/>).
	/// </summary>
	public class WebProjectFolder : WebPage
	{
		internal WebProjectFolder(WebPageManager pageManager)
			: base(pageManager)
		{
			Type = PageType.ProjectFolder;
		}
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
