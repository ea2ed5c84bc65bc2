/*
 * View info that supplies the footer drop-down button's skin editor painter. The constructor
 * accepts any DropDownButton, but the painter needs a MyFormFooterDropDownButton, so any other
 * owner type makes the cast throw.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer
{
    public class MyFormFooterDropDownButtonViewInfo : DropDownButtonViewInfo
    {
        public MyFormFooterDropDownButtonViewInfo(DropDownButton owner)
            : base(owner)
        {
        }

        protected override EditorButtonPainter GetButtonPainter()
        {
            return new MyFormFooterDropDownButtonSkinEditorPainter(OwnerControl.LookAndFeel,
                (MyFormFooterDropDownButton)OwnerControl);
        }
    }
}
