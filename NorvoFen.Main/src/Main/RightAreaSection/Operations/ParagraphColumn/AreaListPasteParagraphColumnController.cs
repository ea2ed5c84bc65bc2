/*
 * Pastes paragraph columns into the area article list that owns this controller, either as copies
 * or as symlinks. It builds the add information from the owner's already loaded data through
 * AreaListAddParagraphColumnController and hands it to ParagraphColumnPasteController. Only when
 * that call reports a paste does the owner refresh: RefillAll when the information says the target
 * is on the same page, otherwise Refill, both with null and true.
 */
using System;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Main.RightAreaSection.Combined;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.ParagraphColumn
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListPasteParagraphColumnController']/*" />
   internal sealed class AreaListPasteParagraphColumnController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListPasteParagraphColumnController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListPasteParagraphColumnController']/Constructor[@name='Constructor_2']/*" />
      public AreaListPasteParagraphColumnController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListPasteParagraphColumnController']/Method[@name='PasteParagraphColumns']/*" />
      public void PasteParagraphColumns(bool asSymlink)
      {
         // make use of the already available master data, don't refetch them from the database!
         var info = AreaListAddParagraphColumnController.CreateAddInformation(_owner);
         // Must be set before PasteParagraphColumn runs, because that call takes the mode from
         // this information object.
         info.AsSymlink = asSymlink;
         var controller = new ParagraphColumnPasteController(_owner);
         bool pasted = controller.PasteParagraphColumn(info);

         // On false nothing was pasted, so the list is not refilled and keeps its current rows.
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
