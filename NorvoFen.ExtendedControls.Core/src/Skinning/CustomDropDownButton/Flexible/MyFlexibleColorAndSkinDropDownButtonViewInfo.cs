/*
 * View info that gives the flexible drop-down button its skin editor painter, built from the
 * owner's look and feel with the owner control cast to the flexible button type. A new painter is
 * made on each call.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Flexible
{
    public class MyFlexibleColorAndSkinDropDownButtonViewInfo : DropDownButtonViewInfo
    {
        private MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinDropDownButtonViewInfo(MyFlexibleColorAndSkinDropDownButton owner)
            : base(owner)
        {
            _owner = owner;
        }

        protected override EditorButtonPainter GetButtonPainter()
        {
            return new MyFlexibleColorAndSkinDropDownButtonSkinEditorPainter(OwnerControl.LookAndFeel,
                (MyFlexibleColorAndSkinDropDownButton)OwnerControl);
        }
    }
}
