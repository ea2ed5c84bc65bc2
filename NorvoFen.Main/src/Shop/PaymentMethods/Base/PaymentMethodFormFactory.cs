/*
 * Maps a payment-method type to the dialog that edits it. An invoice has a dialog of its own.
 * Every other listed type gets a generic PaymentMethodEditForm around that type's core edit
 * control, with the control's Initialize and CanStore passed as delegates. The caption is the
 * type's description. Any type not listed throws ArgumentOutOfRangeException. The caller must
 * still pass the model to the returned form's Initialize before showing it.
 */
using System;
using EltaTor.Tools.Text;
using NorvoFen.Main.Shop.PaymentMethods.ViaCreditCardStripe;
using NorvoFen.Main.Shop.PaymentMethods.ViaInvoice;
using NorvoFen.Main.Shop.PaymentMethods.ViaNachnahme;
using NorvoFen.Main.Shop.PaymentMethods.ViaPayPal;
using NorvoFen.Main.Shop.PaymentMethods.ViaVorkasse;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;

namespace NorvoFen.Main.Shop.PaymentMethods.Base
{
    /// <summary>Makes the dialog that edits a payment method of the given type.</summary>
    public static class PaymentMethodFormFactory
    {
        public static PaymentMethodEditFormBase CreateForm(ShopPaymentMethod type)
        {
            var caption = type.GetEnumDescription(true);
            switch (type)
            {
                case ShopPaymentMethod.Invoice:
                    return new ShopPaymentMethodViaInvoiceEditForm();
                case ShopPaymentMethod.Vorkasse:
                {
                    var control = new ShopPaymentMethodViaVorkasseCoreEditControl();
                    // The lambda reads CanStore each time OK's state is updated, not just once
                    // here.
                    return new PaymentMethodEditForm(caption, control, control.Initialize, () => control.CanStore);
                }
                case ShopPaymentMethod.Nachnahme:
                {
                    var control = new ShopPaymentMethodViaNachnahmeCoreEditControl();
                    return new PaymentMethodEditForm(caption, control, control.Initialize, () => control.CanStore);
                }
                case ShopPaymentMethod.Manuell:
                {
                    // A manual payment asks, like cash on delivery, only for its fee.
                    var control = new ShopPaymentMethodViaNachnahmeCoreEditControl();
                    // A manual payment reuses the cash-on-delivery control. Passing Manuell as
                    // stored type makes the method keep Manuell as its type and name after OK.
                    return new PaymentMethodEditForm(caption, control, control.Initialize, () => control.CanStore, ShopPaymentMethod.Manuell);
                }
                case ShopPaymentMethod.PayPal:
                {
                    var control = new ShopPaymentMethodViaPayPalCoreEditControl();
                    return new PaymentMethodEditForm(caption, control, control.Initialize, () => control.CanStore);
                }
                case ShopPaymentMethod.CreditCardStripe:
                {
                    var control = new ShopPaymentMethodViaCreditCardStripeCoreEditControl();
                    return new PaymentMethodEditForm(caption, control, control.Initialize, () => control.CanStore);
                }
                default:
                    // Any type without a case here, including new enum values, ends up in this
                    // exception.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
