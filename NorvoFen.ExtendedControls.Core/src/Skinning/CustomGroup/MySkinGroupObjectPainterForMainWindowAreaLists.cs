/*
 * Group painter for the main-window area lists. The caption appearance and caption element come
 * from skin elements whose names are the standard ones prefixed with ZetaMainWindowAreaList.
 * Outside design mode it hands out the matching border painter, so the panel body and caption use
 * the same set of prefixed elements.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup
{
  public class MySkinGroupObjectPainterForMainWindowAreaLists : SkinGroupObjectPainter
  {
    public MySkinGroupObjectPainterForMainWindowAreaLists(IPanelControlOwner owner, ISkinProvider provider, string groupPanelSkinElementName) : base(owner, provider, groupPanelSkinElementName)
    {
    }

    public MySkinGroupObjectPainterForMainWindowAreaLists(IPanelControlOwner owner, ISkinProvider provider) : base(owner, provider)
    {
    }

    public override AppearanceDefault DefaultAppearanceCaption
    {
      get
      {
        var skin = GetSkin();
        // Builds the default caption appearance from the prefixed top-caption element instead of
        // the standard one.
        return skin["ZetaMainWindowAreaList" + CommonSkins.SkinGroupPanelCaptionTop].Apply(new AppearanceDefault());
      }
    }

    protected override SkinElement GetPanelCaptionSkinElement(GroupObjectInfoArgs info)
    {
      // The base picks the standard caption element for the caption position, and only its name is
      // reused here to form the prefixed lookup.
      var baseRes = base.GetPanelCaptionSkinElement(info);
      var skin = CommonSkins.GetSkin(this.Provider);
      return skin["ZetaMainWindowAreaList" + baseRes.ElementName];
    }

    protected override ObjectPainter GetBorderPainter(ObjectInfoArgs e)
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return base.GetBorderPainter(e);
      }

      // A new border painter bound to this group painter and its provider is created on every
      // call.
      return new MySkinGroupBorderPainterForMainWindowAreaLists(this, Provider);
    }
  }
}
