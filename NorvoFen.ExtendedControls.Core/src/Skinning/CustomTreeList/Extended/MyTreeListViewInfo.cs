/*
 * Tree list view info that adds nothing to its base and only passes the tree list through to it.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using System.Diagnostics.CodeAnalysis;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public class MyTreeListViewInfo : TreeListViewInfo
    {
        public MyTreeListViewInfo(TreeList treeList)
            : base(treeList)
        {
        }
    }
}
