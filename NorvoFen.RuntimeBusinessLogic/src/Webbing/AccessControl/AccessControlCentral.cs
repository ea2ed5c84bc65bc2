namespace NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

	/// <summary>What is done to an object (a page, page content, an asset).</summary>
	public enum AccessOperation
	{
		Create,
		Edit,
		Delete,
		Release
	}

	/// <summary>What is done on a page.</summary>
	public enum PageAccessOperation
	{
		EditArticle,
		EditPageItem,
		AddSubPages
	}

	/// <summary>
	/// Checks whether the project's current user may do an operation. <c>Check</c> throws a
	/// <see cref="PermissionException"/> when not and else returns the scope of the operation
	/// (used in a <c>using</c>); <c>Can</c> tells it. Page content counts as its page; objects
	/// not on a page (assets, ...) are open to every active user.
	/// </summary>
	public class AccessControlCentral
	{
		public AccessControlCentral(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		public bool Can(AccessOperation operation, object item)
		{
			return can(item, operation == AccessOperation.Create ? UserPagePermission.AddSubPages :
				operation == AccessOperation.Delete ? UserPagePermission.DeletePage :
				item is WebPage ? UserPagePermission.EditPage : UserPagePermission.EditArticles);
		}

		public bool Can(PageAccessOperation operation, object item)
		{
			return can(item, operation == PageAccessOperation.AddSubPages ? UserPagePermission.AddSubPages : UserPagePermission.EditArticles);
		}

		public IDisposable Check(AccessOperation operation, object item)
		{
			return check(Can(operation, item), operation.ToString(), item);
		}

		public IDisposable Check(PageAccessOperation operation, object item)
		{
			return check(Can(operation, item), operation.ToString(), item);
		}

		private bool can(object item, UserPagePermission permission)
		{
			var page = item as WebPage ?? (item as WebArticle)?.Page ?? (item as WebPageContentEntity)?.Page;
			if (page == null)
			{
				var user = WebProject.SettingsGeneral.CurrentUser;
				return WebProject.SettingsGeneral.UserManagementDisabled || (user != null && user.IsActive);
			}

			return WebProject.PermissionManager.HasPagePermission(page.ID, permission);
		}

		private static IDisposable check(bool allowed, string operation, object item)
		{
			if (!allowed)
			{
				throw new PermissionException(
					string.Format(@"You do not have the permission for „{0}“ on „{1}“.", operation, item));
			}

			return new AccessScope();
		}

		private sealed class AccessScope : IDisposable
		{
			public void Dispose()
			{
			}
		}
	}
}
