/*
 * Checks edit rights on the page of the first container and on each container, then puts all the
 * container IDs on the producer clipboard as a cut and marks the command state dirty.
 */
using System.Linq;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.Main.Clipboard;

namespace NorvoFen.Main.Main.ArticleContentOperations.Container.Cut
{
    internal sealed class ContainerCutController
    {
        private readonly IUpdateUI _owner;

        public ContainerCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CutContainers(WebContainer[] containers)
        {
            if (containers.Length > 0)
            {
                var webProject = containers[0].WebProject;
                // The check is made only for its effect: the empty body disposes the returned
                // scope at once, and because it runs before the clipboard is touched, nothing
                // reaches the clipboard if a check throws.
                using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, containers[0].Page))
                {
                }

                foreach (var container in containers)
                {
                    using (webProject.AccessControlCentral.Check(AccessOperation.Edit, container))
                    {
                    }
                }

                // Passing false marks a cut, where the copy controller passes true to the same
                // call.
                ProducerClipboard.PutContainersOnClipboard(
                    containers.Select(s => s.ID)
                        .ToIntCollection(),
                    false);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
}
