/*
 * Paints the in-dialog toggle button's text, skin element, focus rectangle and image. A null owner
 * means the painter was created elsewhere, so each override falls back to base behavior or fixed
 * colors. The image is always drawn as if enabled.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomButton.InDialogCheck
{
	public class MyInDialogCheckButtonSkinEditorButtonPainter : SkinEditorButtonPainter
	{
		private readonly MyInDialogCheckButton _owner;

		public MyInDialogCheckButtonSkinEditorButtonPainter(ISkinProvider provider, MyInDialogCheckButton owner)
			: base(provider)
		{
			_owner = owner;
		}

		protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
		{
			// Without an owner there is no view-info state to read.
			if (_owner == null) return SkinHelper.DialogButtonTextColor;
			var state = _owner.GetViewInfo().State;
			// In the idle state the base skin color is used; with any of Hot, Selected or Pressed,
			// e.g. Hot|Pressed, the dialog text color is used.
			if (
				!(
					state.HasFlag(ObjectState.Hot) ||
					state.HasFlag(ObjectState.Selected) ||
					state.HasFlag(ObjectState.Pressed)
					)
				) return base.GetForeColor(e);

			return SkinHelper.DialogButtonTextColor;
		}

		protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
		{
			// Damit der Designer auch ordentlich funzt!
			// Oder wenn der painter anderswo reinkommt
			if (DesignModeHelper.IsDesignMode || _owner == null) return base.GetSkinElement(e, kind);

			return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonRalvenorInDialog"];
		}

		// 28.01.2016
		// recht dezentes Focus Rect
		protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
		{
			// Drawn with no owner or when the owner asks for it.
			if (_owner == null || _owner.WantDrawFocusRectangle)
			{
				// The rectangle moves 1 pixel left and 1 down, and loses 2 pixels of height.
				rect.Offset(-1, 1);
				rect.Height -= 2;
				rect.Width -= -2;
				e.Paint.DrawFocusRectangle(e.Graphics, rect, SkinHelper.ButtonFocusRectangleColor, Color.Empty);
			}
		}

		/// <summary>
		/// Disabled is cleared for the base call so the image is drawn as enabled.
		/// </summary>
		protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
		{
			// 28.01.2016
			bool disabledState = e.State.HasFlag(ObjectState.Disabled);

			// Always draw the image in the "normal" state.
			e.State &= ~ObjectState.Disabled;

			base.DrawKindImage(e, rect);

			// 28.01.2016
			if (disabledState)
			{
				// Putting the flag back lets later drawing with the same arguments see the real
				// state.
				e.State |= ObjectState.Disabled;
			}
		}
	}
}
