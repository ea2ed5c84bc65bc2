/*
 * Footer drop-down button with the shared default button margin, the dialog button font and glyph
 * skinning. At run time it paints through MyFormFooterDropDownButtonViewInfo. In design mode it
 * keeps the base view info, the focus rectangle and the tab stop.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomDropDownButton.Footer
{
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MyFormFooterDropDownButton : DropDownButton
    {
        protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

        public bool WantCenterDropDownArrow { get; set; } = true;

        /// <summary>
        /// At run time the button shows no focus rectangle and is not a tab stop, so tabbing skips
        /// it. Glyph skinning and the dialog button font apply in every mode.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode)
            {
                ShowFocusRectangle = DefaultBoolean.False;
                TabStop = false;
            }
            AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            Appearance.Font = SkinHelper.DialogButtonFont;
        }

        /// <summary>
        /// Only the run-time view info is custom, and the designer gets the base one.
        /// </summary>
        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            return new MyFormFooterDropDownButtonViewInfo(this);
        }
    }
}
