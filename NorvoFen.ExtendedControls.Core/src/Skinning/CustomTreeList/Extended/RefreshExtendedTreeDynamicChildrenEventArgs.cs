/*
 * Event data that carries a single tree node. The node is set once by the constructor and is
 * read-only afterwards.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public class RefreshExtendedTreeDynamicChildrenEventArgs : EventArgs
    {
        public RefreshExtendedTreeDynamicChildrenEventArgs(TreeListNode node)
        {
            this.Node = node;
        }

        public TreeListNode Node { get; private set; }
    }
}
