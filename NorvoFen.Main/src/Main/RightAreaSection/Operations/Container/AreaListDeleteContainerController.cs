/*
 * Deletes containers from an area article list through a ContainerDeleteController created over
 * the owning list, passing along an optional ContainerDeleteInformation.
 */
using System.Linq;
using System.Collections.Generic;
using NorvoFen.Main.Main.ContentOperations.Container.Delete;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Container
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListDeleteContainerController']/*" />
   internal sealed class AreaListDeleteContainerController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListDeleteContainerController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListDeleteContainerController']/Constructor[@name='Constructor_2']/*" />
      public AreaListDeleteContainerController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListDeleteContainerController']/Method[@name='DeleteContainer']/*" />
      public void DeleteContainer(IEnumerable<WebContainer> container, ContainerDeleteInformation? info = null)
      {
         // The sequence is materialized once, so the emptiness test and the delete see the same
         // items even if the source is lazy.
         var delPC = container.ToArray();

         // make use of the already available master data, don't refetch them from the database!
         if (delPC.Any())
         {
            // This point is reached only with at least one container; an empty input returns
            // without creating a controller, and a null info is handed on unchanged.
            var controller = new ContainerDeleteController(_owner);
            controller.DeleteContainers(delPC, info);
         }
      }
   }
}
