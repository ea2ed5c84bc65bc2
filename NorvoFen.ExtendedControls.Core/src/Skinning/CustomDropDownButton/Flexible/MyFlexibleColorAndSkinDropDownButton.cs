/*
 * A drop-down button that, outside design mode, draws through its own view info with the dialog
 * button font and, by default, an upper-cased caption. Its image and caption offsets are exposed
 * through IMyButtonOffsetsProvider. Skin element name, text colour and focus rectangle colour are
 * virtual hooks a derived button can override. In the designer the stock view info is used.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Flexible
{
    [System.ComponentModel.DesignerAttribute(typeof(MyButtonCustomerDesigner))]
    public class MyFlexibleColorAndSkinDropDownButton : DevExpress.XtraEditors.DropDownButton, IMyButtonOffsetsProvider
    {
        /// <summary>
        /// Exposed through IMyButtonOffsetsProvider; with no initializer both offsets start at
        /// (0,0).
        /// </summary>
        public Point InternalImageOffset { get; set; }

        public Point InternalCaptionOffset { get; set; }

        protected override Padding DefaultMargin => MySimpleButton.ButtonDefaultMargin;

        /// <summary>
        /// Derived buttons may return another skin element name.
        /// </summary>
        protected internal virtual string GetSkinElementName()
        {
            return "Button";
        }

        /// <summary>
        /// The state is not used here, so every state gets the same dialog button text colour.
        /// </summary>
        protected internal virtual System.Drawing.Color GetForeColor(ObjectState state)
        {
            return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonTextColor;
        }

        /// <summary>
        /// A hot button gets the hover focus colour; every other state gets the normal one.
        /// </summary>
        protected internal virtual System.Drawing.Color GetFocusRectangleColor(ObjectState state)
        {
            if (!state.HasFlag(ObjectState.Hot))
                return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos
                    .DialogButtonFocusRectangleNormalColor;
            return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos
                .DialogButtonFocusRectangleHoverColor;
        }

        public bool WantDrawFocusRectangle { get; set; }

        /// <summary>
        /// Starts true.
        /// </summary>
        public bool WantCenterDropDownArrow { get; set; } = true;

        /// <summary>
        /// These run after the base and overwrite any designer values, design mode included: the
        /// focus rectangle is forced on, the button is skipped by Tab and its glyphs keep their own
        /// colours.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.TabStop = false;
            this.Appearance.Font = ProducerSkinManager.Instance.Common.DialogButtonFont;
            this.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateViewInfo();
            }

            return new MyFlexibleColorAndSkinDropDownButtonViewInfo(this);
        }

        /// <summary>
        /// The caption is upper-cased only on read; the setter stores the value as given, so
        /// switching UpperCase off returns the original casing.
        /// </summary>
        public override string Text
        {
            get
            {
                if (!UpperCase)
                {
                    return base.Text;
                }

                return MySimpleButton.MakeUpperIntelligent(base.Text);
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Hidden from the designer and never serialized, so it is always true unless code changes
        /// it.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UpperCase { get; set; } = true;
    }
}
