#region Using directives

using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Main.PageSection.Misc;

using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

#endregion

namespace NorvoFen.Main.Main.PageSection.Operations.Cut
{
	#region Using directives

	#endregion

	#region CutPageController

	/// ------------------------------------------------------------
	/// <summary>
	/// Provides methods to cut a page.
	/// </summary>
	/// ------------------------------------------------------------
	internal sealed class CutPageController
	{
		#region Private fields

		private readonly MainPageTreeUserControl _owner;

		#endregion

		#region *Public constructors*

		/// ------------------------------------------------------------
		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="owner">The owner</param>
		/// ------------------------------------------------------------
		public CutPageController(MainPageTreeUserControl owner)
		{
			_owner = owner;
		}

		#endregion

		#region *Public methods*

		/// ------------------------------------------------------------
		/// <summary>
		/// Cuts (deletes) the page on the clipboard and sets a marker
		/// to the (selected) page so that it gets deleted, once the copy
		/// operation was successful.
		/// 
		/// This method provides the current selected page, and holds the current page ID so that
		/// we just need to exchange this ID on the clipboard.
		/// </summary>
		/// ------------------------------------------------------------
		public void CutPage()
		{
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Delete, _owner.TreeView.SelectedPage))
			{
				if (!_owner.TreeView.IsPageSelected)
				{
					throw new ZpMainException("A page must be selected.");
				}

				// Add page ID <-> page code pair to clipboard:
				ProducerClipboard.PutPageOnClipboard(_owner.TreeView.SelectedPageID, false, null);

				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		#endregion
	}

	#endregion
}
