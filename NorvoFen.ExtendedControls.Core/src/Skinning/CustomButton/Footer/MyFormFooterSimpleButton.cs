/*
 * A footer push button that can never take focus or become a tab stop, and never draws a focus
 * frame. It always uses glyph skinning and the skin's dialog-button font. Outside design mode its
 * view info picks the footer skin element and the footer painter, which reads this button's
 * caption offset and view-info state. The caption is shown in upper case unless UpperCase is
 * turned off.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using DevExpress.Utils;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer {
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MyFormFooterSimpleButton : SimpleButton, IMyButtonOffsetsProvider {
        public System.Drawing.Point InternalImageOffset { get; set; }
        public System.Drawing.Point InternalCaptionOffset { get; set; }

        protected override System.Windows.Forms.Padding DefaultMargin {
            get { return MySimpleButton.ButtonDefaultMargin; }
        }

        /// <summary>
        /// Focus, tab stop and glyph settings are applied after the base creation, so they override
        /// anything set earlier or by the designer.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
            ShowFocusRectangle = DefaultBoolean.False;
             TabStop = false;

            Appearance.Font = ProducerSkinManager.Instance.Common.DialogButtonFont;
            AllowGlyphSkinning = DefaultBoolean.True;
            AllowFocus = false;
        }
          
        protected override BaseStyleControlViewInfo CreateViewInfo() {
            if (DesignModeHelper.IsDesignMode) {
                return base.CreateViewInfo();
            }

            return new MyFormFooterSimpleButtonViewInfo(this);
        }
    
        /// <summary>
        /// The getter always returns false and the setter always stores false, whatever value is
        /// assigned.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AllowFocus
        {
            get
            {
                return false;
            }
            set
            {
                base.AllowFocus = false;
            }
        }

        /// <summary>
        /// Hidden from the designer, this property always reads True and stores True on assignment.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DefaultBoolean AllowGlyphSkinning {
            get { return DefaultBoolean.True; }
            set { base.AllowGlyphSkinning = DefaultBoolean.True; }
        }

        /// <summary>
        /// Only the getter converts the text; the setter stores the raw text, so turning UpperCase
        /// off gives back the original caption.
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
