/*
 * Extension helpers that act on DevExpress tree-list nodes through their owning TreeList or parent
 * node. Root-level nodes have no parent, so each helper that needs a sibling list uses
 * TreeList.Nodes for a root node and ParentNode.Nodes for any other node. The CreateNewNode
 * overloads all end in one AppendNode call and fill in missing arguments along the way.
 * CloneInsertNode copies a node and its whole subtree into another tree, one node at a time. There
 * is no shared state: every helper works only on the nodes and trees it is given.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public static class TreeListNodeExtensionMethods
    {
        public static void EnsureVisible(this TreeListNode node)
        {
            // The node is marked visible first, then the tree scrolls to it. A node that is not
            // attached to a tree is only marked visible.
            node.Visible = true;

            node.TreeList?.MakeNodeVisible(node);
        }

        public static string GetNodeText(this TreeListNode node)
        {
            // Reads the first column value and returns null when that value is not a string.
            return node[0] as string;
        }

        public static void SelectNode(this TreeListNode node)
        {
            TreeList tl = node.TreeList;

            if (null != tl)
            {
                // Clearing the selection before adding the node leaves this node as the only one
                // selected; AddRemove on its own would toggle the node within any existing
                // selection.
                tl.Selection.Clear();
                tl.Selection.AddRemove(node);
                tl.FocusedNode = node;
            }
        }

        public static void RemoveNode(this TreeListNode node)
        {
            if (null != node)
            {
                // A root node has no parent, so it has to be removed from the tree's own node
                // list.
                if (null == node.ParentNode)
                {
                    node.TreeList?.Nodes.Remove(node);
                }
                else
                {
                    node.ParentNode.Nodes.Remove(node);
                }
            }
        }

        public static void AddNodeRange(this MyTreeListNodeList nodes, IEnumerable<TreeListNode> nodesToAdd)
        {
            nodes.AddRange(nodesToAdd);
        }

        public static int GetIndex(this TreeListNode node)
        {
            // This picks the same sibling list that RemoveNode uses. It is null only for a root
            // node that has no tree.
            var parentChildrenList = null == node.ParentNode ? node.TreeList?.Nodes : node.ParentNode.Nodes;

            if (null != parentChildrenList)
            {
                int index = 0;

                // The index counts position among siblings. For example, the third child of its
                // parent returns 2.
                foreach (TreeListNode tln in parentChildrenList)
                {
                    if (tln == node)
                    {
                        return index;
                    }

                    index++;
                }
            }

            // Returns -1 when there is no sibling list, or when the node is not found in it.
            return -1;
        }

        public static void MoveNodeToNewParent(this TreeListNode nodeToMove, TreeListNode newParentNode)
        {
            if (nodeToMove == null)
                throw new System.ArgumentNullException("nodeToMove");

            // The node must already belong to a tree list, because that tree performs the move.
            nodeToMove.TreeList.MoveNode(nodeToMove, newParentNode);
        }

        public static TreeListNode CreateNewNode(this TreeList treeList, TreeListNode parentNode, string name, object tag)
        {
            // An image index of -1 is passed when the caller does not give one.
            return CreateNewNode(treeList, parentNode, name, -1, tag);
        }

        public static TreeListNode CreateNewNode(this TreeList treeList, TreeListNode parentNode, object[] columns, object tag)
        {
            return CreateNewNode(treeList, parentNode, columns, -1, tag);
        }

        public static TreeListNode CreateNewNode(this TreeList treeList, TreeListNode parentNode, string name, int imageIndex, object tag)
        {
            // A single name becomes a one-element column array, so it fills only the first column.
            return CreateNewNode(treeList, parentNode, new object[] { name }, imageIndex, tag);
        }

        public static TreeListNode CreateNewNode(this TreeList treeList, TreeListNode parentNode,
            object[] columns, int imageIndex, object tag)
        {
            var newlyCreatedTreeListNode = treeList.AppendNode(columns, parentNode, tag);
            // The normal and the selected image share one index, so the icon does not change when
            // the node is selected.
            newlyCreatedTreeListNode.ImageIndex = newlyCreatedTreeListNode.SelectImageIndex = imageIndex;
            return newlyCreatedTreeListNode;
        }

        /// <summary>Clones the node (with its children) as a root node of the destination tree.</summary>
        public static TreeListNode CloneInsertNode(TreeList sourceTreeList, TreeListNode sourceNode, TreeList destinationTreeList)
        {
            return CloneInsertNode(sourceTreeList, sourceNode, destinationTreeList, null);
        }

        /// <summary>
        /// Note the missing 'this': this is an ordinary static method. It returns the new copy of
        /// sourceNode.
        /// </summary>
        public static TreeListNode CloneInsertNode(TreeList sourceTreeList, TreeListNode sourceNode,
            TreeList destinationTreeList, TreeListNode destinationParentNode)
        {
            // Values are collected in the order of the source tree's columns. They are then
            // assigned to the destination by position, so the destination columns must follow the
            // same order.
            ArrayList columns = new ArrayList();
            foreach (TreeListColumn tlc in sourceTreeList.Columns)
            {
                columns.Add(sourceNode[tlc]);
            }

            // The Tag reference is copied as it is, so the source and the clone point to the same
            // tag object.
            var createdNode = destinationTreeList.AppendNode(columns.ToArray(), destinationParentNode, tag: sourceNode.Tag);
            createdNode.ImageIndex = createdNode.SelectImageIndex = sourceNode.ImageIndex;

            if (sourceNode.HasChildren)
            {
                // Children are cloned depth-first in source order, each appended under the new
                // node. A three-level subtree therefore comes out with the same shape and order.
                foreach (TreeListNode tln in sourceNode.Nodes)
                {
                    CloneInsertNode(sourceTreeList, tln, destinationTreeList, createdNode);
                }
            }

            return createdNode;
        }
    }
}
