/*
 * Extension helpers for the category tree that cover drag-and-drop and lazy loading of child
 * categories. Every drop is accepted as a move, whatever the source or operation. The drop handler
 * checks that the target record is a category view model before passing the drop to the tree.
 * Child categories are fetched through the shop context the first time they are needed. They are
 * wrapped in a new collection, which becomes their owner.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;

namespace NorvoFen.Main.Shop.Categories
{
  public static class ShopCategoryViewViewModelCollectionExtensions
  {
    public static DragDropEffects CanDropOntoMe(this ShopCategoryViewViewModel self, ShopCategoryViewViewModel sourceTih,
      ExtendedTreeDropOperationType op)
    {
      return DragDropEffects.Move;
    }

    public static void HandleDropOntoMe(this TreeListNode self, TreeListNode sourceTih, MyTreeList tree,
      ExtendedTreeDropOperationType op)
    {
      // The type of the target node's record is checked before the drop is carried out.
      if (tree.GetDataRecordByNode(self) is not ShopCategoryViewViewModel)
        throw new ArgumentOutOfRangeException($"Ungültiger Typ; nur „{(typeof(ShopCategoryViewViewModel))}“ zulässig, " +
          $"„{tree.GetDataRecordByNode(self).GetType()}“ vorhanden.");

      tree.DoDropElement(sourceTih, self, op, StoreInformation.All, false);
    }

    public static void EnsureChildrenPresent(this ShopCategoryViewViewModel node)
    {
      // Children are fetched only while they are null. A category with no children gets an empty
      // collection, which is not null, so it is not queried again.
      if (node.Children == null)
      {
        var shopContext = MainHost.Instance.ShopContext;
        // The collection constructor sets Owner on each new child view model.
        node.Children = new ShopCategoryViewViewModelCollection(
          new ShopCategoryInListController(shopContext).GetChildCategories(node.Model.Id)
            .Select(m => new ShopCategoryViewViewModel(m)).ToList());
      }
    }
  }
}
