/*
 * Cuts containers chosen in an area article list by passing them, as an array, to a
 * ContainerCutController created over the owning list while a WaitCursor is held for the owner.
 */
using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.Container.Cut;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Container
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCutContainerController']/*" />
   internal sealed class AreaListCutContainerController 
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCutContainerController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCutContainerController']/Constructor[@name='Constructor_2']/*" />
      public AreaListCutContainerController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCutContainerController']/Method[@name='CutContainer']/*" />
      public void CutContainer(IEnumerable<WebContainer> articles)
      {
         // make use of the already available master data, don't refetch them from the database!
         using (new WaitCursor(_owner))
         {
             // A new ContainerCutController is made for each call, so this class holds no cut
             // state between calls.
             var controller = new ContainerCutController(_owner);
             // The parameter named articles holds WebContainer items; ToArray enumerates it once,
             // and an empty sequence reaches CutContainers as an empty array.
             controller.CutContainers(articles.ToArray());
         }
      }
   }
}
