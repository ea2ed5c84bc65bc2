/*
 * Gives a TreeList the flat, non-editable look of the navigation menu by switching off editing,
 * column headers, grid lines, the focus frame and the indicator.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

using SolsaRel.Skinning.CustomListBox;

// Main.
namespace SolsaRel.Skinning.CustomTreeList
{
	/// <summary>
	///		Provides utility methods for custom <see cref="TreeList"/>'s.
	/// </summary>
	public static class TreeListHelper
	{
		#region Functions

		/// <summary>
		///		Applies the common settings for a <see cref="TreeList"/> control to ensure that 
		///		it looks like <see cref="NavigationMenu"/>.
		/// </summary>
		/// <param name="treeView"></param>
		public static void ConfigureTreeUI(TreeList treeView)
		{
			// Editing is off, so clicks only select nodes; the rest hides the grid chrome so rows
			// look like plain menu entries.
			treeView.OptionsBehavior.ImmediateEditor = false;
			treeView.OptionsBehavior.Editable = false;
			treeView.OptionsView.ShowColumns = false;
			treeView.OptionsView.ShowFocusedFrame = false;
			treeView.OptionsView.ShowHorzLines = false;
			treeView.OptionsView.ShowIndentAsRowStyle = true;
			treeView.OptionsView.ShowIndicator = false;
			treeView.OptionsView.ShowVertLines = false;
		}

		#endregion
	}
}
