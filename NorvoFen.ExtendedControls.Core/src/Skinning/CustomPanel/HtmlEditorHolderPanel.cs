/*
 * A Panel whose public colors are locked to the current skin: the BackColor and ForeColor
 * properties ignore assigned values and always read and write the skin input-background and
 * grayed-text colors. Only ISetBackColor.DoSetBackColor can put another back color on the base
 * control. A one-pixel Padding acts as the border, letting the panel's own back color show around
 * a docked child, and a focus-and-hover border enabler is attached when the control is created.
 * BeginInit and EndInit are empty so the designer can call them.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPanel {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NorvoFen.ExtendedControls.Core.Specialized.Custom;

    /// <summary>
    /// Panel that is used to hold HTML editor controls.
    /// </summary>
    public class HtmlEditorHolderPanel: Panel, ISupportInitialize, ISetBackColor {
        /// <inheritdoc />
        protected override Padding DefaultMargin => new Padding(0,0,0,0);

        /// <inheritdoc />
        protected override Padding DefaultPadding => new Padding(0,0,0,0);

        private bool _showBorder = true;
        private readonly FocusAndHoverBorderEnabler _enabler = new FocusAndHoverBorderEnabler();

        /// <inheritdoc />
        public HtmlEditorHolderPanel() {
            if ( DesignModeHelper.IsDesignMode )
                return;
            this.ForeColor = myForeColor;
            this.BackColor = myBackColor;
        }

        /// <summary>
        /// Both color properties read the skin on every access, so they follow the currently active
        /// skin.
        /// </summary>
        private static Color myForeColor => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.GrayedTextColor;
        
        private static Color myBackColor => SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogInputElementBackgroundColor;

        /// <summary>
        /// Defines whether the border 
        /// is shown.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowBorder {
            get => this._showBorder;
            set {
                this._showBorder = value;
                // One pixel of padding exposes a one-pixel frame of the panel's background around
                // a child that fills it.
                this.Padding = value ? new Padding(1) : Padding.Empty; // We use padding instead of borders to be able to color it.
            }
        }

        /// <summary>
        /// Sets <see cref="ShowBorder"/>=<see langword="false"/>, 
        /// i.e. hides the border if not already hidden.
        /// </summary>
        public void HideBorder() => this.ShowBorder = false;

        /// <inheritdoc />
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor {
            get => myBackColor;
            // Any assigned value is discarded and the skin color is stored instead.
            set => base.BackColor = myBackColor;
        }

        /// <inheritdoc />
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color ForeColor {
            get => myForeColor;
            set => base.ForeColor = myForeColor;
        }

        /// <inheritdoc />
        protected override void OnCreateControl() {
            base.OnCreateControl();

            this.Font = SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            this.BackColor = myBackColor;
            this._enabler.Attach(this, true, false);
            // Reapplying ShowBorder sets the padding that matches it, including a value set before
            // the control was created; it comes after Attach, which sets a one-pixel padding.
            this.ShowBorder = this._showBorder;
        }

        public bool IsFormMainWindow {
            get;
            set;
        }

        /// <inheritdoc />
        public void BeginInit() {
        }

        /// <inheritdoc />
        public void EndInit() {
        }

        void ISetBackColor.DoSetBackColor(Color c) {
            // Sets the base color directly; the BackColor getter keeps reporting the skin color
            // afterwards.
            base.BackColor = c;
        }
    }
}
