/*
 * A list of tree nodes that can also hold a reference to a tree. FirstNode returns the first
 * entry, or null when the list is empty. A null sequence passed to the constructor leaves the list
 * empty.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Linq;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public sealed class MyTreeListNodeList : List<TreeListNode>
    {
        public TreeList Tree { get; set; }
        public TreeListNode FirstNode
        {
            get { return this.FirstOrDefault(); }
        }
        public MyTreeListNodeList(IEnumerable<TreeListNode> nodes) { if (nodes != null) AddRange(nodes); }
        public MyTreeListNodeList(TreeList tree = null)
        {
            Tree = tree;
        }
    }
}
