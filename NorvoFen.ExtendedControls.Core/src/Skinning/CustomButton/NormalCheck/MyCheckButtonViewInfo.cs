/*
 * A check-button view info that draws through MyCheckButtonSkinEditorButtonPainter bound to its
 * owning button, so that button's focus flag is respected.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.NormalCheck {
    public class MyCheckButtonViewInfo : SimpleButtonViewInfo {
        private readonly MyCheckButton _owner;

        public MyCheckButtonViewInfo(MyCheckButton owner) : base(owner) {
            _owner = owner;
            UpdatePainters();
        }

        protected override EditorButtonPainter GetButtonPainter() {
            return new MyCheckButtonSkinEditorButtonPainter(null, _owner);
        }
    }
}
