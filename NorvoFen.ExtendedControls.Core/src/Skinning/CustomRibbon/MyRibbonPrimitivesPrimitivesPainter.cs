/*
 * Skin primitives painter for bars and menus that tints glyphs by link state. Idle glyphs take the
 * skin's icon colours, while hot, pressed, checked or disabled ones take the owner appearance's
 * fore colour. It also draws the menu check mark with the tinted skin glyph, draws submenu
 * separators only for the custom submenu view info, and replaces the drop-down and custom-submenu
 * arrows with SVG images from the skin resources. Every other drawing is left to the base painter.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon {
    public class MyRibbonPrimitivesPrimitivesPainter(BarManagerPaintStyle paintStyle) : SkinPrimitivesPainter(paintStyle) {
        private Skin Skin => PaintStyle.Skin;

        public override void DrawLinkImage(BarLinkPaintArgs e, Rectangle r, ColorMatrix matrix, Image image, BarLinkState state) {
            // Only an explicit False keeps the caller's matrix; Default and True both replace it
            // with a matrix for the state colour.
            if (e.LinkInfo.Link.Item.AllowGlyphSkinning == DefaultBoolean.False) {
                base.DrawLinkImage(e, r, matrix, image, state);
            }
            else {
                // Links on a MyBar use the HTML toolbar icon colour when idle.
                matrix = ImageColorizer.GetColorMatrix(intelligentGetGlyphColorForLinkImage(e.LinkInfo.Bar is MyBar, state, e.LinkInfo.OwnerAppearance.ForeColor));
                base.DrawLinkImage(e, r, matrix, image, state);
            }
        }

        private static Color intelligentGetGlyphColorForLinkImage(bool asStandAloneBarIcon, BarLinkState state, Color fallbackToColor) {
            // Any one of these flags is enough, so a Hot|Checked link also takes the fallback
            // colour; only links without them get a skin icon colour.
            if (state.HasFlag(BarLinkState.Disabled) ||
                state.HasFlag(BarLinkState.Checked) ||
                state.HasFlag(BarLinkState.Pressed) ||
                state.HasFlag(BarLinkState.Hot)) {
                return fallbackToColor;
            }
            else {
                MyDialogElementAppearanceInfos appearanceInfos = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;

                return asStandAloneBarIcon
                  ? appearanceInfos.HtmlToolbarIconNormalColor
                  : appearanceInfos.IconNormalColor;
            }
        }

        public override void DrawLinkCheckInMenu(BarLinkPaintArgs e, BarLinkState state, Brush backBrush, BarLinkPainter painter) {
            Rectangle r = e.LinkInfo.GlyphRect;
            // The enlarged rectangle is used only for the skin check element; the tinted glyph
            // below is placed from the original GlyphRect.
            r.Inflate(1, 1);
            var info = new SkinElementInfo(Skin[BarSkins.SkinPopupMenuCheck], r);
            // The skin's own check glyph (image 0) is used when the link's glyph is not drawn or
            // the link has no image. Otherwise frame image 1 is painted and the link's normal
            // glyph is drawn over it.
            bool drawGlyphs = !e.LinkInfo.IsDrawPart(BarLinkParts.Glyph) || !IsExistsLinkImage(e.LinkInfo);
            info.ImageIndex = drawGlyphs ? 0 : 1;

            if (drawGlyphs) {
                ColorMatrix matrix = ImageColorizer.GetColorMatrix(intelligentGetGlyphColor(asStandAloneBarIcon: false, state, e.LinkInfo.OwnerAppearance.ForeColor));
                r = e.LinkInfo.GlyphRect;
                Size imgSz = info.Element.Glyph.GetImageBounds(0).Size;
                // The glyph keeps its natural size and is moved by ImageOffset in both directions;
                // for example, a GlyphRect at (4,3) with an offset of 2 puts the image at (6,5).
                r = new Rectangle(r.Location, imgSz);
                r.Offset(DrawParameters.Constants.ImageOffset,
                  DrawParameters.Constants.ImageOffset);
                painter.PPainter.DrawLinkImage(e, r, matrix, info.Element.Glyph.GetImages()!.Images[0], state);
            }
            else {
                ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, info);
                painter.DrawLinkNormalGlyph(e, false);
            }
        }

        private static Color intelligentGetGlyphColor(bool asStandAloneBarIcon, BarLinkState state, Color fallbackToColor) {
            // Checks more flags than the link-image variant: UnPinned and Selected also switch to
            // the fallback colour. Every call here passes false, so an idle glyph gets
            // IconNormalColor.
            if (state.HasFlag(BarLinkState.Disabled) ||
                state.HasFlag(BarLinkState.Hot) ||
                state.HasFlag(BarLinkState.Pressed) ||
                state.HasFlag(BarLinkState.UnPinned) ||
                state.HasFlag(BarLinkState.Selected) ||
                state.HasFlag(BarLinkState.Checked)) {
                return fallbackToColor;
            }
            else {
                MyDialogElementAppearanceInfos appearanceInfos = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;

                return asStandAloneBarIcon
                  ? appearanceInfos.HtmlToolbarIconNormalColor
                  : appearanceInfos.IconNormalColor;
            }
        }

        public override void DrawSubmenuSeparator(GraphicsInfoArgs e, Rectangle rect, BarLinkViewInfo li, object sourceInfo) {
            // Separators of other menus are not drawn at all, and the base method is not called.
            if (sourceInfo is not CustomSubMenuBarControlViewInfo) {
                return;
            }

            Rectangle r = rect;
            // Keeps the given position and width but uses a fixed height.
            r.Height = DrawParameters.Constants.SubMenuSeparatorHeight;
            var info = new SkinElementInfo(Skin[BarSkins.SkinPopupMenuSeparator], r);
            ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, info);
        }

        public override void DrawArrow(GraphicsInfoArgs e, Brush brush, Point cp, int size, MarkArrowDirection arrow) {
            if (arrow == MarkArrowDirection.Down) {
                if (e is BarLinkPaintArgs args) {
                    // The arrow is drawn with cp as its top-left corner, one pixel higher, from
                    // the SVG rendered at 0.6 scale; the using declaration disposes the bitmap
                    // after drawing.
                    cp.Offset(0, -1);
                    using Image
                      img = new SvgBitmap(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainFormResourcesHolder.LocalToolbarDropDownButtonArrow).Render(null, 0.6);
                    ImageAttributes attrs = ImageColorizer.GetColoredAttributes(intelligentGetGlyphColor(false, args.LinkInfo.LinkState, args.LinkInfo.OwnerAppearance.ForeColor));
                    e.Cache.DrawImage(img, new Rectangle(cp, img.Size), new Rectangle(Point.Empty, img.Size), attrs);
                    return;
                }
            }

            if (arrow == MarkArrowDirection.Right) {
                if (e is BarLinkPaintArgs args) {
                    // Right arrows are replaced only in custom submenus, moved up and left by 4
                    // pixels. Other right arrows, and down arrows drawn without link paint args,
                    // fall through to the base painter.
                    if (args.SourceInfo is CustomSubMenuBarControlViewInfo) {
                        cp.Offset(-4, -4);
                        using Image img = new SvgBitmap(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.MainFormResourcesHolder.PopupMenuSubmenuArrowRight).Render();
                        ImageAttributes
                          attrs = ImageColorizer.GetColoredAttributes(intelligentGetGlyphColor(false, args.LinkInfo.LinkState, args.LinkInfo.OwnerAppearance.ForeColor));
                        e.Cache.DrawImage(img, new Rectangle(cp, img.Size), new Rectangle(Point.Empty, img.Size), attrs);
                        return;
                    }
                }
            }

            base.DrawArrow(e, brush, cp, size, arrow);
        }
    }
}
