/*
 * Provides the drop-down content for editing a color in a property grid, wrapping a color picker
 * and exchanging values as HTML color strings. The owner must be set before UpdateUsedColors,
 * which pulls the owner's used colors into the picker's swatches. Picker changes mark the control
 * modified and raise EditControlValueChanged with the ColorPicker origin, and the picker's OK
 * button is passed on as OKClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using TellaRa;
using TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Frontend;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using ZetaColorTools;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.ColorSelection.ForPropertyGrids;

public class FullColorEditDropDownContentControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, ISimpleEditControl
{
    private bool _isModified;
    private LayoutConfigurationItem _item;
    private ISimpleEditControlOwner _owner;
    private CustomColorEditorUserControl colorPickerControl;
    private System.ComponentModel.IContainer components = null;

    public FullColorEditDropDownContentControl()
    {
        InitializeComponent();
        // In the designer the handlers and button changes are skipped. At run time only OK stays
        // visible, and it is moved to where Cancel sat.
        if (DesignModeHelper.IsDesignMode == false)
        {
            colorPickerControl.OKClicked += (_, _) => OKClicked?.Invoke(this, EventArgs.Empty);
            colorPickerControl.MyCancelButton.Visible = false;
            colorPickerControl.AdditionalButton.Visible = false;
            colorPickerControl.MyOKButton.Location = colorPickerControl.MyCancelButton.Location;
        }
    }

    object IGetSetValue.ControlValue
    {
        get
        {
            var c = colorPickerControl.SelectedColor;
            return ColorConvertingHelper.Instance.ConvertColorToHtmlColor(c);
        }
        // Text that doesn't convert to a color loads as Color.Empty. The modified flag is cleared
        // after the assignment, so a SelectedColorChanged raised while loading doesn't leave the
        // value marked as modified.
        set
        {
            var converted = ConvertHelper.ToString(value);
            var c = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(converted);
            colorPickerControl.SelectedColor = c ?? Color.Empty;
            _isModified = false;
        }
    }

    bool IModifyAware.IsModified
    {
        get => _isModified;
        set => _isModified = value;
    }

    public int MaxSwatches => colorPickerControl.MaxSwatches;

    public event EventHandler<EditControlValueChangedEventArgs>? EditControlValueChanged;

    void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
    {
        _owner = owner;
    }

    void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
    {
        _item = item;
    }

    public event EventHandler? OKClicked;

    private void colorPickerControl_NeedUpdateUI(object sender, EventArgs e)
    {
        _isModified = true;
        EditControlValueChanged?.Invoke(this, new ColorEditControlValueChangedEventArgs(ColorChangeOrigin.ColorPicker));
    }

    /// <summary>
    /// SetOwner must have been called first, because the owner supplies the used colors.
    /// </summary>
    public void UpdateUsedColors()
    {
        colorPickerControl.SetColorScheme(_owner.GetUsedColors);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Sizes are fixed: the 422 by 305 picker plus 16 pixels of padding on each side gives the 454
    /// by 337 control.
    /// </summary>
    private void InitializeComponent()
    {
        colorPickerControl = new CustomColorEditorUserControl();
        SuspendLayout();
        // 
        // colorPickerControl
        // 
        colorPickerControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
        colorPickerControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        colorPickerControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
        colorPickerControl.Appearance.Options.UseBackColor = true;
        colorPickerControl.Appearance.Options.UseFont = true;
        colorPickerControl.Appearance.Options.UseForeColor = true;
        colorPickerControl.Dock = DockStyle.Fill;
        colorPickerControl.Location = new Point(16, 16);
        colorPickerControl.MaximumSize = new Size(422, 305);
        colorPickerControl.MinimumSize = new Size(422, 305);
        colorPickerControl.Name = "colorPickerControl";
        colorPickerControl.SelectedColor = Color.FromArgb(0, 0, 0, 0);
        colorPickerControl.Size = new Size(422, 305);
        colorPickerControl.TabIndex = 2;
        colorPickerControl.SelectedColorChanged += colorPickerControl_NeedUpdateUI;
        // 
        // FullColorEditDropDownContentControl
        // 
        Appearance.BackColor = Color.FromArgb(250, 250, 250);
        Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(54, 59, 67);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(colorPickerControl);
        MaximumSize = new Size(454, 337);
        MinimumSize = new Size(454, 337);
        Name = "FullColorEditDropDownContentControl";
        Padding = new Padding(16);
        Size = new Size(454, 337);
        ResumeLayout(false);
    }
}
