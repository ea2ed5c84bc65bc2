using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Painters;

namespace SolsaRel.Skinning.CustomRibbon
{
    public class MyRibbonPrimitivesPrimitivesPainter : SkinPrimitivesPainter
    {
        public MyRibbonPrimitivesPrimitivesPainter(DevExpress.XtraBars.Styles.BarManagerPaintStyle paintStyle)
            : base(paintStyle)
        {
        }

        private Skin Skin
        {
            get
            {
                return PaintStyle.Skin;
            }
        }

        public override void DrawLinkImage(BarLinkPaintArgs e, Rectangle r, System.Drawing.Imaging.ImageAttributes attr, Image image, DevExpress.XtraBars.ViewInfo.BarLinkState state)
        {
            // Glyph Colorization :=> This is integral for the marquee edit => have use of this module whenever possible => set AllowGlyphSkinning to Default
            if (e.LinkInfo.Link.Item.AllowGlyphSkinning == DefaultBoolean.True)
            {
                base.DrawLinkImage(e, r, attr, image, state);
                return;
            }
            else
            {
                // based on the base.DrawLinkCheckInMenu
                attr = ImageColorizer.GetColoredAttributes(intelligentGetGlyphColorForLinkImage(state, e.LinkInfo.OwnerAppearance.ForeColor));
                base.DrawLinkImage(e, r, attr, image, state);
                return;
            }

        }

        private static Color intelligentGetGlyphColorForLinkImage(DevExpress.XtraBars.ViewInfo.BarLinkState state, Color fallbackToColor)
        {
            // color hier ist im hover und im push state weiss oder bei disabled grau. in den anderen faellen fehlt uns die glyph color, die wird hier ignoriert => changed it
            if (state.HasFlag(DevExpress.XtraBars.ViewInfo.BarLinkState.Pressed) ||
                state.HasFlag(DevExpress.XtraBars.ViewInfo.BarLinkState.Selected) ||
                state.HasFlag(DevExpress.XtraBars.ViewInfo.BarLinkState.Highlighted) ||
                state.HasFlag(DevExpress.XtraBars.ViewInfo.BarLinkState.Disabled))
            {
                return fallbackToColor;
            }
            return SkinHelper.IconNormalColor;
        }

        // The other highlighting stuff is NOT functional, tested on ForefrontDetails. VisibilityItem is relevant, seems to be the
        // splitbtn context menu. is checked with x.image = XtraBars.Ribbon.ViewInfo.RibbonItemViewInfo x", paints in checkstate :=> mimique the look
        public override void DrawLinkCheckInMenu(BarLinkPaintArgs e, DevExpress.XtraBars.ViewInfo.BarLinkState state, Brush backBrush, BarLinkPainter painter)
        {
            // Border around Image :=> changed :=> Setting it higher has the proper effect => this is used in the function DrawImage::GetBorderRect
            Rectangle r = e.LinkInfo.GlyphRect;
            r.Inflate(1, 1);

            // Build the Element skin frame + checkmark
            SkinElementInfo info = new SkinElementInfo(Skin[BarSkins.SkinPopupMenuCheck], r);
            bool drawBorder = !e.LinkInfo.IsDrawPart(DevExpress.XtraBars.ViewInfo.BarLinkParts.Image) || !this.IsExistsLinkImage(e.LinkInfo);
            info.ImageIndex = drawBorder ? 0 : 1; // triggers checkmark only
            if (drawBorder)
            {
                // Glyph to e.LinkInfo.OwnerAppearance.ForeColor
                var attr = ImageColorizer.GetColoredAttributes(intelligentGetGlyphColor(state, e.LinkInfo.OwnerAppearance.ForeColor));
                r = e.LinkInfo.GlyphRect;
                Size size = ((SkinImage)info.Element.Glyph).GetImageBounds(0).Size;
                r = new Rectangle(r.Location, size);
                r.Offset(DrawParameters.Constants.ImageOffset, DrawParameters.Constants.ImageOffset);
                painter.PPainter.DrawLinkImage(e, r, attr, ((SkinImage)info.Element.Glyph).GetImages().Images[0], state);
                return;
            }
            ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, info);
            painter.DrawLinkNormalGlyph(e, false);
        }

        private static Color intelligentGetGlyphColor(DevExpress.XtraBars.ViewInfo.BarLinkState state, Color fallbackToColor)
        {
            // color hier ist im hover und im push state weiss oder bei disabled grau. in den anderen faellen fehlt uns die glyph color, die wird hier ignoriert => changed it
            if (state.HasFlag(DevExpress.XtraBars.ViewInfo.BarLinkState.Pressed) ||
                state.HasFlag(DevExpress.XtraBars.ViewInfo.BarLinkState.Selected) ||
                state.HasFlag(DevExpress.XtraBars.ViewInfo.BarLinkState.Disabled))
            {
                return fallbackToColor;
            }
            return SkinHelper.IconNormalColor;
        }

        public override void DrawSubmenuSeparator(DevExpress.Utils.Drawing.GraphicsInfoArgs e, Rectangle rect, DevExpress.XtraBars.ViewInfo.BarLinkViewInfo li, object sourceInfo)
        {
            if (!(sourceInfo is DevExpress.XtraBars.ViewInfo.CustomSubMenuBarControlViewInfo))
            {
                return;
            }

            Rectangle r = rect;
            r.Height = this.DrawParameters.Constants.SubMenuSeparatorHeight;
            SkinElementInfo info = new SkinElementInfo(Skin[BarSkins.SkinPopupMenuSeparator], r);
            ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, info);
        }
    }
}
