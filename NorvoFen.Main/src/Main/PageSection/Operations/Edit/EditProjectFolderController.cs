/*
 * Edits project folders through two dialogs. EditProjectFolder works on the folder that contains
 * the selected tree element. EditProjectFolderSimple always works on the first project folder.
 * After an OK result, both notify propagation with OnPropertyChanged, store the folder and then
 * notify AfterPropertyChanged. Only EditProjectFolder then refreshes the selected tree node.
 */
#region Using directives

using System.Windows.Forms;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.PageSection.Misc;
using NorvoFen.Main.Pages;

using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

#endregion

namespace NorvoFen.Main.Main.PageSection.Operations.Edit
{
	#region Using directives

	#endregion

	#region EditProjectFolderController

	/// ------------------------------------------------------------
	/// <summary>
	/// Provides methods to edit the ProjectFolder of the main page tree usercontrol.
	/// </summary>
	/// ------------------------------------------------------------
	public sealed class EditProjectFolderController
	{
		#region Private fields

		/// <summary>
		/// Supplies the tree selection and the ParentForm that owns both dialogs.
		/// </summary>
		private readonly MainPageTreeUserControl _owner;

		#endregion

		#region *Public constructors*

		/// ------------------------------------------------------------
		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="owner">The owner</param>
		/// ------------------------------------------------------------
		public EditProjectFolderController(MainPageTreeUserControl owner)
		{
			_owner = owner;
		}

		#endregion

		#region *Public methods*

		/// ------------------------------------------------------------
		/// <summary>
		/// Edit project folder.
		/// </summary>
		/// ------------------------------------------------------------
		public void EditProjectFolder()
		{
			// The folder is the ProjectFolder of whatever element is selected, so selecting a page
			// edits the folder that contains it. With no selection, SelectedPage is null and this
			// line throws NullReferenceException.
			WebProjectFolder folder = _owner.TreeView.SelectedPage.ProjectFolder;
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, folder))
			{
				using (ProjectFolderEditForm form = new ProjectFolderEditForm())
				{
					// The form receives the folder object itself, and no clone is made, unlike
					// EditPage.
					form.SetElementToEdit(folder);
					if (form.ShowDialog(_owner.ParentForm) == DialogResult.OK)
					{
						// Notify the propagationManager about the webpropertychange:
						folder.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(folder, InheritanceProjectFolderNotifyMode.OnPropertyChanged);

						// Store must stay between the two notifications: OnPropertyChanged goes
						// before it and AfterPropertyChanged after it.
						folder.Store();

						folder.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(folder, InheritanceProjectFolderNotifyMode.AfterPropertyChanged);

						// Notify the tree:
						_owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, folder);
					}
				}
			}
		}

		/// ------------------------------------------------------------
		/// <summary>
		/// Edit all properties of the simple project folder.
		/// </summary>
		/// ------------------------------------------------------------
		public void EditProjectFolderSimple()
		{
			// The first project folder is used no matter what is selected in the tree.
			WebProjectFolder folder = MainHost.Instance.WebProject.PageManager.GetFirstProjectFolder();

			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, folder))
			{
				using (SimpleProjectFolderEditForm form = new SimpleProjectFolderEditForm())
				{
					form.SetElementToEdit(folder);
					// After an OK result this path stores and notifies but never updates the tree
					// view.
					if (form.ShowDialog(_owner.ParentForm) == DialogResult.OK)
					{
						// Notify the propagationManager about the webpropertychange:
						folder.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(folder, InheritanceProjectFolderNotifyMode.OnPropertyChanged);

						folder.Store();
						// The AfterPropertyChanged notification follows Store here, in the same
						// order as EditProjectFolder.
						folder.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(folder, InheritanceProjectFolderNotifyMode.AfterPropertyChanged);
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
