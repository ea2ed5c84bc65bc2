/*
 * Lets a handler decide, per tree node, whether a hover icon should be shown by clearing the
 * writable Show flag.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree
{
    public class MainPageTreeEnablerWantShowHoverIconEventArgs : EventArgs
    {
        public MainPageTreeEnablerWantShowHoverIconEventArgs(MyTreeList treeList, TreeListNode node)
        {
            TreeList = treeList;
            Node = node;
        }

        /// <summary>
        /// Defaults to true, so the icon is shown unless some handler sets it to false.
        /// </summary>
        public bool Show { get; set; } = true;

        public MyTreeList TreeList { get; }

        public TreeListNode Node { get; }
    }
}
