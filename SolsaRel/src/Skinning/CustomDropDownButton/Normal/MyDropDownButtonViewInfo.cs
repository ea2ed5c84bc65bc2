/*
 * Picks the button painter for MyDropDownButton from its arrow style, its active look-and-feel and
 * its button style. A hidden arrow gets the skin editor painter. A skin look with the default
 * button style gets the skin drop-down painter, wrapped in MyDropDownButtonPainter unless the
 * arrow style is Show. Every other case wraps the stock painter for the button style.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomDropDownButton.Normal
{
    public class MyDropDownButtonViewInfo : DevExpress.XtraEditors.ViewInfo.DropDownButtonViewInfo
    {
        public MyDropDownButtonViewInfo(DropDownButton owner) : base(owner)
        {            
        }

        protected override EditorButtonPainter GetButtonPainter()
        {
            if (OwnerControl.DropDownArrowStyle == DropDownArrowStyle.Hide)
            {
                // This cast and the ones below require the owner to be a MyDropDownButton.
                return new MyDropDownButtonSkinEditorPainter(OwnerControl.LookAndFeel, (MyDropDownButton) OwnerControl);
            }
            if (OwnerControl.LookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin && OwnerControl.ButtonStyle == DevExpress.XtraEditors.Controls.BorderStyles.Default)
            {                
                if (OwnerControl.DropDownArrowStyle == DropDownArrowStyle.Show)
                {                    
                    return new MySkinDropDownButtonPainter(OwnerControl.LookAndFeel, (MyDropDownButton) OwnerControl);
                }
                // For other arrow styles the skin painter is wrapped, so the wrapper's
                // hover-dependent focus rectangle is the one used.
                return new MyDropDownButtonPainter(new MySkinDropDownButtonPainter(OwnerControl.LookAndFeel, (MyDropDownButton) OwnerControl), OwnerControl);
            }
            return new MyDropDownButtonPainter(DevExpress.XtraEditors.Controls.EditorButtonHelper.GetPainter(OwnerControl.ButtonStyle, OwnerControl.LookAndFeel), OwnerControl);
        }
    }
}
