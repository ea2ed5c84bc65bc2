/*
 * Extension methods that apply skin settings to DevExpress adorner objects; the Guide overload
 * copies the current skin's flyout border color onto the guide's properties.
 */
using System;
using DevExpress.Utils.VisualEffects;
using DevExpress.Utils;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner
{
    public static class MyAdornerGuideExtensions
    {
        public static void SetColorsAndStuff(this AdornerUIManager mgr)
        {
        }

        public static void SetColorsAndStuff(this Guide guide)
        {
            // Fails early with the parameter name instead of a null dereference on the next lines.
            if (guide == null) throw new ArgumentNullException("guide");

            var cu = ProducerSkinManager.Instance.CurrentSkin.AdornerAppearanceInfos;
            guide.Properties.FlyoutBorderColor = cu.FlyoutBorderColor;
        }
    }
}
