/*
 * Edits the invoice payment method's settings on a ShopPaymentMethodModel. These are a fee given
 * either as an amount in the legal entity's currency or as a percentage, a VAT rate chosen from
 * the legal entity's rates, the days until payment is due, and the bank details printed on the
 * invoice. Initialize must hand over the model first, since every fill and validation step reads
 * it. InitiallyFillLists then builds both combo lists, FillItemToControls copies the model into
 * the controls, and FillControlsToItem writes them back and validates. Edits to the fee, its mode,
 * the due days and the bank fields refresh the UI so CanStore is read again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Articles;
using NorvoFen.Main.Shop.Validation;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using EltaTor.Common.Collections;

namespace NorvoFen.Main.Shop.PaymentMethods.ViaInvoice
{
	public class ShopPaymentMethodViaInvoiceCoreEditControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Held by reference, so FillControlsToItem writes into the same object the caller passed
		/// to Initialize.
		/// </summary>
		private ShopPaymentMethodModel _model;

		public ShopPaymentMethodViaInvoiceCoreEditControl()
		{
			InitializeComponent();
		}

		public void Initialize(ShopPaymentMethodModel model)
		{
			_model = model;
		}

		/// <summary>
		/// Only the amount, amount kind, VAT, due days and the three bank controls carry data; the
		/// rest are labels, a separator line and a help icon.
		/// </summary>
		private MySpinEdit amountControl;
		private MyComboBoxEdit amountKindControl;
		private MyLabelControl myLabelControl1;
		private MyComboBoxEdit vatFactorComboBox;
		private MyLabelControl myLabelControl11;
		private MyLabelControl myLabelControl13;
		private MyTextEdit invoiceBicTextEdit;
		private MyLabelControl myLabelControl14;
		private MyTextEdit invoiceIbanTextEdit;
		private MyLabelControl invoiceDueDaysLabel1;
		private MyLabelControl myLabelControl15;
		private MyTextEdit invoiceBankNameTextEdit;
		private MySpinEdit invoiceDueDaysControl;
		private MyLabelControl invoiceDueDaysLabel2;
		private LineUserControl separatorLine;
		private MyLabelBoldControl myLabelBoldControl1;
		private MyLabelBoldControl myLabelBoldControl2;
		private MyLabelSmallControl myLabelControl3;
		private MySimpleSvgPictureControl mySimpleSvgPictureControl2;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Checks only that the fields are not blank. The IBAN and BIC format checks happen in
		/// ValidateItem.
		/// </summary>
		public bool CanStore => !string.IsNullOrWhiteSpace(invoiceIbanTextEdit.Text) && !string.IsNullOrWhiteSpace(invoiceBicTextEdit.Text) && !string.IsNullOrWhiteSpace(invoiceBankNameTextEdit.Text);

		/// <summary>
		/// Marks the UI as stale and then refreshes it at once, so CanStore is read again after
		/// each edit.
		/// </summary>
		private void notifyNeedUpdateUI()
		{
			NotifyNeedUpdateUI();
			PerformUpdateUI(null);
		}

		private void adjustVatFactorComboBox()
		{
			// Without a legal entity there are no rates to offer, and the list keeps its old
			// items.
			if (_model.LegalEntity == null) return;

			var selIndex = vatFactorComboBox.SelectedIndex;

			vatFactorComboBox.Properties.Items.Clear();
			var factors = _model.LegalEntity.GetVatFactors();
			// Decimal equality ignores trailing zeros, so 0.19 and 0.190 count as one rate here
			// and only the first one is listed.
			var filled = new HashSet<decimal>();
			foreach (var factor in factors)
			{
				// Skips duplicate rates and rates that are not selectable. The model stores the
				// combo index, so the list order must stay the same between loading and saving.
				if (!filled.Contains(factor) && ShopLegalEntityModelExtensions.IsSelectableVatFactor(factor))
				{
					filled.Add(factor);
					// A factor is shown as a percentage, for example 0.19 becomes "19 %".
					vatFactorComboBox.Properties.Items.Add(RoundingHelper.Round(factor*100)+" %");
				}
			}

			// Restores the previous position after the list is rebuilt. The index points into the
			// de-duplicated, filtered list, so it only matches the old entry if that list kept the
			// same order.
			vatFactorComboBox.SelectedIndex = selIndex;
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// No refresh runs in the designer or while the application is shutting down.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
			{
				// Even outside the designer, the base refresh runs only when the controller
				// accepts this update information.
				if (UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);
				}
			}
		}


		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// This reads the currency code from the legal entity with no null check, unlike
			// adjustVatFactorComboBox.
			amountKindControl.Properties.Items.Add(new MyTuple<string, ShopAmountMode>(_model.LegalEntity.CurrencyCode, ShopAmountMode.Amount));
			// Each item pairs display text with a mode, but the fill methods use only the item's
			// index and never read the tuple's mode.
			amountKindControl.Properties.Items.Add(new MyTuple<string, ShopAmountMode>("%", ShopAmountMode.Percentage));

			// The VAT list is built here so that FillItemToControls can select the stored index in
			// it.
			adjustVatFactorComboBox();
		}

		public override void FillItemToControls()
		{
			base.FillItemToControls();
			amountControl.Value = _model.Amount;
			// Index 0 is the currency entry and index 1 is the percent entry, in the order
			// InitiallyFillLists adds them. Any mode other than currency shows as percent.
			amountKindControl.SelectedIndex = (_model.AmountMode == ShopAmountMode.Amount) ? 0 : 1;
			// The stored value is a list index, not a rate, so this depends on the VAT list
			// already being filled.
			vatFactorComboBox.SelectedIndex = _model.VatFactorToUse;
			// The stored strings go into the text boxes as they are; trimming happens only when
			// saving.
			invoiceIbanTextEdit.Text = _model.InvoiceIban;
			invoiceBicTextEdit.Text = _model.InvoiceBic;
			invoiceBankNameTextEdit.Text = _model.InvoiceBankName;
			invoiceDueDaysControl.Value = _model.InvoiceDueDays;

			// One refresh after all values are set, so CanStore and the rest of the UI match the
			// loaded bank fields.
			PerformUpdateUI(null);
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
			// The type is set to Invoice on every save, and the name comes from that enum member's
			// description, so neither can be edited in this panel.
			_model.Type = ShopPaymentMethod.Invoice;
			_model.Name = EltaTor.Tools.Text.StringHelper.GetEnumDescription(_model.Type, true);
			_model.Amount = amountControl.Value;
			// Any index other than 0, including -1 when nothing is selected, is saved as a
			// percentage.
			_model.AmountMode = (amountKindControl.SelectedIndex == 0) ? ShopAmountMode.Amount : ShopAmountMode.Percentage;
			// This is a list index, not a rate, and it is -1 when no VAT entry is selected.
			_model.VatFactorToUse = vatFactorComboBox.SelectedIndex;
			// Values are trimmed before saving, so ValidateItem checks the same text that is
			// stored.
			_model.InvoiceIban = invoiceIbanTextEdit.Text.Trim();
			_model.InvoiceBic = invoiceBicTextEdit.Text.Trim();
			_model.InvoiceBankName = invoiceBankNameTextEdit.Text.Trim();
			// The spin edit accepts only whole numbers from 1 to 365, so the cast keeps the value
			// unchanged.
			_model.InvoiceDueDays = (int)invoiceDueDaysControl.Value;

			// Runs after all fields are copied, so an invalid entry throws after the model has
			// already been changed.
			ValidateItem();
		}

		/// <summary>
		/// Checks the model rather than the controls, so it sees the trimmed values. The first
		/// failing check throws, so an empty BIC together with a bad IBAN reports only the
		/// missing-field message.
		/// </summary>
		public override void ValidateItem()
		{
			base.ValidateItem();

			// The missing-field message is tied to the IBAN box even when the BIC or bank name is
			// the empty field.
			if (string.IsNullOrWhiteSpace(_model.InvoiceIban) || string.IsNullOrWhiteSpace(_model.InvoiceBic) || string.IsNullOrWhiteSpace(_model.InvoiceBankName))
				throw new ValidationException("Rechnungs-Informationen müssen angegeben werden.", invoiceIbanTextEdit);

			// The IBAN is checked before the BIC, so if both are malformed only the IBAN error is
			// raised, tied to the IBAN box.
			if (!IbanValidationHelper.IsIbanValid(_model.InvoiceIban))
				throw new ValidationException("IBAN in Rechnungs-Informationen ist ungültig.", invoiceIbanTextEdit);

			if (!IbanValidationHelper.IsBicValid(_model.InvoiceBic))
				throw new ValidationException("BIC in Rechnungs-Informationen ist ungültig.", invoiceBicTextEdit);
		}

		/// <summary>
		/// InitializeComponent also attaches this handler to the due days spin edit, so changing
		/// the payment term refreshes the UI as well.
		/// </summary>
		private void amountControl_EditValueChanged(object sender, System.EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void amountKindControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		/// <summary>
		/// Refreshing on every change in the three bank boxes keeps CanStore in step with what is
		/// typed.
		/// </summary>
		private void invoiceIbanTextEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void invoiceBicTextEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void invoiceBankNameTextEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and the base call
			// alone disposes the child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopPaymentMethodViaInvoiceCoreEditControl));
			this.amountControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.amountKindControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.vatFactorComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			this.myLabelControl11 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.invoiceDueDaysLabel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl15 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.invoiceBankNameTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.myLabelControl13 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.invoiceDueDaysControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			this.invoiceBicTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.invoiceDueDaysLabel2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl14 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			this.invoiceIbanTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
			this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			this.myLabelBoldControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
			this.myLabelBoldControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
			this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
			this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
			((System.ComponentModel.ISupportInitialize)(this.amountControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceDueDaysControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceDueDaysControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// amountControl
			// 
			this.amountControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.amountControl.Location = new System.Drawing.Point(24, 92);
			this.amountControl.Name = "amountControl";
			this.amountControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.amountControl.Properties.Appearance.Options.UseFont = true;
			this.amountControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.amountControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.amountControl.Properties.AutoHeight = false;
			this.amountControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.amountControl.Size = new System.Drawing.Size(87, 30);
			this.amountControl.TabIndex = 2;
			this.amountControl.EditValueChanged += new System.EventHandler(this.amountControl_EditValueChanged);
			// 
			// amountKindControl
			// 
			this.amountKindControl.CueText = null;
			this.amountKindControl.DisplayMember = null;
			this.amountKindControl.Location = new System.Drawing.Point(115, 92);
			this.amountKindControl.Name = "amountKindControl";
			this.amountKindControl.Properties.AllowFocused = false;
			this.amountKindControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.amountKindControl.Properties.Appearance.Options.UseFont = true;
			this.amountKindControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.amountKindControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.amountKindControl.Properties.AutoHeight = false;
			this.amountKindControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.amountKindControl.Properties.DropDownRows = 20;
			this.amountKindControl.Properties.NullValuePrompt = null;
			this.amountKindControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.amountKindControl.Size = new System.Drawing.Size(70, 30);
			this.amountKindControl.TabIndex = 3;
			this.amountKindControl.SelectedIndexChanged += new System.EventHandler(this.amountKindControl_SelectedIndexChanged);
			// 
			// myLabelControl1
			// 
			this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Appearance.Options.UseForeColor = true;
			this.myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl1.IsGrayed = false;
			this.myLabelControl1.Location = new System.Drawing.Point(24, 70);
			this.myLabelControl1.Name = "myLabelControl1";
			this.myLabelControl1.Size = new System.Drawing.Size(46, 19);
			this.myLabelControl1.TabIndex = 1;
			this.myLabelControl1.Text = "Gebühr";
			// 
			// vatFactorComboBox
			// 
			this.vatFactorComboBox.CueText = null;
			this.vatFactorComboBox.DisplayMember = null;
			this.vatFactorComboBox.Location = new System.Drawing.Point(226, 92);
			this.vatFactorComboBox.Name = "vatFactorComboBox";
			this.vatFactorComboBox.Properties.AllowFocused = false;
			this.vatFactorComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.vatFactorComboBox.Properties.Appearance.Options.UseFont = true;
			this.vatFactorComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.vatFactorComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.vatFactorComboBox.Properties.AutoHeight = false;
			this.vatFactorComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatFactorComboBox.Properties.DropDownRows = 20;
			this.vatFactorComboBox.Properties.NullValuePrompt = null;
			this.vatFactorComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.vatFactorComboBox.Size = new System.Drawing.Size(88, 30);
			this.vatFactorComboBox.TabIndex = 5;
			// 
			// myLabelControl11
			// 
			this.myLabelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl11.Appearance.Options.UseFont = true;
			this.myLabelControl11.Appearance.Options.UseForeColor = true;
			this.myLabelControl11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl11.IsGrayed = false;
			this.myLabelControl11.Location = new System.Drawing.Point(224, 70);
			this.myLabelControl11.Name = "myLabelControl11";
			this.myLabelControl11.Size = new System.Drawing.Size(69, 19);
			this.myLabelControl11.TabIndex = 4;
			this.myLabelControl11.Text = "MwSt.-Satz";
			// 
			// invoiceDueDaysLabel1
			// 
			this.invoiceDueDaysLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.invoiceDueDaysLabel1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.invoiceDueDaysLabel1.Appearance.Options.UseFont = true;
			this.invoiceDueDaysLabel1.Appearance.Options.UseForeColor = true;
			this.invoiceDueDaysLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.invoiceDueDaysLabel1.IsGrayed = false;
			this.invoiceDueDaysLabel1.Location = new System.Drawing.Point(24, 141);
			this.invoiceDueDaysLabel1.Name = "invoiceDueDaysLabel1";
			this.invoiceDueDaysLabel1.Size = new System.Drawing.Size(75, 19);
			this.invoiceDueDaysLabel1.TabIndex = 6;
			this.invoiceDueDaysLabel1.Text = "Zahlungsziel";
			// 
			// myLabelControl15
			// 
			this.myLabelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl15.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl15.Appearance.Options.UseFont = true;
			this.myLabelControl15.Appearance.Options.UseForeColor = true;
			this.myLabelControl15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl15.IsGrayed = false;
			this.myLabelControl15.Location = new System.Drawing.Point(24, 419);
			this.myLabelControl15.Name = "myLabelControl15";
			this.myLabelControl15.Size = new System.Drawing.Size(30, 19);
			this.myLabelControl15.TabIndex = 14;
			this.myLabelControl15.Text = "Bank";
			// 
			// invoiceBankNameTextEdit
			// 
			this.invoiceBankNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.invoiceBankNameTextEdit.CueText = "Name Ihrer Bank";
			this.invoiceBankNameTextEdit.Location = new System.Drawing.Point(24, 441);
			this.invoiceBankNameTextEdit.Name = "invoiceBankNameTextEdit";
			this.invoiceBankNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.invoiceBankNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.invoiceBankNameTextEdit.Properties.Appearance.Options.UseFont = true;
			this.invoiceBankNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.invoiceBankNameTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.invoiceBankNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.invoiceBankNameTextEdit.Properties.AutoHeight = false;
			this.invoiceBankNameTextEdit.Properties.NullValuePrompt = null;
			this.invoiceBankNameTextEdit.Size = new System.Drawing.Size(389, 30);
			this.invoiceBankNameTextEdit.TabIndex = 15;
			this.invoiceBankNameTextEdit.EditValueChanged += new System.EventHandler(this.invoiceBankNameTextEdit_EditValueChanged);
			// 
			// myLabelControl13
			// 
			this.myLabelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl13.Appearance.Options.UseFont = true;
			this.myLabelControl13.Appearance.Options.UseForeColor = true;
			this.myLabelControl13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl13.IsGrayed = false;
			this.myLabelControl13.Location = new System.Drawing.Point(24, 357);
			this.myLabelControl13.Name = "myLabelControl13";
			this.myLabelControl13.Size = new System.Drawing.Size(21, 19);
			this.myLabelControl13.TabIndex = 12;
			this.myLabelControl13.Text = "BIC";
			// 
			// invoiceDueDaysControl
			// 
			this.invoiceDueDaysControl.EditValue = new decimal(new int[] {
            14,
            0,
            0,
            0});
			this.invoiceDueDaysControl.Location = new System.Drawing.Point(24, 163);
			this.invoiceDueDaysControl.Name = "invoiceDueDaysControl";
			this.invoiceDueDaysControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.invoiceDueDaysControl.Properties.Appearance.Options.UseFont = true;
			this.invoiceDueDaysControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.invoiceDueDaysControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.invoiceDueDaysControl.Properties.AutoHeight = false;
			this.invoiceDueDaysControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.invoiceDueDaysControl.Properties.IsFloatValue = false;
			this.invoiceDueDaysControl.Properties.Mask.EditMask = "N00";
			this.invoiceDueDaysControl.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
			this.invoiceDueDaysControl.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.invoiceDueDaysControl.Size = new System.Drawing.Size(87, 30);
			this.invoiceDueDaysControl.TabIndex = 7;
			this.invoiceDueDaysControl.EditValueChanged += new System.EventHandler(this.amountControl_EditValueChanged);
			// 
			// invoiceBicTextEdit
			// 
			this.invoiceBicTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.invoiceBicTextEdit.CueText = "BIC-Nummer Ihrer Bank";
			this.invoiceBicTextEdit.Location = new System.Drawing.Point(24, 379);
			this.invoiceBicTextEdit.Name = "invoiceBicTextEdit";
			this.invoiceBicTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.invoiceBicTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.invoiceBicTextEdit.Properties.Appearance.Options.UseFont = true;
			this.invoiceBicTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.invoiceBicTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.invoiceBicTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.invoiceBicTextEdit.Properties.AutoHeight = false;
			this.invoiceBicTextEdit.Properties.NullValuePrompt = null;
			this.invoiceBicTextEdit.Size = new System.Drawing.Size(389, 30);
			this.invoiceBicTextEdit.TabIndex = 13;
			this.invoiceBicTextEdit.EditValueChanged += new System.EventHandler(this.invoiceBicTextEdit_EditValueChanged);
			// 
			// invoiceDueDaysLabel2
			// 
			this.invoiceDueDaysLabel2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.invoiceDueDaysLabel2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.invoiceDueDaysLabel2.Appearance.Options.UseFont = true;
			this.invoiceDueDaysLabel2.Appearance.Options.UseForeColor = true;
			this.invoiceDueDaysLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.invoiceDueDaysLabel2.IsGrayed = false;
			this.invoiceDueDaysLabel2.Location = new System.Drawing.Point(117, 168);
			this.invoiceDueDaysLabel2.Name = "invoiceDueDaysLabel2";
			this.invoiceDueDaysLabel2.Size = new System.Drawing.Size(29, 19);
			this.invoiceDueDaysLabel2.TabIndex = 8;
			this.invoiceDueDaysLabel2.Text = "Tage";
			// 
			// myLabelControl14
			// 
			this.myLabelControl14.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl14.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelControl14.Appearance.Options.UseFont = true;
			this.myLabelControl14.Appearance.Options.UseForeColor = true;
			this.myLabelControl14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl14.IsGrayed = false;
			this.myLabelControl14.Location = new System.Drawing.Point(24, 295);
			this.myLabelControl14.Name = "myLabelControl14";
			this.myLabelControl14.Size = new System.Drawing.Size(31, 19);
			this.myLabelControl14.TabIndex = 10;
			this.myLabelControl14.Text = "IBAN";
			// 
			// invoiceIbanTextEdit
			// 
			this.invoiceIbanTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.invoiceIbanTextEdit.CueText = "IBAN-Nummer Ihres Kontos";
			this.invoiceIbanTextEdit.Location = new System.Drawing.Point(24, 317);
			this.invoiceIbanTextEdit.Name = "invoiceIbanTextEdit";
			this.invoiceIbanTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.invoiceIbanTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.invoiceIbanTextEdit.Properties.Appearance.Options.UseFont = true;
			this.invoiceIbanTextEdit.Properties.Appearance.Options.UseForeColor = true;
			this.invoiceIbanTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			this.invoiceIbanTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.invoiceIbanTextEdit.Properties.AutoHeight = false;
			this.invoiceIbanTextEdit.Properties.NullValuePrompt = null;
			this.invoiceIbanTextEdit.Size = new System.Drawing.Size(389, 30);
			this.invoiceIbanTextEdit.TabIndex = 11;
			this.invoiceIbanTextEdit.EditValueChanged += new System.EventHandler(this.invoiceIbanTextEdit_EditValueChanged);
			// 
			// separatorLine
			// 
			this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.separatorLine.Location = new System.Drawing.Point(-71, 227);
			this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
			this.separatorLine.Name = "separatorLine";
			this.separatorLine.Size = new System.Drawing.Size(581, 1);
			this.separatorLine.TabIndex = 18;
			// 
			// myLabelBoldControl1
			// 
			this.myLabelBoldControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelBoldControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelBoldControl1.Appearance.Options.UseFont = true;
			this.myLabelBoldControl1.Appearance.Options.UseForeColor = true;
			this.myLabelBoldControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelBoldControl1.IsGrayed = false;
			this.myLabelBoldControl1.Location = new System.Drawing.Point(24, 253);
			this.myLabelBoldControl1.Name = "myLabelBoldControl1";
			this.myLabelBoldControl1.Size = new System.Drawing.Size(140, 19);
			this.myLabelBoldControl1.TabIndex = 9;
			this.myLabelBoldControl1.Text = "Ihre Bankverbindung";
			// 
			// myLabelBoldControl2
			// 
			this.myLabelBoldControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelBoldControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
			this.myLabelBoldControl2.Appearance.Options.UseFont = true;
			this.myLabelBoldControl2.Appearance.Options.UseForeColor = true;
			this.myLabelBoldControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelBoldControl2.IsGrayed = false;
			this.myLabelBoldControl2.Location = new System.Drawing.Point(24, 27);
			this.myLabelBoldControl2.Name = "myLabelBoldControl2";
			this.myLabelBoldControl2.Size = new System.Drawing.Size(148, 19);
			this.myLabelBoldControl2.TabIndex = 0;
			this.myLabelBoldControl2.Text = "Zahlung auf Rechnung";
			// 
			// myLabelControl3
			// 
			this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.myLabelControl3.Appearance.Options.UseFont = true;
			this.myLabelControl3.Appearance.Options.UseForeColor = true;
			this.myLabelControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.myLabelControl3.IsGrayed = false;
			this.myLabelControl3.Location = new System.Drawing.Point(24, 495);
			this.myLabelControl3.Name = "myLabelControl3";
			this.myLabelControl3.Size = new System.Drawing.Size(284, 13);
			this.myLabelControl3.TabIndex = 16;
			this.myLabelControl3.Text = "Die Bankdaten werden auf der Rechnung ausgegeben.";
			// 
			// mySimpleSvgPictureControl2
			// 
			this.mySimpleSvgPictureControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
			this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(397, 256);
			this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
			this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
			this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
			this.mySimpleSvgPictureControl2.TabIndex = 95;
			this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
			this.mySimpleSvgPictureControl2.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
			// 
			// ShopPaymentMethodViaInvoiceCoreEditControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.mySimpleSvgPictureControl2);
			this.Controls.Add(this.myLabelControl3);
			this.Controls.Add(this.separatorLine);
			this.Controls.Add(this.myLabelBoldControl2);
			this.Controls.Add(this.myLabelBoldControl1);
			this.Controls.Add(this.invoiceDueDaysLabel1);
			this.Controls.Add(this.vatFactorComboBox);
			this.Controls.Add(this.myLabelControl15);
			this.Controls.Add(this.myLabelControl11);
			this.Controls.Add(this.invoiceBankNameTextEdit);
			this.Controls.Add(this.amountControl);
			this.Controls.Add(this.myLabelControl13);
			this.Controls.Add(this.amountKindControl);
			this.Controls.Add(this.invoiceDueDaysControl);
			this.Controls.Add(this.myLabelControl1);
			this.Controls.Add(this.invoiceBicTextEdit);
			this.Controls.Add(this.invoiceDueDaysLabel2);
			this.Controls.Add(this.myLabelControl14);
			this.Controls.Add(this.invoiceIbanTextEdit);
			this.Name = "ShopPaymentMethodViaInvoiceCoreEditControl";
			this.Padding = new System.Windows.Forms.Padding(24);
			this.Size = new System.Drawing.Size(437, 532);
			((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amountControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBankNameTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceDueDaysControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceDueDaysControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceBicTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceIbanTextEdit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private void myInfoSmallPictureBox1_Click(object sender, System.EventArgs e)
		{
			// Runs when the info icon beside the bank heading is clicked and asks the host to run
			// the online help command for this payment method.
			MainHost.Instance.ExecuteOnlineCommand("help-onlineshop-paymentmethod-invoice", null);
		}
	}
}
