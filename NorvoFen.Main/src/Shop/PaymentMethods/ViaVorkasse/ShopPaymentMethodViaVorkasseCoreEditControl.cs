/*
 * Edits one payment-method model through this panel. Initialize stores the model, and
 * InitiallyFillLists then builds the fee-unit and VAT-rate lists from the model's legal entity.
 * FillItemToControls copies the model into the editors, and FillControlsToItem writes them back,
 * trims the bank fields and validates. Each value-changed handler requests and runs a UI update,
 * and CanStore reports whether all three bank fields are non-blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Articles;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using EltaTor.Common.Collections;
using EltaTor.Tools.Text;

namespace NorvoFen.Main.Shop.PaymentMethods.ViaVorkasse
{
    public partial class ShopPaymentMethodViaVorkasseCoreEditControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Stays null until Initialize runs, and InitiallyFillLists, the Fill methods and
        /// ValidateItem all dereference it, so Initialize must be called before any of them.
        /// </summary>
        ShopPaymentMethodModel _model;

        #region Constructor

        public ShopPaymentMethodViaVorkasseCoreEditControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
            }
        }

        #endregion

        #region Initialization

        public void Initialize(ShopPaymentMethodModel model)
        {
            _model = model;
        }

        #endregion

        #region Store

        /// <summary>
        /// Reads the live editor texts rather than the model, so it can turn true before
        /// FillControlsToItem runs; whitespace-only text counts as empty, the same test
        /// ValidateItem applies.
        /// </summary>
        public bool CanStore
        {
            get
            {
                return !string.IsNullOrWhiteSpace(invoiceIbanTextEdit.Text) &&
                       !string.IsNullOrWhiteSpace(invoiceBicTextEdit.Text) &&
                       !string.IsNullOrWhiteSpace(invoiceBankNameTextEdit.Text);
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// Marks the UI as stale and processes the update at once, so state that depends on
        /// CanStore refreshes on every edit.
        /// </summary>
        void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI();
        }

        /// <summary>
        /// With no legal entity it returns early, leaving the existing items in place.
        /// </summary>
        void adjustVatFactorComboBox()
        {
            if (_model.LegalEntity == null) return;

            int selectedIndex = vatFactorComboBox.SelectedIndex;

            vatFactorComboBox.Properties.Items.Clear();

            decimal[] factors = _model.LegalEntity.GetVatFactors();
            // Skips duplicate rates; for factors {0.19, 0.07, 0.19}, both selectable, the list
            // gets two items, 0.19 × 100 and 0.07 × 100 rounded, each followed by " %".
            HashSet<decimal> done = new HashSet<decimal>();

            foreach (decimal vatFactor in factors)
            {
                if (!done.Contains(vatFactor) && vatFactor.IsSelectableVatFactor())
                {
                    done.Add(vatFactor);

                    vatFactorComboBox.Properties.Items.Add(RoundingHelper.Round(vatFactor * 100) + " %");
                }
            }

            // Restores the old selection by position, not by rate, so a rebuilt list with a
            // different order selects a different rate; -1 leaves nothing selected.
            vatFactorComboBox.SelectedIndex = selectedIndex;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer, while the application is exiting, or when the
            // controller declines this request.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        #endregion

        #region Fill

        #region Lists

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The order is load-bearing: index 0 means an amount in the entity's currency and
            // index 1 means a percentage, and both Fill methods map AmountMode by these indexes.
            amountKindControl.Properties.Items.Add(new MyTuple<string, ShopAmountMode>(_model.LegalEntity.CurrencyCode, ShopAmountMode.Amount));
            amountKindControl.Properties.Items.Add(new MyTuple<string, ShopAmountMode>("%", ShopAmountMode.Percentage));

            adjustVatFactorComboBox();
        }

        #endregion

        #region Data

        #region Show

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            amountControl.Value = _model.Amount;
            amountKindControl.SelectedIndex = _model.AmountMode == ShopAmountMode.Amount ? 0 : 1;

            // VatFactorToUse is an index into the list built by adjustVatFactorComboBox, so it
            // only stays meaningful while that list keeps the same order.
            vatFactorComboBox.SelectedIndex = _model.VatFactorToUse;
            
            invoiceIbanTextEdit.Text = _model.InvoiceIban;
            invoiceBicTextEdit.Text = _model.InvoiceBic;
            invoiceBankNameTextEdit.Text = _model.InvoiceBankName;

            PerformUpdateUI();
        }

        #endregion

        #region Save

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Type and Name are overwritten on every save, and Name comes from the enum's
            // description.
            _model.Type = ShopPaymentMethod.PaymentInvoice;
            _model.Name = StringHelper.GetEnumDescription(_model.Type, true);

            _model.Amount = amountControl.Value;
            _model.AmountMode = amountKindControl.SelectedIndex == 0 ? ShopAmountMode.Amount : ShopAmountMode.Percentage;

            _model.VatFactorToUse = vatFactorComboBox.SelectedIndex;

            // Trimming happens before ValidateItem, so surrounding spaces are neither stored nor
            // able to hide an empty value.
            _model.InvoiceIban = invoiceIbanTextEdit.Text.Trim();
            _model.InvoiceBic = invoiceBicTextEdit.Text.Trim();
            _model.InvoiceBankName = invoiceBankNameTextEdit.Text.Trim();
            
            ValidateItem();
        }

        #endregion

        #endregion

        #region Validate

        public override void ValidateItem()
        {
            base.ValidateItem();

            if (string.IsNullOrWhiteSpace(_model.InvoiceIban) || string.IsNullOrWhiteSpace(_model.InvoiceBic) ||
                string.IsNullOrWhiteSpace(_model.InvoiceBankName))
            {
                // The error always points at the IBAN editor, even when only the BIC or bank name
                // is missing.
                throw new ValidationException("Vorkasse-Informationen müssen angegeben werden.",invoiceIbanTextEdit);
            }
        }

        #endregion

        #endregion

        #region Events

        #region Data

        private void amountControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void amountKindControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void invoiceIbanTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void invoiceBicTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void invoiceBankNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
        {
            // The info icon opens the online help topic for this payment method.
            MainHost.Instance.ExecuteOnlineCommand("help-onlineshop-paymentmethod-vorkasse");
        }

        #endregion

        #endregion
    }
}
