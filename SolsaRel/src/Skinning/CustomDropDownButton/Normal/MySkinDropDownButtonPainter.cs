/*
 * Skin drop-down button painter for MyDropDownButton. It paints text in the fixed dialog text
 * color and draws every focus rectangle in one fixed color, unlike the hover-dependent color of
 * MyDropDownButtonPainter.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.LookAndFeel;

namespace SolsaRel.Skinning.CustomDropDownButton.Normal
{
    public class MySkinDropDownButtonPainter : SkinDropDownButtonPainter
    {
        private readonly MyDropDownButton _owner;

        public MySkinDropDownButtonPainter(ISkinProvider lookAndFeel, MyDropDownButton ownerControl) : base(lookAndFeel)
        {
            _owner = ownerControl;
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            return SkinHelper.DialogButtonTextColor;
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            // The rectangle is moved one pixel left and one down, made 2 shorter and 2 wider, the
            // same adjustment the other painters make.
            rect.Offset(-1, 1);
            rect.Height -= 2;
            rect.Width -= -2;
            // No owner or state is consulted, so hot and normal buttons get the same color.
            e.Paint.DrawFocusRectangle(e.Graphics, rect, SkinHelper.ButtonFocusRectangleColor, Color.Empty);
        }
    }
}
