/*
 * Deletes the selected page after the user confirms in a DeleteUsedElementForm, all under a delete
 * access check. An OK result removes the selected node through the tree view. A Retry result calls
 * form.Goto. Any other result leaves everything unchanged.
 */
#region Using directives

using System.Windows.Forms;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.PageSection.Misc;
using NorvoFen.Main.Project.Deletion;

using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;

#endregion

namespace NorvoFen.Main.Main.PageSection.Operations.Delete
{
	#region Using directives

	#endregion

	#region DeletePageController

	internal sealed class DeletePageController
	{
		#region Private fields

		private readonly MainPageTreeUserControl _owner;

		#endregion

		#region *Public constructors*

		public DeletePageController(MainPageTreeUserControl owner)
		{
			_owner = owner;
		}

		#endregion

		#region *Public methods*

		/// ------------------------------------------------------------
		/// <summary>
		/// Deletes the whole page from the database.
		/// </summary>
		/// ------------------------------------------------------------
		public void DeletePage()
		{
			// The page is read once, so the access check and the form both receive the same
			// element.
			var page = _owner.TreeView.SelectedPage;

			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Delete, page))
			{
				using (DeleteUsedElementForm form = new DeleteUsedElementForm())
				{
					form.SetElement(page);
					DialogResult dr = form.ShowDialog(_owner.ParentForm);
					if (dr == DialogResult.OK)
					{
						// The deletion goes through the tree's Delete for the selected node rather
						// than through the page object read above.
						_owner.TreeView.Delete(_owner.TreeView.SelectedNode);
					}
					else if (dr == DialogResult.Retry)
					{
						// Retry serves as a third dialog outcome that calls form.Goto instead of
						// deleting.
						form.Goto();
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
