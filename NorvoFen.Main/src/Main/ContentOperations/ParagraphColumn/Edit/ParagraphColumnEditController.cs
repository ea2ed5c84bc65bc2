/*
 * Opens the edit dialog for a paragraph column when it may be edited, and refreshes the owner's
 * article list after OK. A column is editable if it has an article style or its layout allows
 * paragraph column CSS, plus Edit permission when that is checked. Otherwise a message box is
 * shown and Cancel returned, so EditParagraphColumn reports false.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

using EltaTor.Logging;

using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Edit
{
	/// <summary>
	/// Controller für Edit
	/// </summary>
	internal sealed class ParagraphColumnEditController
	{
		#region Private Fields (1) 

		private readonly IUpdateUI _owner;

		#endregion Private Fields 

		#region Constructors (1) 

		public ParagraphColumnEditController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion Constructors 

		public bool EditParagraphColumn(WebParagraphColumn paragraphColumn)
		{
			// checkAcl is fixed to true here, so editing through this method always includes the
			// Edit permission check.
			DialogResult result = doEditParagraphColumn(paragraphColumn, checkAcl: true);

			bool okay = (result == DialogResult.OK);

			// Refill runs only when the owner is an AreaArticleListUserControl; other owners get
			// no refresh.
			if (okay)
				(_owner as AreaArticleListUserControl)?.Refill(null, true);

			return okay;
		}

		public static bool CanEditParagraphColumn(WebParagraphColumn paragraphColumn, bool checkAcl)
		{
		    if (paragraphColumn == null) return false;

            // A missing project or layout counts as no CSS support, so then only an article style
            // makes the column editable.
            bool hasset = ((IDynamicDialogPartProvider)paragraphColumn).ArticleStyle != null
						  || (paragraphColumn.WebProject?.GetLayout(false)?.Configuration.CanParagraphColumnCss ?? false);

			if (hasset && checkAcl)
			{
				// The permission check uses the host's current project, not the column's own
				// WebProject.
				hasset = MainHost.Instance.Project.AccessControlCentral.Can(AccessOperation.Edit, paragraphColumn);
			}
			return hasset;
		}

		#region Private Methods (1) 

		private static DialogResult doEditParagraphColumn(WebParagraphColumn paragraphColumn, bool checkAcl)
		{
			if (CanEditParagraphColumn(paragraphColumn, checkAcl))
			{
				// The page-level Edit check is scoped around the dialog and is disposed after it
				// closes.
				using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, paragraphColumn.Page))
				{
					Control cw = MainHost.GetIntelligentActiveForm();
					using (var form = new ParagraphColumnEditForm())
					{
						form.Initialize(paragraphColumn);

						return form.DoShowDialog(cw);
					}
				}
			}
			MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(),
											 "Diese Spalte kann nicht bearbeitet werden.",
											 RuntimeBaseConfiguration.ApplicationTitle,
											 MessageBoxButtons.OK,
											 MessageBoxIcon.Asterisk);
			return DialogResult.Cancel;
		}

		#endregion Private Methods 
	}
}
