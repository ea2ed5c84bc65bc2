/*
 * Opens the symlink dialog for the item selected in an area article list.
 * CreateSymlinkShowInformation encodes the selected item's ID and node type as strings and parses
 * them with PreviewSymlinkShowController.Parse. ShowSymlinks then calls
 * SymlinkCopyToPagesUIController.ShowDialog with the owning list, running the call through
 * FormHelper.SyncOrAsyncInvoke with AsyncMode.Sync on the active form.
 */
using System;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Symlink.Show;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;
using NorvoFen.Main.PageContent.Symlink;

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Symlink
{
   /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkShowController']/*" />
   internal sealed class AreaListSymlinkShowController
   {
      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkShowController']/Field[@name='_owner']/*" />
      private readonly AreaArticleListUserControl _owner;

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkShowController']/Constructor[@name='Constructor_2']/*" />
      public AreaListSymlinkShowController(AreaArticleListUserControl owner)
      {
         _owner = owner;
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkShowController']/Method[@name='ShowSymlinks']/*" />
      public void ShowSymlinks(SymlinkShowInformation showInformation, Action? onMustRebuildAction)
      {
         FormHelper.SyncOrAsyncInvoke(MainHost.GetIntelligentActiveForm(), AsyncMode.Sync, () =>
         {
            coreShowSymlinks(showInformation, onMustRebuildAction);
         });
      }

      /// <summary>
      /// This is an instance method because the dialog call needs _owner; onMustRebuildAction may
      /// be null and is passed through unchanged.
      /// </summary>
      private void coreShowSymlinks(SymlinkShowInformation showInformation, Action? onMustRebuildAction)
      {
         SymlinkCopyToPagesUIController.ShowDialog(_owner, showInformation, onMustRebuildAction);
      }

      /// <include file="Docs.xml" path="Comp[@name='RightAreaSection.Operations.Symlink']/Class[@name='AreaListSymlinkShowController']/Method[@name='CreateSymlinkShowInformation']/*" />
      internal static SymlinkShowInformation CreateSymlinkShowInformation(AreaArticleListUserControl list)
      {
         // Selecting the first item when nothing is selected ensures SelectedItem below has a
         // value, provided the list holds at least one item.
         if (!(list.ListViewControl.SelectedItemCount > 0))
         {
            list.ListViewControl.SelectFirstItem();
         }

         // get the selected item
         var selItem = list.ListViewControl.SelectedItem;

         var source = new CommonInterfaces.StringStringDictionary();
         // The ID is written with ToString, so ID 17 becomes "17"; Context is NodeType.ToString(),
         // the same pair the goto controller builds before its own Parse.
         source.Add("ID", selItem.Entity.ID.ToString());
         source.Add("Context", selItem.NodeType.ToString());
         var information = PreviewSymlinkShowController.Parse(source);

         return information;
      }
   }
}
