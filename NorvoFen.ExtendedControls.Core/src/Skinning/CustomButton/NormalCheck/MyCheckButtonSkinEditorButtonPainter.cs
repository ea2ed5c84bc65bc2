/*
 * Check-button drawing that frames focus in the skin's single button focus colour when the owner
 * asks for it, and draws the kind image in its enabled look even while the button is disabled.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.NormalCheck {
    public class MyCheckButtonSkinEditorButtonPainter : SkinEditorButtonPainter {
        private readonly MyCheckButton _owner;

        public MyCheckButtonSkinEditorButtonPainter(DevExpress.Skins.ISkinProvider provider, MyCheckButton owner) : base(provider) {
            _owner = owner;
        }

        /// <summary>
        /// The frame is drawn when there is no owner or the owner wants it, moved 1 left and 1 down
        /// with 2 less height; unlike the push button, its colour doesn't change on hover.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect) {
            if (_owner == null || _owner.WantDrawFocusRectangle) {
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;

                e.Paint.DrawFocusRectangle(e.Graphics, rect, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.ButtonFocusRectangleColor, Color.Empty);
            }
        }

        /// <summary>
        /// Disabled is removed just for the base image draw and restored afterwards only if it was
        /// set before.
        /// </summary>
        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect) {
            bool isDisabled = e.State.HasFlag(ObjectState.Disabled);
            e.State &= ~ObjectState.Disabled;

            base.DrawKindImage(e, rect);

            if (isDisabled) {
                e.State |= ObjectState.Disabled;
            }
        }
    }
}
