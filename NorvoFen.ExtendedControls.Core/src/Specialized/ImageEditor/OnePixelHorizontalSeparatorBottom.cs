/*
 * A horizontal separator, one pixel high, docked to the bottom of its parent and painted in the
 * skin's asset-management separator color. The overridden properties pin its color, text, height
 * range and tab stop to fixed values, so whatever a caller or the designer sets is replaced.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor
{
  public class OnePixelHorizontalSeparatorBottom : CustomUniColorPanel
  {
    public OnePixelHorizontalSeparatorBottom()
      : base()
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor;
      }

      this.Dock = DockStyle.Bottom;
    }

    #region hide some properties

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
      get
      {
        // Read from the current skin on every access, so a skin change shows up on the next read
        // and an assigned value is never returned.
        return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor;
      }
      set
      {
        // Any value passed in is discarded; the skin color is written to the base instead.
        base.BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor;
      }
    }

    public override string Text
    {
      get
      {
        return string.Empty;
      }
      set
      {
        // do nothing
        base.Text = string.Empty;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MinimumSize
    {
      get
      {
        // Minimum height 1 here and maximum height 1 in MaximumSize keep the panel exactly one
        // pixel tall, while the width may range from 10 to 16384.
        return new Size(10, 1);
      }
      set
      {
        base.MinimumSize = value;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize
    {
      get
      {
        return new Size(16384, 1);
      }
      set
      {
        base.MaximumSize = value;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new bool TabStop
    {
      get
      {
        return false;
      }
      set
      {
        base.TabStop = false;
      }
    }

    #endregion
  }
}
