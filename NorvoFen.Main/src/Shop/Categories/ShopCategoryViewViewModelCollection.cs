/*
 * Category view models held in a binding list that also acts as the virtual data source of a
 * DevExpress tree list. Items passed to the constructor or to Add get this list as their Owner.
 * The tree reads each node's cell text and check state from here, asks for a node's children when
 * it needs them (loading them on first request), and writes checkbox edits back to IsSelected.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using MoreLinq;
using EltaTor.Common;

#endregion

namespace NorvoFen.Main.Shop.Categories
{
  public sealed class ShopCategoryViewViewModelCollection
    : BindingList<ShopCategoryViewViewModel>, DevExpress.XtraTreeList.TreeList.IVirtualTreeListData
  {
    public ShopCategoryViewViewModelCollection(IList<ShopCategoryViewViewModel> collection) : base(collection)
    {
      // The base constructor wraps the given list, so each item is stamped here as well as being
      // held.
      collection.ForEach(i => i.Owner = this);
    }

    /// <summary>
    /// This hides the base Add, so adding through a BindingList or IList reference does not set
    /// Owner.
    /// </summary>
    public new void Add(ShopCategoryViewViewModel item)
    {
      item.Owner = this;
      base.Add(item);
    }

    void DevExpress.XtraTreeList.TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(
      DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info)
    {
      var vm = (ShopCategoryViewViewModel)info.Node;
      // A filter node shows the fixed label, a check mark and an empty search string. A normal
      // node shows its model name, a dash and its own search string. Any other column keeps the
      // CellData the tree passed in.
      info.CellData = info.Column?.FieldName switch
      {
        "Name" when !vm.IsFilterNode => vm.Model.Name,
        "Name" => "Alle Artikel",
        "IsActive" when !vm.IsFilterNode => "—",
        "IsActive" => "✓",
        "FilterSearchString" when vm.IsFilterNode => string.Empty,
        "FilterSearchString" => vm.FilterSearchString,
        _ => info.CellData
      };
      // For the checkbox column the selection state replaces the column text.
      if (info.IsCheckState)
        info.CellData = vm.IsSelected;
    }

    void DevExpress.XtraTreeList.TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(
      DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo info)
    {
      var parentNode = (ShopCategoryViewViewModel)info.Node;
      // Filter nodes leave Children unset and never trigger loading.
      if (parentNode.IsFilterNode)
        return;

      parentNode.EnsureChildrenPresent();
      info.Children = parentNode.Children;
    }

    void DevExpress.XtraTreeList.TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(
      DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info)
    {
      // Only checkbox edits are written back; other cell edits are ignored.
      if (!info.IsCheckState)
        return;

      var note = (ShopCategoryViewViewModel)info.Node;
      note.IsSelected = ConvertHelper.ToBoolean(info.NewCellData);
    }
  }
}
