/*
 * Deletes paragraph columns after an optional confirmation and a symlink-target warning, and
 * reports one of three results. For each column, the paragraph and container are read first. When
 * recycling is wanted, the predicted deletion effect decides which entity is announced to the
 * recycler and with which flag. Then the column is deleted and its former paragraph is checked for
 * emptiness.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Symlink.Delete;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Delete
  {
  /// <summary>
  /// Kümmert sich um einen Delete von ParagraphColumns.
  /// </summary>
  internal sealed class ParagraphColumnDeleteController
    {
    private readonly NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI _owner;

    public ParagraphColumnDeleteController(
      NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI owner)
      {
      _owner = owner;
      }

    public ParagraphColumnDeleteResultInformation DeleteParagraphColumns(
      WebParagraphColumn[] paragraphColumns,
      ParagraphColumnDeleteInformation info = null)
      {
      // A null info falls back to the defaults, so the dialog is shown and the recycler is used.
      if (info == null)
        {
        info = new ParagraphColumnDeleteInformation();
        }

      // This condition short-circuits. An empty array skips the dialog and ends in WasCanceled,
      // and with WantConfirm false no dialog appears. The texts depend on Length: 1 gives the
      // singular wording, 3 the plural. Button2 (No) is the default, so Enter cancels.
      if (paragraphColumns.Any()
        && (!info.WantConfirm
          || MainHost.Instance.MessageBoxShow(
            new MyMessageBoxInformation
              {
              Owner = (IWin32Window)_owner,

              Text
                = paragraphColumns.Length == 1
                  ? "Möchten Sie die Spalte wirklich löschen?"
                  : "Möchten Sie die Spalten wirklich löschen?",

              Caption = RuntimeBaseConfiguration.ApplicationTitle,
              Buttons = MessageBoxButtons.YesNo,
              Icon = MessageBoxIcon.Question,
              DefaultButton = MessageBoxDefaultButton.Button2
              }.SetButtonText(
              DialogResult.Yes,
              paragraphColumns.Length == 1
                ? "Spalte löschen"
                : "Spalten löschen").SetButtonText(
              DialogResult.No,
              Resources.SR_Cancel))
          == DialogResult.Yes))
        {
        // So viele Spalten werden gelöscht, wenn die Funktion Spalten löschen ausgeführt wird.
        var warnResult
          = SymlinkDeleteTargetsWarner.CheckWarnDeleteTarget(
            (IWin32Window)_owner,
            paragraphColumns.Length,
            () => new ArticleSymlinkTargetChecker().DoesContainSymlinkTargetArticles(
              paragraphColumns));

        // Any other warn result returns None, which differs from WasCanceled, and nothing is
        // deleted. The check is passed as a delegate, so the warner decides whether the symlink
        // scan runs.
        if (warnResult == SymlinkDeleteWarnResult.Continue)
          {
          // Damit wir später keine Lazy-Loading-Fehler bekommen, greifen wir uns jede Spalte sofort mit Verlinkung:

          paragraphColumns.ForEach(
            col =>
              {
              // This is captured before Delete so the former paragraph can still be checked for
              // emptiness afterwards.
              var paragraphToCheckEmpty = col.Paragraph;

              // A column without a paragraph also yields a null container here.
              var containerToCheckEmpty = paragraphToCheckEmpty?.Container;

              // With WantRecycler false, the column is deleted without any recycler notification.
              if (info.WantRecycler)
                {
                // The effect is predicted while the column still exists, because it decides which
                // entity is announced.
                var futureDeletion
                  = ParagraphColumnDeletionController
                    .CalcResultOnFutureDeletion(col);

                switch (futureDeletion.What)
                  {
                  // Only the column itself is announced, with true.
                  case ParagraphColumnDeletionEffect
                    .WillDeleteParagraphColumnThenCheckParagraph:
                    new RecyclerItemDeletionNotifier(col.WebProject)
                      .NotifyAboutToDelete(col, true);
                    break; // .WillDeleteParagraphColumnThenCheckParagraph

                  // The paragraph is announced with true and the column with false, in that order.
                  case ParagraphColumnDeletionEffect
                    .WillDeleteParagraphColumnAndParagraph:
                    // Für diese Reihe passiert folgendes:
                    //   * Container bekommt eine leere Bereichszelle. (er wird im Recycler Verwendet)
                    //   * gefundener Paragraph wird gelöscht
                    //   * Reihe wird gelöscht

                    new RecyclerItemDeletionNotifier(col.WebProject)
                      .NotifyAboutToDelete(paragraphToCheckEmpty, true);

                    new RecyclerItemDeletionNotifier(col.WebProject)
                      .NotifyAboutToDelete(col, false);

                    break; // .WillDeleteParagraphColumnAndParagraph

                  // The container is announced with true and the column with false, in that order.
                  case ParagraphColumnDeletionEffect.WillDeleteParagraphColumnAndParagraphAndContainer:
                    new RecyclerItemDeletionNotifier(col.WebProject)
                      .NotifyAboutToDelete(containerToCheckEmpty, true);

                    new RecyclerItemDeletionNotifier(col.WebProject)
                      .NotifyAboutToDelete(col, false);
                    break;

                  default:
                    // This throws before Delete, so this column and later ones stay, while columns
                    // handled earlier in the loop are already deleted.
                    throw new ArgumentOutOfRangeException(
                      "What",
                      futureDeletion.What,
                      string.Empty);
                  }
                }

              // Spalte löschen
              col.Delete();

              // Nun schauen, ob der Paragraph der vorher daran war noch gelöscht werden muss
              ParagraphDeletionController
                .CheckDeleteEmptyParagraph(paragraphToCheckEmpty);
              });

          // This is reached only after every column has passed through the loop.
          return new ParagraphColumnDeleteResultInformation
            {
            DeleteResult = ParagraphColumnDeleteResult.WasDeleted
            };
          }
        else
          {
          return new ParagraphColumnDeleteResultInformation
            {
            DeleteResult = ParagraphColumnDeleteResult.None
            };
          }
        }

      // This is reached for an empty array or a No answer.
      return new ParagraphColumnDeleteResultInformation
        {
        DeleteResult = ParagraphColumnDeleteResult.WasCanceled
        };
      }
    }

  /// <summary>
  /// Both switches default to true, so a new instance asks for confirmation and records recycler
  /// entries.
  /// </summary>
  internal sealed class ParagraphColumnDeleteInformation
    {
    public bool WantConfirm { get; set; } = true;

    public bool WantRecycler { get; set; } = true;
    }

  /// <summary>
  /// This holds the single outcome of DeleteParagraphColumns: WasDeleted, None or WasCanceled.
  /// </summary>
  internal sealed class ParagraphColumnDeleteResultInformation
    {
    public ParagraphColumnDeleteResult DeleteResult { get; set; }
    }
  }
