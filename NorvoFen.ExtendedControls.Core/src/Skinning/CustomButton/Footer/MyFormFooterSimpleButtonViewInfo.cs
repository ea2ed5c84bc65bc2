/*
 * A footer button view info that, outside design mode, uses the "ButtonZetaFooter" element from
 * the default look and feel for the button body and draws through the footer painter bound to its
 * owning button.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Skins;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer {
    public class MyFormFooterSimpleButtonViewInfo : SimpleButtonViewInfo {
        private readonly MyFormFooterSimpleButton _owner;

        public MyFormFooterSimpleButtonViewInfo(MyFormFooterSimpleButton owner) : base(owner) {
            _owner = owner;
        }

        /// <summary>
        /// The requested element name is ignored: every lookup gets the footer element, taken from
        /// the default look and feel.
        /// </summary>
        protected override SkinElement GetSkinElement(string commonElement) {
            if (DesignModeHelper.IsDesignMode) {
                return base.GetSkinElement(commonElement);
            }
            
            ISkinProvider provider = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel;
            SkinElement result = CommonSkins.GetSkin(provider)["ButtonZetaFooter"];

            return result;
        }

        protected override EditorButtonPainter GetButtonPainter() {
            if (DesignModeHelper.IsDesignMode) {
                return base.GetButtonPainter();
            }

            return new MyFormFooterSimpleButtonSkinEditorPainter(null, _owner);
        }
    }
}
