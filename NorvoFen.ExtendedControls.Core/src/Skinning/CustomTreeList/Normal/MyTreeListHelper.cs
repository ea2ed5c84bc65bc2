/*
 * Event argument types for hover menus, hover-menu icons and single clicks on tree nodes, and a
 * scope object that restores a MyTreeList's focus, selection and scroll position.
 * TreeListSelectionPreserver records the focused node's Id, the selected node's Id and the top
 * visible index when it is constructed. It restores them when disposed, finding each node by Id
 * through a full traversal, so only nodes whose Id still matches are restored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal
{
    public class NeedShowHoverMenuEventArgs : EventArgs
    {
        public System.Drawing.Point ScreenPosition { get; }

        public TreeListNode Node { get; }

        public NeedShowHoverMenuEventArgs(TreeListNode node, System.Drawing.Point screenPosition)
        {
            Node = node;
            ScreenPosition = screenPosition;
        }
    }

    public class WantShowHoverMenuIconEventArgs : EventArgs
    {
        public TreeListNode Node { get; }

        /// <summary>
        /// Starts as true; a handler sets it to false to hide the icon for this node.
        /// </summary>
        public bool Show { get; set; } = true;

        public WantShowHoverMenuIconEventArgs(TreeListNode node)
        {
            Node = node;
        }
    }

    public class SingleClickEventArgs : EventArgs
    {
        public TreeListNode Node { get; }

        public SingleClickEventArgs(TreeListNode node)
        {
            Node = node;
        }
    }

    public class TreeListSelectionPreserver : IDisposable
    {

        private readonly MyTreeList _treeList;

        private bool _disposed;
        /// <summary>
        /// -1 means no node was focused at capture, and pop then skips restoring it.
        /// </summary>
        int _focusedNodeId;
        int _selectedNodeId;
        int _topNodeIndex;

        public TreeListSelectionPreserver(MyTreeList treeList)
        {
            _treeList = treeList;

            // The snapshot is taken at construction, so the preserver must be created before the
            // tree is changed.
            push();
        }

        void push()
        {
            _focusedNodeId = _treeList.FocusedNode?.Id ?? -1;
            _selectedNodeId = _treeList.SelectedNode?.Id ?? -1;
            _topNodeIndex = _treeList.TopVisibleNodeIndex;
        }

        private void pop()
        {
            if (_focusedNodeId >= 0)
            {
                _treeList.Traverse(traverseInfo =>
                {
                    if (traverseInfo.Node.Id == _focusedNodeId)
                    {
                        _treeList.FocusedNode = traverseInfo.Node;
                        _treeList.FocusedNode.EnsureVisible();
                        // Aborting stops the traversal at the first node with a matching Id.
                        traverseInfo.TreeTraversalContinueType = Extended.ExtendedTreeTraversalContinueType.Abort;
                    }
                });
            }

            if (_selectedNodeId >= 0)
            {
                _treeList.Traverse(traverseInfo =>
                {
                    if (traverseInfo.Node.Id == _selectedNodeId)
                    {
                        _treeList.SelectedNode = traverseInfo.Node;
                        _treeList.SelectedNode.EnsureVisible();
                        traverseInfo.TreeTraversalContinueType = Extended.ExtendedTreeTraversalContinueType.Abort;
                    }
                });
            }

            // Assigned last, so it overrides any scrolling done by the EnsureVisible calls above.
            _treeList.TopVisibleNodeIndex = _topNodeIndex;
        }

        void doDispose()
        {
            // The flag makes a second Dispose a no-op, so the state is restored at most once.
            if (!_disposed)
            {
                pop();
                _disposed = true;
            }
        }

        ~TreeListSelectionPreserver()
        {
            _disposed = true;
        }

        /// <inheritdoc />
        void IDisposable.Dispose()
        {
            // Dispose is an explicit interface implementation, so it runs through a using block or
            // an IDisposable cast.
            doDispose();
            GC.SuppressFinalize(this);
        }
    }
}
