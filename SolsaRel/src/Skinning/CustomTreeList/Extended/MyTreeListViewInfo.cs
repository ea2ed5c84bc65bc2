/*
 * A view-info subclass that adds no behavior and only passes the tree list to its base.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;

namespace SolsaRel.Skinning.CustomTreeList.Extended
{
    public class MyTreeListViewInfo : TreeListViewInfo
    {
        public MyTreeListViewInfo(TreeList treeList) : base(treeList)
        {
        }
    }
}
