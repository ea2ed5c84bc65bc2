using System.Drawing;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.Discounts
{
    /// <summary>One voucher, edited in place; the caller stores it after OK.</summary>
    public class ShopDiscountEditForm : ShopContentEditFormBase
    {
        private readonly ShopDiscountCoreEditControl _editControl = new ShopDiscountCoreEditControl();

        public ShopDiscountEditForm()
        {
            Name = "ShopDiscountEditForm";
        }

        public void Initialize(ShopDiscountModel model)
        {
            // The control is laid out 540x600, less the legal entity row it hides; the panel pads it by 24 on each side above the buttons (45).
            var shrunk = _editControl.Initialize(model);
            SetContent(_editControl, "Gutschein", new Size(540 + 48, 600 + 48 + 45 - shrunk), () => _editControl.CanStore);
        }
    }
}
