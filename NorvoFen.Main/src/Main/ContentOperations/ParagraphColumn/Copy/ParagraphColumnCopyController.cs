/*
 * Puts the IDs of the given paragraph columns on the producer clipboard, passing true as the flag,
 * and then marks the command routing state dirty. An empty array changes nothing, and a null array
 * throws on Length.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

namespace NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Copy
  {
  /// <summary>
  /// Kümmert sich um einen Copy eines Paragraphs.
  /// </summary>
  internal sealed class ParagraphColumnCopyController
    {
    private readonly NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI _owner;

    public ParagraphColumnCopyController(
      NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI owner)
      {
      _owner = owner;
      }

    public void CopyParagraphColumns(
      WebParagraphColumn[] paragraphColumns)
      {
      // With an empty array neither the clipboard nor the routing state is touched.
      if (paragraphColumns.Length != 0)
        {
        ProducerClipboard.PutParagraphColumnsOnClipboard(
          paragraphColumns.Select(s => s.ID).ToIntCollection(),
          true);

        // The state is marked dirty only after the clipboard has been filled.
        UICommandRoutingEngine.Current.NotifyStateDirty();
        }
      }
    }
  }
