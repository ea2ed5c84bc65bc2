/*
 * Drop-down button that uses the shared default button margin, the "Button" skin element name, the
 * dialog button text color and focus-rectangle colors that depend on the Hot state. At run time it
 * paints through MyFlexibleColorAndSkinDropDownButtonViewInfo. The virtual getters can be
 * overridden by derived buttons to pick another skin element or other colors. The two offset
 * properties implement IMyButtonOffsetsProvider.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomDropDownButton.Flexible
{
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MyFlexibleColorAndSkinDropDownButton : DropDownButton, IMyButtonOffsetsProvider
    {
        public Point InternalImageOffset { get; set; }
        public Point InternalCaptionOffset { get; set; }
        protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

        protected internal virtual string GetSkinElementName()
        {
            return "Button";
        }

        protected internal virtual Color GetForeColor(ObjectState state)
        {
            return SkinHelper.DialogButtonTextColor;
        }

        /// <summary>
        /// States with the Hot flag get the hover focus color, and all other states get the normal
        /// one.
        /// </summary>
        protected internal virtual Color GetFocusRectangleColor(ObjectState state)
        {
            if (!state.HasFlag(ObjectState.Hot))
            {
                return SkinHelper.DialogButtonFocusRectangleNormalColor;
            }
            return SkinHelper.DialogButtonFocusRectangleHoverColor;
        }

        public bool WantDrawFocusRectangle { get; set; }
        public bool WantCenterDropDownArrow { get; set; } = true;

        /// <summary>
        /// Outside design mode the button shows no focus rectangle and is not a tab stop. Glyph
        /// skinning and the dialog button font are set in every mode.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode)
            {
                ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
                TabStop = false;
            }
            AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            Appearance.Font = SkinHelper.DialogButtonFont;
        }

        /// <summary>
        /// The designer keeps the base view info, while at run time the custom view info handles
        /// painting.
        /// </summary>
        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            return new MyFlexibleColorAndSkinDropDownButtonViewInfo(this);
        }
    }
}
