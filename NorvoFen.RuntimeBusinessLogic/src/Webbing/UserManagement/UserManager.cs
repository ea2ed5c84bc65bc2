/*
 * Reads the users and groups of a project from [WebUser], [WebUserGroup] and the join table
 * [WebUserGroupMember], turning each result row into a WebUser or WebUserGroup bound to the same
 * project. Every query goes through readUsers or readGroups, which run the SQL with named
 * parameters on the project's querier and fill a new collection in the order the query returns.
 * GetDefaultUser supplies the user to work as when no one is logged on.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Reads the users and groups of a project.</summary>
	public partial class UserManager
	{
		/// <summary>The log-on name of the administrator a project gets when it has none.</summary>
		public const string DefaultAdministratorSamName = @"admin";

		public UserManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		public WebUserCollection GetAllUsers(UserRetrieveActiveMode activeMode)
		{
			// OnlyActive adds the filter on [Active]; either way the users come back ordered by
			// log-on name. The parameter dictionary is empty because this query needs none.
			return readUsers(
				@"SELECT * FROM [WebUser]" + (activeMode == UserRetrieveActiveMode.OnlyActive ? @" WHERE [Active]=1" : string.Empty) +
				@" ORDER BY [SamName]",
				new Dictionary<string, object>());
		}

		public WebUserCollection GetUsersByRole(UserRole role, UserRetrieveActiveMode activeMode)
		{
			// The role is passed as its integer value, so Admin is matched as 2.
			return readUsers(
				@"SELECT * FROM [WebUser] WHERE [Role]=@Role" + (activeMode == UserRetrieveActiveMode.OnlyActive ? @" AND [Active]=1" : string.Empty) +
				@" ORDER BY [SamName]",
				new Dictionary<string, object> { { @"@Role", (int) role } });
		}

		public WebUser GetUserByID(int userID)
		{
			// An unknown ID gives an empty collection, and FirstOrDefault then returns null.
			return readUsers(@"SELECT * FROM [WebUser] WHERE [ID]=@ID", new Dictionary<string, object> { { @"@ID", userID } })
				.FirstOrDefault();
		}

		public WebUserGroupCollection GetAllUserGroups()
		{
			return readGroups(@"SELECT * FROM [WebUserGroup] ORDER BY [Name]", new Dictionary<string, object>());
		}

		public string[] GetAllDistinctUserCategoryNames()
		{
			// Empty and NULL category names are filtered out in SQL, and DISTINCT with ORDER BY
			// gives each name once, sorted.
			var table = WebProject.Querier.ExecuteTable(
				@"SELECT DISTINCT [CategoryName] FROM [WebUser] WHERE [CategoryName] IS NOT NULL AND [CategoryName]<>'' ORDER BY [CategoryName]",
				new Dictionary<string, object>());
			return table.Rows.Cast<DataRow>().Select(r => DBHelper.ReadFieldString(r[0])).ToArray();
		}

		internal WebUserGroupCollection GetUserGroupsOfUser(int userID)
		{
			// Goes through the membership table to get one user's groups, ordered by name;
			// WebUser.Groups calls it only for users that are stored.
			return readGroups(
				@"SELECT g.* FROM [WebUserGroup] g INNER JOIN [WebUserGroupMember] m ON m.[GroupID]=g.[ID] WHERE m.[UserID]=@UserID ORDER BY g.[Name]",
				new Dictionary<string, object> { { @"@UserID", userID } });
		}

		internal WebUserCollection GetUsersOfGroup(int groupID)
		{
			return readUsers(
				@"SELECT u.* FROM [WebUser] u INNER JOIN [WebUserGroupMember] m ON m.[UserID]=u.[ID] WHERE m.[GroupID]=@GroupID ORDER BY u.[SamName]",
				new Dictionary<string, object> { { @"@GroupID", groupID } });
		}

		/// <summary>
		/// The user a project is worked on as when no one logged on: its first active administrator;
		/// a project without one gets a new administrator (stored on its first <see cref="WebUser.Store()"/> or
		/// <see cref="WebUser.Flush"/>).
		/// </summary>
		internal WebUser GetDefaultUser()
		{
			// Only an active administrator counts. The fallback is a new, unstored user with ID 0,
			// which stays empty until stored, and each call made while there is no administrator
			// returns a fresh object.
			return GetUsersByRole(UserRole.Admin, UserRetrieveActiveMode.OnlyActive).FirstOrDefault() ??
			       new WebUser(WebProject) { SamName = DefaultAdministratorSamName, Role = UserRole.Admin };
		}

		private WebUserCollection readUsers(string sql, IDictionary<string, object> parameters)
		{
			var result = new WebUserCollection();
			// Each row yields a new object bound to this manager's project; the object's own Read
			// reads the columns.
			foreach (DataRow row in WebProject.Querier.ExecuteTable(sql, parameters).Rows)
			{
				var user = new WebUser(WebProject);
				user.Read(row);
				result.Add(user);
			}

			return result;
		}

		private WebUserGroupCollection readGroups(string sql, IDictionary<string, object> parameters)
		{
			var result = new WebUserGroupCollection();
			foreach (DataRow row in WebProject.Querier.ExecuteTable(sql, parameters).Rows)
			{
				var group = new WebUserGroup(WebProject);
				group.Read(row);
				result.Add(group);
			}

			return result;
		}
	}
}
