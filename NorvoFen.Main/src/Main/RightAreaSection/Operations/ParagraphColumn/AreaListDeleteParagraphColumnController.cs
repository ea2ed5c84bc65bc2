/*
 * Deletes paragraph columns from an area article list by passing them, together with an optional
 * ParagraphColumnDeleteInformation, to a ParagraphColumnDeleteController built over the owning
 * list. It has the same structure as the container delete: materialize, skip if empty, delegate.
 */
using System.Linq;
using System.Collections.Generic;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Delete;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.ParagraphColumn
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListDeleteParagraphColumnController']/*" />
   internal sealed class AreaListDeleteParagraphColumnController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListDeleteParagraphColumnController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListDeleteParagraphColumnController']/Constructor[@name='Constructor_2']/*" />
      public AreaListDeleteParagraphColumnController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.ParagraphColumn']/Class[@name='AreaListDeleteParagraphColumnController']/Method[@name='DeleteParagraphColumns']/*" />
      public void DeleteParagraphColumns(IEnumerable<WebParagraphColumn> paragraphColumns, ParagraphColumnDeleteInformation? info = null)
      {
         // Materializing once makes the Any check and the delete work on the same columns and
         // avoids enumerating a lazy source twice.
         var delPC = paragraphColumns.ToArray();

         // make use of the already available master data, don't refetch them from the database!
         if (delPC.Any())
         {
            // With no columns the method returns without creating a controller; otherwise info,
            // possibly null, is passed through as given.
            var controller = new ParagraphColumnDeleteController(_owner);
            controller.DeleteParagraphColumns(delPC, info);
         }
      }
   }
}
