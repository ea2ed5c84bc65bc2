/*
 * Provides the view info for a flexible drop-down button. The only change is that the button
 * painter it hands out is always the owner-aware skin editor painter, built from the owner's
 * look-and-feel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomDropDownButton.Flexible
{
    public class MyFlexibleColorAndSkinDropDownButtonViewInfo : DropDownButtonViewInfo
    {
        private MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinDropDownButtonViewInfo(MyFlexibleColorAndSkinDropDownButton owner) : base(owner)
        {
            _owner = owner;
        }

        protected override EditorButtonPainter GetButtonPainter()
        {
            // The cast requires the owner control to be a MyFlexibleColorAndSkinDropDownButton.
            return new MyFlexibleColorAndSkinDropDownButtonSkinEditorPainter(OwnerControl.LookAndFeel, (MyFlexibleColorAndSkinDropDownButton) OwnerControl);
        }
    }
}
