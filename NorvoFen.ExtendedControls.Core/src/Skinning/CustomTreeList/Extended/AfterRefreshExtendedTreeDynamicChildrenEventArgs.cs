/*
 * Event data carrying a single tree node, set in the constructor and read-only to subscribers
 * afterwards.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public class AfterRefreshExtendedTreeDynamicChildrenEventArgs : EventArgs
    {
        public AfterRefreshExtendedTreeDynamicChildrenEventArgs(TreeListNode node)
        {
            Node = node;
        }
        public TreeListNode Node { get; private set; }
    }
}
