/*
 * Jumps from a symlink selected in an area article list to the item it points at.
 * CreateSymlinkGotoInformation turns the selected item's ID and node type into a string dictionary
 * and lets PreviewSymlinkGotoController.Parse build the SymlinkGotoInformation.
 * GotoSymlinkOriginal then runs the jump through FormHelper.SyncOrAsyncInvoke with AsyncMode.Sync
 * on the active form, and the jump itself is a TreeGotoController.Goto call.
 */
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Symlink.Goto;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Symlink
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkGotoController']/*" />
   internal sealed class AreaListSymlinkGotoController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkGotoController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkGotoController']/Constructor[@name='Constructor_2']/*" />
      public AreaListSymlinkGotoController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkGotoController']/Method[@name='GotoSymlinkOriginal']/*" />
      public void GotoSymlinkOriginal(SymlinkGotoInformation information)
      {
         FormHelper.SyncOrAsyncInvoke(MainHost.GetIntelligentActiveForm(), AsyncMode.Sync, () =>
         {
            coreGotoSymlinkOriginal(information);
         });
      }

      private static void coreGotoSymlinkOriginal(SymlinkGotoInformation information)
      {
		  // Only ID and Type come from the information; PageID is set to 0.
		  TreeGotoController.Goto(new SelectInfo
		  {
			  PageID = 0,
			  ID = information.TargetContextID,
			  Type = information.SymlinkContext
		  });

	  }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkGotoController']/Method[@name='CreateSymlinkGotoInformation']/*" />
      internal static SymlinkGotoInformation CreateSymlinkGotoInformation(AreaArticleListUserControl list)
      {
         // make sure that something is selected
         if (!(list.ListViewControl.SelectedItemCount > 0))
         {
            // Selects the first item when none is selected so that SelectedItem has a value; the
            // list is expected to hold at least one item here, because no HasItems check is made.
            list.ListViewControl.SelectFirstItem();
         }

         // get the selected item, we just need its 'ID' and its 'context'
         var selItem = list.ListViewControl.SelectedItem;

         var source = new CommonInterfaces.StringStringDictionary();
         // The show controller builds the same dictionary shape, with keys ID and Context; an
         // entity with ID 17 is stored as "17", and Context holds NodeType.ToString().
         source.Add("ID", selItem.Entity.ID.ToString());
         source.Add("Context", selItem.NodeType.ToString());
         var information = PreviewSymlinkGotoController.Parse(source);

         return information;
      }

   }
}
