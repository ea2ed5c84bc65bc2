/*
 * Reads users and groups below the configured LDAP path and turns each search result into an
 * ADUserInfo or ADGroupInfo. Both public methods pass a filter and attribute list to search, which
 * connects, pages through the results and disposes everything once enumeration ends. readString
 * and readGuid pull single values out of each result. The configuration is read only when a search
 * starts.
 */
namespace NorvoFen.RuntimeBase.DirectoryServices
{
	using System;
	using System.Collections.Generic;
	using System.DirectoryServices;

	/// <summary>Reads the users and groups below the base DN of a directory (System.DirectoryServices).</summary>
	public class ActiveDirectory
	{
		private readonly ActiveDirectoryConfiguration _configuration;

		public ActiveDirectory(ActiveDirectoryConfiguration configuration)
		{
			_configuration = configuration;
		}

		public ADUserInfo[] GetUserInfos()
		{
			var result = new List<ADUserInfo>();
			// Only the listed attributes are loaded, so any attribute read below must also be
			// named here.
			foreach (SearchResult entry in search(@"(&(objectCategory=person)(objectClass=user))",
				         @"objectGUID", @"sAMAccountName", @"displayName", @"mail", @"distinguishedName", @"memberOf"))
			{
				var samName = readString(entry, @"sAMAccountName");
				// Entries without a log-on name are left out of the result.
				if (string.IsNullOrEmpty(samName)) continue;

				var user = new ADUserInfo
				{
					Guid = readGuid(entry),
					SamAccountName = samName,
					DisplayName = readString(entry, @"displayName"),
					EMail = readString(entry, @"mail"),
					DistinguishedName = readString(entry, @"distinguishedName")
				};
				foreach (var value in entry.Properties[@"memberOf"])
				{
					// Values that are not strings are skipped.
					if (value is string dn) user.MemberOf.Add(dn);
				}

				result.Add(user);
			}

			return result.ToArray();
		}

		public ADGroupInfo[] GetGroupInfos()
		{
			var result = new List<ADGroupInfo>();
			foreach (SearchResult entry in search(@"(objectClass=group)",
				         @"objectGUID", @"cn", @"description", @"distinguishedName"))
			{
				result.Add(new ADGroupInfo
				{
					Guid = readGuid(entry),
					Name = readString(entry, @"cn"),
					Description = readString(entry, @"description"),
					DistinguishedName = readString(entry, @"distinguishedName")
				});
			}

			return result.ToArray();
		}

		private IEnumerable<SearchResult> search(string filter, params string[] properties)
		{
			var userName = string.IsNullOrEmpty(_configuration.LdapUserName) ? null : _configuration.LdapUserName;
			// The password depends on the user name too: without a user name both are null and any
			// configured password is ignored.
			var password = string.IsNullOrEmpty(_configuration.LdapUserName) ? null : _configuration.LdapPassword;

			// Nothing connects until the caller enumerates, and the three using blocks dispose
			// only when enumeration finishes or is abandoned.
			using (var root = new DirectoryEntry(_configuration.LdapPath, userName, password))
			using (var searcher = new DirectorySearcher(root, filter, properties) { PageSize = 500 })
			using (var results = searcher.FindAll())
			{
				foreach (SearchResult entry in results)
				{
					yield return entry;
				}
			}
		}

		private static string readString(SearchResult entry, string name)
		{
			var values = entry.Properties[name];
			// Takes only the first value, and gives null when the attribute is missing or its
			// value is not a string.
			return values.Count > 0 ? values[0] as string : null;
		}

		private static Guid readGuid(SearchResult entry)
		{
			var values = entry.Properties[@"objectGUID"];
			// Guid.Empty when objectGUID is missing or not a 16-byte array.
			return values.Count > 0 && values[0] is byte[] bytes && bytes.Length == 16 ? new Guid(bytes) : Guid.Empty;
		}
	}
}
