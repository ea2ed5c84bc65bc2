/*
 * Runs modal edit dialogs for a page's search field, bread crumb, extra menu and freeware link,
 * each owned by the window passed in as the owner. Every method copies the form's WantSettings
 * flag into the out parameter before the form is disposed, whatever the dialog result. Each
 * returns true only when the user confirmed with OK and the form reports NeedsRebuild.
 */
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ArticleContentOperations.Page.EditVarious
{
	#region PageEditVariousController

	internal sealed class PageEditVariousController
	{
		/// <summary>
		/// Cast to IWin32Window each time a dialog is shown, so the object passed to the
		/// constructor must also implement that interface or the cast throws.
		/// </summary>
		private readonly IUpdateUI _owner;

		public PageEditVariousController(IUpdateUI owner)
		{
			_owner = owner;
		}

		public bool EditSearchField(WebPage page, out bool wantSettings)
		{
			using (var form = new SearchFieldEditForm())
			{
				form.Initialize(page);
				var result = form.ShowDialog((IWin32Window)_owner);
				wantSettings = form.WantSettings;
				return result == DialogResult.OK && form.NeedsRebuild;
			}
		}

		public bool EditBreadCrumb(WebPage page, out bool wantSettings)
		{
			using (var form = new BreadCrumbEditForm())
			{
				form.Initialize(page);
				var result = form.ShowDialog((IWin32Window)_owner);
				wantSettings = form.WantSettings;
				return result == DialogResult.OK && form.NeedsRebuild;
			}
		}

		public bool EditExtraMenu(out bool wantSettings)
		{
			using (var form = new ExtraMenuEditForm())
			{
				form.Initialize();
				var result = form.ShowDialog((IWin32Window)_owner);
				wantSettings = form.WantSettings;
				return result == DialogResult.OK && form.NeedsRebuild;
			}
		}

		public bool EditFreewareLink(WebPage page, out bool wantSettings)
		{
			using (var form = new FreewareLinkEditForm())
			{
				form.Initialize(page);
				var result = form.ShowDialog((IWin32Window)_owner);
				wantSettings = form.WantSettings;
				return result == DialogResult.OK && form.NeedsRebuild;
			}
		}
	}

	#endregion
}
