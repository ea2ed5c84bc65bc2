/*
 * Deletes the selected project folder with the same confirm-then-delete flow as page deletion,
 * under a delete access check. An OK result removes the selected tree node while a wait cursor is
 * shown. A Retry result calls form.Goto. Other results do nothing.
 */
#region Using directives

using System.Windows.Forms;

using EltaTor.WinForms.Common;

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

	#region DeleteProjectFolderController

	internal sealed class DeleteProjectFolderController
	{
		#region Private fields

		private readonly MainPageTreeUserControl _owner;

		#endregion

		#region Public constructors

		public DeleteProjectFolderController(MainPageTreeUserControl owner)
		{
			_owner = owner;
		}

		#endregion

		#region *Public methods*

		public void DeleteProjectFolder()
		{
			// The check reads SelectedPage directly, and the page passed to the form is read
			// separately on the next line.
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Delete, _owner.TreeView.SelectedPage))
			{
				var page = this._owner.TreeView.SelectedPage;
				using (DeleteUsedElementForm form = new DeleteUsedElementForm())
				{
					form.SetElement(page);
					DialogResult dr = form.ShowDialog(_owner.ParentForm);

					if (dr == DialogResult.OK)
					{
						// The wait cursor is shown on the owner control for the length of the
						// delete and is released when the using block disposes it.
						using (WaitCursor cursor = new WaitCursor(_owner))
						{
							_owner.TreeView.Delete(_owner.TreeView.SelectedNode);
						}
					}
					else if (dr == DialogResult.Retry)
					{
						form.Goto();
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
