/*
 * Skin drop-down button painter for the flexible button. It takes its text color from the owner's
 * current view-info state and draws no focus rectangle.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomDropDownButton.Flexible
{
    public class MyFlexibleColorAndSkinSkinDropDownButtonPainter : SkinDropDownButtonPainter
    {
        private readonly MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinSkinDropDownButtonPainter(ISkinProvider lookAndFeel, MyFlexibleColorAndSkinDropDownButton ownerControl) : base(lookAndFeel)
        {
            _owner = ownerControl;
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            var state = _owner.GetViewInfo().State;
            return _owner.GetForeColor(state);
        }

        /// <summary>
        /// The body is empty, so this painter never draws a focus rectangle, whatever the owner's
        /// WantDrawFocusRectangle says.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
        }
    }
}
