/*
 * A list of tree list nodes that can carry a reference to its owning TreeList; FirstNode is null
 * when the list is empty.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.Skinning.CustomTreeList.Extended
{
    public sealed class MyTreeListNodeList : List<TreeListNode>
    {
        public TreeList Tree { get; set; }
        public TreeListNode FirstNode => this.FirstOrDefault();

        /// <summary>
        /// A null sequence yields an empty list, and Tree stays null with this constructor.
        /// </summary>
        public MyTreeListNodeList(IEnumerable<TreeListNode> nodes)
        {
            if (nodes != null)
                AddRange(nodes);
        }

        public MyTreeListNodeList(TreeList tree = null)
        {
            Tree = tree;
        }
    }
}
