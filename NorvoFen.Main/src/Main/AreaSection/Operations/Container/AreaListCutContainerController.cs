/*
 * Cuts area-list containers by passing them as an array to ContainerCutController, with a wait
 * cursor shown on the owning list during the operation.
 */
using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Cut;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;

namespace NorvoFen.Main.Main.AreaSection.Operations.Container
{
    internal sealed class AreaListCutContainerController
    {
        private readonly AreaArticleListUserControl _owner;

        public AreaListCutContainerController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// The parameter holds containers despite its name. ToArray reads it once, and the using
        /// block disposes the wait cursor even if the cut throws.
        /// </summary>
        public void CutContainer(IEnumerable<WebContainer> articles)
        {
            using (new WaitCursor(_owner))
            {
                new ContainerCutController(_owner).CutContainers(articles.ToArray());
            }
        }
    }
}
