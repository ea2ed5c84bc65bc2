/*
 * Supplies skinning for the footer toggle button. Outside the designer it ignores the requested
 * element name, always returns one fixed custom element from the default look-and-feel's skin, and
 * always hands out a footer painter bound to the owner.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomButton.FooterCheck
{
	public class MyFormFooterCheckButtonViewInfo : SimpleButtonViewInfo
	{
		private readonly MyFormFooterCheckButton _owner;

		public MyFormFooterCheckButtonViewInfo(MyFormFooterCheckButton owner)
			: base(owner)
		{
			_owner = owner;
		}

		protected override SkinElement GetSkinElement(string commonElement)
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.GetSkinElement(commonElement);

			return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonRalvenorFooter"];
		}

		// 28.01.2016
		// Override!
		protected override EditorButtonPainter GetButtonPainter()
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.GetButtonPainter();

			// The provider is null, so the painter depends on the owner for its state.
			return new MyFormFooterCheckButtonSkinEditorButtonPainter(null, _owner);
		}
	}
}
