/*
 * Supplies the drop-down content for a simple color editor: a strip of user-defined colors above a
 * color picker. The value enters and leaves as an HTML color string through
 * IGetSetValue.ControlValue. A single modified flag records whether the user changed the color
 * since the last external set or MarkAsUnmodified. Changes from the picker or the strip both set
 * that flag and raise EditControlValueChanged tagged with their origin, and the picker's OK raises
 * OKClicked. SetOwner must come before UpdateUsedColors, which fills the strip from the owner's
 * used colors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using Zeta.EnterpriseLibrary.Windows.Common;
using TellaRa.Runtime.ColorSchemes;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Common;
using TellaRa.Runtime.InternalControls;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors
{
    public partial class SimpleColorEditDropDownContentControl : SolsaRel.General.Base.DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, ISimpleEditControl
	{
        public SimpleColorEditDropDownContentControl()
        {
            InitializeComponent();

            // The skin-based link color is passed to the picker only when DesignMode is false.
            if (!DesignMode)
            {
                CustomColorEditorUserControl.Colors colors = new CustomColorEditorUserControl.Colors();
                colors.LinkColor = SolsaRel.Skinning.SkinHelper.LinkColor;

                colorPickerControl.Initialize(colors);
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ISimpleEditControl Members

        /// <summary>
        /// Reads through the explicit IModifyAware property, so both interfaces share the one
        /// _isModified flag.
        /// </summary>
        bool ISimpleEditControl.IsModified
        {
            get
            {
                return ((IModifyAware)this).IsModified;
            }
        }

        void ISimpleEditControl.MarkAsUnmodified()
        {
            ((IModifyAware)this).IsModified = false;
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

		public event EventHandler OKClicked;

        #endregion

        bool _isModified;
        #region IModifyAware Members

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

        #endregion

        #region IGetSetValue Members

        object IGetSetValue.ControlValue
        {
            get
            {
                Color c = colorPickerControl.SelectedColor;
                // Uses the same HTML string format that the setter parses.
                return ImageHelper.ConvertColorToHtmlColor(c);
            }
            set
            {
                {
                    string htmlColor = ConvertHelper.ToString(value);

                    // A null result from the conversion selects Color.Empty in the picker.
                    Color? c = ImageHelper.ConvertHtmlColorToColor(htmlColor);

                    this.colorPickerControl.SelectedColor = c.HasValue ? c.Value : Color.Empty;
                }
                
                // An externally set value does not count as a user change, so the flag is cleared.
                _isModified = false;
            }
        }
        #endregion

        /// <summary>
        /// Reports the strip's capacity, which the designer sets to 63.
        /// </summary>
        public int MaxColorItems
        {
            get
            {
                return userDefinedColorsControl.MaxColorItems;
            }
        }

        /// <summary>
        /// Each NeedUpdateUI from the picker marks the control modified and reports ColorPicker as
        /// the change origin.
        /// </summary>
        private void colorPickerControl_NeedUpdateUI(object sender, EventArgs e)
        {
            _isModified = true;

            if (EditControlValueChanged != null)
                EditControlValueChanged(this, new NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors.FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs(NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors.FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs.ChangeOrigin.ColorPicker));
        }

        private void userDefinedColorsControl_ColorSelected(object sender, EventArgs e)
        {
            _isModified = true;

            ((IGetSetValue)this).ControlValue = ImageHelper.ConvertColorToHtmlColor(userDefinedColorsControl.SelectedColor);

            // The ControlValue setter used just above clears the flag, so it must be set again
            // after the strip's color is copied into the picker.
            _isModified = true;

            if (EditControlValueChanged != null)
                EditControlValueChanged(this, new NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors.FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs(NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors.FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs.ChangeOrigin.UserDefinedColors));
        }

        /// <summary>
        /// Stays null until SetOwner runs, and UpdateUsedColors dereferences it without a check, so
        /// calling that method first throws NullReferenceException.
        /// </summary>
        ISimpleEditControlOwner _owner;
        #region ISimpleEditControl Members

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        #endregion

        LayoutConfigurationItem _item;
        #region ISimpleEditControl Members


        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            _item = item;
        }

        #endregion

        public void UpdateUsedColors()
        {
            // The strip shows whatever color scheme the owner returns.
            IColorScheme colorScheme = _owner.GetUsedColors();

            this.userDefinedColorsControl.ColorScheme = colorScheme;
        }

		/// <summary>
		/// Forwards the picker's OK to this control's OKClicked, with this control as the sender.
		/// </summary>
		private void colorPickerControl_OKClicked(object sender, EventArgs e)
		{
			if (OKClicked != null)
				OKClicked(this, EventArgs.Empty);
		}
    }
}
