/*
 * Shows a page element dialog for a page and reports whether the page needs rebuilding and whether
 * the user asked to open the settings. All four methods follow the same pattern, each with its own
 * form.
 */
using System.Windows.Forms;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.UIUpdating;




namespace NorvoFen.Main.Main.ArticleContentOperations.EditVarious
{
	internal sealed class EditVariousController
	{
		readonly IUpdateUI owner;

		public EditVariousController(IUpdateUI owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// wantSettings is read from the form whatever the dialog result was. The method returns
		/// true only when the user pressed OK and the form reports that a rebuild is needed. The
		/// owner must also be an IWin32Window for the cast.
		/// </summary>
		public bool EditSearchField(WebPage page, out bool wantSettings)
		{
			using (var form = new SearchFieldEditForm())
			{
				form.Initialize(page);
				var ret = form.ShowDialog((IWin32Window)owner);

				wantSettings = form.WantSettings;

				return ret == DialogResult.OK && form.NeedsRebuild;
			}
		}

		public bool EditBreadCrumb(WebPage page, out bool wantSettings)
		{
			using (var form = new BreadCrumbEditForm())
			{
				form.Initialize(page);
				var ret = form.ShowDialog((IWin32Window)owner);

				wantSettings = form.WantSettings;

				return ret == DialogResult.OK && form.NeedsRebuild;
			}
		}

		public bool EditExtraMenu(WebPage page, out bool wantSettings)
		{
			using (var form = new ExtraMenuEditForm())
			{
				form.Initialize(page);
				var ret = form.ShowDialog((IWin32Window)owner);

				wantSettings = form.WantSettings;

				return ret == DialogResult.OK && form.NeedsRebuild;
			}
		}

		public bool EditFreewareLink(WebPage page, out bool wantSettings)
		{
			using (var form = new FreewareLinkEditForm())
			{
				form.Initialize(page);
				var ret = form.ShowDialog((IWin32Window)owner);

				wantSettings = form.WantSettings;

				return ret == DialogResult.OK && form.NeedsRebuild;
			}
		}
	}
}
