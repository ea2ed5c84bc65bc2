/*
 * Shows a drop-down color editor that pairs a color picker with a row of user-defined colors. The
 * chosen color is exposed as an HTML color string through IGetSetValue. When either child reports
 * a change, the control marks itself modified and raises EditControlValueChanged with the origin
 * of that change. Picking a user-defined color first copies it into the picker, so ControlValue
 * always reads from the picker alone. Assigning ControlValue from outside clears the modified
 * flag. SetOwner must run before UpdateUsedColors, which asks the owner for the colors in use and
 * shows them in the user-defined row.
 */
using System;
using System.Drawing;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using TellaRa.ColorSchemes;
using TellaRa.InternalControls;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors {
    public partial class FullColorEditDropDownContentControl : DevExpressXtraUserControlBase,
        IGetSetValue,
        IModifyAware,
        ISimpleEditControl
    {
        /// <summary>
        /// Re-raised from the picker's own OKClicked, which the constructor only wires up outside
        /// design mode.
        /// </summary>
        public event System.EventHandler OKClicked;

        public event System.EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Passes through the user-defined row's limit, which InitializeComponent sets to 63.
        /// </summary>
        public int MaxColorItems
        {
            get
            {
                return userDefinedColorsControl.MaxColorItems;
            }
        }

        object IGetSetValue.ControlValue
        {
            get
            {
                // The picker is the single source of the value, including colors picked from the
                // user-defined row.
                var actColor = colorPickerControl.SelectedColor;
                return ImageEditingColorHelper.ConvertColorToHtmlColor(actColor);
            }

            set
            {
                // Any input is turned into text first. If the helper returns null for text it
                // cannot parse, the picker is set to Color.Empty instead.
                var color = ConvertHelper.ToString(value);
                Color? convColor = ImageEditingColorHelper.ConvertHtmlColorToColor(color);
                colorPickerControl.SelectedColor = convColor ?? Color.Empty;
                // A value pushed in from outside counts as the baseline, not as a user edit.
                _isModified = false;
            }
        }

        bool IModifyAware.IsModified
        {
            get
            {
                return _isModified;
            }
            set
            {
                _isModified = value;
            }
        }

        /// <summary>
        /// Reads through the IModifyAware view, so both interfaces report the same _isModified
        /// flag.
        /// </summary>
        bool ISimpleEditControl.IsModified
        {
            get
            {
                return ((IModifyAware) this).IsModified;
            }
        }

        void ISimpleEditControl.MarkAsUnmodified()
        {
            ((IModifyAware) this).IsModified = false;
        }

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        void ISimpleEditControl.SetItem(NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration.LayoutConfigurationItem item)
        {
            _item = item;
        }

        /// <summary>
        /// Lets listeners tell whether the picker or the user-defined row caused the change.
        /// </summary>
        public class ColorEditControlValueChangedEventArgs : EditControlValueChangedEventArgs
        {
            public ColorEditControlValueChangedEventArgs(ChangeOrigin origin) {
                Origin = origin;
            }

            public ChangeOrigin Origin { get; private set; }

            public enum ChangeOrigin {
                ColorPicker, UserDefinedColors
            }
        }

        bool _isModified = false;
        NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration.LayoutConfigurationItem _item = null;
        ISimpleEditControlOwner _owner = null;

        public FullColorEditDropDownContentControl() {
            InitializeComponent();

            // Skips the event wiring while the control is hosted in the forms designer.
            if (!DesignMode) {
                colorPickerControl.OKClicked += (s, e) => {
                    // Copying the delegate to a local first means that a handler removed between
                    // the null check and the call cannot cause a null invocation.
                    var copy = this.OKClicked;
                    if (copy != null) {
                        copy(this, EventArgs.Empty);
                    }
                };
            }
        }

        /// <summary>
        /// Wired up in InitializeComponent; it fires for changes made inside the picker itself.
        /// </summary>
        private void colorPickerControl_NeedUpdateUI(object sender, EventArgs e) {
            _isModified = true;

            var copy = this.EditControlValueChanged;
            if (copy != null) {
                copy(this, new ColorEditControlValueChangedEventArgs(ColorEditControlValueChangedEventArgs.ChangeOrigin.ColorPicker));
            }
        }

        private void userDefinedColorsControl_ColorSelected(object sender, EventArgs e) {
            _isModified = true;
            ((IGetSetValue)this).ControlValue = ImageEditingColorHelper.ConvertColorToHtmlColor(userDefinedColorsControl.SelectedColor);
            // The ControlValue setter used above resets _isModified to false, so the flag must be
            // set again after it. Without this line, a color chosen from the row would read as
            // unmodified.
            _isModified = true;

            var copy = this.EditControlValueChanged;
            if (copy != null) {
                copy(this, new ColorEditControlValueChangedEventArgs(ColorEditControlValueChangedEventArgs.ChangeOrigin.UserDefinedColors));
            }
        }

        public void UpdateUsedColors() {
            // _owner is null until SetOwner is called; calling this method before then throws a
            // NullReferenceException.
            IColorScheme colorScheme = _owner.GetUsedColors();
            userDefinedColorsControl.ColorScheme = colorScheme;
        }
    }
}
