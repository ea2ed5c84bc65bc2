/*
 * Skin drop-down button painter for the footer button that reuses the footer check button's color
 * rule, so both kinds of footer button show the same text color in a given state; it never draws a
 * focus rectangle.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer
{
    public class MyFormFooterSkinDropDownButtonPainter : SkinDropDownButtonPainter
    {
        private readonly MyFormFooterDropDownButton _owner;

        public MyFormFooterSkinDropDownButtonPainter(ISkinProvider lookAndFeel,
            MyFormFooterDropDownButton ownerControl)
            : base(lookAndFeel)
        {
            this._owner = ownerControl;
        }

        protected override System.Drawing.Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            // The state comes from the owner's view info, not from the paint arguments.
            return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor(this._owner.GetViewInfo().State);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, System.Drawing.Rectangle rect)
        {
        }
    }
}
