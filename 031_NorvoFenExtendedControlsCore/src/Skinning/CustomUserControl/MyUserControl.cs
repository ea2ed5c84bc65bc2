/*
 * A user control in the dialog look of the current skin: dialog font, text and background colour.
 */
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl
{
    public class MyUserControl : XtraUserControl
    {
        public MyUserControl()
        {
            if (DesignModeHelper.IsDesignMode) return;

            Appearance.Font = ProducerSkinManager.Instance.Common?.DialogNormalControlFont;
            ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
            BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
        }
    }
}
