/*
 * Saves and restores a tree list's view state by the UniqueStringID of node tags that implement
 * IUniqueStringID; the state covers expanded nodes, selection, the focused node and the scroll
 * offset. SaveState captures the IDs in sorted order, plus how many rows the focused node sits
 * below the top row. LoadState works inside BeginUpdate/EndUpdate: it searches the tree for each
 * ID, expands or selects what it finds, focuses the saved node and scrolls to keep the same
 * offset. Nodes whose tags carry no ID are neither saved nor found.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    [Serializable]
    public class TreeListViewStateByUniqueString
    {

        public TreeListViewStateByUniqueString() : this(null)
        {
        }

        /// <summary>
        /// Not serialized, so only the ID lists, the focused ID and the offset travel with the
        /// object; the control has to be set again.
        /// </summary>
        [NonSerialized] private ExtendedTreeListControl _treeList;

        private List<string> _expanded;

        private string _focused;
        private List<string> _selected;
        /// <summary>
        /// Number of visible rows between the top visible row and the focused row at save time.
        /// </summary>
        private int _topIndex;

        private sealed class OperationSaveExpanded : TreeListOperation
        {
            public List<string> IDs { get; } = new List<string>();

            /// <summary>
            /// Called for each node by the nodes iterator; only expanded nodes that have children
            /// are recorded.
            /// </summary>
            public override void Execute(TreeListNode node)
            {
                if (!node.HasChildren || !node.Expanded)
                    return;
                if (!(node.Tag is IUniqueStringID info))
                    return;
                IDs.Add(info.UniqueStringID);
            }
        }

        public TreeListViewStateByUniqueString(ExtendedTreeListControl treeList)
        {
            _treeList = treeList;
            _expanded = new List<string>();
            _selected = new List<string>();
        }

        public ExtendedTreeListControl TreeList
        {
            get => _treeList;
            set
            {
                _treeList = value;
                // Assigning a tree discards any state captured so far.
                Clear();
            }
        }

        public void Clear()
        {
            _expanded.Clear();
            _selected.Clear();
            // An empty focused ID makes LoadState focus the first root node, if there is one.
            _focused = string.Empty;
            _topIndex = 0;
        }

        public void PersistsState()
        {
            SaveState();
        }

        private List<string> getExpanded()
        {
            var operationSaveExpanded = new OperationSaveExpanded();
            TreeList.NodesIterator.DoOperation(operationSaveExpanded);
            operationSaveExpanded.IDs.Sort();
            return operationSaveExpanded.IDs;
        }

        private List<string> getSelected()
        {
            var list = new List<string>();
            
            foreach (TreeListNode node in TreeList.Selection)
            {
                var item = node.Tag as IUniqueStringID;
                if (item != null)
                    list.Add(item.UniqueStringID);
            }

            list.Sort();
            return list;
        }

        public void LoadState()
        {
            TreeList.BeginUpdate();
            try
            {
                foreach (var uniqueId in _expanded)
                {
                    var node = findNodeByTag(uniqueId);
                    if (node == null)
                        continue;
                    // The tree is asked to check the node's dynamic children before the node is
                    // expanded.
                    TreeList.CheckRefreshDynamicChildren(node);
                    node.Expanded = true;
                }

                // The current selection is not cleared first, so restored nodes are added to
                // whatever is already selected.
                foreach (var uniqueId in _selected)
                {
                    var node = findNodeByTag(uniqueId);
                    if (node == null)
                        continue;
                    TreeList.Selection.Add(node);
                }
                TreeList.FocusedNode = findNodeByTag(_focused);
            }
            finally
            {
                TreeList.EndUpdate();
                // Runs after EndUpdate, even if restoring threw, so visible indices reflect the
                // expanded nodes; e.g. a saved offset of 4 with the focused node now at visible
                // index 15 sets the top row to 11.
                TreeList.TopVisibleNodeIndex = TreeList.GetVisibleIndexByNode(TreeList.FocusedNode) - _topIndex;
            }
        }

        private TreeListNode findNodeByTag(string tag)
        {
            // Blank or empty IDs map to the first root node, not to null.
            if (string.IsNullOrWhiteSpace(tag))
            {
                if (TreeList.Nodes.Count > 0)
                    return TreeList.Nodes[0];
                return null;
            }

            return doFindNodeByTag(null, tag);
        }

        /// <summary>
        /// Depth-first pre-order search in which a null node means starting at the root collection.
        /// The first node whose ID equals the tag by ordinal comparison is returned, and every
        /// visited node writes a trace line.
        /// </summary>
        private TreeListNode doFindNodeByTag(TreeListNode node, string tag)
        {
            if (node != null)
            {
                if (node.Tag is IUniqueStringID uniqueStringId)
                {
                    var stringId = uniqueStringId.UniqueStringID;
                    if (stringId == tag)
                    {
                        Trace.TraceInformation("Tree: FOUND(!) ID: {0} (tag: {1}).", stringId, tag);
                        return node;
                    }
                    else Trace.TraceInformation("Tree: Not found; ID: {0} (tag: {1}).", stringId, tag);
                }
                else Trace.TraceInformation("Tree: Not found; Non-ID (tag: {0}).", tag);
            }

            var collection = node == null ? TreeList.Nodes : node.Nodes;
            foreach (TreeListNode curr in collection)
            {
                var foundNode = doFindNodeByTag(curr, tag);
                if (foundNode != null)
                    return foundNode;
            }

            return null;
        }

        public void SaveState()
        {
            _expanded = getExpanded();
            _selected = getSelected();
            var focusedNode = TreeList.FocusedNode;
            if (focusedNode != null)
            {
                // Example: a focused node at visible index 12 with the top row at 8 stores 4.
                _topIndex = TreeList.GetVisibleIndexByNode(focusedNode) - TreeList.TopVisibleNodeIndex;
                if (focusedNode.Tag is IUniqueStringID tag)
                {
                    _focused = tag.UniqueStringID;
                    return;
                }
                // A focused node without an ID keeps its offset but saves an empty ID, so
                // LoadState will focus the first root node.
                _focused = string.Empty;
            }
            else
            {
                _focused = string.Empty;
                _topIndex = 0;
            }
        }
    }
}
