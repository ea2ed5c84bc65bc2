/*
 * Creates a new page under a parent chosen three different ways and shows it in the owning
 * control's tree. Each public method runs the same sequence. It checks access for adding sub pages
 * on the parent and factors a new page for it. It then opens an AddNewPageForm, and only on OK
 * sets the page's order position, stores it, adds a default article, pushes sub-page permissions
 * down for the current user, notifies inheritance propagation and selects the new tree node. The
 * methods differ in the parent they use and in where the node is inserted. Store is only called
 * inside the OK branch.
 */
#region Using directives

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebNotifications;
using NorvoFen.Main.MiscHelper;

using NorvoFen.Main.Pages;
using NorvoFen.Main.Main.PageSection.Misc;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

#endregion

namespace NorvoFen.Main.Main.PageSection.Operations.Add
{
	#region AddPageController

	/// <summary>
	/// Provides add methods for adding pages/projectfolders to the main page tree usercontrol.<br/>
	/// This methods can only be called when a selected node is given.
	/// </summary>
	public class AddPageController
	{
		#region Private fields

		/// <summary>
		/// Supplies the tree selection, receives the inserted node and provides the ParentForm that
		/// owns each dialog.
		/// </summary>
		private readonly MainPageTreeUserControl _owner;

		#endregion

		#region *Public constructors*

		public AddPageController(MainPageTreeUserControl owner)
		{
			_owner = owner;
		}

		#endregion

		#region *Public methods*

		/// ------------------------------------------------------------
		/// <summary>
		/// Adds a new page to the selected page.<br/>
		/// </summary>
		/// ------------------------------------------------------------
		public void AddPageToPage()
		{
			// The check wraps the whole creation and is disposed only when the using block ends.
			// Its target is the selected page, read here and again on the next line.
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, _owner.TreeView.SelectedPage))
			{
				var page = _owner.TreeView.SelectedPage;
				// The page is factored for the parent here, but Store is not called until the
				// dialog is confirmed.
				var newPage = WebPageManager.FactorNewPage(page);
				using (var form = new AddNewPageForm())
				{
					// This event is sent before the dialog is shown, so it goes out whether or not
					// the user confirms. Neither of the other two add methods sends it.
					WebNotificationsController.Instance.AsyncNotifyEvent("pageCreated", MainHost.Instance.WebProject, null);

					form.ElementToEdit = newPage;
					// Set to false here, whereas EditPageTitle sets it to true for an existing
					// page.
					form.AllowEmpty = false;
					if (form.ShowDialog(_owner.ParentForm) == DialogResult.OK)
					{
						// This must happen before Store so the position is saved with the page.
						// For example, if the parent's highest child position is 4, the new page
						// gets 5 and sorts after its siblings.
						newPage.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(page) + 1;
						newPage.Store();

                        // Runs after Store, so the article is added to a page that has already
                        // been stored.
                        new NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPageController(MainHost.Instance.WebProject).AddDefaultArticleToPage(newPage);

						MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(newPage, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

                        // Notify the propagationManager about the webpropertychange:
                        newPage.WebProject.InheritancePropagationManager.NotifyPageChanged(newPage, InheritancePageNotifyMode.AfterPageCreated);

						// When CheckRefreshDynamicChildren returns true, the code selects the
						// selected node's last child as the new page, which matches the
						// max-plus-one position set above. Otherwise the node is inserted by hand.
						if (_owner.TreeView.CheckRefreshDynamicChildren(_owner.TreeView.SelectedNode))
						{
							_owner.TreeView.SelectedNode = _owner.TreeView.SelectedNode.LastNode;
						}
						else
						{
							TreeListNode node = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, newPage);
							_owner.TreeView.SelectedNode = node;
						}

						// Gives focus back to the tree after the modal dialog closes.
						_owner.TreeView.Focus();
					}
				}
			}
		}

		/// ------------------------------------------------------------
		/// <summary>
		/// Adds a new page below the topmost page or below the project folder.<br/> 
		/// </summary>
		/// ------------------------------------------------------------
		public void AddPageToProjectFolder()
		{
			// In TopPages root mode the parent is always the first project folder. Otherwise the
			// selected page is cast to WebProjectFolder, and the cast throws InvalidCastException
			// if the selection is not a folder.
			WebProjectFolder selectedProjectFolder;
			if (_owner.TreeView.RootMode == TreeLoadingMode.TopPages)
			{
				selectedProjectFolder = MainHost.Instance.WebProject.PageManager.GetFirstProjectFolder();
			}
			else
			{
				selectedProjectFolder = (WebProjectFolder)_owner.TreeView.SelectedPage;
			}

			using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, selectedProjectFolder))
			{
				var newPage = WebPageManager.FactorNewPage(selectedProjectFolder);

				using (var form = new AddNewPageForm())
				{
					form.ElementToEdit = newPage;
					form.AllowEmpty = false;
					if (form.ShowDialog(_owner.ParentForm) == DialogResult.OK)
					{
						newPage.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(selectedProjectFolder) + 1;
						newPage.Store();

                        new NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPageController(MainHost.Instance.WebProject).AddDefaultArticleToPage(newPage);

						MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(newPage, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

						// Notify the propagationManager about the webpropertychange:
                        newPage.WebProject.InheritancePropagationManager.NotifyPageChanged(newPage, InheritancePageNotifyMode.AfterPageCreated);

						// The same TopPages test as above decides placement. In that mode the node
						// is inserted with a null parent, that is, at the root.
						if (_owner.TreeView.RootMode == TreeLoadingMode.TopPages)
						{
							// At the root:
							TreeListNode node = _owner.TreeView.InsertChildPage(null, newPage);
							_owner.TreeView.SelectedNode = node;
						}
						else if (_owner.TreeView.CheckRefreshDynamicChildren(_owner.TreeView.SelectedNode))
						{
							_owner.TreeView.SelectedNode = _owner.TreeView.SelectedNode.LastNode;
						}
						else
						{
							TreeListNode node = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, newPage);
							_owner.TreeView.SelectedNode = node;
						}
						_owner.TreeView.Focus();
					}
				}
			}
		}

		/// ------------------------------------------------------------
		/// <summary>
		/// Adds a new page below the simple project folder.<br/>
		/// </summary>
		/// ------------------------------------------------------------
		public void AddPageToSimpleProjectFolder()
		{
			// The first project folder is used no matter what is selected in the tree.
			WebProjectFolder projectFolder = MainHost.Instance.WebProject.PageManager.GetFirstProjectFolder();

			using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, projectFolder))
			{
				var newPage = WebPageManager.FactorNewPage(projectFolder);

				using (var form = new AddNewPageForm())
				{
					form.ElementToEdit = newPage;
					form.AllowEmpty = false;

					if (form.ShowDialog(_owner.ParentForm) == DialogResult.OK)
					{
						newPage.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(projectFolder) + 1;
						newPage.Store();

						// Notify the propagationManager about the webpropertychange:
                        newPage.WebProject.InheritancePropagationManager.NotifyPageChanged(newPage, InheritancePageNotifyMode.AfterPageCreated);

                        new NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPageController(MainHost.Instance.WebProject).AddDefaultArticleToPage(newPage);

						MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(newPage, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

						// With a null parent the node is inserted at the top level. The refresh
						// check used by the other methods is not made.
						TreeListNode node = _owner.TreeView.InsertChildPage(null, newPage);
						_owner.TreeView.SelectedNode = node;
						_owner.TreeView.Focus();
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
