/*
 * Breadcrumb node painter that takes each node's text color and drop-down arrow tint from
 * SkinHelper, based on the node's state. It fixes the text indent at 8 and the drop-down button
 * width at 28. The bounds and button-info overrides only pass through to the base painter.
 */
using System;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MySkinBreadCrumbNodePainter : SkinBreadCrumbNodePainter
    {
        public override Color GetNodeForeColor(BreadCrumbNodeObjectInfoArgs arg, ObjectState state)
        {
            return coreGetColor(state);
        }

        /// <summary>
        /// Exact states are matched first. Pressed reuses the Selected color, and only the exact
        /// Hot|Pressed combination gets HoverSelected. Any other combination falls to the default
        /// branch, where a Disabled flag wins. For example, Hot|Selected matches no case and has no
        /// Disabled flag, so it gets Normal.
        /// </summary>
        private static Color coreGetColor(ObjectState state)
        {
            Color result;
            switch (state)
            {
                case ObjectState.Normal:
                    result = SkinHelper.BreadCrumbNodeButtonForegroundColors.Normal;
                    break;
                case ObjectState.Hot:
                    result = SkinHelper.BreadCrumbNodeButtonForegroundColors.Hover;
                    break;
                case ObjectState.Selected:
                    result = SkinHelper.BreadCrumbNodeButtonForegroundColors.Selected;
                    break;
                case ObjectState.Disabled:
                    result = SkinHelper.BreadCrumbNodeButtonForegroundColors.Disabled;
                    break;
                case ObjectState.Pressed:
                    result = SkinHelper.BreadCrumbNodeButtonForegroundColors.Selected;
                    break;
                case ObjectState.Hot | ObjectState.Pressed:
                    result = SkinHelper.BreadCrumbNodeButtonForegroundColors.HoverSelected;
                    break;
                default:
                    result = state.HasFlag(ObjectState.Disabled)
                        ? SkinHelper.BreadCrumbNodeButtonForegroundColors.Disabled
                        : SkinHelper.BreadCrumbNodeButtonForegroundColors.Normal;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Any state that carries the Hot flag, including Hot|Pressed, gives the hot image color.
        /// Every other state gives the normal breadcrumb image color.
        /// </summary>
        private static Color coreGetImageColor(ObjectState state)
        {
            return state.HasFlag(ObjectState.Hot)
                ? SkinHelper.HotImageColor
                : SkinHelper.NormalBreadCrumbImageColor;
        }

        /// <summary>
        /// A fixed indent, whatever the node or skin.
        /// </summary>
        public override int GetHorzTextIndent(BreadCrumbNodeObjectInfoArgs arg)
        {
            return 8;
        }

        public override int GetDropDownButtonWidth(BreadCrumbNodeObjectInfoArgs arg)
        {
            return 28;
        }

        protected override SkinElementInfo GetEditorButtonInfo(BreadCrumbNodeObjectInfoArgs info, Rectangle bounds)
        {
            return base.GetEditorButtonInfo(info, bounds);
        }

//CalcBoundsByClientRectangle

        public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client)
        {
            return base.CalcBoundsByClientRectangle(e, client);
        }

//CalcObjectBounds

        public override Rectangle CalcObjectBounds(ObjectInfoArgs e)
        {
            return base.CalcObjectBounds(e);
        }

//GetObjectClientRectangle

        public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e)
        {
            return base.GetObjectClientRectangle(e);
        }

//CalcObjectMinBounds

        public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
        {
            return base.CalcObjectMinBounds(e);
        }

        /// <summary>
        /// The base arrow info is kept and only its color matrix is replaced, so the arrow glyph is
        /// tinted with the color chosen for the node's current state.
        /// </summary>
        protected override SkinElementInfo GetDropDownButtonArrowInfo(BreadCrumbNodeObjectInfoArgs arg)
        {
            var info = base.GetDropDownButtonArrowInfo(arg);
            var color = coreGetImageColor(arg.State);
            info.ColorMatrix = ImageColorizer.GetColorMatrix(color);
            return info;
        }
    }
}
