/*
 * Edits the core settings of a ShopEnrichedSettingsModel. Initialize stores the model and fills
 * the PDF-invoice combo, so it must run before either Fill method. FillItemToControls copies the
 * model's CoreModel values into the editors, and FillControlsToItem copies trimmed editor values
 * back and then validates. Every editor change handler calls notifyNeedUpdateUI, which requests a
 * UI update and runs it at once, and DoUpdateUI filters those updates.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using EltaTor.Tools.Text;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;

namespace NorvoFen.Main.Shop.Settings
{
    public partial class ShopSettingsMainCoreEditControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Stays null until Initialize runs, and both Fill methods dereference it.
        /// </summary>
        ShopEnrichedSettingsModel _model;

        public ShopSettingsMainCoreEditControl()
        {
            this.InitializeComponent();
        }

        public void Initialize(ShopEnrichedSettingsModel model)
        {
            _model = model;


            // Each call to Initialize appends both entries again. The Key strings are what
            // FillControlsToItem stores, and the Value strings are the text shown in the combo.
            this.pdfInvoiceControl.Properties.Items.Add(new ShopOptionValueDropDownValue { Key = "manual-backend", Value = "Manuell per Backend versenden" });
            this.pdfInvoiceControl.Properties.Items.Add(new ShopOptionValueDropDownValue { Key = "auto-attachment", Value = "Automatisch als Anlage in Bestellbestätigung versenden" });
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _model.CoreModel.ShopName = this.nameTextBox.Text.Trim();
            _model.CoreModel.OwnerPostalAddressSingleLine = this.addressSingleLineControl.Text.Trim();
            _model.CoreModel.OwnerPostalAddressMultiLine = this.addressMultiLineControl.Text.Trim();
            _model.CoreModel.EMailAddress = this.shopEMailAddressControl.Text.Trim();
            // The trimmed password is stored only as the result of StringHelper.EncryptString, and
            // FillItemToControls passes the stored value back through DecryptString.
            _model.CoreModel.BackendPassword = StringHelper.EncryptString(this.shopPasswordTextBox.Text.Trim());
            _model.CoreModel.ShopPdfInvoice = ShopSettingsViewHelper.GetSelectedValue(this.pdfInvoiceControl);
            // The explicit decimal-to-int cast drops any fraction and throws OverflowException
            // outside the int range. The designer sets IsFloatValue to false and the mask to N00.
            _model.CoreModel.ShopInvoiceNumberOffset = (int)this.invoiceNumberOffsetControl.Value;
            // A null ControlValue passes through as null, but any value that is not a string
            // throws InvalidCastException.
            _model.CoreModel.ShopInvoiceLogoImage = (string)this.invoiceLogoControl.ControlValue;

            this.ValidateItem();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            this.nameTextBox.Text = _model.CoreModel.ShopName;
            this.addressSingleLineControl.Text = _model.CoreModel.OwnerPostalAddressSingleLine;
            this.addressMultiLineControl.Text = _model.CoreModel.OwnerPostalAddressMultiLine;
            this.shopEMailAddressControl.Text=_model.CoreModel.EMailAddress;
            this.shopPasswordTextBox.Text = StringHelper.DecryptString(_model.CoreModel.BackendPassword,false);
            // The third argument is the key of the first entry that Initialize adds.
            ShopSettingsViewHelper.SetSelectedValue(this.pdfInvoiceControl, _model.CoreModel.ShopPdfInvoice, "manual-backend");
            this.invoiceNumberOffsetControl.Value=_model.CoreModel.ShopInvoiceNumberOffset;
            this.invoiceLogoControl.ControlValue = _model.CoreModel.ShopInvoiceLogoImage;
        }

        public override void ValidateItem()
        {
            base.ValidateItem();
        }

        /// <summary>
        /// Reads the editors, not the model, so it reflects unsaved input. Whitespace counts as
        /// empty, so a name of "   " returns false. The address and offset fields are not checked.
        /// </summary>
        public bool CanStore
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this.nameTextBox.Text)) return false;
                if (!StringHelper.IsValidEMailAddress(this.shopEMailAddressControl.Text)) return false;
                if (String.IsNullOrWhiteSpace(this.shopPasswordTextBox.Text)) return false;
                return true;
            }
        }

        /// <summary>
        /// Passes null as the information, which DoUpdateUI hands to UuiController.ShouldProcess.
        /// </summary>
        void notifyNeedUpdateUI()
        {
            this.NotifyNeedUpdateUI();
            this.PerformUpdateUI(null);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Returns before the controller filter is consulted, both in the designer and while
            // the application is exiting.
            if (DesignModeHelper.IsDesignMode) return;
            if (NorvoFen.Main.AppHost.MainHost.Instance.IsExiting) return;

            if (!this.UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);
        }



        /// <summary>
        /// This handler and all the ones below only trigger notifyNeedUpdateUI. None of them writes
        /// to the model.
        /// </summary>
        void nameTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        void addressSingleLineControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        void addressMultiLineControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        void shopEMailAddressControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        void shopPasswordTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        void pdfInvoiceControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        void invoiceNumberOffsetControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        void invoiceLogoControl_ModifyChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }
        

    }
}
