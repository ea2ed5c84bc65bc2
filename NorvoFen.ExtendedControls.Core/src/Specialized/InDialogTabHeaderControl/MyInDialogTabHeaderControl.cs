/*
 * A child tab header for use inside dialogs, taking fixed dimensions from
 * MyInDialogDimensionInfosHelper and its background and unselected-line colors from the current
 * skin. Margin is locked to a 24-pixel bottom gap.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;

namespace NorvoFen.ExtendedControls.Core.Specialized.InDialogTabHeaderControl
{
  public class MyInDialogTabHeaderControl : MyGeneralChildTabHeaderControl
  {
    #region implementation of abstract functions

    /// <summary>
    /// A new DimensionInfos object is produced on every read.
    /// </summary>
    internal override DimensionInfos DimensionInfos => MyInDialogDimensionInfosHelper.GetDimensionInfos();

    protected override IMyGeneralChildTabHeaderCoreControlAppearanceInfos AppearanceInfos
    {
      get
      {
        // Read on each access, so the colors track the skin that is current at that moment.
        var info = ProducerSkinManager.Instance.CurrentSkin.InDialogTabsAppearanceInfos;
        return new MyAdHocAppearanceInfos()
        {
          BackgroundColor = info.BackgroundColor,
          LineColorUnselected = info.LineColorUnselected
        };
      }
    }

    #endregion

    #region designer support, this needs to match the values in the InitializeComponent in the partial MyGeneralChildTabHeaderControl class

    protected override Padding DefaultMargin => new Padding(0, 0, 0, 24);

    /// <summary>
    /// Hides the base Margin so that both reading and writing yield DefaultMargin; an assigned
    /// value is dropped.
    /// </summary>
    public new Padding Margin
    {
      get
      {
        return DefaultMargin;
      }
      set
      {
        // ignore this request
        base.Margin = DefaultMargin;
      }
    }

    #endregion

    #region specific adhoc class to make appearance infos from interface

    protected sealed class MyAdHocAppearanceInfos : IMyGeneralChildTabHeaderCoreControlAppearanceInfos
    {
      public Color BackgroundColor { get; set; }
      public Color LineColorUnselected { get; set; }
    }

    #endregion
  }
}
