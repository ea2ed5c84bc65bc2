/*
 * Drop-down editor for a single color value that combines a full color picker with a strip of
 * user-defined color swatches. The value goes in and out as an HTML color string through
 * IGetSetValue.ControlValue. A change in either child sets the modified flag and raises
 * EditControlValueChanged, whose arguments name the child that caused it. The owner must be given
 * through SetOwner before UpdateUsedColors fills the swatch strip from the owner's used colors.
 * The picker's OK click is raised again as OKClicked, with this control as the sender.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Common;
using TellaRa.Runtime.ColorSchemes;
using TellaRa.Runtime.InternalControls;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.Base;
using SolsaRel.Skinning;

#endregion

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
  public class FullColorEditDropDownContentControl :
    DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, ISimpleEditControl
  {
    private IContainer components;
    private UserDefinedColorEditUserControl userDefinedColorsControl;
    private CustomColorEditorUserControl colorPickerControl;
    private bool _isModified;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      colorPickerControl = new CustomColorEditorUserControl();
      userDefinedColorsControl = new UserDefinedColorEditUserControl();
      SuspendLayout();
      //
      // colorPickerControl
      //
      colorPickerControl.Anchor =
        ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
          | AnchorStyles.Right);
      colorPickerControl.Location = new Point(3, 26);
      colorPickerControl.MinimumSize = new Size(400, 298);
      colorPickerControl.Name = "colorPickerControl";
      colorPickerControl.Size = new Size(419, 298);
      colorPickerControl.TabIndex = 2;
      colorPickerControl.NeedUpdateUI +=
        colorPickerControl_NeedUpdateUI;
      //
      // userDefinedColorsControl
      //
      userDefinedColorsControl.Anchor =
        ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      userDefinedColorsControl.ColorScheme = null;
      userDefinedColorsControl.Location = new Point(3, 4);
      userDefinedColorsControl.Margin = new Padding(3, 12, 3, 12);
      userDefinedColorsControl.MaxColorItems = 63;
      userDefinedColorsControl.Name = "userDefinedColorsControl";
      userDefinedColorsControl.Size = new Size(419, 22);
      userDefinedColorsControl.SquareSize = 16;
      userDefinedColorsControl.TabIndex = 0;
      userDefinedColorsControl.ColorSelected +=
        userDefinedColorsControl_ColorSelected;
      //
      // FullColorEditDropDownContentControl
      //
      Appearance.Font =
        new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      Appearance.Options.UseFont = true;
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(colorPickerControl);
      Controls.Add(userDefinedColorsControl);
      Name = "FullColorEditDropDownContentControl";
      Size = new Size(425, 327);
      ResumeLayout(false);
    }

    public event EventHandler OKClicked;

    public FullColorEditDropDownContentControl()
    {
      InitializeComponent();

      if (!DesignMode)
      {
        // Only LinkColor is set on the Colors object, so the picker takes its link color from the
        // current skin.
        colorPickerControl.Initialize(new CustomColorEditorUserControl.Colors
        {
          LinkColor = SkinHelper.LinkColor
        });
        colorPickerControl.OKClicked += (a, b) =>
        {
          // Copying the handler to a local keeps a handler that is removed between the null check
          // and the call from causing a NullReferenceException.
          var handler = OKClicked;

          if (handler != null)
          {
            handler(this, EventArgs.Empty);
          }
        };
      }
    }

    public event EventHandler<EditControlValueChangedEventArgs>
      EditControlValueChanged;

    bool ISimpleEditControl.IsModified
    {
      // Both interfaces read and write the same _isModified field, so they can never disagree.
      get { return ((IModifyAware) this).IsModified; }
    }

    void ISimpleEditControl.MarkAsUnmodified()
    {
      ((IModifyAware) this).IsModified = false;
    }


    bool IModifyAware.IsModified
    {
      get { return _isModified; }
      set { _isModified = value; }
    }

    object IGetSetValue.ControlValue
    {
      get
      {
        // The picker's Color is turned into an HTML color string, so callers never handle Color
        // objects.
        Color color = colorPickerControl.SelectedColor;
        return ImageHelper.ConvertColorToHtmlColor(color);
      }
      set
      {
        string stringValue = ConvertHelper.ToString(value);
        // A value that does not convert gives null, and the picker is then cleared to Color.Empty.
        Color? color = ImageHelper.ConvertHtmlColorToColor(stringValue);
        colorPickerControl.SelectedColor = color != null
          ? color.Value
          : Color.Empty;
        // Setting the value counts as loading rather than editing, so the modified flag is cleared
        // here.
        _isModified = false;
      }
    }

    /// <summary>
    /// Read-only; it reports the 63 set on the swatch strip in InitializeComponent.
    /// </summary>
    public int MaxColorItems
    {
      get { return userDefinedColorsControl.MaxColorItems; }
    }

    private void colorPickerControl_NeedUpdateUI(object sender, EventArgs e)
    {
      // Any UI update from the picker counts as a user edit.
      _isModified = true;
      EventHandler<EditControlValueChangedEventArgs> handler =
        EditControlValueChanged;

      if (handler != null)
      {
        handler(this, new ColorEditControlValueChangedEventArgs(
          ColorEditControlValueChangedEventArgs.ChangeOrigin.ColorPicker));
      }
    }

    private void userDefinedColorsControl_ColorSelected(object sender,
      EventArgs e)
    {
      // The swatch color is pushed through ControlValue as an HTML string so that the picker shows
      // it.
      _isModified = true;
      (this as IGetSetValue).ControlValue =
        ImageHelper.ConvertColorToHtmlColor(
          userDefinedColorsControl.SelectedColor);
      // Set again because the ControlValue setter above has just reset _isModified to false.
      _isModified = true;
      EventHandler<EditControlValueChangedEventArgs> handler =
        EditControlValueChanged;

      if (handler != null)
      {
        handler(this, new ColorEditControlValueChangedEventArgs(
          ColorEditControlValueChangedEventArgs.ChangeOrigin.
            UserDefinedColors));
      }
    }

    private ISimpleEditControlOwner _owner;
    private NorvoFen.RuntimeBusinessLogic.Template.Layouts.
      Configuration.LayoutConfigurationItem _item;

    void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
    {
      _owner = owner;
    }

    void ISimpleEditControl.SetItem(
      NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration.
        LayoutConfigurationItem item)
    {
      _item = item;
    }

    public void UpdateUsedColors()
    {
      // _owner must have been set through SetOwner first, otherwise this throws a
      // NullReferenceException.
      IColorScheme colorScheme = _owner.GetUsedColors();
      userDefinedColorsControl.ColorScheme = colorScheme;
    }

    /// <summary>
    /// Lets handlers of EditControlValueChanged tell a picker edit apart from a swatch selection.
    /// </summary>
    public class ColorEditControlValueChangedEventArgs :
      EditControlValueChangedEventArgs
    {
      public ChangeOrigin Origin { get; private set; }

      public enum ChangeOrigin
      {
        ColorPicker,
        UserDefinedColors
      }

      public ColorEditControlValueChangedEventArgs(ChangeOrigin origin)
      {
        Origin = origin;
      }
    }
  }
}
