/*
 * Opens a modal dialog for editing a paragraph (row), but only if the paragraph, its container or
 * the project layout allows it. EditParagraph calls doEditParagraph, which runs CanEditParagraph
 * first. If editing is not allowed, it shows an information box and returns Cancel. Otherwise it
 * shows ParagraphEditForm under an edit access check on the paragraph's page. Only an OK result
 * counts as success, and only then is an owning article list refilled.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ParagraphAndColumns;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBase.Configuration;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Edit
{
	internal sealed class ParagraphEditController
	{
		private readonly IUpdateUI _owner;

		public ParagraphEditController(IUpdateUI owner)
		{
			_owner = owner;
		}

		public bool EditParagraph(WebParagraph paragraph)
		{
			var result = doEditParagraph(paragraph);

			var opOk = result == DialogResult.OK;

			// Only an owner of type AreaArticleListUserControl is refilled; other owners get no
			// refresh.
			if (opOk)
			{
				(_owner as AreaArticleListUserControl)?.Refill();
			}

			return opOk;
		}

		public static bool CanEditParagraph(WebParagraph paragraph)
		{
			// A null paragraph counts as not editable.
			if (paragraph == null)
			{
				return false;
			}

			// If GetLayout() returns null, each "== true" test is false. A paragraph with no style
			// on itself or its container is then not editable.
			var changeable = paragraph.ArticleStyle != null
			                 || paragraph?.Container?.ArticleStyle != null
			                 || paragraph?.WebProject.GetLayout()?.Configuration.CanParagraphCss == true
			                 || paragraph?.WebProject.GetLayout()?.Configuration.CanContainerCss == true
			                 || paragraph?.WebProject.GetLayout()?.Configuration.CanContainer == true;
			//typischerweise layout1 und layout3, wenn dort HTMLContainer gesetzt worden ist.

			return changeable;
		}

		private static DialogResult doEditParagraph(WebParagraph paragraph)
		{
			if (!CanEditParagraph(paragraph))
			{
				// Returning Cancel here makes EditParagraph return false without refilling.
				MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), "Diese Reihe kann nicht bearbeitet werden.", RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return DialogResult.Cancel;
			}

			var webProject = MainHost.Instance.WebProject;
			// The access check uses the host's current project rather than paragraph.WebProject.
			// It stays in scope until the dialog has closed.
			using (webProject.AccessControlCentral.Check(AccessOperation.Edit, paragraph.Page))
			{
				var activeForm = MainHost.GetIntelligentActiveForm();

				using (var frm = new ParagraphEditForm())
				{
					// Initialize and CheckApplyBorder run before the form is shown, modal to the
					// active form.
					frm.Initialize(paragraph.Container, paragraph);
					frm.CheckApplyBorder();
					return frm.DoShowDialog(activeForm);
				}
			}
		}
	}
}
