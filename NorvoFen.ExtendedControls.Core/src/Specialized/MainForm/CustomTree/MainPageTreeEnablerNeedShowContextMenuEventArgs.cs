/*
 * Carries the data a handler needs to show a context menu for a node of a MyTreeList: the tree,
 * the node and the menu position in both client and screen coordinates. All values are fixed when
 * the object is constructed.
 */
using System;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree
{
    public class MainPageTreeEnablerNeedShowContextMenuEventArgs : EventArgs
    {
        public MainPageTreeEnablerNeedShowContextMenuEventArgs(MyTreeList treeList, TreeListNode node, Point contextMenuClientLocation, Point contextMenuScreenLocation)
        {
            TreeList = treeList;
            Node = node;
            ContextMenuClientLocation = contextMenuClientLocation;
            ContextMenuScreenLocation = contextMenuScreenLocation;
        }

        public MyTreeList TreeList { get; }

        public TreeListNode Node { get; }

        /// <summary>
        /// The client point is relative to the tree control, while the screen point is for APIs
        /// that expect desktop coordinates.
        /// </summary>
        public Point ContextMenuClientLocation { get; }

        public Point ContextMenuScreenLocation { get; }
    }
}
