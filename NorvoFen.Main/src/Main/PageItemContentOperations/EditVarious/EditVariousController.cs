/*
 * Each of the four public methods shows one modal settings dialog for a page element (search
 * field, breadcrumb, extra menu or freeware link). Each dialog is initialised from the given page
 * and owned by _owner. A method returns true only when the user pressed OK and the form reports
 * NeedsRebuild. WantSettings is passed out whatever the dialog result.
 */
#region using...

using System.Windows.Forms;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.UIUpdating;

#endregion

namespace NorvoFen.Main.Main.PageItemContentOperations.EditVarious
{
	#region EditVariousController

	internal sealed class EditVariousController
	{
		#region private fields...

		private readonly IUpdateUI _owner;
		private readonly ThreadPoolManager _threadPoolManager;

		#endregion

		#region c'tor

		public EditVariousController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		#endregion

		#region public api...

		public bool EditSearchField(WebPage page, out bool wantSettings)
		{
			using (var sfef = new SearchFieldEditForm())
			{
				sfef.Initialize(page);

				// The owner must also implement IWin32Window, otherwise this cast throws
				// InvalidCastException.
				var dr = sfef.ShowDialog((IWin32Window)_owner);
				wantSettings = sfef.WantSettings;
				// Example: OK with NeedsRebuild false gives false, and Cancel gives false even if
				// NeedsRebuild is true.
				return dr == DialogResult.OK && sfef.NeedsRebuild;
			}
		}

		public bool EditBreadCrumb(WebPage page, out bool wantSettings)
		{
			using (var bcef = new BreadCrumbEditForm())
			{
				bcef.Initialize(page);

				var dr = bcef.ShowDialog((IWin32Window)_owner);
				wantSettings = bcef.WantSettings;
				return dr == DialogResult.OK && bcef.NeedsRebuild;
			}
		}

		public bool EditExtraMenu(WebPage page, out bool wantSettings)
		{
			using (var ree = new ExtraMenuEditForm())
			{
				ree.Initialize(page);

				var dr = ree.ShowDialog((IWin32Window)_owner);
				wantSettings = ree.WantSettings;
				return dr == DialogResult.OK && ree.NeedsRebuild;
			}
		}

		public bool EditFreewareLink(WebPage page, out bool wantSettings)
		{
			using (var fwe = new FreewareLinkEditForm())
			{
				fwe.Initialize(page);

				var dr = fwe.ShowDialog((IWin32Window)_owner);
				wantSettings = fwe.WantSettings;
				return dr == DialogResult.OK && fwe.NeedsRebuild;
			}
		}

		#endregion
	}

	#endregion
}
