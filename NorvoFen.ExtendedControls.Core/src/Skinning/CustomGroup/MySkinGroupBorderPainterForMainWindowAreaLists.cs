/*
 * Group border painter that draws the panel with a skin element chosen by prefixing the base
 * element's name with ZetaMainWindowAreaList.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup
{
  public class MySkinGroupBorderPainterForMainWindowAreaLists : SkinGroupBorderPainter
  {
    public MySkinGroupBorderPainterForMainWindowAreaLists(SkinGroupObjectPainter groupPainter, ISkinProvider provider) : base(groupPainter, provider)
    {
    }

    protected override SkinElement GetPanelSkinElement(GroupObjectInfoArgs info)
    {
      var baseRes = base.GetPanelSkinElement(info);
      var skin = CommonSkins.GetSkin(this.Provider);
      // For a base element named X, this looks up ZetaMainWindowAreaListX in the same skin. The
      // indexer result is returned as is.
      return skin["ZetaMainWindowAreaList" + baseRes.ElementName];
    }
  }
}
