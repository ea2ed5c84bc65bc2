namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System;

	/// <summary>The role of a user in the project.</summary>
	public enum UserRole
	{
		Editor = 0,
		Webmaster = 1,
		Admin = 2
	}

	/// <summary>Which users a query returns.</summary>
	public enum UserRetrieveActiveMode
	{
		All,
		OnlyActive
	}

	/// <summary>What a user (or group) may do on a page; stored per page in [PagePermission].</summary>
	[Flags]
	public enum UserPagePermission
	{
		None = 0,
		EditArticles = 1,
		EditPage = 2,
		AddSubPages = 4,
		DeletePage = 8,
		Administrator = EditArticles | EditPage | AddSubPages | DeletePage
	}
}
