/*
 * Puts the IDs of the given containers on the producer clipboard, passing true as the flag, and
 * then marks the command routing state dirty. An empty array changes nothing, and a null array
 * throws on Length.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.ContentOperations.Container.Copy
  {
  /// <summary>
  /// Kümmert sich um einen Copy der Container.
  /// </summary>
  internal sealed class ContainerCopyController
    {
    private readonly NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI _owner;

    public ContainerCopyController(
          NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI owner)
      {
      _owner = owner;
      }

    public void CopyContainers(
      WebContainer[] container)
      {
      // With an empty array neither the clipboard nor the routing state is touched.
      if (container.Length != 0)
        {
        ProducerClipboard.PutContainersOnClipboard(
          container.Select(s => s.ID).ToIntCollection(),
          true);

        // The state is marked dirty only after the clipboard has been filled.
        UICommandRoutingEngine.Current.NotifyStateDirty();
        }
      }
    }
  }
