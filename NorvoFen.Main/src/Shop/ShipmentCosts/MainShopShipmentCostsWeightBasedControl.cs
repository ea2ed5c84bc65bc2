using System.Linq;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
    /// <summary>The weight-based shipment costs of a set: the same list as the price-based ones, from an order weight on.</summary>
    public class MainShopShipmentCostsWeightBasedControl : MainShopShipmentCostsPriceBasedControl
    {
        public MainShopShipmentCostsWeightBasedControl()
        {
            if (Controls.Find("buttonNew2", true).FirstOrDefault() is MySimpleButton buttonNew)
            {
                buttonNew.Text = "Neuer gewichtsbasierter Bereich";
            }
        }

        protected override ShopShipmentCostKind Kind => ShopShipmentCostKind.WeightBased;
    }
}
