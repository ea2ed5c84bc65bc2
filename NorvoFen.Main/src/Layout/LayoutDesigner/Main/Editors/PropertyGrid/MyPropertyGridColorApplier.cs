/*
 * Colors a MyBorderColorPropertyGridControl from the current skin's dialog appearance so the grid
 * matches its dialog.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.PropertyGrid
{
	internal static class MyPropertyGridColorApplier
	{
		public static void Apply(MyBorderColorPropertyGridControl grid)
		{
			var skin = ProducerSkinManager.Instance.CurrentSkin;
			var infos = skin.DialogElementAppearanceInfos;

			// LineColor uses the dialog background, so grid lines blend into it, while the value
			// area uses the text box background instead.
			grid.LineColor = infos.DialogBackgroundColor;
			grid.ForeColor = infos.DialogElementTextColor;
			grid.BackColor = infos.DialogBackgroundColor;

			grid.ViewForeColor = infos.DialogElementTextColor;
			grid.ViewBackColor = infos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor;

			grid.CategoryForeColor = infos.DialogElementTextColor;
			grid.CommandsForeColor = infos.DialogElementTextColor;
			grid.SelectedItemWithFocusForeColor = infos.DialogElementTextColor;
			grid.DisabledItemForeColor = infos.DisabledTextColor;
			grid.SelectedItemWithFocusBackColor = infos.SelectedItemBackgroundColor;
			// The category splitter uses the darker dialog background so it stays visible.
			grid.CategorySplitterColor = infos.DialogDarkerBackgroundColor;
		}
	}
}
