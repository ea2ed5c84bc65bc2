namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The rights of users and groups on pages ([PagePermission]). Administrators and web masters
	/// may do everything, as may every user while the project's user management is switched off;
	/// other users have what the page grants them and their active groups.
	/// </summary>
	public class PermissionManager
	{
		public PermissionManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>Whether the current user holds all of <paramref name="permission"/> on the page.</summary>
		public bool HasPagePermission(int pageID, UserPagePermission permission)
		{
			return HasPagePermission(WebProject.SettingsGeneral.CurrentUser, pageID, permission);
		}

		public bool HasPagePermission(WebUser user, int pageID, UserPagePermission permission)
		{
			if (WebProject.SettingsGeneral.UserManagementDisabled)
			{
				return true;
			}

			if (user == null || !user.IsActive)
			{
				return false;
			}

			if (user.IsAdministrator || user.IsWebMaster)
			{
				return true;
			}

			return (GetEffectivePagePermission(user, pageID) & permission) == permission;
		}

		/// <summary>What a user holds on a page, directly and through his active groups.</summary>
		public UserPagePermission GetEffectivePagePermission(WebUser user, int pageID)
		{
			var groupIDs = new HashSet<int>(user.Groups.Where(g => g.IsActive).Select(g => g.ID));
			var result = UserPagePermission.None;
			foreach (var entry in GetPagePermissions(pageID))
			{
				if ((entry.UserID > 0 && entry.UserID == user.ID) || (entry.GroupID > 0 && groupIDs.Contains(entry.GroupID)))
				{
					result |= entry.Permission;
				}
			}

			return result;
		}

		public List<PagePermissionEntry> GetPagePermissions(int pageID)
		{
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT [UserID], [GroupID], [Permission] FROM [PagePermission] WHERE [PageID]=@PageID",
				new Dictionary<string, object> { { @"@PageID", pageID } });
			return table.Rows.Cast<DataRow>().Select(
				row => new PagePermissionEntry(
					DBHelper.ReadFieldInteger(row[@"UserID"]),
					DBHelper.ReadFieldInteger(row[@"GroupID"]),
					(UserPagePermission) DBHelper.ReadFieldInteger(row[@"Permission"]))).ToList();
		}

		/// <summary>Replaces what a page grants with <paramref name="entries"/>.</summary>
		public void SetPagePermissions(int pageID, IEnumerable<PagePermissionEntry> entries)
		{
			var cacheInformation = new DataCacheInformation(@"PagePermission");
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [PagePermission] WHERE [PageID]=@PageID", cacheInformation,
				new Dictionary<string, object> { { @"@PageID", pageID } });
			foreach (var entry in entries.Where(e => e.Permission != UserPagePermission.None))
			{
				WebProject.Querier.ExecuteNonQuery(
					@"INSERT INTO [PagePermission] ([PageID], [UserID], [GroupID], [Permission]) VALUES (@PageID, @UserID, @GroupID, @Permission)",
					cacheInformation,
					new Dictionary<string, object>
					{
						{ @"@PageID", pageID }, { @"@UserID", entry.UserID }, { @"@GroupID", entry.GroupID },
						{ @"@Permission", (int) entry.Permission }
					});
			}
		}
	}

	/// <summary>What a page grants to one user (<see cref="UserID"/>) or one group (<see cref="GroupID"/>).</summary>
	public sealed class PagePermissionEntry
	{
		public PagePermissionEntry(int userID, int groupID, UserPagePermission permission)
		{
			UserID = userID;
			GroupID = groupID;
			Permission = permission;
		}

		public int UserID { get; }

		public int GroupID { get; }

		public UserPagePermission Permission { get; }
	}
}
