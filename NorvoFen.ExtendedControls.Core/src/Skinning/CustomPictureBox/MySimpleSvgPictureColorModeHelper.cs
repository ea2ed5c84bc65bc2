/*
 * Maps each picture color mode to a background color: Manual gives transparent, while the other
 * known modes read a color from whichever skin is current at call time, so results follow skin
 * changes.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {
    public static class MySimpleSvgPictureColorModeHelper {
        public static Color GetBackColor(this MySimpleSvgPictureColorMode mode) {
            return mode switch
            {
                MySimpleSvgPictureColorMode.Manual => Color.Transparent,
                MySimpleSvgPictureColorMode.DialogNormal => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor,
                MySimpleSvgPictureColorMode.MainFormLeftSideTab => ProducerSkinManager.Instance.CurrentSkin.MainFormTabsAppearanceInfos.BackgroundColor,
                MySimpleSvgPictureColorMode.DialogFooter => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogFooterBackgroundColor,
                _ => throw new ArgumentOutOfRangeException(),
            };
        }
    }
}
