/*
 * Sets a TreeList up as a read-only tree view. Editing is turned off, and the column headers,
 * indicator, grid lines and focus rectangle are hidden, while root lines, expand buttons and
 * skinned glyphs are shown. It changes the passed control in place.
 */
using DevExpress.XtraTreeList;

// ReSharper disable once CheckNamespace

namespace SolsaRel.Skinning.CustomTreeList.Normal
{
    public static class TreeListHelper
    {
        public static void ConfigureTreeUI(TreeList treeView)
        {
            treeView.OptionsBehavior.ImmediateEditor = false;
            treeView.OptionsBehavior.Editable = false;
            treeView.OptionsView.AllowGlyphSkinning = true;
            treeView.OptionsView.ShowColumns = false;
            treeView.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            treeView.OptionsView.ShowIndentAsRowStyle = true;
            treeView.OptionsView.ShowIndicator = false;
            treeView.OptionsView.ShowHorzLines = false;
            treeView.OptionsView.ShowVertLines = false;
            treeView.OptionsView.ShowRoot = true;
            treeView.OptionsView.ShowButtons = true;
        }
    }
}
