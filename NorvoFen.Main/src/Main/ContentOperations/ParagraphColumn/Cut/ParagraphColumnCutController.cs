/*
 * Runs access checks on the given paragraph columns and then puts their IDs on the producer
 * clipboard, passing false where the copy path passes true. The web project and page come from the
 * first column only, so all columns are expected on that page. Each check is disposed at once, so
 * if one throws, the clipboard stays unchanged.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Cut
  {
  /// <summary>
  /// Kümmert sich um einen Cut eines Paragraphs.
  /// </summary>
  internal sealed class ParagraphColumnCutController
    {
    private readonly NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI _owner;

    public ParagraphColumnCutController(
      NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI owner)
      {
      _owner = owner;
      }

    public void CutParagraphColumns(
      NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core.WebParagraphColumn[] paragraphColumns)
      {
      if (paragraphColumns.Length != 0)
        {
        // paragraphColumns[0] is only read after the length test, so it cannot be out of range.
        var wp = paragraphColumns[0].WebProject;

        using (wp.AccessControlCentral.Check(
          PageAccessOperation.EditArticle, paragraphColumns[0].Page))
          ;

        // Every column gets its own edit check, in array order, before any ID reaches the
        // clipboard.
        foreach (var cont in paragraphColumns)
          {
          using (wp.AccessControlCentral.Check(AccessOperation.Edit, cont))
            ;
          }

        ProducerClipboard.PutParagraphColumnsOnClipboard(
          paragraphColumns
            .Select(s => s.ID)
            .ToIntCollection(), false);

        // The state is marked dirty only after all checks have passed and the clipboard holds the
        // IDs.
        UICommandRoutingEngine.Current.NotifyStateDirty();
        }
      }
    }
  }
