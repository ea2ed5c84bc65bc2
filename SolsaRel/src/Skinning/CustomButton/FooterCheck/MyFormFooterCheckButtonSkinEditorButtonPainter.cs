using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomButton.Normal;

namespace SolsaRel.Skinning.CustomButton.FooterCheck
{
	public class MyFormFooterCheckButtonSkinEditorButtonPainter : SkinEditorButtonPainter
	{
		private readonly MyFormFooterCheckButton _owner;

		public MyFormFooterCheckButtonSkinEditorButtonPainter(ISkinProvider provider, MyFormFooterCheckButton owner)
			: base(provider)
		{
			_owner = owner;

			// 28.01.2016
			// Field access because :
			// not just set: 'fButtonPainter = CreatePainter();' because virtual method-calls from within ctor forbidden! (by resharper)
			fButtonPainter = doCreatePainter();
		}

		// 28.01.2016
		// Use custom created painter always
		protected override ObjectPainter CreatePainter()
		{
			return doCreatePainter();
		}

		// 28.01.2016
		// Use custom created painter always
		private ObjectPainter doCreatePainter()
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.CreatePainter();

			return new MySkinElementPainter(_owner);
		}

		// changed public -> internal: 28.01.2016
		internal static Color DoGetForeColor(ObjectState state)
		{
			// Humm. disabled ist abhängig von Eltern-Control, d.h.
			// normal sollte eigentlich wie disabled aussehen wenn der eltern-container disabled ist.
			// Aber der painter kann den eltern-ctrl nicht so ohne weiteres herausfinden...
			// Style Holen: http://www.devexpress.com/Support/Center/Example/Details/E3713

			if (state.HasFlag(ObjectState.Disabled)) // ggf. damit es auch ad. Designer funzt....
			{
				return SkinHelper.FooterButtonColors.Disabled;
			}

			if (state.HasFlag(ObjectState.Hot))
			{
				return state.HasFlag(ObjectState.Pressed)
				       	? SkinHelper.FooterButtonColors.HoverSelected
				       	: SkinHelper.FooterButtonColors.Hover;
			}

			if (state.HasFlag(ObjectState.Pressed))
			{
				return SkinHelper.FooterButtonColors.Selected;
			}

			return SkinHelper.FooterButtonColors.Normal;
		}

		protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
		{
			return DoGetForeColor(_owner.GetViewInfo().State);
		}

		// Ah, der SimpleButton-Painter zeichnet im ctor "CommonSkins.GetSkin(provider)" und speichert das 
		// in einem statischen field fSkinElementAppearance. 
		// (provider zu default da ehe null an ctor übergeben wird.)
		// jedenfalls ist das static (irgendwie ein memory-leak bzw. blöd...?)
		// => dümmste Anpassung:
		// elementPainter.Element.Image(?!) dazulegen, reicht nicht,
		protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
		{
			if (DesignModeHelper.IsDesignMode) return base.GetSkinElement(e, kind);
			return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonRalvenorFooter"];
		}

		// 28.01.2016
		// kein Focus Rect
		protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
		{
			// nix
		}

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
}
