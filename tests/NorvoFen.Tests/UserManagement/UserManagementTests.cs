/*
 * Exercises users, groups, page rights, page moves, attributes and form fields on a real project
 * created on disk. The class is its own IGlobalFolderEnvironment: the constructor creates a
 * project named Users with this object as its environment. FolderStorageManager points at a
 * per-instance temp folder. xUnit builds a new instance for each test, so each test gets a project
 * of its own, and Dispose deletes the temp folder afterwards. Several tests call Close and then
 * open() again to check what was persisted.
 */
namespace NorvoFen.Tests.UserManagement
{
	using System;
	using System.IO;
	using System.Linq;
	using global::EltaTor.Tools.Storage;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Hierarchy;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>Users, groups and page rights kept in the project; the checks 003's page operations make.</summary>
	public sealed class UserManagementTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// A fresh GUID in the name keeps repeated or parallel runs from sharing one folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "um-tests-" + Guid.NewGuid().ToString("N"));
		private readonly ZlpFileOrDirectoryInfo _path;

		public UserManagementTests()
		{
			_path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Users", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
		}

		/// <summary>
		/// A new FolderStorageManager is made on every read, always over the same folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// The check covers the case where nothing created the folder. Delete with true removes
			// its contents recursively.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Each call loads a new WebProject from the created path, so values read after Close and
		/// open() come from storage.
		/// </summary>
		private WebProject open()
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(_path);
			return project;
		}

		private static WebPage addPage(WebProject project, WebPage parent, string name)
		{
			// A top-level page comes from the project's page manager, and a child page comes from
			// the static overload that takes its parent. Store persists the page either way.
			var page = parent == null ? project.PageManager.FactorNewPage() : WebPageManager.FactorNewPage(parent);
			page.Name = name;
			page.Store();
			return page;
		}

		[Fact]
		public void UsersGroupsAndCurrentUserSettingsAreKeptInTheProject()
		{
			var project = open();
			// As UserManagementForm: a new user is stored, put into a group.
			var group = new WebUserGroup(project) { Name = "Editors" };
			group.Store();
			var user = new WebUser(project) { SamName = "anna", Name = "Anna", CategoryName = "Staff" };
			// The last test shows that Validate(true) throws ValidationException for a bad or
			// duplicate login name.
			user.Validate(true);
			user.Store();
			user.AddToGroup(group);

			// As CreateBackupSkinnedWizardForm: dialog values go to the current user, then Flush.
			var current = project.SettingsGeneral.CurrentUser;
			// The current user of a freshly created project is an administrator.
			Assert.True(current.IsAdministrator);
			PersistanceHelper.SaveValue(current, "BackupIncludeMediaControl.Checked", true);
			current.Flush();
			project.Close();

			project = open();
			Assert.Equal(new[] { "admin", "anna" }, project.UserManager.GetAllUsers(UserRetrieveActiveMode.All).Select(u => u.SamName));
			Assert.Equal("anna", project.UserManager.GetAllUserGroups().Single().Users.Single().SamName);
			Assert.Equal(new[] { "Staff" }, project.UserManager.GetAllDistinctUserCategoryNames());
			// The value saved as the bool true is read back as the string "True".
			Assert.Equal("True", PersistanceHelper.RestoreValue(project.SettingsGeneral.CurrentUser, "BackupIncludeMediaControl.Checked", false));
			project.Close();
		}

		[Fact]
		public void PageRightsAreCheckedForUsersAndPushedDownToNewPages()
		{
			var project = open();
			var folder = project.PageManager.GetFirstProjectFolder();
			var home = addPage(project, null, "Home");
			var editor = new WebUser(project) { SamName = "ed", Role = UserRole.Editor };
			editor.Store();
			project.PermissionManager.SetPagePermissions(home.ID, new[] { new PagePermissionEntry(editor.ID, 0, UserPagePermission.EditArticles) });
			// The checks below apply to the editor, because user management is switched on and the
			// editor is made the current user.
			project.SettingsGeneral.UserManagementDisabled = false;
			project.SettingsGeneral.CurrentUser = editor;

			Assert.True(project.AccessControlCentral.Can(PageAccessOperation.EditArticle, home));
			// Check throws PermissionException for operations not granted. Editing on home is
			// allowed, but deleting home and adding pages under the project folder are not.
			Assert.Throws<PermissionException>(() => project.AccessControlCentral.Check(AccessOperation.Delete, home));
			Assert.Throws<PermissionException>(() => project.AccessControlCentral.Check(PageAccessOperation.AddSubPages, folder));

			// As MainTreeAddPageController: the new page takes its parent's rights.
			var sub = addPage(project, home, "Sub");
			// The new sub page gains the editor's right only after PushSubPagePermissionDown.
			Assert.False(project.AccessControlCentral.Can(PageAccessOperation.EditArticle, sub));
			project.PageManager.PushSubPagePermissionDown(sub, editor, true, StoreInformation.All);
			Assert.True(project.AccessControlCentral.Can(PageAccessOperation.EditArticle, sub));
			project.Close();
		}

		[Fact]
		public void RightsComeThroughActiveGroupsOnlyAndAdministratorsMayAll()
		{
			var project = open();
			var home = addPage(project, null, "Home");
			var group = new WebUserGroup(project) { Name = "Team" };
			group.Store();
			var user = new WebUser(project) { SamName = "bo" };
			user.Store();
			user.AddToGroup(group);
			project.PermissionManager.SetPagePermissions(home.ID, new[] { new PagePermissionEntry(0, group.ID, UserPagePermission.Administrator) });
			project.SettingsGeneral.UserManagementDisabled = false;

			// Administrator granted to the group covers DeletePage as well.
			Assert.True(project.PermissionManager.HasPagePermission(user, home.ID, UserPagePermission.DeletePage));
			group.IsActive = false;
			group.Store();
			// Once the group is inactive and stored, its rights no longer reach its member.
			Assert.False(project.PermissionManager.HasPagePermission(user, home.ID, UserPagePermission.EditArticles));
			// The current administrator has the right without any entry naming them.
			Assert.True(project.PermissionManager.HasPagePermission(project.SettingsGeneral.CurrentUser, home.ID, UserPagePermission.Administrator));
			project.Close();
		}

		[Fact]
		public void UserValidationRefusesBadAndDuplicateLoginNames()
		{
			var project = open();
			new WebUser(project) { SamName = "anna" }.Store();
			Assert.Throws<ValidationException>(() => new WebUser(project) { SamName = "bad name" }.Validate(true));
			// ANNA is refused as a duplicate of anna, so login names are compared without regard
			// to case. A name with a space is refused too.
			Assert.Throws<ValidationException>(() => new WebUser(project) { SamName = "ANNA" }.Validate(true));
			project.Close();
		}

		[Fact]
		public void PageMovesBelowNewParentThroughItsHierarchy()
		{
			var project = open();
			var a = addPage(project, null, "A");
			var b = addPage(project, null, "B");
			var c = addPage(project, a, "C");

			// As the page tree's drag and drop (NodeTagWrapper → IHierarchy).
			((IHierarchy) c).SetAndStoreNewParent(b);

			var moved = project.PageManager.GetPageByID(c.ID);
			Assert.Equal(b.ID, ((IHierarchy) moved).ParentHierarchyItemID);
			Assert.Empty(((IHierarchy) a).ChildHierarchyItems);
			// The moved page's ParentHierarchyIDs should be B's list plus B's ID, joined by
			// commas. TrimStart covers a top page's empty list: an empty list and ID 5 give ",5",
			// which becomes "5".
			Assert.Equal(string.Join(",", ((IHierarchy) b).ParentHierarchyIDs, b.ID.ToString()).TrimStart(','), ((IHierarchy) moved).ParentHierarchyIDs);
			project.Close();
		}

		[Fact]
		public void GlobalAndPageAttributesAreEntailedDownThePageTree()
		{
			var project = open();
			var home = addPage(project, null, "Home");
			var sub = addPage(project, home, "Sub");
			// As the site settings dialogs: a global attribute, read back by name.
			Assert.True(project.AttributeManager.SetGlobalAttributeIfModified("web_name", "My Site"));
			Assert.False(project.AttributeManager.SetGlobalAttributeIfModified("web_name", "My Site"));
			// As AttributesEditUserControl: an attribute on a page, entailed to the pages below.
			new WebAttribute(home) { Name = "color", Value = "red", Entail = true }.Store();
			new WebAttribute(home) { Name = "local", Value = "x", Entail = false }.Store();
			project.Close();

			project = open();
			sub = project.PageManager.GetPageByID(sub.ID);
			Assert.Equal("My Site", project.AttributeManager.GetGlobalAttribute("web_name", "", true, true));
			// An unknown global attribute name gives back the default that was passed in.
			Assert.Equal("dflt", project.AttributeManager.GetGlobalAttribute("missing", "dflt", true, true));
			Assert.Equal("red", project.AttributeManager.GetAttributeByName(sub, "color").Value);
			// With Entail false, the attribute stays on home, so sub does not find it.
			Assert.Null(project.AttributeManager.GetAttributeByName(sub, "local"));
			// Global attributes are also found by name from a page.
			Assert.Equal("My Site", project.AttributeManager.GetAttributeByName(sub, "web_name").Value);
			Assert.Equal("value", project.AttributeManager.GetAttributeByName(sub, "color").FieldStyle.FieldDefinitions[0].Name);
			project.Close();
		}

		[Fact]
		public void FormFieldsAreKeptInTheArticleAndKeepTheirIDs()
		{
			var project = open();
			var home = addPage(project, null, "Home");
			var article = new WebArticle(home) { Name = "Contact", AreaName = "content" };
			// As HtmlFormEditUserControl.FillControlsToItem.
			HtmlFormController.PutModelToArticle(article.Values, new HtmlFormModel { EmailAddress = "me@example.org", ElementCount = 2 });
			HtmlFormController.PutModelsToArticle(article.Values, new[]
			{
				new HtmlFormElementModel { Type = HtmlFormElementType.TextSingleLine, Name = "Name", IsRequired = true },
				new HtmlFormElementModel { Type = HtmlFormElementType.List, Name = "Topic", Value = "A\nB" }
			});
			article.Store();
			project.Close();

			project = open();
			var stored = project.ArticleManager.GetArticles(project.PageManager.GetPageByID(home.ID), false).Single();
			var fields = HtmlFormController.GetModelsFromArticle(stored.Values);
			Assert.Equal(new[] { "Name", "Topic" }, fields.Select(f => f.Name));
			// Both fields end up with distinct positive IDs after storing, although none were set.
			Assert.Equal(2, fields.Select(f => f.ID).Where(id => id > 0).Distinct().Count());
			Assert.Equal("me@example.org", HtmlFormController.GetModelFromArticle(stored.Values).EmailAddress);

			// As the preview's field data: a field found again by its ID.
			fields[1].Data = "x";
			HtmlFormController.PutModelsToArticle(stored.Values, fields);
			Assert.Equal("x", HtmlFormController.GetModelsFromArticle(stored.Values).Single(f => f.ID == fields[1].ID).Data);
			project.Close();
		}
	}
}
