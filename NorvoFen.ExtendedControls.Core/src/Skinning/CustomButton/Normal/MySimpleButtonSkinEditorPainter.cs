/*
 * Skinned push-button drawing that shifts the caption by the owner's caption offset and the kind
 * image by the owner's image offset. It draws the focus frame in the skin's dialog-button colour,
 * using the hover colour when the button is hot. The editor-button painter owns a
 * MyCustomButtonSkinElementPainter, which does the caption drawing; outside design mode
 * CreatePainter and the constructor both supply that element painter.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal {
    public class MyCustomButtonSkinElementPainter : SkinElementPainter {
        private readonly IMyButtonOffsetsProvider _owner;
        
        public MyCustomButtonSkinElementPainter(IMyButtonOffsetsProvider owner) {
            _owner = owner;
        }

        /// <summary>
        /// With no owner, the caption is drawn at the bounds it was given.
        /// </summary>
        public override void DrawCaption(ObjectInfoArgs e, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format) {
            if (_owner != null) {
                bounds.Offset(_owner.InternalCaptionOffset);
            }

            base.DrawCaption(e, caption, font, brush, bounds, format);
        }
    }

    public class MySimpleButtonSkinEditorPainter : SkinEditorButtonPainter {
        private readonly MySimpleButton _owner;

        /// <summary>
        /// fButtonPainter is built again once _owner is set, so the element painter always holds
        /// the owner. An element painter created while _owner was still null would draw captions
        /// without the offset.
        /// </summary>
        public MySimpleButtonSkinEditorPainter(ISkinProvider provider, MySimpleButton owner) : base(provider) {
            _owner = owner;

            fButtonPainter = doCreatePainter();
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e) {
            return base.GetForeColor(e);
        }

        public override AppearanceObject GetStyle(ObjectInfoArgs e) {
            return base.GetStyle(e);
        }

        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect) {
            if (_owner != null) {
                rect.Offset(_owner.InternalImageOffset);
            }

            base.DrawKindImage(e, rect);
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
        /// The frame is drawn when there is no owner, or when the owner asks for it. The hover test
        /// reads the owner's view-info state, and falls back to the event state only when there is
        /// no owner. The frame moves 1 left and 1 down and loses 2 in height, so (10, 10, 80, 20)
        /// becomes x 9, y 11, height 18.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect) {
            if (_owner == null || _owner.WantDrawFocusRectangle) {
                ObjectState state = _owner?.GetViewInfo().State ?? e.State;
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;

                Color color = state.HasFlag(ObjectState.Hot) ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonFocusRectangleHoverColor : ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonFocusRectangleNormalColor;
                e.Paint.DrawFocusRectangle(e.Graphics, rect, color, Color.Empty);
            }
        }
    }

}
