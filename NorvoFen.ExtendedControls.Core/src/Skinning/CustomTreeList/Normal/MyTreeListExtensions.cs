/*
 * Extension helpers for MyTreeList that test whether a node counts as selected and pick the most
 * relevant selected node, plus a helper that gives a TreeList a read-only look without columns.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal
{
    public static class MyTreeListExtensions
    {
        /// <summary>
        /// True if the node is selected or focused on its own or is the tree's focused or selected
        /// node; a null tree or node gives false.
        /// </summary>
        public static bool IsSelectedNode(this MyTreeList tree, TreeListNode node)
        {
            return node != null && tree != null && (node.Selected || node.Focused || tree.FocusedNode == node || tree.SelectedNode == node);
        }

        /// <summary>
        /// Prefers the focused node and falls back to the first entry of Selection. Returns null
        /// when the tree is null or neither exists.
        /// </summary>
        public static TreeListNode GetSelectedNodeIntelli(this MyTreeList tree)
        {
            if (tree == null)
                return null;

            var selectedNode = tree.FocusedNode;

            if(selectedNode == null)
            {
                var selections = tree.Selection;

                if(selections.Count > 0)
                {
                    selectedNode = selections[0];
                }
            }

            return selectedNode;
        }
    }

    public static class TreeListHelper
    {
        public static void ConfigureTreeUI(TreeList treeView)
        {
            // Editing is turned off and the column header, indicator, focus rectangle and grid
            // lines are hidden, while root lines and expand buttons stay visible.
            treeView.OptionsBehavior.ImmediateEditor = false;
            treeView.OptionsBehavior.Editable = false;
            treeView.OptionsView.AllowGlyphSkinning = true;
            treeView.OptionsView.ShowColumns = false;
            treeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeView.OptionsView.ShowIndentAsRowStyle = true;
            treeView.OptionsView.ShowIndicator = false;
            treeView.OptionsView.ShowHorzLines = false;
            treeView.OptionsView.ShowVertLines = false;
            treeView.OptionsView.ShowRoot = true;
            treeView.OptionsView.ShowButtons = true;
        }
    }
}
