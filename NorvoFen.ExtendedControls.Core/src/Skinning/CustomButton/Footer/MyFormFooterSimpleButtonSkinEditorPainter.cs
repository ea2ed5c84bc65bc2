/*
 * Draws the footer button with the "ButtonZetaFooter" element from the default look and feel's
 * common skin. Text colour is chosen from the owner's view-info state by the footer check-button
 * painter, and no focus frame is ever drawn. The kind image is always drawn in its enabled look,
 * and captions are offset by a MyCustomButtonSkinElementPainter that holds the owner.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Painting;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Skins;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer {
    public class MyFormFooterSimpleButtonSkinEditorPainter : SkinEditorButtonPainter {
        private readonly MyFormFooterSimpleButton _owner;

        /// <summary>
        /// fButtonPainter is rebuilt after _owner is assigned, so the element painter gets the
        /// owner and its caption offset.
        /// </summary>
        public MyFormFooterSimpleButtonSkinEditorPainter(ISkinProvider provider, MyFormFooterSimpleButton owner) : base(provider) {
            _owner = owner;

            fButtonPainter = doCreatePainter();
        }

        protected override ObjectPainter CreatePainter() {
            return doCreatePainter();
        }

        private ObjectPainter doCreatePainter() {
            if (DesignModeHelper.IsDesignMode) {
                return base.CreatePainter();
            }

            return new MyCustomButtonSkinElementPainter(_owner);
        }

        /// <summary>
        /// The colour follows the owner's view-info state, not e.State; this needs a non-null
        /// owner, which the footer view info always supplies.
        /// </summary>
        protected override Color GetForeColor(EditorButtonObjectInfoArgs e) {
            return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor(_owner.GetViewInfo().State);
        }

        /// <summary>
        /// The same footer element is returned whatever the button kind or args, and it is always
        /// taken from the default look and feel, not the control's own.
        /// </summary>
        protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind) {
            if (DesignModeHelper.IsDesignMode) {
                return base.GetSkinElement(e, kind);
            }

            ISkinProvider provider = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel;
            SkinElement result = CommonSkins.GetSkin(provider)["ButtonZetaFooter"];

            return result;
        }

        /// <summary>
        /// Left empty, so the footer button never shows a focus frame.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect) {
        }

        /// <summary>
        /// The Disabled flag is cleared only for the base draw, so the image keeps its enabled
        /// look. The flag is put back only if it was set before, which leaves e.State as it was on
        /// entry.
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
