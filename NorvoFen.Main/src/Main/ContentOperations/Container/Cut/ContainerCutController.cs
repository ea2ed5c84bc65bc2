/*
 * Runs access checks on the given containers and then puts their IDs on the producer clipboard,
 * passing false where the copy path passes true. The web project and the page are taken from the
 * first container only, so all containers are expected to sit on that page of that project. Each
 * check is disposed at once, so if one throws, the clipboard stays unchanged.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.ContentOperations.Container.Cut
  {
  /// <summary>
  /// Kümmert sich um einen Cut der Container.
  /// </summary>
  internal sealed class ContainerCutController
    {
    private readonly NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI _owner;

    // -----------------------------------------------------------------------
    public ContainerCutController(
      NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI owner)
      {
      _owner = owner;
      }

    public void CutContainers(
      NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core.WebContainer[] containers)
      {
      if (containers.Length != 0)
        {
        // containers[0] is only read after the length test, so it cannot be out of range.
        var wp = containers[0].WebProject;

        using (wp.AccessControlCentral.Check(
          PageAccessOperation.EditArticle, containers[0].Page))
          ;

        // Every container gets its own edit check, in array order, before any ID reaches the
        // clipboard.
        foreach (var cont in containers)
          {
          using (wp.AccessControlCentral.Check(AccessOperation.Edit, cont))
            ;
          }

        ProducerClipboard.PutContainersOnClipboard(
          containers
            .Select(s => s.ID)
            .ToIntCollection(), false);

        // The state is marked dirty only after all checks have passed and the clipboard holds the
        // IDs.
        UICommandRoutingEngine.Current.NotifyStateDirty();
        }
      }
    }
  }
