/*
 * Provides the normal toggle button's painter and view info. The painter keeps the base skin and
 * colors, draws a subtle focus rectangle when the owner allows it, and always draws the image as
 * enabled. The view info binds a new painter to the owner each time one is requested.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomButton.NormalCheck
{
	public class MyCheckButtonSkinEditorButtonPainter : SkinEditorButtonPainter
	{
		private readonly MyCheckButton _owner;

		public MyCheckButtonSkinEditorButtonPainter(ISkinProvider provider, MyCheckButton owner)
			: base(provider)
		{
			_owner = owner;
		}

		protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
		{
			// A null owner counts as allowing the rectangle.
			if (_owner == null || _owner.WantDrawFocusRectangle)
			{
				rect.Offset(-1, 1);
				rect.Height -= 2;
				rect.Width -= -2;
				e.Paint.DrawFocusRectangle(e.Graphics, rect, SkinHelper.ButtonFocusRectangleColor, Color.Empty);
			}
		}

		/// <summary>
		/// Disabled is removed only for the base call and restored afterwards, so only the image
		/// ignores the disabled state.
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
				e.State |= ObjectState.Disabled;
			}
		}
	}

	public class MyCheckButtonViewInfo : SimpleButtonViewInfo
	{
		private readonly MyCheckButton _owner;

		public MyCheckButtonViewInfo(MyCheckButton owner)
			: base(owner)
		{
			_owner = owner;
			// Until _owner is set, any painter made by GetButtonPainter has a null owner;
			// refreshing here builds painters that hold the owner.
			UpdatePainters();
		}

		protected override EditorButtonPainter GetButtonPainter()
		{
			return new MyCheckButtonSkinEditorButtonPainter(null, _owner);
		}
	}
}
