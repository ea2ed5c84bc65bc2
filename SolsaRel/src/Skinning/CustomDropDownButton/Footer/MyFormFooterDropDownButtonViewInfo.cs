/*
 * View info for a footer drop-down button. It supplies a
 * MyFormFooterDropDownButtonSkinEditorPainter built from the owner's look-and-feel, whatever the
 * arrow or button style.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomDropDownButton.Footer
{
    public class MyFormFooterDropDownButtonViewInfo : DropDownButtonViewInfo
    {
        public MyFormFooterDropDownButtonViewInfo(DropDownButton owner) : base(owner)
        {            
        }

        protected override EditorButtonPainter GetButtonPainter()
        {
            // The cast requires the owner to be a MyFormFooterDropDownButton, even though the
            // constructor accepts any DropDownButton.
            return new MyFormFooterDropDownButtonSkinEditorPainter(OwnerControl.LookAndFeel, (MyFormFooterDropDownButton) OwnerControl);
        }
    }
}
