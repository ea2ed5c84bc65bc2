/*
 * Event data naming a tree node and a screen position for a request to show a hover menu; both
 * values are fixed at construction.
 */
using System;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public class NeedShowHoverMenuEventArgs : EventArgs
    {
        public Point ScreenPosition { get; }
        public TreeListNode Node { get; }

        public NeedShowHoverMenuEventArgs(TreeListNode node, Point screenPosition)
        {
            Node = node;
            ScreenPosition = screenPosition;
        }
    }
}
