/*
 * Holds one project user as a row of [WebUser], together with his group memberships, his own
 * settings and the removal of his dependent rows. The object counts as empty while ID is 0 or
 * less. Store then inserts the row and takes its new ID; otherwise it updates the row with that
 * ID, and Delete sets ID back to 0. Read fills all fields from a query row, and CopyFrom copies
 * all fields but ID. Settings pass through the pending dictionary and the delete set:
 * RetrieveValue looks at both before the database, and Flush writes them out and clears them.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;
	using EltaTor.Data.Caching;
	using EltaTor.Tools.Storage;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A user of a project (a row of [WebUser]). The user is also the store of his own dialog
	/// settings (<see cref="IPersistentPairStorage"/>): values are kept in memory until
	/// <see cref="Flush"/> writes them to [WebUserSetting].
	/// </summary>
	public class WebUser : IPersistentPairStorage, NorvoFen.RuntimeBase.Model.IEmpty
	{
		/// <summary>
		/// Values set since the last Flush, by name; when reading, they take precedence over the
		/// database.
		/// </summary>
		private readonly Dictionary<string, object> _pendingValues = new Dictionary<string, object>();
		/// <summary>
		/// Names deleted since the last Flush. A name is never in both pending collections, because
		/// PersistValue and DeleteValue each remove it from the other.
		/// </summary>
		private readonly HashSet<string> _pendingDeletes = new HashSet<string>();

		public WebUser(WebProject webProject)
		{
			WebProject = webProject;
			// A new user starts active; Read overwrites this with the stored value.
			IsActive = true;
		}

		public WebProject WebProject { get; private set; }

		public int ID { get; private set; }

		/// <summary>
		/// A user counts as stored only with a positive ID, which Store sets on insert and Delete
		/// resets.
		/// </summary>
		public bool IsEmpty => ID <= 0;

		/// <summary>The log-on name.</summary>
		public string SamName { get; set; }

		public string Password { get; set; }

		public string DomainName { get; set; }

		public string Name { get; set; }

		public string EMail { get; set; }

		public string CategoryName { get; set; }

		public UserRole Role { get; set; }

		public bool IsShopMaster { get; set; }

		public bool IsActive { get; set; }

		public bool IsActiveDirectoryUser { get; set; }

		public Guid ImportSourceGuid { get; set; }

		public bool IsAdministrator => HasRole(UserRole.Admin);

		public bool IsWebMaster => HasRole(UserRole.Webmaster);

		/// <summary>The full name where one is given, else the log-on name.</summary>
		public string NameIntelli => string.IsNullOrEmpty(Name) ? SamName : Name;

		public bool HasRole(UserRole role)
		{
			return Role == role;
		}

		/// <summary>A log-on name: letters, digits and . _ - @, no blanks.</summary>
		public static bool IsValidUserName(string samName)
		{
			// In .NET, \w also matches letters outside ASCII, so "jo.doe@x" and "müller" pass
			// while "jo doe" fails because of the blank.
			return !string.IsNullOrEmpty(samName) && Regex.IsMatch(samName, @"^[\w.@-]+$");
		}

		/// <summary>The groups the user is a member of.</summary>
		public WebUserGroupCollection Groups =>
			IsEmpty ? new WebUserGroupCollection() : WebProject.UserManager.GetUserGroupsOfUser(ID);

		public void AddToGroup(WebUserGroup group)
		{
			// INSERT OR IGNORE skips the row, instead of failing, when it conflicts with a
			// constraint of the table.
			WebProject.Querier.ExecuteNonQuery(
				@"INSERT OR IGNORE INTO [WebUserGroupMember] ([UserID], [GroupID]) VALUES (@UserID, @GroupID)",
				new DataCacheInformation(@"WebUserGroupMember"),
				new Dictionary<string, object> { { @"@UserID", ID }, { @"@GroupID", group.ID } });
		}

		public void RemoveFromGroup(WebUserGroup group)
		{
			// Removing a membership that doesn't exist deletes no rows and raises no error.
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [WebUserGroupMember] WHERE [UserID]=@UserID AND [GroupID]=@GroupID",
				new DataCacheInformation(@"WebUserGroupMember"),
				new Dictionary<string, object> { { @"@UserID", ID }, { @"@GroupID", group.ID } });
		}

		/// <summary>Checks the entries; with <paramref name="throwOnError"/> a fault throws a <see cref="ValidationException"/>.</summary>
		public bool Validate(bool throwOnError)
		{
			string message = null;
			// The name format is checked first; only a valid name is compared with the other
			// users.
			if (!IsValidUserName(SamName))
			{
				message = @"Please enter a valid login name (letters, digits, „.“, „_“, „-“, „@“).";
			}
			else if (WebProject.UserManager.GetAllUsers(UserRetrieveActiveMode.All)
			         .Any(u => u.ID != ID && string.Equals(u.SamName, SamName, StringComparison.OrdinalIgnoreCase) &&
			                   string.Equals(u.DomainName ?? string.Empty, DomainName ?? string.Empty, StringComparison.OrdinalIgnoreCase)))
			{
				// Reached when another user, with a different ID, has the same log-on name in the
				// same domain, both compared ignoring case, with a null domain counting as empty.
				// So "Admin" without a domain clashes with "admin" whose domain is empty, but not
				// with "admin" in domain "CORP".
				message = string.Format(@"A user with the login name „{0}“ already exists.", SamName);
			}

			if (message != null && throwOnError)
			{
				throw new ValidationException(message);
			}

			// Without throwOnError only the result tells whether the entries are valid; the
			// message is dropped.
			return message == null;
		}

		public void Store()
		{
			Store(StoreInformation.All);
		}

		public void Store(StoreInformation storeInformation)
		{
			// The role goes in as its integer, and an empty import GUID as NULL, which Read turns
			// back into Guid.Empty.
			var parameters = new Dictionary<string, object>
			{
				{ @"@SamName", SamName }, { @"@Password", Password }, { @"@DomainName", DomainName },
				{ @"@Name", Name }, { @"@EMail", EMail }, { @"@CategoryName", CategoryName },
				{ @"@Role", (int) Role }, { @"@IsShopMaster", IsShopMaster }, { @"@Active", IsActive },
				{ @"@IsActiveDirectoryUser", IsActiveDirectoryUser },
				{ @"@ImportSourceGuid", ImportSourceGuid == Guid.Empty ? null : ImportSourceGuid.ToString() }
			};
			var cacheInformation = new DataCacheInformation(@"WebUser");

			// An unstored user is inserted and takes the returned key as his ID, so later calls
			// update the same row.
			if (IsEmpty)
			{
				ID = (int) WebProject.Querier.ExecuteInsert(
					@"INSERT INTO [WebUser] ([SamName], [Password], [DomainName], [Name], [EMail], [CategoryName],
						[Role], [IsShopMaster], [Active], [IsActiveDirectoryUser], [ImportSourceGuid])
					VALUES (@SamName, @Password, @DomainName, @Name, @EMail, @CategoryName,
						@Role, @IsShopMaster, @Active, @IsActiveDirectoryUser, @ImportSourceGuid)",
					cacheInformation, parameters);
			}
			else
			{
				// Only the update needs @ID; on insert the database picks the key.
				parameters.Add(@"@ID", ID);
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [WebUser] SET [SamName]=@SamName, [Password]=@Password, [DomainName]=@DomainName,
						[Name]=@Name, [EMail]=@EMail, [CategoryName]=@CategoryName, [Role]=@Role,
						[IsShopMaster]=@IsShopMaster, [Active]=@Active,
						[IsActiveDirectoryUser]=@IsActiveDirectoryUser, [ImportSourceGuid]=@ImportSourceGuid
					WHERE [ID]=@ID",
					cacheInformation, parameters);
			}
		}

		/// <summary>Deletes the user with his group memberships, settings and page permissions.</summary>
		public void Delete()
		{
			if (IsEmpty)
			{
				return;
			}

			var parameters = new Dictionary<string, object> { { @"@ID", ID } };
			// The dependent rows in the membership, settings and permission tables are deleted
			// first, and the user row last, all using the same ID parameter.
			WebProject.Querier.ExecuteNonQuery(@"DELETE FROM [WebUserGroupMember] WHERE [UserID]=@ID", new DataCacheInformation(@"WebUserGroupMember"), parameters);
			WebProject.Querier.ExecuteNonQuery(@"DELETE FROM [WebUserSetting] WHERE [UserID]=@ID", new DataCacheInformation(@"WebUserSetting"), parameters);
			WebProject.Querier.ExecuteNonQuery(@"DELETE FROM [PagePermission] WHERE [UserID]=@ID", new DataCacheInformation(@"PagePermission"), parameters);
			WebProject.Querier.ExecuteNonQuery(@"DELETE FROM [WebUser] WHERE [ID]=@ID", new DataCacheInformation(@"WebUser"), parameters);
			// Resetting ID makes the object empty, so a later Store inserts it as a new user, and
			// Groups and the settings reads stop querying the database.
			ID = 0;
		}

		/// <summary>A copy (same ID) for editing; <see cref="CopyFrom(WebUser, StoreInformation)"/> takes the edits back.</summary>
		public WebUser Clone(WebProject webProject, StoreInformation storeInformation)
		{
			// The copy keeps the ID, so storing it updates the same row; it starts with no pending
			// settings.
			var clone = new WebUser(webProject) { ID = ID };
			clone.CopyFrom(this, storeInformation);
			return clone;
		}

		public void CopyFrom(WebUser source)
		{
			CopyFrom(source, StoreInformation.All);
		}

		public void CopyFrom(WebUser source, StoreInformation storeInformation)
		{
			// Every field but ID is copied; pending settings are not copied.
			SamName = source.SamName;
			Password = source.Password;
			DomainName = source.DomainName;
			Name = source.Name;
			EMail = source.EMail;
			CategoryName = source.CategoryName;
			Role = source.Role;
			IsShopMaster = source.IsShopMaster;
			IsActive = source.IsActive;
			IsActiveDirectoryUser = source.IsActiveDirectoryUser;
			ImportSourceGuid = source.ImportSourceGuid;
		}

		internal void Read(DataRow row)
		{
			// Columns are read by name. The role is cast back from its integer, and the import
			// GUID is parsed from text, with a NULL or unparsable value giving Guid.Empty.
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			SamName = DBHelper.ReadFieldString(row[@"SamName"]);
			Password = DBHelper.ReadFieldString(row[@"Password"]);
			DomainName = DBHelper.ReadFieldString(row[@"DomainName"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			EMail = DBHelper.ReadFieldString(row[@"EMail"]);
			CategoryName = DBHelper.ReadFieldString(row[@"CategoryName"]);
			Role = (UserRole) DBHelper.ReadFieldInteger(row[@"Role"]);
			IsShopMaster = DBHelper.ReadFieldBoolean(row[@"IsShopMaster"]);
			IsActive = DBHelper.ReadFieldBoolean(row[@"Active"]);
			IsActiveDirectoryUser = DBHelper.ReadFieldBoolean(row[@"IsActiveDirectoryUser"]);
			Guid.TryParse(DBHelper.ReadFieldString(row[@"ImportSourceGuid"]), out var guid);
			ImportSourceGuid = guid;
		}

		// IPersistentPairStorage: the user's own settings.

		public void PersistValue(string name, object value)
		{
			// Setting a value cancels a pending delete of the same name.
			_pendingDeletes.Remove(name);
			_pendingValues[name] = value;
		}

		public object RetrieveValue(string name)
		{
			return RetrieveValue(name, null);
		}

		public object RetrieveValue(string name, object defaultValue)
		{
			// A pending value is returned first, even when it is null.
			if (_pendingValues.TryGetValue(name, out var pending))
			{
				return pending;
			}

			// An unstored user has no settings rows, and a pending delete hides the stored value;
			// both cases return the default.
			if (IsEmpty || _pendingDeletes.Contains(name))
			{
				return defaultValue;
			}

			var value = WebProject.Querier.ExecuteScalar(
				@"SELECT [Value] FROM [WebUserSetting] WHERE [UserID]=@UserID AND [Name]=@Name",
				new Dictionary<string, object> { { @"@UserID", ID }, { @"@Name", name } });
			// A stored NULL gives the default; any other value comes back as a string, whatever
			// type was persisted.
			return DBHelper.IsNull(value) ? defaultValue : DBHelper.ReadFieldString(value);
		}

		public void DeleteValue(string name)
		{
			_pendingValues.Remove(name);
			// The delete reaches the database only on Flush.
			_pendingDeletes.Add(name);
		}

		/// <summary>Writes the values set since the last call; a user not stored yet is stored first.</summary>
		public void Flush()
		{
			// With nothing pending, Flush neither touches the database nor stores an unstored
			// user.
			if (_pendingValues.Count == 0 && _pendingDeletes.Count == 0)
			{
				return;
			}

			if (IsEmpty)
			{
				// The user is stored first so that the settings rows get his real ID rather than
				// 0.
				Store();
			}

			var cacheInformation = new DataCacheInformation(@"WebUserSetting");
			// Deletes run before writes; since no name is in both collections, this order changes
			// no result.
			foreach (var name in _pendingDeletes)
			{
				WebProject.Querier.ExecuteNonQuery(
					@"DELETE FROM [WebUserSetting] WHERE [UserID]=@UserID AND [Name]=@Name", cacheInformation,
					new Dictionary<string, object> { { @"@UserID", ID }, { @"@Name", name } });
			}

			foreach (var pair in _pendingValues)
			{
				// Each value is written as invariant-culture text, so the double 1.5 becomes "1.5"
				// whatever the UI culture, and null is written as NULL.
				WebProject.Querier.ExecuteNonQuery(
					@"INSERT OR REPLACE INTO [WebUserSetting] ([UserID], [Name], [Value]) VALUES (@UserID, @Name, @Value)",
					cacheInformation,
					new Dictionary<string, object>
					{
						{ @"@UserID", ID }, { @"@Name", pair.Key },
						{ @"@Value", pair.Value == null ? null : Convert.ToString(pair.Value, CultureInfo.InvariantCulture) }
					});
			}

			// The pending collections are cleared only after every statement has run, so if a
			// statement throws, the pending values stay for another Flush.
			_pendingDeletes.Clear();
			_pendingValues.Clear();
		}

		public override string ToString()
		{
			return NameIntelli;
		}
	}

	/// <summary>
	/// A plain list of users, the type the manager's queries return.
	/// </summary>
	public class WebUserCollection : List<WebUser>
	{
	}
}
