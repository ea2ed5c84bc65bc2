/*
 * Provides two ways to edit a page that share the same post-confirm sequence. That sequence
 * notifies propagation with OnPageNameChanged, stores the page, notifies AfterPageStored,
 * refreshes the selected tree node and, if either preview build state is Modified, runs
 * ShowPageInPreview. EditPageTitle hands the page itself to an AddNewPageForm and reports whether
 * a change was confirmed. EditPage hands a clone to a PageEditForm and copies it back only on OK.
 */
#region Using directives

using System.Windows.Forms;

using DevExpress.XtraEditors;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.PageSection.Misc;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Pages;
using NorvoFen.Main.Pages.Edit;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebNotifications;

using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

#endregion

namespace NorvoFen.Main.Main.PageSection.Operations.Edit
{
	#region Using directives

	#endregion

	#region EditPageController

	internal sealed class EditPageController
	{
		#region Private fields

		private readonly MainPageTreeUserControl _owner;

		#endregion

		#region *Public constructors*

		public EditPageController(MainPageTreeUserControl owner)
		{
			_owner = owner;
		}

		#endregion

		#region *Internal methods*

		/// <summary>
		/// Returns true only when the dialog ends with OK and the form reports AnythingChanged. An
		/// OK with no change returns false and nothing is stored. buildPage controls only whether
		/// the preview step runs.
		/// </summary>
		internal bool EditPageTitle(WebPage page, bool buildPage)
		{
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, page))
			{
				using (AddNewPageForm form = new AddNewPageForm())
				{
					form.Text = Resources.MainPageTreeUserControlNew_EditPageTitle_Title;
					form.AllowEmpty = true;
					form.ElementToEdit = page;

					// The && short-circuits, so AnythingChanged is only read after an OK result.
					if (form.ShowDialog(_owner.ParentForm) == DialogResult.OK && form.AnythingChanged)
					{
						WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited", MainHost.Instance.WebProject, null);

						// Notify the propagationManager about the webpropertychange:
						page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.OnPageNameChanged);

						// Store sits between the two propagation notifications: OnPageNameChanged
						// goes before it and AfterPageStored after it.
						page.Store();

						page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.AfterPageStored);

						// Notify the tree:
						_owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);

						// The preview command runs only when buildPage is true and at least one of
						// the two build states is Modified.
						if (buildPage)
						{
							if (page.PreviewBuildState == PageBuildState.Modified || page.PreviewDelayedBuildState == PageBuildState.Modified)
							{
								UICommandRoutingEngine.Current.ExecuteCommand(
									AppCommandTypes.ShowPageInPreview,
									new UICommandArgs().SetValue("page", page));
							}
						}
						return true;
					}

					// Wasn't confirmed
					return false;
				}
			}
		}

		#endregion

		#region *Public methods*

		/// ------------------------------------------------------------
		/// <summary>
		/// Edits the selected page
		/// </summary>
		/// ------------------------------------------------------------
		public void EditPage()
		{
			// The null-conditional means a missing TreeView yields a null page. In that case, as
			// with no selection, the method does nothing.
			WebPage page = _owner.TreeView?.SelectedPage;
			if (page != null)
			{
				using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, page))
				{
					using (PageEditForm form = new PageEditForm())
					{
						// The dialog edits a full clone, so on any result other than OK this
						// method makes no change to the original page.
						WebPage pageClone = (WebPage)page.Clone(StoreInformation.All);
						form.PageToEdit = pageClone;

						DialogResult dr = form.ShowDialog(_owner.ParentForm);
						if (dr == DialogResult.OK)
						{
							WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited", MainHost.Instance.WebProject, null);

							// Notify the propagationManager about the webpropertychange:
							page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.OnPageNameChanged);

							// Store
							page.CopyFrom(pageClone);
							// CopyFrom has already written the edited values onto the original, so
							// this stores what the user confirmed.
							page.Store();

							page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.AfterPageStored);

							// Notify the tree:
							_owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);

							// Unlike EditPageTitle, there is no buildPage flag here, so the
							// preview runs whenever either build state is Modified.
							if (page.PreviewBuildState == PageBuildState.Modified || page.PreviewDelayedBuildState == PageBuildState.Modified)
							{
								UICommandRoutingEngine.Current.ExecuteCommand(
									AppCommandTypes.ShowPageInPreview,
									new UICommandArgs().SetValue("page", page));
							}
						}
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
