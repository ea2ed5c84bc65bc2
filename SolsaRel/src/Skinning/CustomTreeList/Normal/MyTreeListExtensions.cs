/*
 * Extension helpers on MyTreeList that decide which node counts as selected; both return a falsy
 * result instead of throwing on null arguments.
 */
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public static class MyTreeListExtensions
    {
        public static bool IsSelectedNode(this MyTreeList tree, TreeListNode node)
        {
            // True when the node is selected or focused by its own flags, or is the tree's
            // FocusedNode or SelectedNode; false if either argument is null.
            return node != null && tree != null && (node.Selected || node.Focused || tree.FocusedNode == node ||
                                                    tree.SelectedNode == node);
        }

        public static TreeListNode GetSelectedNodeIntelli(this MyTreeList tree)
        {
            if (tree == null)
                return null;
            // The focused node wins; only without one does the first entry of Selection stand in,
            // and null is returned when both are empty.
            var focusedNode = tree.FocusedNode;
            if (focusedNode == null)
            {
                if (tree.Selection.Count > 0)
                    return tree.Selection[0];
            }
            if (focusedNode != null)
                return focusedNode;
            return null;
        }
    }
}
