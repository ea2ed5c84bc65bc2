using System.Drawing;
using NorvoFen.Main.Shop.Helper;

namespace NorvoFen.Main.Shop.Discounts
{
    /// <summary>The shop's vouchers; each change is stored at once.</summary>
    public class ShopDiscountsEditForm : ShopContentEditFormBase
    {
        public ShopDiscountsEditForm()
        {
            Name = "ShopDiscountsEditForm";
            SetContent(new MainShopDiscountsControl(), "Gutscheine", new Size(620, 480), null, contentFillsItself: true);
        }
    }
}
