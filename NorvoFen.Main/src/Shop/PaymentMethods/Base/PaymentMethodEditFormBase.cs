using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.PaymentMethods.Base
{
    /// <summary>
    /// The dialog that edits one payment method; which one is made for a method's type tells
    /// <see cref="PaymentMethodFormFactory"/>. The method is edited in place.
    /// </summary>
    public class PaymentMethodEditFormBase : DevExpressXtraFormBase
    {
        public ShopPaymentMethodModel Model { get; private set; }

        public void Initialize(ShopPaymentMethodModel model)
        {
            Model = model;
            DoInitialize();
        }

        /// <summary>Hands the method to the dialog's edit control.</summary>
        public virtual void DoInitialize()
        {
        }
    }
}
