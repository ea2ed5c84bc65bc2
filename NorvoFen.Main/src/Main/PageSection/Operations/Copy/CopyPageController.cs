#region Using directives

using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.PageSection.Misc;
using EltaTor.WinForms.Common;

using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

#endregion

namespace NorvoFen.Main.Main.PageSection.Operations.Copy
{
	#region Using directives

	#endregion

	#region CopyPageController

	/// ------------------------------------------------------------
	/// <summary>
	/// Provides methods to copy a page for creating a new page later.
	/// </summary>
	/// ------------------------------------------------------------
	public sealed class CopyPageController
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
		public CopyPageController(MainPageTreeUserControl owner)
		{
			_owner = owner;
		}

		#endregion

		#region *Public methods*

		/// ------------------------------------------------------------
		/// <summary>
		/// Copies the page to the clipboard.
		/// 
		/// This method provides the current selected page, and holds the current page ID so that
		/// we just need to exchange this ID on the clipboard.
		/// </summary>
		/// ------------------------------------------------------------
		public void CopyPage()
		{
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
			{
				using (new WaitCursor(this._owner))
				{
					if (!_owner.TreeView.IsPageSelected)
					{
						throw new ZpMainException("A page must be selected.");
					}

					// Add page ID <-> page code pair to clipboard:
					ProducerClipboard.PutPageOnClipboard(_owner.TreeView.SelectedPageID, true, null);
					UICommandRoutingEngine.Current.NotifyStateDirty();
				}
			}
		}

		public void CopyPageUrl()
		{
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
			{
				var currentNode = _owner.TreeView.SelectedNode;
				if (currentNode != null)
				{
					if (_owner.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page
					    || _owner.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
					{
						var id = WebHelper.BuildObjectIDString(_owner.TreeView.SelectedPage);
						Clipboard.SetText(id);
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
