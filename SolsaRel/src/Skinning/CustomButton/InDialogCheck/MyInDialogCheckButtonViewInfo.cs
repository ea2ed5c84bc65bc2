/*
 * Makes the in-dialog toggle button use one fixed custom skin element outside the designer. It
 * hands out a new MyInDialogCheckButtonSkinEditorButtonPainter bound to the owner on every call.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomButton.InDialogCheck
{
	public class MyInDialogCheckButtonViewInfo : SimpleButtonViewInfo
	{
		private readonly MyInDialogCheckButton _owner;

		public MyInDialogCheckButtonViewInfo(MyInDialogCheckButton owner)
			: base(owner)
		{
			_owner = owner;
		}

		protected override SkinElement GetSkinElement(string commonElement)
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.GetSkinElement(commonElement);
			return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonRalvenorInDialog"];
		}

		/// <summary>
		/// Unlike the skin element, this has no designer check, so designer instances also get the
		/// custom painter with an owner.
		/// </summary>
		protected override EditorButtonPainter GetButtonPainter()
		{
			// 28.01.2016
			return new MyInDialogCheckButtonSkinEditorButtonPainter(null, _owner);
		}
	}
}
