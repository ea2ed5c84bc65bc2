/*
 * Skin drop-down button painter for the flexible button: the fore color comes from the owner for
 * the state in its view info, and the empty DrawFocusRect override means this painter never draws
 * a focus rectangle, whatever the owner's WantDrawFocusRectangle says.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Flexible
{
    public class MyFlexibleColorAndSkinSkinDropDownButtonPainter : SkinDropDownButtonPainter
    {
        private readonly MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinSkinDropDownButtonPainter(ISkinProvider lookAndFeel,
            MyFlexibleColorAndSkinDropDownButton ownerControl)
            : base(lookAndFeel)
        {
            this._owner = ownerControl;
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            var state = this._owner.GetViewInfo().State;
            return _owner.GetForeColor(state);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
        }
    }
}
