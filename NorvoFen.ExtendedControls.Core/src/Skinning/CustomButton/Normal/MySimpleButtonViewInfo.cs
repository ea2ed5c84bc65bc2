/*
 * A button view info that hands drawing to MySimpleButtonSkinEditorPainter bound to its owning
 * button, so captions, images and focus frames use that button's offsets and flags.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal {
    public class MySimpleButtonViewInfo : SimpleButtonViewInfo {
        private readonly MySimpleButton _owner;

        /// <summary>
        /// UpdatePainters runs after _owner is stored, so the painter from GetButtonPainter gets
        /// the real owner and not null.
        /// </summary>
        public MySimpleButtonViewInfo(MySimpleButton owner) : base(owner) {
            _owner = owner;
            UpdatePainters();
        }

        protected override EditorButtonPainter GetButtonPainter() {
            return new MySimpleButtonSkinEditorPainter(null, _owner);
        }
    }
}
