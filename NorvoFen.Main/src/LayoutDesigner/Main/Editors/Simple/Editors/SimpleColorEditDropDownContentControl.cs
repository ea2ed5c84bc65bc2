/*
 * Presents a color chooser that stacks a strip of user-defined colors above a full color picker.
 * The chosen color is exposed as an HTML color string through IGetSetValue. Picking in either
 * child marks the control modified and raises EditControlValueChanged, with a ChangeOrigin that
 * tells the two sources apart. A strip pick is first copied into the picker, so the value getter
 * only ever reads the picker. The owner passed to SetOwner supplies the strip's colors through
 * UpdateUsedColors, and the picker's OK button is relayed as OKClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.SideEffect;
using EltaTor.WinForms.SideEffect.BackgroundTasks;
using TellaRa.ColorSchemes;
using TellaRa.InternalControls;
using NorvoFen.ImageEditing.Core;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
    /// <summary>
    /// A UserControl that lets the user pick a color
    /// </summary>
    public class SimpleColorEditDropDownContentControl : DevExpressXtraUserControlBase,
                                                         IGetSetValue, IModifyAware, ISimpleEditControl
    {
        private IContainer components;
        private UserDefinedColorEditUserControl userDefinedColorsControl;
        private CustomColorEditorUserControl colorPickerControl;
        private MyPanelControl myPanelControl2;

        public SimpleColorEditDropDownContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read through from the strip, which InitializeComponent sets to 63.
        /// </summary>
        public int MaxColorItems
        {
            get { return userDefinedColorsControl.MaxColorItems; }
        }

        #region ISimpleEditControl Members

        private LayoutConfigurationItem _item;
        private ISimpleEditControlOwner _owner;

        #endregion

        #region IGetSetValue Members

        /// <summary>
        /// Gets or sets the control value
        /// </summary>
        object IGetSetValue.ControlValue
        {
            // The picker is the single source of the value, and its Color is returned in HTML
            // string form.
            get
            {
                var color = colorPickerControl.SelectedColor;
                return ImageEditingColorHelper.ConvertColorToHtmlColor(color);
            }
            set
            {
                // Any value is first turned into a string before parsing. When the conversion
                // yields no color, Color.Empty is selected.
                var valueAsString = ConvertHelper.ToString(value);
                Color? color = ImageEditingColorHelper.ConvertHtmlColorToColor(valueAsString);
                colorPickerControl.SelectedColor = color.HasValue ? color.Value : Color.Empty;
                // Loading a value counts as a fresh state, so the flag is cleared after the picker
                // is set. Any code that sets the value in response to a user action must set the
                // flag again afterwards.
                _isModified = false;
            }
        }

        #endregion

        private bool _isModified = false;

        #region IModifyAware Members

        /// <summary>
        /// Gets or sets, whether or not the form is modified since loaded or last saved
        /// </summary>
        bool IModifyAware.IsModified
        {
            get { return _isModified; }
            set { _isModified = value; }
        }

        #endregion

        ///<summary>
        /// Dispose all used resources
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        /// <summary>
        /// Mirrors IModifyAware, so both interfaces share the one _isModified flag.
        /// </summary>
        bool ISimpleEditControl.IsModified
        {
            get { return ((IModifyAware) this).IsModified; }
        }

        void ISimpleEditControl.MarkAsUnmodified()
        {
            ((IModifyAware) this).IsModified = false;
        }

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            _item = item;
        }

        public event EventHandler OKClicked;

        /// <summary>
        /// Raised by the picker on user edits. It marks the control modified and tells listeners
        /// that the change came from the picker.
        /// </summary>
        private void colorPickerControl_NeedUpdateUI(object sender, EventArgs e)
        {
            _isModified = true;
            if (EditControlValueChanged != null)
            {
                EditControlValueChanged(this,
                                        new FullColorEditDropDownContentControl.
                                            ColorEditControlValueChangedEventArgs(
                                            FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs.
                                                ChangeOrigin.ColorPicker));
            }
        }

        /// <summary>
        /// Copies the strip's color into the picker by going through the ControlValue setter, so
        /// both sources take the same HTML string round trip.
        /// </summary>
        private void userDefinedColorsControl_ColorSelected(object sender, EventArgs e)
        {
            _isModified = true;
            ((IGetSetValue) this).ControlValue =
                ImageEditingColorHelper.ConvertColorToHtmlColor(userDefinedColorsControl.SelectedColor);

            // Set again because the ControlValue setter above clears the flag. Without this line,
            // a strip pick would look unmodified.
            _isModified = true;
            if (EditControlValueChanged != null)
            {
                EditControlValueChanged(this,
                                        new FullColorEditDropDownContentControl.
                                            ColorEditControlValueChangedEventArgs(
                                            FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs.
                                                ChangeOrigin.UserDefinedColors));
            }
        }

        /// <summary>
        /// SetOwner must have been called first, because _owner is dereferenced without a check.
        /// The strip's colors are replaced by the scheme the owner reports.
        /// </summary>
        public void UpdateUsedColors()
        {
            IColorScheme colorScheme = _owner.GetUsedColors();
            userDefinedColorsControl.ColorScheme = colorScheme;
        }

        /// <summary>
        /// Relays the picker's OK to listeners of this control, with this control as the sender.
        /// </summary>
        private void colorPickerControl_OKClicked(object sender, EventArgs e)
        {
            if (OKClicked != null)
            {
                OKClicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The 484 by 440 control, minus 16 pixels of panel padding on each side, leaves 452 by
        /// 408. That space holds the 22-pixel strip docked on top plus the 386-pixel picker filling
        /// the rest. The picker is added to the panel before the strip because WinForms docks the
        /// later-added control first, which lets the strip claim the top edge.
        /// </summary>
        private void InitializeComponent()
        {
            colorPickerControl = new CustomColorEditorUserControl();
            userDefinedColorsControl = new UserDefinedColorEditUserControl();
            myPanelControl2 = new MyPanelControl();
            ((ISupportInitialize) myPanelControl2).BeginInit();
            myPanelControl2.SuspendLayout();
            SuspendLayout();
            // 
            // colorPickerControl
            // 
            colorPickerControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            colorPickerControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            colorPickerControl.Appearance.Options.UseFont = true;
            colorPickerControl.Appearance.Options.UseForeColor = true;
            colorPickerControl.Dock = DockStyle.Fill;
            colorPickerControl.Location = new Point(16, 38);
            colorPickerControl.MinimumSize = new Size(452, 368);
            colorPickerControl.Name = "colorPickerControl";
            colorPickerControl.Size = new Size(452, 386);
            colorPickerControl.TabIndex = 2;
            colorPickerControl.NeedUpdateUI += colorPickerControl_NeedUpdateUI;
            colorPickerControl.OKClicked += colorPickerControl_OKClicked;
            // 
            // userDefinedColorsControl
            // 
            userDefinedColorsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            userDefinedColorsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            userDefinedColorsControl.Appearance.Options.UseFont = true;
            userDefinedColorsControl.Appearance.Options.UseForeColor = true;
            userDefinedColorsControl.ColorScheme = null;
            userDefinedColorsControl.Dock = DockStyle.Top;
            userDefinedColorsControl.Location = new Point(16, 16);
            userDefinedColorsControl.Margin = new Padding(3, 7, 3, 7);
            userDefinedColorsControl.MaxColorItems = 63;
            userDefinedColorsControl.Name = "userDefinedColorsControl";
            userDefinedColorsControl.Size = new Size(452, 22);
            userDefinedColorsControl.SquareSize = 16;
            userDefinedColorsControl.TabIndex = 0;
            userDefinedColorsControl.ColorSelected += userDefinedColorsControl_ColorSelected;
            // 
            // myPanelControl2
            // 
            myPanelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            myPanelControl2.Controls.Add(colorPickerControl);
            myPanelControl2.Controls.Add(userDefinedColorsControl);
            myPanelControl2.Dock = DockStyle.Fill;
            myPanelControl2.Location = new Point(0, 0);
            myPanelControl2.Name = "myPanelControl2";
            myPanelControl2.Padding = new Padding(16);
            myPanelControl2.Size = new Size(484, 440);
            myPanelControl2.TabIndex = 10;
            // 
            // SimpleColorEditDropDownContentControl
            // 
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(myPanelControl2);
            MinimumSize = new Size(484, 440);
            Name = "SimpleColorEditDropDownContentControl";
            Size = new Size(484, 440);
            ((ISupportInitialize) myPanelControl2).EndInit();
            myPanelControl2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
