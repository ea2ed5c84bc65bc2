namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;

	/// <summary>Which of the directory's users or groups an import takes.</summary>
	public enum ActiveDirectoryImportMode
	{
		All,
		Exclude,
		Include
	}

	/// <summary>
	/// A named import of users and groups from a directory (LDAP server, base DN, account), the
	/// users and groups it takes and what it does with memberships; kept in the project's general
	/// settings (<see cref="WebProjectSettingsGeneral.ActiveDirectoryImportConfigurations"/>).
	/// </summary>
	public sealed class ActiveDirectoryImportConfiguration : ICloneable
	{
		public string Name { get; set; }

		public string LdapServer { get; set; }

		public string LdapBaseDn { get; set; }

		public string LdapUserName { get; set; }

		public string LdapPassword { get; set; }

		/// <summary>The domain the imported users log on with.</summary>
		public string LoginDomainName { get; set; }

		public ActiveDirectoryImportMode ImportUserMode { get; set; }

		public ActiveDirectoryImportMode ImportGroupMode { get; set; }

		/// <summary>The directory GUIDs of the users <see cref="ImportUserMode"/> includes or excludes.</summary>
		public List<Guid> SelectedUserIDs { get; set; } = new List<Guid>();

		/// <summary>The directory GUIDs of the groups <see cref="ImportGroupMode"/> includes or excludes.</summary>
		public List<Guid> SelectedGroupIDs { get; set; } = new List<Guid>();

		/// <summary>Whether imported users become members of the imported groups they belong to in the directory.</summary>
		public bool ConnectUsersWithGroups { get; set; } = true;

		/// <summary>Whether imported users leave the imported groups they no longer belong to in the directory.</summary>
		public bool DisconnectUsersFromNonMemberGroups { get; set; }

		/// <summary>Whether directory users of the project that the import no longer finds are deactivated.</summary>
		public bool DeactivateNotFoundUsers { get; set; }

		[JsonIgnore]
		public ActiveDirectoryImportConfigurationCollection OwningCollection { get; internal set; }

		/// <summary>Whether the import takes the user or group of the given GUID.</summary>
		public static bool IsTaken(ActiveDirectoryImportMode mode, List<Guid> selectedIDs, Guid id)
		{
			switch (mode)
			{
				case ActiveDirectoryImportMode.Exclude:
					return !selectedIDs.Contains(id);
				case ActiveDirectoryImportMode.Include:
					return selectedIDs.Contains(id);
				default:
					return true;
			}
		}

		/// <summary>A copy in the same collection (not yet added to it).</summary>
		public object Clone()
		{
			var clone = (ActiveDirectoryImportConfiguration) MemberwiseClone();
			clone.SelectedUserIDs = new List<Guid>(SelectedUserIDs);
			clone.SelectedGroupIDs = new List<Guid>(SelectedGroupIDs);
			return clone;
		}

		/// <summary>Removes the configuration from its collection and stores the project's settings.</summary>
		public void Delete()
		{
			var collection = OwningCollection;
			if (collection == null) return;

			collection.Remove(this);
			collection.WebProject.SettingsGeneral.Store();
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public sealed class ActiveDirectoryImportConfigurationCollection : List<ActiveDirectoryImportConfiguration>
	{
		public ActiveDirectoryImportConfigurationCollection(WebProject webProject)
		{
			WebProject = webProject;
		}

		public ActiveDirectoryImportConfigurationCollection(WebProject webProject, IEnumerable<ActiveDirectoryImportConfiguration> items)
			: this(webProject)
		{
			foreach (var item in items) Add(item);
		}

		public WebProject WebProject { get; }

		public new void Add(ActiveDirectoryImportConfiguration item)
		{
			item.OwningCollection = this;
			base.Add(item);
		}

		/// <summary>A new configuration belonging to this collection, not yet added to it.</summary>
		public ActiveDirectoryImportConfiguration FactoryNewConfiguration()
		{
			return new ActiveDirectoryImportConfiguration { OwningCollection = this };
		}

		public ActiveDirectoryImportConfiguration GetByName(string name)
		{
			return this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
		}
	}
}
