/*
 * Copies containers chosen in an area article list by handing them, as an array, to a
 * ContainerCopyController created over the owning list, while a WaitCursor is held for the owner.
 */
using System.Collections.Generic;
using System.Linq;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Main.ContentOperations.Container.Copy;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Container
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCopyContainerController']/*" />
   internal sealed class AreaListCopyContainerController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCopyContainerController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCopyContainerController']/Constructor[@name='Constructor_2']/*" />
      public AreaListCopyContainerController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListCopyContainerController']/Method[@name='CopyContainer']/*" />
      public void CopyContainer(IEnumerable<WebContainer> containers)
      {
         // make use of the already available master data, don't refetch them from the database!
         using (new WaitCursor(_owner))
         {
             // The using block disposes the WaitCursor when copying ends, including when
             // CopyContainers throws.
             var controller = new ContainerCopyController(_owner);
             // ToArray enumerates the sequence once, before the copy starts; an empty sequence is
             // still passed on as an empty array, with no check here.
             controller.CopyContainers(containers.ToArray());
         }
      }
   }
}
