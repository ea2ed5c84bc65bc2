/*
 * Keeps a color surface, a swatch panel, an indicator, an HTML text box, a transparent button and
 * a screen picker all showing one color. Each input's handler passes its new color to
 * propagageColor, which writes it to the indicator and to the other inputs, never back to its
 * source, and uses a flag so the change events those writes raise are ignored. SelectedColor and
 * SelectedColorChanged pass straight through to the surface control. The OK and Cancel buttons
 * raise OKClicked and CancelClicked, and hiding them shrinks the control's fixed height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.Frontend;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorIndicator;
using TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Backend;
using TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.ColorPicker;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using ZetaColorTools;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Frontend
{
    public partial class CustomColorEditorUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// True while propagageColor writes to child controls, so that the change events those
        /// writes raise return at once instead of starting another round.
        /// </summary>
        private bool _duringPropagation;
        private bool _allowTransparentColorSelectable;
        private bool _allowOKCancelButtons;
        private readonly Size _initialSize;
        /// <summary>
        /// Height removed when the buttons are hidden; with the designer layout the text box ends
        /// at 260 and the OK button at 305, giving 45.
        /// </summary>
        private readonly int _initialButtonYDelta;

        public CustomColorEditorUserControl()
        {
            InitializeComponent();

            // The swatch panel is wired only at runtime, unlike the other inputs, which the
            // designer wires.
            if (!DesignModeHelper.IsDesignMode)
            {
                swatchesControl.SelectedColorChanged += swatchesControl_SelectedColorChanged;
            }

            _allowOKCancelButtons = true;
            _allowTransparentColorSelectable = true;
            // Captured after InitializeComponent so the designer's size and positions are the ones
            // recorded.
            _initialSize = Size;
            _initialButtonYDelta = buttonOK.Bottom - htmlTextBox.Bottom;

            // Runs the setter so the buttons and the pinned size agree with the field; the setter
            // only acts when the OK button's visibility differs from the value.
            AllowOKCancelButtons = AllowOKCancelButtons;
        }

        #region Public Members

        public event EventHandler OKClicked;
        public event EventHandler CancelClicked;

        public int MaxSwatches => swatchesControl.MaxSwatches;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OKClicked?.Invoke(this, EventArgs.Empty);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            CancelClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lets Enter and Escape on the owner form press OK and Cancel, whose designer DialogResult
        /// values then close a modal owner.
        /// </summary>
        public void WireDefaultButtons(Form owner)
        {
            owner.AcceptButton = buttonOK;
            owner.CancelButton = buttonCancel;
        }

        public Color SelectedColor
        {
            get => colorSelectSurfaceControl.SelectedColor;
            set => colorSelectSurfaceControl.SelectedColor = value;
        }

        public void SetColorScheme(Func<IColorScheme> colorScheme)
        {
            swatchesControl.SetColorScheme(colorScheme);
        }

        #endregion

        #region Properties

        [DefaultValue(true)]
        public bool AllowTransparentColorSelectable
        {
            get => _allowTransparentColorSelectable;
            set
            {
                _allowTransparentColorSelectable = value;
                buttonTransparent.Visible = value;
            }
        }

        [DefaultValue(true)]
        public bool AllowOKCancelButtons
        {
            get => _allowOKCancelButtons;
            set
            {
                _allowOKCancelButtons = value;
                if (buttonOK.Visible != value)
                {
                    buttonOK.Visible = value;
                    buttonCancel.Visible = value;
                    // Width is kept and only the height toggles, for example 305 with buttons and
                    // 305 - 45 = 260 without; equal minimum and maximum pin that size.
                    Size size = new Size(Width, value ? _initialSize.Height : _initialSize.Height - _initialButtonYDelta);
                    MaximumSize = size;
                    MinimumSize = size;
                    Size = size;
                }
            }
        }

        /// <summary>
        /// Subscriptions go to the surface control, so handlers see its SelectedColorChanged
        /// events.
        /// </summary>
        public event EventHandler SelectedColorChanged
        {
            add => colorSelectSurfaceControl.SelectedColorChanged += value;
            remove => colorSelectSurfaceControl.SelectedColorChanged -= value;
        }

        public MySimpleButton AdditionalButton => buttonAdditional;

        public MySimpleButton MyOKButton => buttonOK;

        public MySimpleButton MyCancelButton => buttonCancel;

        #endregion

        #region Events

        private void swatchesControl_SelectedColorChanged(object sender, EventArgs e)
        {
            propagageColor(ChangeComingFrom.Swatch, swatchesControl.SelectedColor);
        }

        private void colorSelectSurfaceControl_NeedUpdateUI(object sender, EventArgs e)
        {
            propagageColor(ChangeComingFrom.Graphical, colorSelectSurfaceControl.SelectedColor);
        }

        private void buttonTransparentColor_Click(object sender, EventArgs e)
        {
            propagageColor(ChangeComingFrom.Transparent, Color.Transparent);
        }

        private void colorPickerButton_Click(object sender, EventArgs e)
        {
            using (ColorPickerForm colorPickerForm = new ColorPickerForm())
            {
                // Any result other than OK leaves the current color untouched.
                if (colorPickerForm.ShowDialog(this) == DialogResult.OK)
                {
                    propagageColor(ChangeComingFrom.Picker, colorPickerForm.SelectedColor);
                }
            }
        }

        private void htmlTextBox_EditValueChanged(object sender, EventArgs e)
        {
            propagageColor(ChangeComingFrom.Html, getHtmlColor());
        }

        private void propagageColor(ChangeComingFrom comingFrom, Color directColor)
        {
            if (_duringPropagation)
                return;
            _duringPropagation = true;
            colorIndicatorControl.SelectedColor = directColor;
            // The surface is skipped when it raised the change, and the text box is skipped when
            // the user is typing in it, so neither source is overwritten by its own value.
            if (comingFrom != ChangeComingFrom.Graphical)
            {
                colorSelectSurfaceControl.SelectedColor = directColor;
            }
            if (comingFrom != ChangeComingFrom.Html)
            {
                putHtmlColor(directColor);
            }
            // Cleared before PerformUpdateUI so that any change raised during that update is
            // handled normally.
            _duringPropagation = false;
            PerformUpdateUI(null);
        }

        #endregion

        private void CustomColorEditorUserControl_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }
        }

        private void putHtmlColor(Color color)
        {
            htmlTextBox.Text = ColorConvertingHelper.Instance.ConvertColorToHtmlColor(color);
        }

        private Color getHtmlColor()
        {
            // When the trimmed text does not convert to a color, the surface's current color is
            // returned, so incomplete input leaves the selection unchanged.
            return ColorConvertingHelper.Instance.ConvertHtmlColorToColor(htmlTextBox.Text.Trim()).GetValueOrDefault(colorSelectSurfaceControl.SelectedColor);
        }

        public void SetAllowAlpha(bool allowAlpha)
        {
            colorSelectSurfaceControl.SetAllowAlpha(allowAlpha);
        }
    }
}
