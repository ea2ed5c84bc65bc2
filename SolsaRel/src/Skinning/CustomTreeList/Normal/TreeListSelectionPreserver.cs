/*
 * Captures a MyTreeList's focused node, selected node and top visible row when created and
 * restores them on Dispose, so it fits a using block around code that changes the tree. Nodes are
 * found again by their Id. The finalizer only marks the object disposed, so nothing is restored
 * unless Dispose is called.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using SolsaRel.Skinning.CustomTreeList.Extended;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public class TreeListSelectionPreserver : IDisposable
    {
        private readonly MyTreeList _treeList;
        private bool _disposed;
        private int _focusedNodeId;
        private int _selectedNodeId;
        private int _topNodeIndex;

        public TreeListSelectionPreserver(MyTreeList treeList)
        {
            _treeList = treeList;
            push();
        }

        private void push()
        {
            // -1 marks "no node" and skips that restore.
            _focusedNodeId = _treeList.FocusedNode?.Id ?? -1;
            _selectedNodeId = _treeList.SelectedNode?.Id ?? -1;
            _topNodeIndex = _treeList.TopVisibleNodeIndex;
        }

        private void pop()
        {
            if (_focusedNodeId >= 0)
                _treeList.Traverse(traverseInfo =>
                {
                    if (traverseInfo.Node.Id != _focusedNodeId)
                        return;
                    _treeList.FocusedNode = traverseInfo.Node;
                    _treeList.FocusedNode.EnsureVisible();
                    // Aborting stops the traversal at the first node with a matching Id.
                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                });
            if (_selectedNodeId >= 0)
                _treeList.Traverse(traverseInfo =>
                {
                    if (traverseInfo.Node.Id != _selectedNodeId)
                        return;
                    _treeList.SelectedNode = traverseInfo.Node;
                    _treeList.SelectedNode.EnsureVisible();
                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                });
            // Set last so the scroll position overrides any scrolling done by EnsureVisible above.
            _treeList.TopVisibleNodeIndex = _topNodeIndex;
        }

        private void doDispose()
        {
            // Restore happens at most once, however often Dispose is called.
            if (_disposed)
                return;
            pop();
            _disposed = true;
        }

        ~TreeListSelectionPreserver()
        {
            _disposed = true;
        }

        void IDisposable.Dispose()
        {
            doDispose();
            GC.SuppressFinalize(this);
        }
    }
}
