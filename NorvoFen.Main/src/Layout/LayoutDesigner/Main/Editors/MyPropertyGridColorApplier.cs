using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;
using DevExpress.XtraEditors.Controls;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors
{
	/// <summary>
	/// Applies current skin to property grid control.
	/// </summary>
	internal static class MyPropertyGridColorApplier
	{
		/// <summary>
		/// Apply to grid.
		/// </summary>
		/// <param name="grid">Grid.</param>
		public static void Apply(MyBorderColorPropertyGridControl grid)
		{
			var skin = ProducerSkinManager.Instance.CurrentSkin;
			var appearanceInfos = skin.DialogElementAppearanceInfos;

			grid.LineColor = appearanceInfos.DialogBackgroundColor;
			grid.ForeColor = appearanceInfos.DialogElementTextColor;
			grid.BackColor = appearanceInfos.DialogBackgroundColor;
			grid.ViewForeColor = appearanceInfos.DialogElementTextColor;
			grid.ViewBackColor = appearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor;
			grid.CategoryForeColor = appearanceInfos.DialogElementTextColor;
			grid.CommandsForeColor = appearanceInfos.DialogElementTextColor;

			// Mono's property grid has none of the following colours; calling them would fail the
			// whole method there, so they stand in a method of their own.
			if (Type.GetType(@"Mono.Runtime") == null) applyColorsMonoLacks(grid, appearanceInfos);
		}

		private static void applyColorsMonoLacks(MyBorderColorPropertyGridControl grid, MyDialogElementAppearanceInfos appearanceInfos)
		{
			grid.SelectedItemWithFocusForeColor = appearanceInfos.DialogElementTextColor;
			grid.DisabledItemForeColor = appearanceInfos.DisabledTextColor;
			grid.SelectedItemWithFocusBackColor = appearanceInfos.SelectedItemBackgroundColor;
			grid.CategorySplitterColor = appearanceInfos.DialogDarkerBackgroundColor;
		}
	}

	/// <summary>
	/// Highly improved version.
	/// </summary>
	public class MyBorderColorPropertyGridControl : System.Windows.Forms.PropertyGrid
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public MyBorderColorPropertyGridControl()
		{
			this.AutoScaleMode = AutoScaleMode.None;
		}
	}
}
