/*
 * Paints a flexible drop-down button by wrapping another editor-button painter. Both the text
 * color and the focus-rectangle color come from the owning control, which picks them for the state
 * its view info reports.
 */
using System.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomDropDownButton.Flexible
{
    public class MyFlexibleColorAndSkinDropDownButtonPainter : DropDownButtonPainter
    {
        private readonly MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinDropDownButtonPainter(EditorButtonPainter getPainter, MyFlexibleColorAndSkinDropDownButton owner) : base(getPainter)
        {
            _owner = owner;          
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            // The state is taken from the owner's current view info, not from the args being
            // painted.
            var state = _owner.GetViewInfo().State;
            return _owner.GetForeColor(state);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (_owner.WantDrawFocusRectangle)
            {
                var state = _owner == null ? e.State : _owner.GetViewInfo().State;
                // Moves the rectangle one pixel left and one down, trims 2 from its height and
                // widens it by 2, so a rect at (10,10) sized 80x24 becomes (9,11) sized 82x22.
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;
                Color c = _owner.GetFocusRectangleColor(state);
                e.Paint.DrawFocusRectangle(e.Graphics, rect, c, Color.Empty);
            }
            else
            {
                if (_owner == null)
                {
                    base.DrawFocusRect(e, rect);
                }
            }
        }
    }
}
