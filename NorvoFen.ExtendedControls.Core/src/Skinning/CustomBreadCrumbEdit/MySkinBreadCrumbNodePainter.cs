/*
 * Supplies the colours and sizes a skinned breadcrumb editor uses to paint its nodes, reading
 * every colour from the current skin of ProducerSkinManager at call time. The node text colour
 * comes from coreGetColor, based on the node's ObjectState. The drop-down arrow is recoloured
 * through a colour matrix built from coreGetImageColor. The text indent and the drop-down button
 * width are fixed values, and several overrides only forward to the base painter.
 */
using System;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MySkinBreadCrumbNodePainter : SkinBreadCrumbNodePainter
    {
        public override Color GetNodeForeColor(BreadCrumbNodeObjectInfoArgs arg, ObjectState state)
        {
            return coreGetColor(state);
        }

        /// <summary>
        /// Single states get their own colour, with Pressed and Selected sharing the Selected
        /// colour, and only the exact combination Hot plus Pressed gets HoverSelected. Every other
        /// combination falls to the default branch, so Hot plus Disabled yields Disabled while Hot
        /// plus Selected yields Normal.
        /// </summary>
        private static Color coreGetColor(ObjectState state)
        {
            Color res;
            switch (state)
            {
                case ObjectState.Normal:
                    res = ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                        .BreadCrumbNodeButtonForegroundColors.Normal;
                    break;
                case ObjectState.Hot:
                    res = ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                        .BreadCrumbNodeButtonForegroundColors.Hover;
                    break;
                case ObjectState.Pressed:
                    res = ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                        .BreadCrumbNodeButtonForegroundColors.Selected;
                    break;
                case ObjectState.Disabled:
                    res = ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                        .BreadCrumbNodeButtonForegroundColors.Disabled;
                    break;
                case ObjectState.Selected:
                    res = ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                        .BreadCrumbNodeButtonForegroundColors.Selected;
                    break;
                case ObjectState.Hot | ObjectState.Pressed:
                    res = ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                        .BreadCrumbNodeButtonForegroundColors.HoverSelected;
                    break;
                default:
                    res = state.HasFlag(ObjectState.Disabled)
                        ? ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                            .BreadCrumbNodeButtonForegroundColors.Disabled
                        : ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos
                            .BreadCrumbNodeButtonForegroundColors.Normal;
                    break;
            }
            return res;

        }

        /// <summary>
        /// Only the Hot flag counts here: any state containing Hot uses the dialog hot image
        /// colour, and every other state uses the breadcrumb's normal image colour.
        /// </summary>
        private static Color coreGetImageColor(ObjectState state)
        {
            return state.HasFlag(ObjectState.Hot) ?
                    ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.HotImageColor
                    : ProducerSkinManager.Instance.CurrentSkin.BreadCrumbAppearanceInfos.NormalBreadCrumbImageColor;
        }

        public override int GetHorzTextIndent(BreadCrumbNodeObjectInfoArgs arg)
        {
            // Fixed indent of 8, the same for every node whatever arg holds.
            return 5+3;
        }

        public override int GetDropDownButtonWidth(BreadCrumbNodeObjectInfoArgs arg)
        {
            // Fixed width of 28 for every node's drop-down button.
            return 28;
        }

        protected override SkinElementInfo GetEditorButtonInfo(BreadCrumbNodeObjectInfoArgs info, Rectangle bounds)
        {
            // Plain forward to the base painter; this override and the four bounds overrides below
            // add no behaviour of their own.
            return base.GetEditorButtonInfo(info, bounds);
        }
        public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client)
        {
            return base.CalcBoundsByClientRectangle(e, client);
        }
        public override Rectangle CalcObjectBounds(ObjectInfoArgs e)
        {
            return base.CalcObjectBounds(e);
        }
        public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e)
        {
            return base.GetObjectClientRectangle(e);
        }
        public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
        {
            return base.CalcObjectMinBounds(e);
        }

        protected override SkinElementInfo GetDropDownButtonArrowInfo(BreadCrumbNodeObjectInfoArgs arg)
        {
            // Starts from the base arrow element and replaces only its colour matrix, so the
            // arrow's shape and bounds stay those of the skin.
            var info = base.GetDropDownButtonArrowInfo(arg);
            var clr = coreGetImageColor(arg.State);
            info.ColorMatrix = DevExpress.Utils.Drawing.ImageColorizer.GetColorMatrix(clr, 255);
            return info;
        }
    }
}
