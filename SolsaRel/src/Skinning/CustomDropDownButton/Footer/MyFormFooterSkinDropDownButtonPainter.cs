/*
 * Skin drop-down button painter for footer buttons. It shares the footer check button's
 * state-based text colors and never draws a focus rectangle.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using SolsaRel.Skinning.CustomButton.FooterCheck;

namespace SolsaRel.Skinning.CustomDropDownButton.Footer
{
    public class MyFormFooterSkinDropDownButtonPainter : SkinDropDownButtonPainter
    {
        private readonly MyFormFooterDropDownButton _owner;

        public MyFormFooterSkinDropDownButtonPainter(ISkinProvider lookAndFeel, MyFormFooterDropDownButton ownerControl) : base(lookAndFeel)
        {
            _owner = ownerControl;
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            // The color depends only on the owner's current view-info state, which is passed to
            // the shared footer helper.
            return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor(_owner.GetViewInfo().State);
        }

        /// <summary>
        /// The empty body suppresses the focus rectangle.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
        }
    }
}
