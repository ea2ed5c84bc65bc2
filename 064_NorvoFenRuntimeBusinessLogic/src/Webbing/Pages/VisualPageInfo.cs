namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Data;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// What the page tree shows of a page or project folder, read in one go with whether it has
	/// child pages (so the tree loads children only when a node opens).
	/// </summary>
	public class VisualPageInfo : IWebPage
	{
		internal VisualPageInfo(WebProject webProject, DataRow row)
		{
			WebProject = webProject;
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			Type = (PageType) DBHelper.ReadFieldInteger(row[@"Type"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			OrderPosition = DBHelper.ReadFieldInteger(row[@"OrderPosition"]);
			ParentID = DBHelper.ReadFieldInteger(row[@"ParentID"]);
			ProjectFolderID = DBHelper.ReadFieldInteger(row[@"ProjectFolderID"]);
			IsActive = DBHelper.ReadFieldBoolean(row[@"Active"]);
			IsVisible = DBHelper.ReadFieldBoolean(row[@"Visible"]);
			HasUrl = DBHelper.ReadFieldString(row[@"TargetUrl"]).Length > 0;
			HasChildPages = DBHelper.ReadFieldInteger(row[@"ChildCount"]) > 0;
		}

		public WebProject WebProject { get; }

		public int ID { get; }

		public PageType Type { get; }

		public string Name { get; }

		public int OrderPosition { get; set; }

		public int ParentID { get; }

		public int ProjectFolderID { get; }

		public bool IsActive { get; }

		public bool IsVisible { get; }

		public bool HasUrl { get; }

		public bool HasChildPages { get; }

		public bool IsEmpty => ID <= 0;
	}
}
