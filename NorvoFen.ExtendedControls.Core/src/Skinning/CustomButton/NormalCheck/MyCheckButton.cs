/*
 * A skinned toggle button with the skin's dialog font and default button margin, whose caption
 * reads in upper case unless UpperCase is turned off. Outside design mode it draws through its own
 * view info and painter, which honour WantDrawFocusRectangle. That flag is set to true only when
 * the control is created, so before creation it is still false.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.NormalCheck {
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MyCheckButton : CheckButton {
        protected override System.Windows.Forms.Padding DefaultMargin {
            get { return MySimpleButton.ButtonDefaultMargin; }
        }

        public bool WantDrawFocusRectangle { get; set; }

        /// <summary>
        /// Setting WantDrawFocusRectangle here, and not in a constructor, means any value assigned
        /// before the control is created is overwritten with true.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
            WantDrawFocusRectangle = true;

            Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo() {
            if (DesignModeHelper.IsDesignMode) {
                return base.CreateViewInfo();
            }

            return new MyCheckButtonViewInfo(this);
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

                return MySimpleButton.MakeUpperIntelligent(base.Text);
            }
            set { base.Text = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UpperCase { get; set; } = true;
    }
}
