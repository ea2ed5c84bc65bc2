/*
 * Edits a paragraph in a modal dialog and refreshes the owning article list when the dialog ends
 * with OK. CanEditParagraph allows editing when the paragraph or its container has an article
 * style, or else when the project layout allows paragraph CSS, container CSS or containers, and
 * only then checks edit rights if asked to. doEditParagraph shows the dialog while holding an edit
 * access check on the page. If the paragraph can't be edited, it shows a message and returns
 * Cancel, so EditParagraph returns false.
 */
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Edit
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
			// The access check is always requested on this path.
			var dialogResult = doEditParagraph(paragraph, true);
			var result = dialogResult == System.Windows.Forms.DialogResult.OK;

			if (result)
				((_owner as AreaArticleListUserControl))?.Refill(null, true);

			return result;
		}


		public static bool CanEditParagraph(WebParagraph paragraph, bool checkAcl)
		{
			if (paragraph == null) return false;

			// Checked in order: paragraph style, then container style, then layout flags. For
			// example, with no styles and a layout where only CanContainer is set, the result is
			// true; with no layout it is false.
			var result = paragraph.ArticleStyle != null;
			if (!result) result = paragraph.Container?.ArticleStyle != null;
			if (!result)
			{
				var layout = paragraph.WebProject.GetLayout(false);
				result = layout != null ? layout.Configuration.CanParagraphCss || layout.Configuration.CanContainerCss || layout.Configuration.CanContainer : false;
			}

			// Access rights are only checked once the style or layout test has passed.
			if (result)
				if (checkAcl)
					result = NorvoFen.Main.AppHost.MainHost.Instance.Project.AccessControlCentral.Can(AccessOperation.Edit, paragraph);

			return result;
		}

		private static System.Windows.Forms.DialogResult doEditParagraph(WebParagraph paragraph, bool checkAcl)
		{
			if (CanEditParagraph(paragraph, checkAcl))
			{
				// The check is disposed when the dialog closes, so it covers the whole edit.
				using (NorvoFen.Main.AppHost.MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, paragraph.Page))
				{
					var parentForm = NorvoFen.Main.AppHost.MainHost.GetIntelligentActiveForm();
					using (var dlg = new ParagraphEditForm())
					{
						dlg.Initialize(paragraph.Container, paragraph);

						return dlg.DoShowDialog(parentForm);
					}
				}
			}

			// Reached only when editing is not allowed; returning Cancel keeps EditParagraph from
			// refilling.
			NorvoFen.Main.AppHost.MainHost.Instance.MessageBoxShow(NorvoFen.Main.AppHost.MainHost.GetIntelligentActiveForm(), "Diese Reihe kann nicht bearbeitet werden.", NorvoFen.RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			return System.Windows.Forms.DialogResult.Cancel;

		}
	}

}
