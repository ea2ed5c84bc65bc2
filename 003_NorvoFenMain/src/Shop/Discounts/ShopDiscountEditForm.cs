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
            _editControl.Initialize(model);
            SetContent(_editControl, "Gutschein", new Size(520, 480), () => _editControl.CanStore);
        }
    }
}
