/*
 * Brings directory users and groups into the project's user tables. ImportFromActiveDirectory
 * connects with the LDAP settings from the configuration. For each selected directory group it
 * matches or creates a project group and maps it by the group's distinguished name. For each
 * selected directory user it then matches or creates a project user, overwrites his directory data
 * and aligns his memberships with that map. The IDs of the users found are collected, so that,
 * when the option is set, active directory users not seen in this run are deactivated at the end.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBase.DirectoryServices;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;

	public partial class UserManager
	{
		/// <summary>
		/// Reads the users and groups the configuration takes from the directory and adds them to the
		/// project: a group already there (same name) is kept, a user already there (same directory GUID
		/// or log-on name) gets the directory's name and e-mail. Memberships and users no longer found
		/// are handled as the configuration's options say.
		/// </summary>
		public void ImportFromActiveDirectory(ActiveDirectoryImportConfiguration configuration, Cancelable cancelable, StoreInformation storeInformation)
		{
			var directory = new ActiveDirectory(
				new ActiveDirectoryConfiguration
				{
					LdapServer = configuration.LdapServer,
					LdapBaseDN = configuration.LdapBaseDn,
					LdapUserName = configuration.LdapUserName,
					LdapPassword = configuration.LdapPassword
				});

			// Groups first, so the users can be connected with them.
			var existingGroups = GetAllUserGroups();
			var importedGroups = new Dictionary<string, WebUserGroup>(StringComparer.OrdinalIgnoreCase);
			foreach (var groupInfo in directory.GetGroupInfos())
			{
				cancelable?.CheckThrowCancel();
				// Groups with no name, or not taken by the configuration's group mode and
				// selection, are skipped and never enter the map, so no membership in them is
				// changed.
				if (string.IsNullOrEmpty(groupInfo.Name) ||
				    !ActiveDirectoryImportConfiguration.IsTaken(configuration.ImportGroupMode, configuration.SelectedGroupIDs, groupInfo.Guid))
				{
					continue;
				}

				// An existing group is matched by name, ignoring case, and is left as it is, so
				// its description is not updated.
				var group = existingGroups.FirstOrDefault(g => string.Equals(g.Name, groupInfo.Name, StringComparison.OrdinalIgnoreCase));
				if (group == null)
				{
					group = new WebUserGroup(WebProject) { Name = groupInfo.Name, Description = groupInfo.Description };
					group.Store();
				}

				// The map is keyed by distinguished name because that is what a user's MemberOf
				// list holds; a group without one is still created but can't be connected with
				// users.
				if (!string.IsNullOrEmpty(groupInfo.DistinguishedName)) importedGroups[groupInfo.DistinguishedName] = group;
			}

			// Existing users, active or not, are loaded once before the loop; users created during
			// this run are not in this list, so the deactivation step at the end never touches
			// them.
			var existingUsers = GetAllUsers(UserRetrieveActiveMode.All);
			var foundUserIDs = new HashSet<int>();
			foreach (var userInfo in directory.GetUserInfos())
			{
				cancelable?.CheckThrowCancel();
				if (!ActiveDirectoryImportConfiguration.IsTaken(configuration.ImportUserMode, configuration.SelectedUserIDs, userInfo.Guid))
				{
					continue;
				}

				// Matching tries the stored directory GUID first (never for an empty GUID), then
				// the log-on name ignoring case, and only then creates a new, active editor.
				var user = existingUsers.FirstOrDefault(u => userInfo.Guid != Guid.Empty && u.ImportSourceGuid == userInfo.Guid) ??
				           existingUsers.FirstOrDefault(u => string.Equals(u.SamName, userInfo.SamAccountName, StringComparison.OrdinalIgnoreCase)) ??
				           new WebUser(WebProject) { SamName = userInfo.SamAccountName, Role = UserRole.Editor, IsActive = true };
				// These fields are overwritten on every import, also for a user found by log-on
				// name, who thereby becomes a directory user bound to this GUID.
				user.Name = userInfo.DisplayName;
				user.EMail = userInfo.EMail;
				user.DomainName = configuration.LoginDomainName;
				user.IsActiveDirectoryUser = true;
				user.ImportSourceGuid = userInfo.Guid;
				// The user is stored before the membership step so that a new user has the ID the
				// membership rows need.
				user.Store(storeInformation);
				foundUserIDs.Add(user.ID);

				// Memberships are read once per user, and the additions and removals below don't
				// update this list; each imported group is checked against it only once.
				var memberGroups = user.Groups;
				foreach (var imported in importedGroups)
				{
					var isDirectoryMember = userInfo.MemberOf.Contains(imported.Key, StringComparer.OrdinalIgnoreCase);
					var isProjectMember = memberGroups.Any(g => g.ID == imported.Value.ID);
					// Connecting and disconnecting are separate options, and only imported groups
					// are touched, so other memberships stay.
					if (isDirectoryMember && !isProjectMember && configuration.ConnectUsersWithGroups)
					{
						user.AddToGroup(imported.Value);
					}
					else if (!isDirectoryMember && isProjectMember && configuration.DisconnectUsersFromNonMemberGroups)
					{
						user.RemoveFromGroup(imported.Value);
					}
				}
			}

			if (configuration.DeactivateNotFoundUsers)
			{
				// Only users flagged as directory users and still active are deactivated here;
				// they are stored as inactive, not deleted.
				foreach (var user in existingUsers.Where(u => u.IsActiveDirectoryUser && u.IsActive && !foundUserIDs.Contains(u.ID)))
				{
					user.IsActive = false;
					user.Store(storeInformation);
				}
			}
		}
	}
}
