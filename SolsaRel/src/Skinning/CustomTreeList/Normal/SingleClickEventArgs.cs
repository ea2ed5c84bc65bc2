/*
 * Event data that carries the tree node for a single-click event; the node is fixed at
 * construction.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public class SingleClickEventArgs : EventArgs
    {
        public TreeListNode Node { get; }

        public SingleClickEventArgs(TreeListNode node)
        {
            Node = node;
        }
    }
}
