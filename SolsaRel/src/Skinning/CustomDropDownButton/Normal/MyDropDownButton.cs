/*
 * A dialog drop-down button that sets its margin, font and glyph skinning when it is created.
 * Outside the designer, it swaps in its own view info so that the custom painters are used.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomDropDownButton.Normal
{
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MyDropDownButton : DropDownButton
    {
        protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The focus rectangle is switched off only at run time, and the designer keeps its
            // setting. MyDropDownButtonSkinEditorPainter checks this property before drawing a
            // focus rectangle.
            if (!DesignMode)
            {
                ShowFocusRectangle = DefaultBoolean.False;                
            }
            AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            Appearance.Font = SkinHelper.DialogButtonFont;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            // Design mode falls back to the stock view info, so the designer never builds the
            // custom painters.
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }
            return new MyDropDownButtonViewInfo(this);
        }
    }
}
