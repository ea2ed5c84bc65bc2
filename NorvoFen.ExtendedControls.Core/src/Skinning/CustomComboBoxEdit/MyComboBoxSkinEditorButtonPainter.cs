/*
 * Draws the drop-down buttons of the skinned editors with the skin's image colours, and maps a
 * button state to its colour from a colour set for the other skinned buttons.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit
{
    public class MyComboBoxSkinEditorButtonPainter : SkinEditorButtonPainter
    {
        public MyComboBoxSkinEditorButtonPainter(ISkinProvider provider) : base(provider)
        {
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return base.GetForeColor(e);

            return GetForeColor(e.State);
        }

        /// <summary>
        /// Disabled wins over hot; every other state is the normal image colour.
        /// </summary>
        public static Color GetForeColor(ObjectState state)
        {
            var infos = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;

            if (state.HasFlag(ObjectState.Disabled))
                return infos.DisabledImageColor;

            return state.HasFlag(ObjectState.Hot) ? infos.HotImageColor : infos.NormalImageColor;
        }

        /// <summary>
        /// Disabled wins; hot together with pressed or selected is HoverSelected, hot alone Hover,
        /// pressed or selected alone Selected, everything else Normal.
        /// </summary>
        public static Color GetForeColor(ObjectState state, ColorSet colors)
        {
            if (state.HasFlag(ObjectState.Disabled))
                return colors.Disabled;

            bool hot = state.HasFlag(ObjectState.Hot);
            bool selected = state.HasFlag(ObjectState.Pressed) || state.HasFlag(ObjectState.Selected);

            if (hot && selected)
                return colors.HoverSelected;
            if (hot)
                return colors.Hover;
            if (selected)
                return colors.Selected;

            return colors.Normal;
        }
    }
}
