/*
 * Pastes a container into the area article list that owns this controller, either as a copy or as
 * a symlink. It builds the add information from the owner's already loaded data through
 * AreaListAddContainerController and passes it to ContainerPasteController. Only when that paste
 * reports success is the owner refilled: RefillAll when the information says the target is on the
 * same page, otherwise Refill, both with null and true.
 */
using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Main.RightAreaSection.Combined;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Container
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListPasteContainerController']/*" />
   internal sealed class AreaListPasteContainerController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListPasteContainerController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListPasteContainerController']/Constructor[@name='Constructor_2']/*" />
      public AreaListPasteContainerController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Container']/Class[@name='AreaListPasteContainerController']/Method[@name='PasteContainer']/*" />
      public void PasteContainer(bool asSymlink)
      {
         // make use of the already available master data, don't refetch them from the database!
         var info = AreaListAddContainerController.CreateAddInformation(_owner);
         // Set before the paste call, because the paste controller reads the mode from this same
         // information object.
         info.AsSymlink = asSymlink;
         var controller = new ContainerPasteController(_owner);
         bool pasted = controller.PasteContainer(info);

         // A paste that reports false leaves the list as it was and triggers no refill at all.
         if (pasted)
         {
            // do the refills now (2)
            if (info.IsOnSamePage())
            {
               _owner.RefillAll(null, true);
            }
            else
            {
               _owner.Refill(null, true);
            }
         }
      }
   }
}
