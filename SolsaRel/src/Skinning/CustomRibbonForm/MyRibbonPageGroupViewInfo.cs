/*
 * Hides ribbon page group captions at run time and leaves designer drawing unchanged.
 */
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomRibbonForm
{
  public class MyRibbonPageGroupViewInfo : DevExpress.XtraBars.Ribbon.ViewInfo.RibbonPageGroupViewInfo
  {
    public MyRibbonPageGroupViewInfo(DevExpress.XtraBars.Ribbon.ViewInfo.RibbonViewInfo viewInfo, DevExpress.XtraBars.Ribbon.RibbonPageGroup group)
      : base(viewInfo, group)
    {
    }

    protected override DevExpress.Utils.Drawing.GroupObjectInfoArgs SetupDrawArgs()
    {
      // At design time the base draw arguments are returned unchanged, so captions stay visible in
      // the designer.
      if (DesignModeHelper.IsDesignMode)
        return base.SetupDrawArgs();

      DevExpress.Utils.Drawing.GroupObjectInfoArgs args = base.SetupDrawArgs();
      args.ShowCaption = false;
      return args;
    }
  }
}
