namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System;
	using System.Collections.Generic;
	using System.DirectoryServices;
	using System.Linq;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

	/// <summary>Where users are imported from: an LDAP path of the directory, the account that reads it and the search filter.</summary>
	public sealed class ActiveDirectoryImportConfiguration
	{
		public string Name { get; set; }

		/// <summary>E.g. "LDAP://dc.example.local/OU=Staff,DC=example,DC=local".</summary>
		public string LdapPath { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }

		/// <summary>The LDAP filter of the users to import; all users when empty.</summary>
		public string Filter { get; set; }

		public string DomainName { get; set; }
	}

	public sealed class ActiveDirectoryImportConfigurationCollection : List<ActiveDirectoryImportConfiguration>
	{
		public ActiveDirectoryImportConfigurationCollection()
		{
		}

		public ActiveDirectoryImportConfigurationCollection(IEnumerable<ActiveDirectoryImportConfiguration> items)
			: base(items)
		{
		}

		public ActiveDirectoryImportConfiguration GetByName(string name)
		{
			return this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
		}
	}

	public partial class UserManager
	{
		/// <summary>
		/// Reads the users the configuration names from the directory and adds them to the project as
		/// directory users; a user already there (same log-on name) gets the directory's name and e-mail.
		/// </summary>
		public void ImportFromActiveDirectory(ActiveDirectoryImportConfiguration configuration, Cancelable cancelable, StoreInformation storeInformation)
		{
			var existing = GetAllUsers(UserRetrieveActiveMode.All);
			using (var root = new DirectoryEntry(configuration.LdapPath, configuration.UserName, configuration.Password))
			using (var searcher = new DirectorySearcher(root, string.IsNullOrEmpty(configuration.Filter) ? @"(&(objectCategory=person)(objectClass=user))" : configuration.Filter))
			using (var results = searcher.FindAll())
			{
				foreach (SearchResult result in results)
				{
					cancelable?.CheckThrowCancel();

					var samName = readProperty(result, @"sAMAccountName");
					if (string.IsNullOrEmpty(samName)) continue;

					var user = existing.FirstOrDefault(u => string.Equals(u.SamName, samName, StringComparison.OrdinalIgnoreCase)) ??
					           new WebUser(WebProject) { SamName = samName, Role = UserRole.Editor, IsActive = true };
					user.Name = readProperty(result, @"displayName");
					user.EMail = readProperty(result, @"mail");
					user.DomainName = configuration.DomainName;
					user.IsActiveDirectoryUser = true;
					var guid = result.Properties[@"objectGUID"];
					if (guid.Count > 0 && guid[0] is byte[] bytes && bytes.Length == 16) user.ImportSourceGuid = new Guid(bytes);
					user.Store(storeInformation);
				}
			}
		}

		private static string readProperty(SearchResult result, string name)
		{
			var values = result.Properties[name];
			return values.Count > 0 ? values[0] as string : null;
		}
	}
}
