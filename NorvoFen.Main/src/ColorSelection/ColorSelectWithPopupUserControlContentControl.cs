/*
 * Content of a colour popup that wraps a full colour editor and exposes its selected colour as
 * HTML colour text through IGetSetValue. An owner supplied through ISimpleEditControl is marked as
 * modified on every value assignment and on every picker colour change. OKClicked is raised either
 * by the picker's OK button or by the optional additional button, which first applies its preset
 * colour. The constructor hides Cancel and rearranges the remaining buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.Main.ColorSelection.ForPropertyGrids;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using ColorConvertingHelper = ZetaColorTools.ColorConvertingHelper;

namespace NorvoFen.Main.ColorSelection
{
    public partial class ColorSelectWithPopupUserControlContentControl : DevExpressXtraUserControlBase, IGetSetValue, ISimpleEditControl
    {
        #region Public Properties

        /// <summary>
        /// Fallback colour used when the incoming text is empty or parses to null. At runtime it is
        /// set to Color.Empty before InitializeComponent runs.
        /// </summary>
        public Color NullColor { get; set; }

        #endregion

        #region Private

        private ISimpleEditControlOwner _owner;

        #endregion

        public ColorSelectWithPopupUserControlContentControl()
        {
            if (!DesignModeHelper.IsDesignMode)
                NullColor = Color.Empty;

            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Starts with the current global scheme; UpdateUsedColors or SetColorScheme can
                // replace it later.
                colorPickerControl.SetColorScheme(ColorSchemeCentral.GetCurrentColorScheme);

                colorPickerControl.MyCancelButton.Visible = false;
                // The order matters here. The additional button takes OK's slot before OK is moved
                // into the now hidden Cancel button's slot; swapping these lines would place both
                // buttons in the same spot.
                colorPickerControl.AdditionalButton.Location = colorPickerControl.MyOKButton.Location;
                colorPickerControl.MyOKButton.Location = colorPickerControl.MyCancelButton.Location;
            }
        }

        public int MaxSwatches
        {
            get { return colorPickerControl.MaxSwatches; }
        }

        object IGetSetValue.ControlValue
        {
            get
            {
                // Converts whatever colour the picker holds, including its fully transparent
                // designer default.
                var color = colorPickerControl.SelectedColor;
                return ColorConvertingHelper.Instance.ConvertColorToHtmlColor(color);
            }
            set
            {
                var htmlColorText = ConvertHelper.ToString(value);
                // Null or empty text maps to NullColor. A null parse result falls back to
                // NullColor on the next line.
                Color? selectedColor = string.IsNullOrEmpty(htmlColorText) ? NullColor : ColorConvertingHelper.Instance.ConvertHtmlColorToColor(htmlColorText);
                colorPickerControl.SelectedColor = selectedColor ?? NullColor;

                // Every assignment, including a programmatic one, calls the owner's MarkAsModified
                // with false; nothing happens before an owner is set.
                _owner?.ModificationController.MarkAsModified(false);
            }
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        public void SetAdditionalButtonText(string value, Color clickColor)
        {
            // The preset colour travels in Tag and is read back by the click handler. Click is
            // subscribed on every call, so calling this twice runs the handler twice per click.
            colorPickerControl.AdditionalButton.Visible = true;
            colorPickerControl.AdditionalButton.Text = value;
            colorPickerControl.AdditionalButton.Tag = clickColor;
            colorPickerControl.AdditionalButton.Click += colorPickerControl_AdditionalButtonOnClick;
        }

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
        }

        private void colorPickerControl_NeedUpdateUI(object sender, EventArgs e)
        {
            // The owner is marked first. Listeners then receive the ColorPicker origin in
            // ColorEditControlValueChangedEventArgs.
            _owner?.ModificationController.MarkAsModified(false);

            var valueChanged = EditControlValueChanged;
            if (valueChanged == null)
                return;

            valueChanged(this, new ColorEditControlValueChangedEventArgs(ColorChangeOrigin.ColorPicker));
        }

        public void UpdateUsedColors()
        {
            // Without an owner this does nothing; otherwise the scheme becomes the owner's
            // used-colours delegate.
            if (_owner != null)
                colorPickerControl.SetColorScheme(_owner.GetUsedColors);
        }

        public event EventHandler OKClicked;

        private void colorPickerControl_OKClicked(object sender, EventArgs e)
        {
            var okClicked = OKClicked;
            if (okClicked != null)
                okClicked(this, EventArgs.Empty);
        }

        private void colorPickerControl_AdditionalButtonOnClick(object sender, EventArgs eventArgs)
        {
            // The casts rely on sender being the additional button, whose Tag was set to a Color
            // in SetAdditionalButtonText.
            var mySimpleButton = (MySimpleButton) sender;

            var color = (Color)mySimpleButton.Tag;

            // The preset is applied before OKClicked is raised, so listeners read the new colour.
            colorPickerControl.SelectedColor = color;

            var okClicked = OKClicked;
            if (okClicked != null)
                okClicked(this, EventArgs.Empty);
        }

        public void SetColorScheme(Func<IColorScheme> colorScheme)
        {
            colorPickerControl.SetColorScheme(colorScheme);
        }
    }
}
