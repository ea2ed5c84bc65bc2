/*
 * A one-pixel panel docked to the top of a form and filled with the current skin's form top line
 * color. Overrides pin its color, text, size limits and tab stop, with getters that report fixed
 * values. The designer hides these properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm
{
  public class FormTopHorizontalLine : CustomUniColorPanel
  {
    /// <summary>
    /// Read from the skin manager on every access, so BackColor always reports the current skin's
    /// color.
    /// </summary>
    private Color myColor => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormTopHorizontalLineColor;
    public FormTopHorizontalLine()
    {
      // Design mode skips the skin lookup when setting the initial color.
      if (!DesignModeHelper.IsDesignMode)
      {
        base.BackColor = myColor;
      }
      this.Dock = DockStyle.Top;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
      get => myColor;
      // Any assigned color is replaced by the skin color.
      set => base.BackColor = myColor;
    }

    public override string Text { get => string.Empty; set => base.Text = string.Empty; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MinimumSize { get => new Size(10, 1); set => base.MinimumSize = value; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize { get => new Size(16384, 1); set => base.MaximumSize = value; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool TabStop { get => false; set => base.TabStop = false; }
  }
}
