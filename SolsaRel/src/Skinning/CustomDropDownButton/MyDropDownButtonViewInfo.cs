/*
 * Picks the painter for a drop-down button: a simple button painter when the arrow is hidden,
 * otherwise an arrow painter wrapped around either the skin drop-down painter or the stock painter
 * for the button style.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomButton;

namespace SolsaRel.Skinning.CustomDropDownButton
{ 
	public class MyDropDownButtonViewInfo : DropDownButtonViewInfo
	{
		public MyDropDownButtonViewInfo(DropDownButton owner)
			: base(owner)
		{
		}

		protected override EditorButtonPainter GetButtonPainter()
		{
			if (!OwnerControl.ShowArrowButton)
				return new MySimpleButtonSkinEditorPainter(null, null);

			// The skin painter is used only when a skin is active and the button style is left at
			// Default.
			if (OwnerControl.LookAndFeel.ActiveStyle == DevExpress.LookAndFeel.ActiveLookAndFeelStyle.Skin && OwnerControl.ButtonStyle == BorderStyles.Default)
				return new MyDropDownButtonPainter(new MySkinDropDownButtonPainter(OwnerControl.LookAndFeel));

			return new MyDropDownButtonPainter(EditorButtonHelper.GetPainter(OwnerControl.ButtonStyle, OwnerControl.LookAndFeel));
		}
	}
}
