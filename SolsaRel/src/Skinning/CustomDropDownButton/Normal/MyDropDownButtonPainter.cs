/*
 * Wraps another editor-button painter and replaces its focus rectangle with one whose color
 * depends on whether the owner is hot.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomDropDownButton.Normal
{
    public class MyDropDownButtonPainter : DropDownButtonPainter
    {
        private readonly DropDownButton _owner;

        public MyDropDownButtonPainter(EditorButtonPainter getPainter, DropDownButton owner) : base(getPainter)
        {
            _owner = owner;
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {            
            // The state is taken from the owner's view info when an owner is set, otherwise from
            // the args.
            var state = _owner == null ? e.State : _owner.GetViewInfo().State;
            // Same geometry as the other painters: one pixel left and down, 2 shorter and 2 wider.
            rect.Offset(-1, 1);
            rect.Height -= 2;
            rect.Width -= -2;
            Color c = state.HasFlag(ObjectState.Hot) ? SkinHelper.DialogButtonFocusRectangleHoverColor : SkinHelper.DialogButtonFocusRectangleNormalColor;
            e.Paint.DrawFocusRectangle(e.Graphics, rect, c, Color.Empty);
        }

    }
}
