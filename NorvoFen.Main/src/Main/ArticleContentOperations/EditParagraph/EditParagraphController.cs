/*
 * Opens the paragraph edit dialog for a WebParagraph and reports whether the user confirmed it
 * with OK. A paragraph without an ArticleStyle is refused with a message box and counts as
 * cancelled. Otherwise an edit access check on the paragraph's page wraps the dialog, which is
 * initialized and shown modally over the active form.
 */
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ParagraphAndColumns;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.EditParagraph
{
  internal sealed class EditParagraphController
  {
    private readonly IUpdateUI _owner;

    public EditParagraphController(IUpdateUI owner)
    {
      _owner = owner;
    }

    public bool EditParagraph(WebParagraph paragraph)
    {
      return doEditParagraph(paragraph) == DialogResult.OK;
    }

    private static DialogResult doEditParagraph(WebParagraph paragraph)
    {
      if (paragraph.ArticleStyle == null)
      {
        MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), "Dieser Absatz kann nicht bearbeitet werden.", RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return DialogResult.Cancel;
      }
      // The access check object is disposed only after the dialog closes, so the check covers the
      // whole edit session.
      using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, paragraph.Page))
      {
        var form = MainHost.GetIntelligentActiveForm();
        using (var editForm = new ParagraphEditForm())
        {
          editForm.Initialize(paragraph);
          editForm.CheckApplyBorder();
          return editForm.DoShowDialog(form);
        }
      }
    }
  }
}
