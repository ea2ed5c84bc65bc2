/*
 * Wraps another editor-button painter for a footer drop-down button. It borrows the text color
 * from the footer check-button painter's static helper, so both footer button kinds share colors,
 * and it suppresses the focus rectangle.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using SolsaRel.Skinning.CustomButton.FooterCheck;

namespace SolsaRel.Skinning.CustomDropDownButton.Footer
{
    public class MyFormFooterDropDownButtonPainter : DropDownButtonPainter
    {
        private readonly DropDownButton _owner;

        public MyFormFooterDropDownButtonPainter(EditorButtonPainter getPainter, DropDownButton owner) : base(getPainter)
        {
            _owner = owner;          
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            // The state comes from the owner's view info, not from the args being painted.
            return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor(_owner.GetViewInfo().State);
        }

        /// <summary>
        /// The empty body means no focus rectangle is drawn.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
        }
    }
}
