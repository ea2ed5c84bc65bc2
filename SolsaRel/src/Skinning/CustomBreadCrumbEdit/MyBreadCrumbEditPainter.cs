/*
 * A breadcrumb edit painter in which every override, including both DrawButtons overloads, only
 * calls its base. Drawing is therefore exactly that of BreadCrumbEditPainter.
 * RepositoryItemMyBreadCrumbEdit.Register passes one instance of this painter into the editor
 * registration. Any visual change to the text, buttons, glyph, adornments or frame would go into
 * the matching override here.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbEditPainter : BreadCrumbEditPainter
    {
        protected override void DrawButton(DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo viewInfo, EditorButtonObjectInfoArgs info)
        {
            base.DrawButton(viewInfo, info);
        }

        /// <summary>
        /// Draw is the outer entry point; the steps below are the individual parts it delegates to
        /// in the base.
        /// </summary>
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            base.Draw(info);
        }

        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            base.DrawContent(info);
        }

        protected override void DrawRectangle(ControlGraphicsInfoArgs info, Brush brush, Rectangle bounds, int thin)
        {
            base.DrawRectangle(info, brush, bounds, thin);
        }

        protected override void DrawText(ControlGraphicsInfoArgs info)
        {
            base.DrawText(info);
        }

        protected override void DrawAdornments(ControlGraphicsInfoArgs info)
        {
            base.DrawAdornments(info);
        }

        protected override void DrawButtons(ControlGraphicsInfoArgs info)
        {
            base.DrawButtons(info);
        }

        /// <summary>
        /// This overload receives the button collection and a drawNormalDisabled flag; the
        /// one-argument overload above is a separate override.
        /// </summary>
        protected override void DrawButtons(ControlGraphicsInfoArgs info,
            EditorButtonObjectCollection collection, bool drawNormalDisabled)
        {
            base.DrawButtons(info, collection, drawNormalDisabled);
        }

        protected override void DrawString(ControlGraphicsInfoArgs info, Rectangle bounds, string text,
            DevExpress.Utils.AppearanceObject appearance)
        {
            base.DrawString(info, bounds, text, appearance);
        }

        protected override void DrawGlyph(ControlGraphicsInfoArgs info)
        {
            base.DrawGlyph(info);
        }
    }
}
