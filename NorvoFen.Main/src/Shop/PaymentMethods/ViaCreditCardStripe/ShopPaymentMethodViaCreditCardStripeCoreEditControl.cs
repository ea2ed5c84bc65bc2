/*
 * Edits a Stripe credit card payment method held in a ShopPaymentMethodModel: a fee, whether that
 * fee is a currency amount or a percentage, a VAT rate and two Stripe keys. Initialize must supply
 * the model first, because every later step reads it. InitiallyFillLists then fills the two combo
 * boxes, FillItemToControls copies the model into the editors, and FillControlsToItem copies them
 * back and validates. Changes to the fee and key fields trigger an immediate UI refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using EltaTor.Common.Collections;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Articles;

namespace NorvoFen.Main.Shop.PaymentMethods.ViaCreditCardStripe {
    public partial class ShopPaymentMethodViaCreditCardStripeCoreEditControl : DevExpressXtraUserControlBase {
        private ShopPaymentMethodModel _model;

        public ShopPaymentMethodViaCreditCardStripeCoreEditControl() {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode) {
            }
        }

        public void Initialize(ShopPaymentMethodModel model) {
            _model = model;
        }

        /// <summary>
        /// True only when both key boxes hold non-whitespace text; this matches the check
        /// ValidateItem makes after trimming.
        /// </summary>
        public bool CanStore
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.stripePublicApiKeyTextBox.Text) && !string.IsNullOrWhiteSpace(this.stripeApiKeyTextBox.Text);
            }
        }

        /// <summary>
        /// Marks the UI as stale and then runs the update at once with no specific information.
        /// </summary>
        private void notifyNeedUpdateUI() {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Rebuilds the VAT list from the legal entity and keeps the earlier selected index. The
        /// index is kept by position, not by rate. Repeated rates and rates that are not selectable
        /// are skipped, and each rate is shown as a rounded percentage, so 0.19 becomes "19 %".
        /// With no legal entity the list is left as it is.
        /// </summary>
        private void adjustVatFactorComboBox() {
            if (_model.LegalEntity == null)
                return;

            int selectedIndex = this.vatFactorComboBox.SelectedIndex;
            this.vatFactorComboBox.Properties.Items.Clear();
            var vatFactors = _model.LegalEntity.GetVatFactors();
            var alreadyAdded = new HashSet<decimal>();
            foreach (var vatFactor in vatFactors) {
                if (!alreadyAdded.Contains(vatFactor) && vatFactor.IsSelectableVatFactor()) {
                    alreadyAdded.Add(vatFactor);
                    this.vatFactorComboBox.Properties.Items.Add((vatFactor * 100).Round() + " %");
                }
            }
            this.vatFactorComboBox.SelectedIndex = selectedIndex;
        }
        public override void DoUpdateUI(UpdateUIInformation information) {
            // Skips updates in the designer, while the application is exiting, or when the
            // controller declines this information.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);
            }
        }

        public override void InitiallyFillLists() {
            base.InitiallyFillLists();

            // Item order matters: index 0 means Amount and index 1 means Percentage, and both fill
            // methods depend on this mapping.
            this.amountKindControl.Properties.Items.Add(new MyTuple<string, ShopAmountMode>(_model.LegalEntity.CurrencyCode, ShopAmountMode.Amount));
            this.amountKindControl.Properties.Items.Add(new MyTuple<string, ShopAmountMode>("%", ShopAmountMode.Percentage));

            adjustVatFactorComboBox();
        }

        public override void FillItemToControls() {
            base.FillItemToControls();

            this.amountControl.Value = _model.Amount;
            this.amountKindControl.SelectedIndex = _model.AmountMode == ShopAmountMode.Amount ? 0 : 1;
            // The VAT rate is stored as a position in the combo list, not as a rate value.
            this.vatFactorComboBox.SelectedIndex = _model.VatFactorToUse;
            this.stripeApiKeyTextBox.Text = _model.StripeApiKey;
            this.stripePublicApiKeyTextBox.Text = _model.StripePublicApiKey;

            PerformUpdateUI(null);
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();
            // The type is always forced to Stripe credit card, and the display name comes from
            // that enum's description.
            _model.Type = ShopPaymentMethod.CreditCardStripe;
            _model.Name = _model.Type.GetEnumDescription(true);
            _model.Amount = this.amountControl.Value;
            _model.AmountMode = this.amountKindControl.SelectedIndex == 0 ? ShopAmountMode.Amount : ShopAmountMode.Percentage;
            _model.VatFactorToUse = this.vatFactorComboBox.SelectedIndex;
            _model.StripeApiKey = this.stripeApiKeyTextBox.Text.Trim();
            _model.StripePublicApiKey = this.stripePublicApiKeyTextBox.Text.Trim();
            // Validation runs on the values just written, so a key made only of spaces fails here
            // after trimming.
            ValidateItem();
        }

        public override void ValidateItem() {
            base.ValidateItem();

            if (string.IsNullOrWhiteSpace(_model.StripePublicApiKey) || string.IsNullOrWhiteSpace(_model.StripeApiKey)) {
                throw new ValidationException("Stripe-Informationen müssen angegeben werden.", this.stripePublicApiKeyTextBox);
            }
        }

        private void amountControl_EditValueChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }

        private void amountKindControl_SelectedIndexChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }

        private void stripePublicApiKeyTextBox_EditValueChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }

        private void stripeApiKeyTextBox_EditValueChanged(object sender, EventArgs e) {
            notifyNeedUpdateUI();
        }

        private void myInfoSmallPictureBox1_Click(object sender, EventArgs e) {
            // Opens the online help topic for this payment method.
            MainHost.Instance.ExecuteOnlineCommand("help-onlineshop-paymentmethod-creditcard-stripe", null);
        }
    }
}
