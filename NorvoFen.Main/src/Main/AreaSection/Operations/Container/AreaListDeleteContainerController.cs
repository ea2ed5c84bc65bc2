/*
 * Deletes area-list containers by handing them to ContainerDeleteController, together with
 * optional delete settings, only when at least one container is given.
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Delete;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;

namespace NorvoFen.Main.Main.AreaSection.Operations.Container
{
    internal sealed class AreaListDeleteContainerController
    {
        private readonly AreaArticleListUserControl _owner;

        public AreaListDeleteContainerController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// The input is read once into an array. An empty sequence returns without creating a
        /// delete controller, and a null info is passed through unchanged.
        /// </summary>
        public void DeleteContainer(IEnumerable<WebContainer> container, ContainerDeleteInformation info = null)
        {
            var actualContainer = container.ToArray();
            if (actualContainer.Any())
                new ContainerDeleteController(_owner).DeleteContainers(actualContainer, info);
        }
    }
}
