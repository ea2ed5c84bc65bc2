/*
 * Group panel for the arrow dialogs with fixed padding. Outside design mode it gets the group-box
 * title font and the skin's group-box background colour. It shadows Enabled with its own flag,
 * which it pushes down to its direct children, and hides AppearanceCaption from the designer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup
{
  public class MyGroupControlForArrowDialogs : GroupControl
  {
    /// <summary>
    /// Holds the value of the shadowing Enabled property. The panel's own base Enabled is left as
    /// it is.
    /// </summary>
    private bool _enabled;
    /// <summary>
    /// Left, top, right and bottom padding are fixed. The Padding setter always writes these values
    /// back.
    /// </summary>
    private static readonly Padding DefPadding = new Padding(38, 17, 39, 39);

    public MyGroupControlForArrowDialogs()
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        this.AppearanceCaption.Font = ProducerSkinManager.Instance.Common.GroupBoxTitleFont;
        this.AppearanceCaption.Options.UseFont = true;

        Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos.GroupBoxBackgroundColor;
        Appearance.Options.UseBackColor = true;
      }
      // Starts from the base state so the shadowed property first reads the same as
      // Control.Enabled.
      _enabled = base.Enabled;
    }

    [DefaultValue(true)]
    public new bool Enabled
    {
      get { return _enabled; }
      set
      {
        _enabled = value;
        updateChildrenEnabled();
      }
    }

    private void updateChildrenEnabled()
    {
      // Only controls already in Controls when Enabled is set are updated. Their descendants
      // follow through the usual WinForms parent enabled state.
      foreach (Control ctrl in Controls)
      {
        ctrl.Enabled = _enabled;
      }
    }

    protected override Padding DefaultPadding
    {
      get { return DefPadding; }
    }

    public new Padding Padding
    {
      get { return DefPadding; }
      // Any assigned value is discarded and the fixed padding is stored instead.
      set { base.Padding = DefPadding; }
    }

    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override AppearanceObject AppearanceCaption
    {
      get { return base.AppearanceCaption; }
    }
  }
}
