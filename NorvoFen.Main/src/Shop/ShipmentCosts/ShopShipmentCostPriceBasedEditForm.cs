using System.Drawing;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
    /// <summary>One step of a shipment cost set (price- or weight-based), edited in place; the caller stores it after OK.</summary>
    public class ShopShipmentCostPriceBasedEditForm : ShopContentEditFormBase
    {
        private readonly ShopShipmentCostCoreEditControl _editControl = new ShopShipmentCostCoreEditControl();

        public ShopShipmentCostPriceBasedEditForm()
        {
            Name = "ShopShipmentCostPriceBasedEditForm";
        }

        public void Initialize(ShopShipmentCostModel model)
        {
            _editControl.Initialize(model);
            SetContent(_editControl, model.Kind == ShopShipmentCostKind.WeightBased ? "Gewichtsbasierter Bereich" : "Preisbasierter Bereich",
                new Size(496, 220), () => _editControl.CanStore);
        }
    }
}
