/*
 * Copies area-list containers by passing them to ContainerCopyController as an array, with a wait
 * cursor shown on the owning list while the copy runs.
 */
using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Copy;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;

namespace NorvoFen.Main.Main.AreaSection.Operations.Container
{
    internal sealed class AreaListCopyContainerController
    {
        private readonly AreaArticleListUserControl _owner;

        public AreaListCopyContainerController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// The sequence is read once by ToArray, and the using block disposes the wait cursor
        /// whether the copy returns or throws.
        /// </summary>
        public void CopyContainer(IEnumerable<WebContainer> containers)
        {
            using (new WaitCursor(_owner))
            {
                new ContainerCopyController(_owner).CopyContainers(containers.ToArray());
            }
        }
    }
}
