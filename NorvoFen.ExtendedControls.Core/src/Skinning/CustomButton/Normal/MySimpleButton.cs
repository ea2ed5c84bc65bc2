/*
 * The skinned push button of the dialogs: skin dialog-button font, a focus frame that can be
 * switched off, settable image and caption offsets, and an upper-case caption unless UpperCase
 * is turned off. Outside design mode its view info hands drawing to MySimpleButtonSkinEditorPainter.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal {
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MySimpleButton : SimpleButton, IMyButtonOffsetsProvider {
        public static readonly Padding ButtonDefaultMargin = new Padding(3);

        /// <summary>
        /// Upper-cases a caption for display; null and empty captions stay as they are, and the
        /// mnemonic ampersands keep their place.
        /// </summary>
        public static string MakeUpperIntelligent(string text) {
            if (string.IsNullOrEmpty(text)) {
                return text;
            }

            return text.ToUpper(CultureInfo.CurrentCulture);
        }

        public System.Drawing.Point InternalImageOffset { get; set; }
        public System.Drawing.Point InternalCaptionOffset { get; set; }

        public bool WantDrawFocusRectangle { get; set; } = true;

        protected override Padding DefaultMargin {
            get { return ButtonDefaultMargin; }
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();

            Appearance.Font = ProducerSkinManager.Instance.Common.DialogButtonFont;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo() {
            if (DesignModeHelper.IsDesignMode) {
                return base.CreateViewInfo();
            }

            return new MySimpleButtonViewInfo(this);
        }

        /// <summary>
        /// Only the getter converts the text; the raw text is kept, so turning UpperCase off shows
        /// the caption as it was entered.
        /// </summary>
        public override string Text {
            get {
                if (!UpperCase) {
                    return base.Text;
                }

                return MakeUpperIntelligent(base.Text);
            }
            set { base.Text = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UpperCase { get; set; } = true;
    }
}
