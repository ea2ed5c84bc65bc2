/*
 * Opens the column edit dialog for a WebParagraphColumn and returns true only when it closes with
 * OK. A column without an ArticleStyle gets a message box and is treated as cancelled, with no
 * access check. Otherwise editing is checked against the column's page, and the dialog is
 * initialized, has CheckApplyBorder run, and is shown modally over the currently active form.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ParagraphAndColumns;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.EditParagraphColumn
{
  /// <summary>
  /// Class EditParagraphColumnController.
  /// </summary>
  internal sealed class EditParagraphColumnController
  {
    private readonly IUpdateUI _owner;

    /// <summary>
    /// Initializes a new instance of the <see cref="EditParagraphColumnController"/> class.
    /// </summary>
    /// <param name="owner">The owner.</param>
    public EditParagraphColumnController(IUpdateUI owner)
    {
      _owner = owner;
    }

    /// <summary>
    /// Edits the paragraph column.
    /// </summary>
    /// <param name="paragraphColumn">The paragraph column.</param>
    /// <returns>System.Boolean.</returns>
    public bool EditParagraphColumn(WebParagraphColumn paragraphColumn)
    {
      return doEditParagraphColumn(paragraphColumn) == DialogResult.OK;
    }

    private static DialogResult doEditParagraphColumn(WebParagraphColumn paragraphColumn)
    {
      // Returning Cancel here makes EditParagraphColumn return false, the same as when the user
      // closes the dialog without OK.
      if (paragraphColumn.ArticleStyle == null)
      {
        MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), "Diese Spalte kann nicht bearbeitet werden.",
                      RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return DialogResult.Cancel;
      }
      using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, paragraphColumn.Page))
      {
        {
          var form = MainHost.GetIntelligentActiveForm();
          // The form is disposed when DoShowDialog returns, while still inside the access check
          // scope.
          using (var editForm = new ParagraphColumnEditForm())
          {
            editForm.Initialize(paragraphColumn);
            editForm.CheckApplyBorder();
            return editForm.DoShowDialog(form);
          }
        }
      }
    }
  }
}
