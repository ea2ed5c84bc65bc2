namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System.Collections.Generic;
	using System.Data;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>A group of users (a row of [WebUserGroup]); members in [WebUserGroupMember].</summary>
	public class WebUserGroup
	{
		public WebUserGroup(WebProject webProject)
		{
			WebProject = webProject;
			IsActive = true;
		}

		public WebProject WebProject { get; }

		public int ID { get; private set; }

		public bool IsEmpty => ID <= 0;

		public string Name { get; set; }

		public string Description { get; set; }

		public bool IsActive { get; set; }

		/// <summary>The members of the group.</summary>
		public List<WebUser> Users =>
			IsEmpty ? new List<WebUser>() : WebProject.UserManager.GetUsersOfGroup(ID);

		/// <summary>Whether the group has members.</summary>
		public bool HasUsers =>
			!IsEmpty && WebProject.Querier.ExecuteTable(
				@"SELECT [GroupID] FROM [WebUserGroupMember] WHERE [GroupID]=@ID",
				new Dictionary<string, object> { { @"@ID", ID } }).Rows.Count > 0;

		/// <summary>Whether a page grants the group a permission.</summary>
		public bool HasPermissions =>
			!IsEmpty && WebProject.Querier.ExecuteTable(
				@"SELECT [GroupID] FROM [PagePermission] WHERE [GroupID]=@ID",
				new Dictionary<string, object> { { @"@ID", ID } }).Rows.Count > 0;

		public void RemoveUser(WebUser user)
		{
			user.RemoveFromGroup(this);
		}

		public bool Validate(bool throwOnError)
		{
			var valid = !string.IsNullOrWhiteSpace(Name);
			if (!valid && throwOnError)
			{
				throw new ValidationException(@"Bitte geben Sie einen Namen für die Gruppe ein.");
			}

			return valid;
		}

		public void Store()
		{
			var parameters = new Dictionary<string, object>
			{
				{ @"@Name", Name }, { @"@Description", Description }, { @"@Active", IsActive }
			};
			var cacheInformation = new DataCacheInformation(@"WebUserGroup");
			if (IsEmpty)
			{
				ID = (int) WebProject.Querier.ExecuteInsert(
					@"INSERT INTO [WebUserGroup] ([Name], [Description], [Active]) VALUES (@Name, @Description, @Active)",
					cacheInformation, parameters);
			}
			else
			{
				parameters.Add(@"@ID", ID);
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [WebUserGroup] SET [Name]=@Name, [Description]=@Description, [Active]=@Active WHERE [ID]=@ID",
					cacheInformation, parameters);
			}
		}

		/// <summary>Deletes the group with its memberships and page permissions; the users stay.</summary>
		public void Delete()
		{
			if (IsEmpty)
			{
				return;
			}

			var parameters = new Dictionary<string, object> { { @"@ID", ID } };
			WebProject.Querier.ExecuteNonQuery(@"DELETE FROM [WebUserGroupMember] WHERE [GroupID]=@ID", new DataCacheInformation(@"WebUserGroupMember"), parameters);
			WebProject.Querier.ExecuteNonQuery(@"DELETE FROM [PagePermission] WHERE [GroupID]=@ID", new DataCacheInformation(@"PagePermission"), parameters);
			WebProject.Querier.ExecuteNonQuery(@"DELETE FROM [WebUserGroup] WHERE [ID]=@ID", new DataCacheInformation(@"WebUserGroup"), parameters);
			ID = 0;
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			Description = DBHelper.ReadFieldString(row[@"Description"]);
			IsActive = DBHelper.ReadFieldBoolean(row[@"Active"]);
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>A stored group is the same group as another object read from the same row.</summary>
		public override bool Equals(object obj)
		{
			return obj is WebUserGroup other && (IsEmpty ? ReferenceEquals(this, other) : other.ID == ID && other.WebProject == WebProject);
		}

		public override int GetHashCode()
		{
			return ID;
		}
	}

	public class WebUserGroupCollection : List<WebUserGroup>
	{
		/// <summary>
		/// The number of categories the groups fall into: groups carry no category of their own, so
		/// all of them are in one (0 for no groups).
		/// </summary>
		public int CategoryCount => Count > 0 ? 1 : 0;
	}
}
