/*
 * Event data for a tree node where handlers may set Show to false; Show starts as true.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public class WantShowHoverMenuIconEventArgs : EventArgs
    {
        public TreeListNode Node { get; }
        public bool Show { get; set; } = true;

        public WantShowHoverMenuIconEventArgs(TreeListNode node)
        {
            Node = node;
        }
    }
}
