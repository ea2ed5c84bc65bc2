/*
 * Opens the page-values dialog for a web page, but only if the page has an article style. The
 * dialog runs inside the disposable scope returned by the access-control check for the Edit
 * operation on that page. EditPageValues turns the dialog result into a boolean that is true only
 * for OK.
 */
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.Edit;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ArticleContentOperations.Page.Edit
{
	#region PageEditController

	internal sealed class PageEditController
	{
		private readonly IUpdateUI _owner;

		public PageEditController(IUpdateUI owner)
		{
			_owner = owner;
		}

		public bool EditPageValues(WebPage page)
		{
			var result = doEditPageValues(page);
			return result == DialogResult.OK;
		}

		private static DialogResult doEditPageValues(WebPage page)
		{
			// A page without an article style gets an information message and a Cancel result, so
			// EditPageValues returns false without showing the form.
			if (((IDynamicDialogPartProvider)page).ArticleStyle == null)
			{
				MainHost.Instance.MessageBoxShow(
					MainHost.GetIntelligentActiveForm(),
					"Diese Seite kann nicht bearbeitet werden.",
					RuntimeBaseConfiguration.ApplicationTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				return DialogResult.Cancel;
			}

			using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, page))
			{
				var activeForm = MainHost.GetIntelligentActiveForm();
				using (var form = new PageValuesEditForm())
				{
					form.Initialize(page);
					form.CheckApplyBorder();
					return form.DoShowDialog(activeForm);
				}
			}
		}
	}

	#endregion
}
