/*
 * Item painter for the popup list rows. Outside design mode it takes the base skin element and
 * returns the element named Zeta plus that name from the common skin of the list's active look and
 * feel; for example, Item becomes ZetaItem.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Skins;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    public class MyPopupImageListBoxSkinItemPainter : PopupImageListBoxSkinItemPainter
    {
        protected override SkinElement GetSkinElement(BaseListBoxViewInfo viewInfo)
        {
            if (DesignModeHelper.IsDesignMode)
                return base.GetSkinElement(viewInfo);

            SkinElement skin = base.GetSkinElement(viewInfo);
            var newElementName = $"Zeta{skin.ElementName}";

            return CommonSkins.GetSkin(viewInfo.LookAndFeel.ActiveLookAndFeel)[newElementName];
        }
    }
}
