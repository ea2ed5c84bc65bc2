/*
 * Pastes a container into an area list. The target comes from
 * AreaListAddContainerController.CreateAddInformation, and the list is refreshed after a
 * successful paste.
 */
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Paste;

namespace NorvoFen.Main.Main.AreaSection.Operations.Container
{
    internal sealed class AreaListPasteContainerController
    {
        private readonly AreaArticleListUserControl _owner;

        public AreaListPasteContainerController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// The list is refreshed only when the paste reports success. A paste onto the same page
        /// calls RefillAll, and any other paste calls the narrower Refill.
        /// </summary>
        public void PasteContainer()
        {
            ContainerAddInformation info = AreaListAddContainerController.CreateAddInformation(_owner);

            if (new ContainerPasteController(_owner).PasteContainer(info))
            {
                if (info.IsOnSamePage())
                {
                    _owner.RefillAll();
                }
                else
                {
                    _owner.Refill();
                }
            }
        }
    }
}
