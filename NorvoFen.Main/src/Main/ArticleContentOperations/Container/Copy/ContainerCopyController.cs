/*
 * Puts the IDs of the given containers on the producer clipboard as a copy, then tells the command
 * routing engine that its state is dirty; the constructor only stores the owner.
 */
using System.Linq;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;

namespace NorvoFen.Main.Main.ArticleContentOperations.Container.Copy
{
    internal sealed class ContainerCopyController
    {
        private readonly IUpdateUI _owner;

        public ContainerCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CopyContainers(WebContainer[] container)
        {
            // An empty array does nothing, so the clipboard and the command state stay as they
            // were.
            if (container.Length > 0)
            {
                ProducerClipboard.PutContainersOnClipboard(
                    container.Select(s => s.ID)
                        .ToIntCollection(),
                    true);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
}
