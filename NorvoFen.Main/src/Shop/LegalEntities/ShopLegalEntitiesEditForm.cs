using System.Drawing;
using NorvoFen.Main.Shop.Helper;

namespace NorvoFen.Main.Shop.LegalEntities
{
    /// <summary>The shop's legal entities (Mandanten); each change is stored at once.</summary>
    public class ShopLegalEntitiesEditForm : ShopContentEditFormBase
    {
        public ShopLegalEntitiesEditForm()
        {
            Name = "ShopLegalEntitiesEditForm";
            SetContent(new MainShopLegalEntitiesControl(), "Mandanten", new Size(560, 440), null, contentFillsItself: true);
        }
    }
}
