/*
 * Shows one shipment cost set in the shop edit form frame, through
 * ShopShipmentCostSetCoreEditControl. Initialize passes the model to the control and sets the
 * caption, the 560x560 size and the CanStore check. When the form closes with OK, the same model
 * object is stored through ShopShipmentCostSetController inside ShopStoreHelper.ProtectStore, so
 * Initialize must have run before the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
    /// <summary>One shipment cost set (its countries and costs); the set is stored on OK.</summary>
    public class ShopShipmentCostSetEditForm : ShopContentEditFormBase
    {
        private readonly ShopShipmentCostSetCoreEditControl _editControl = new ShopShipmentCostSetCoreEditControl();
        private ShopShipmentCostSetModel _model;

        public ShopShipmentCostSetEditForm()
        {
            Name = "ShopShipmentCostSetEditForm";
            FormClosed += shopShipmentCostSetEditForm_FormClosed;
        }

        public void Initialize(ShopShipmentCostSetModel model)
        {
            _model = model;
            _editControl.Initialize(model);
            SetContent(_editControl, "Versandart", new Size(560, 560), () => _editControl.CanStore);
        }

        private void shopShipmentCostSetEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel or any other result leaves the store untouched.
            if (DialogResult == DialogResult.OK)
            {
                ShopStoreHelper.ProtectStore(() => new ShopShipmentCostSetController(MainHost.Instance.ShopContext).Store(_model));
            }
        }
    }
}
