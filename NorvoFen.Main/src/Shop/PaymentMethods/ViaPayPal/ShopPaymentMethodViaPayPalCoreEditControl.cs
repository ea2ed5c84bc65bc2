/*
 * Edits a PayPal payment method model: a fee given either as a currency amount or as a percentage,
 * a VAT rate chosen from the legal entity's rates, and three PayPal API credentials. The host
 * calls Initialize first, because InitiallyFillLists, the fill methods and ValidateItem all read
 * _model. InitiallyFillLists builds the fee-kind and VAT lists, FillItemToControls copies the
 * model into the editors, and FillControlsToItem writes the editor values back and then validates
 * them. Edits to the fee, fee kind and credentials go through notifyNeedUpdateUI, and DoUpdateUI
 * decides whether a refresh actually runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common.Collections;
using EltaTor.Tools.Text;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Articles;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;

namespace NorvoFen.Main.Shop.PaymentMethods.ViaPayPal;

public class ShopPaymentMethodViaPayPalCoreEditControl : ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
{
    /// <summary>
    /// The model being edited. It is set only by Initialize and is read and overwritten in place by
    /// the fill, store and validate methods.
    /// </summary>
    private ShopPaymentMethodModel _model;

    public ShopPaymentMethodViaPayPalCoreEditControl()
    {
        InitializeComponent();
        if (!DesignModeHelper.IsDesignMode)
        {
        }
    }

    /// <summary>
    /// Keeps the given model, so FillControlsToItem later writes into this same model.
    /// </summary>
    public void Initialize(ShopPaymentMethodModel model)
    {
        _model = model;
    }

    /// <summary>
    /// True only when all three PayPal credentials contain non-whitespace text.
    /// </summary>
    public bool CanStore
    {
        get
        {
            // Compares the raw text, so whitespace-only input counts as empty; this matches
            // ValidateItem, which checks the trimmed stored values.
            return !string.IsNullOrWhiteSpace(payPalApiPasswordTextBox.Text)
                && !string.IsNullOrWhiteSpace(payPalApiUserNameTextBox.Text)
                && !string.IsNullOrWhiteSpace(payPalSignatureTextBox.Text)
            ;
        }
    }

    /// <summary>
    /// Notifies the host and then refreshes this control at once, so enabled states follow every
    /// edit.
    /// </summary>
    private void notifyNeedUpdateUI()
    {
        // Tells the host first and then refreshes this control, so both react to the same edit.
        NotifyNeedUpdateUI();
        PerformUpdateUI(null);
    }

    /// <summary>
    /// Rebuilds the VAT list from the legal entity's current rates and tries to keep the previous
    /// selection by position.
    /// </summary>
    private void adjustVatFactorComboBox()
    {
        if (_model.LegalEntity == null)
            return;

        // The previous index is restored after refilling, so the list must keep its order between
        // calls; if the new list is shorter, the old index may no longer point to a valid entry.
        int saveSelectedIndex = vatFactorComboBox.SelectedIndex;

        vatFactorComboBox.Properties.Items.Clear();
        var vatFactors = _model.LegalEntity.GetVatFactors();
        var set = new HashSet<decimal>();

        foreach (var vatFactor in vatFactors)
        {
            // Each rate is shown once and only if it is selectable, so the combo index counts
            // distinct selectable rates, not positions in GetVatFactors.
            if (!set.Contains(vatFactor) && vatFactor.IsSelectableVatFactor())
            {
                set.Add(vatFactor);
                // The factor is a fraction, shown as a percentage, e.g. 0.19 becomes "19 %".
                vatFactorComboBox.Properties.Items.Add(RoundingHelper.Round((vatFactor * 100)) + " %");
            }
        }

        // Example: if GetVatFactors returns 0.19, 0.07, 0.19 and all of them pass
        // IsSelectableVatFactor, the list is "19 %", "7 %", and a saved index of 1 selects 7 %.
        vatFactorComboBox.SelectedIndex = saveSelectedIndex;
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
        // Skips refreshing in the designer and during application exit, and when the controller
        // filters out the request.
        if (
             !DesignModeHelper.IsDesignMode
             && !AppHost.MainHost.Instance.IsExiting 
             && UuiController.ShouldProcess(information)
            )
            base.DoUpdateUI(information);
    }

    public override void InitiallyFillLists()
    {
        // The base lists are filled first, then this control adds the two fee kinds and the VAT
        // rates.
        base.InitiallyFillLists();

        // This must stay the first item, because index 0 is read as ShopAmountMode.Amount when
        // filling and storing. Unlike adjustVatFactorComboBox, this does not check LegalEntity for
        // null.
        amountKindControl.Properties.Items.Add(
            new MyTuple<string, ShopAmountMode>(
                _model.LegalEntity.CurrencyCode, 
                ShopAmountMode.Amount
                )
            );

        amountKindControl.Properties.Items.Add(
            new MyTuple<string, ShopAmountMode>("%", ShopAmountMode.Percentage)
            );

        // Builds the VAT list after the fee kinds, so FillItemToControls can select a stored VAT
        // index.
        adjustVatFactorComboBox();
    }

    public override void FillItemToControls()
    {
        // Both index assignments below only point to entries once InitiallyFillLists has added
        // them.
        base.FillItemToControls();

        amountControl.Value = _model.Amount;
        // Index 0 is the fixed currency amount and index 1 is the percentage, matching the order
        // in which InitiallyFillLists adds the items; FillControlsToItem reads it back the same
        // way.
        amountKindControl.SelectedIndex = _model.AmountMode == ShopAmountMode.Amount ? 0 : 1;
        // Restores the list position saved by FillControlsToItem as-is, with no conversion back
        // from a rate.
        vatFactorComboBox.SelectedIndex = _model.VatFactorToUse;

        payPalApiUserNameTextBox.Text = _model.PayPalApiUserName;
        payPalApiPasswordTextBox.Text = _model.PayPalApiPassword;
        payPalSignatureTextBox.Text = _model.PayPalSignature;

        // A single refresh after all editors are set, so enabled states match the loaded model.
        base.PerformUpdateUI(null);
    }

    public override void FillControlsToItem()
    {
        base.FillControlsToItem();

        // The type is set before the name, because the name is built from the type's enum
        // description.
        _model.Type = ShopPaymentMethod.PayPal;
        _model.Name = StringHelper.GetEnumDescription(_model.Type, true);

        _model.Amount = amountControl.Value;
        // Any index other than 0, including -1 when nothing is selected, is stored as Percentage.
        _model.AmountMode = amountKindControl.SelectedIndex == 0 ? ShopAmountMode.Amount : ShopAmountMode.Percentage;
        // VatFactorToUse stores the index in the combo list, not the rate. It depends on the list
        // built in adjustVatFactorComboBox, with duplicates and non-selectable factors removed and
        // entries in the legal entity's order.
        _model.VatFactorToUse = vatFactorComboBox.SelectedIndex;

        // Values are trimmed before storing, so the validation below sees the same text that is
        // saved.
        _model.PayPalApiUserName = payPalApiUserNameTextBox.Text.Trim();
        _model.PayPalApiPassword = payPalApiPasswordTextBox.Text.Trim();
        _model.PayPalSignature = payPalSignatureTextBox.Text.Trim();

        // Runs after the model has already been changed, so a ValidationException leaves the model
        // holding the entered values.
        ValidateItem();
    }

    /// <summary>
    /// Checks the stored model values, not the editors, so it only reflects the input after
    /// FillControlsToItem has copied and trimmed it. The base checks run first.
    /// </summary>
    public override void ValidateItem()
    {
        base.ValidateItem();

        // The method cannot be stored without all three credentials; the error focuses the user
        // name field, even if another field is the one missing.
        if (
            string.IsNullOrWhiteSpace(_model.PayPalApiUserName) 
            || string.IsNullOrWhiteSpace(_model.PayPalApiPassword) 
            || string.IsNullOrWhiteSpace(_model.PayPalSignature)
           )
            throw new ValidationException("Zahlungsart-PayPal-Informationen müssen angegeben werden.", payPalApiUserNameTextBox);
    }

    /// <summary>
    /// vatFactorComboBox has no change handler wired in InitializeComponent, so changing the rate
    /// causes no refresh. Fee and fee-kind edits do cause one.
    /// </summary>
    private void amountControl_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    private void amountKindControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    #region General

    /// <summary>
    /// Each credential edit refreshes the UI, so anything reading CanStore sees the current text.
    /// </summary>
    private void payPalApiUserNameTextBox_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    private void payPalApiPasswordTextBox_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    private void payPalSignatureTextBox_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    #endregion General

    /// <summary>
    /// The info icon next to the account heading opens this command key through the application
    /// host.
    /// </summary>
    private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
    {
        AppHost.MainHost.Instance.ExecuteOnlineCommand("help-onlineshop-paymentmethod-paypal"); 
    }

    #region Component Designer generated code

    /// <summary>
    /// Designer-created editors and labels, created and laid out in InitializeComponent.
    /// </summary>
    private ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit amountControl;
    private ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit amountKindControl;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl10;
    private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit payPalSignatureTextBox;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl8;
    private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit payPalApiPasswordTextBox;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl9;
    private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit payPalApiUserNameTextBox;
    private ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit vatFactorComboBox;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl11;
    private ExtendedControls.Core.General.LineUserControl separatorLine;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl1;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl2;
    private ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
    /// <summary>
    /// Designer component container. It is disposed only when Dispose is called with disposing set
    /// to true.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Releases the designer components and then lets the base class dispose the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the editors, sets their appearance and positions, and wires the change and click
    /// handlers. The fee editor starts at 5 until FillItemToControls overwrites it. The BeginInit
    /// and EndInit calls wrap the property setup of the DevExpress editors, and layout stays
    /// suspended until every control has been added.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(ShopPaymentMethodViaPayPalCoreEditControl));
        this.amountControl = new ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
        this.amountKindControl = new ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
        this.myLabelControl1 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.myLabelControl10 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.payPalSignatureTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.myLabelControl8 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.payPalApiPasswordTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.myLabelControl9 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.payPalApiUserNameTextBox = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.vatFactorComboBox = new ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
        this.myLabelControl11 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.separatorLine = new ExtendedControls.Core.General.LineUserControl();
        this.myLabelBoldControl1 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
        this.myLabelBoldControl2 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
        this.mySimpleSvgPictureControl2 = new ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
        ((ISupportInitialize)(this.amountControl)).BeginInit();
        ((ISupportInitialize)(this.amountControl.Properties)).BeginInit();
        ((ISupportInitialize)(this.amountKindControl.Properties)).BeginInit();
        ((ISupportInitialize)(this.payPalSignatureTextBox)).BeginInit();
        ((ISupportInitialize)(this.payPalSignatureTextBox.Properties)).BeginInit();
        ((ISupportInitialize)(this.payPalApiPasswordTextBox)).BeginInit();
        ((ISupportInitialize)(this.payPalApiPasswordTextBox.Properties)).BeginInit();
        ((ISupportInitialize)(this.payPalApiUserNameTextBox)).BeginInit();
        ((ISupportInitialize)(this.payPalApiUserNameTextBox.Properties)).BeginInit();
        ((ISupportInitialize)(this.vatFactorComboBox.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // amountControl
        // 
        this.amountControl.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
        this.amountControl.Location = new Point(24, 90);
        this.amountControl.Name = "amountControl";
        this.amountControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.amountControl.Properties.Appearance.Options.UseFont = true;
        this.amountControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        this.amountControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.amountControl.Properties.AutoHeight = false;
        this.amountControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.amountControl.Size = new Size(87, 30);
        this.amountControl.TabIndex = 2;
        this.amountControl.EditValueChanged += new EventHandler(this.amountControl_EditValueChanged);
        // 
        // amountKindControl
        // 
        this.amountKindControl.CueText = null;
        this.amountKindControl.DisplayMember = null;
        this.amountKindControl.Location = new Point(114, 90);
        this.amountKindControl.Name = "amountKindControl";
        this.amountKindControl.Properties.AllowFocused = false;
        this.amountKindControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.amountKindControl.Properties.Appearance.Options.UseFont = true;
        this.amountKindControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        this.amountKindControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.amountKindControl.Properties.AutoHeight = false;
        this.amountKindControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.amountKindControl.Properties.DropDownRows = 20;
        this.amountKindControl.Properties.NullValuePrompt = null;
        this.amountKindControl.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.amountKindControl.Size = new Size(70, 30);
        this.amountKindControl.TabIndex = 3;
        this.amountKindControl.SelectedIndexChanged += new EventHandler(this.amountKindControl_SelectedIndexChanged);
        // 
        // myLabelControl1
        // 
        this.myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.myLabelControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.myLabelControl1.Appearance.Options.UseFont = true;
        this.myLabelControl1.Appearance.Options.UseForeColor = true;
        this.myLabelControl1.ImeMode = ImeMode.NoControl;
        this.myLabelControl1.IsGrayed = false;
        this.myLabelControl1.Location = new Point(24, 68);
        this.myLabelControl1.Name = "myLabelControl1";
        this.myLabelControl1.Size = new Size(46, 19);
        this.myLabelControl1.TabIndex = 1;
        this.myLabelControl1.Text = "Gebühr";
        // 
        // myLabelControl10
        // 
        this.myLabelControl10.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.myLabelControl10.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.myLabelControl10.Appearance.Options.UseFont = true;
        this.myLabelControl10.Appearance.Options.UseForeColor = true;
        this.myLabelControl10.ImeMode = ImeMode.NoControl;
        this.myLabelControl10.IsGrayed = false;
        this.myLabelControl10.Location = new Point(24, 343);
        this.myLabelControl10.Name = "myLabelControl10";
        this.myLabelControl10.Size = new Size(51, 19);
        this.myLabelControl10.TabIndex = 11;
        this.myLabelControl10.Text = "Signatur";
        // 
        // payPalSignatureTextBox
        // 
        this.payPalSignatureTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.payPalSignatureTextBox.CueText = null;
        this.payPalSignatureTextBox.Location = new Point(24, 365);
        this.payPalSignatureTextBox.Name = "payPalSignatureTextBox";
        this.payPalSignatureTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.payPalSignatureTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.payPalSignatureTextBox.Properties.Appearance.Options.UseFont = true;
        this.payPalSignatureTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.payPalSignatureTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        this.payPalSignatureTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.payPalSignatureTextBox.Properties.AutoHeight = false;
        this.payPalSignatureTextBox.Properties.NullValuePrompt = null;
        this.payPalSignatureTextBox.Size = new Size(424, 30);
        this.payPalSignatureTextBox.TabIndex = 12;
        this.payPalSignatureTextBox.EditValueChanged += new EventHandler(this.payPalSignatureTextBox_EditValueChanged);
        // 
        // myLabelControl8
        // 
        this.myLabelControl8.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.myLabelControl8.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.myLabelControl8.Appearance.Options.UseFont = true;
        this.myLabelControl8.Appearance.Options.UseForeColor = true;
        this.myLabelControl8.ImeMode = ImeMode.NoControl;
        this.myLabelControl8.IsGrayed = false;
        this.myLabelControl8.Location = new Point(24, 281);
        this.myLabelControl8.Name = "myLabelControl8";
        this.myLabelControl8.Size = new Size(86, 19);
        this.myLabelControl8.TabIndex = 9;
        this.myLabelControl8.Text = "API-Kennwort";
        // 
        // payPalApiPasswordTextBox
        // 
        this.payPalApiPasswordTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.payPalApiPasswordTextBox.CueText = null;
        this.payPalApiPasswordTextBox.Location = new Point(24, 303);
        this.payPalApiPasswordTextBox.Name = "payPalApiPasswordTextBox";
        this.payPalApiPasswordTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.payPalApiPasswordTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.payPalApiPasswordTextBox.Properties.Appearance.Options.UseFont = true;
        this.payPalApiPasswordTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.payPalApiPasswordTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        this.payPalApiPasswordTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.payPalApiPasswordTextBox.Properties.AutoHeight = false;
        this.payPalApiPasswordTextBox.Properties.NullValuePrompt = null;
        this.payPalApiPasswordTextBox.Size = new Size(424, 30);
        this.payPalApiPasswordTextBox.TabIndex = 10;
        this.payPalApiPasswordTextBox.EditValueChanged += new EventHandler(this.payPalApiPasswordTextBox_EditValueChanged);
        // 
        // myLabelControl9
        // 
        this.myLabelControl9.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.myLabelControl9.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.myLabelControl9.Appearance.Options.UseFont = true;
        this.myLabelControl9.Appearance.Options.UseForeColor = true;
        this.myLabelControl9.ImeMode = ImeMode.NoControl;
        this.myLabelControl9.IsGrayed = false;
        this.myLabelControl9.Location = new Point(24, 219);
        this.myLabelControl9.Name = "myLabelControl9";
        this.myLabelControl9.Size = new Size(115, 19);
        this.myLabelControl9.TabIndex = 7;
        this.myLabelControl9.Text = "API-Benutzername";
        // 
        // payPalApiUserNameTextBox
        // 
        this.payPalApiUserNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.payPalApiUserNameTextBox.CueText = null;
        this.payPalApiUserNameTextBox.Location = new Point(24, 241);
        this.payPalApiUserNameTextBox.Name = "payPalApiUserNameTextBox";
        this.payPalApiUserNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.payPalApiUserNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.payPalApiUserNameTextBox.Properties.Appearance.Options.UseFont = true;
        this.payPalApiUserNameTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.payPalApiUserNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        this.payPalApiUserNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.payPalApiUserNameTextBox.Properties.AutoHeight = false;
        this.payPalApiUserNameTextBox.Properties.NullValuePrompt = null;
        this.payPalApiUserNameTextBox.Size = new Size(424, 30);
        this.payPalApiUserNameTextBox.TabIndex = 8;
        this.payPalApiUserNameTextBox.EditValueChanged += new EventHandler(this.payPalApiUserNameTextBox_EditValueChanged);
        // 
        // vatFactorComboBox
        // 
        this.vatFactorComboBox.CueText = null;
        this.vatFactorComboBox.DisplayMember = null;
        this.vatFactorComboBox.Location = new Point(228, 90);
        this.vatFactorComboBox.Name = "vatFactorComboBox";
        this.vatFactorComboBox.Properties.AllowFocused = false;
        this.vatFactorComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.vatFactorComboBox.Properties.Appearance.Options.UseFont = true;
        this.vatFactorComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
        this.vatFactorComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.vatFactorComboBox.Properties.AutoHeight = false;
        this.vatFactorComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.vatFactorComboBox.Properties.DropDownRows = 20;
        this.vatFactorComboBox.Properties.NullValuePrompt = null;
        this.vatFactorComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.vatFactorComboBox.Size = new Size(88, 30);
        this.vatFactorComboBox.TabIndex = 5;
        // 
        // myLabelControl11
        // 
        this.myLabelControl11.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.myLabelControl11.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.myLabelControl11.Appearance.Options.UseFont = true;
        this.myLabelControl11.Appearance.Options.UseForeColor = true;
        this.myLabelControl11.ImeMode = ImeMode.NoControl;
        this.myLabelControl11.IsGrayed = false;
        this.myLabelControl11.Location = new Point(228, 68);
        this.myLabelControl11.Name = "myLabelControl11";
        this.myLabelControl11.Size = new Size(69, 19);
        this.myLabelControl11.TabIndex = 4;
        this.myLabelControl11.Text = "MwSt.-Satz";
        // 
        // separatorLine
        // 
        this.separatorLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.separatorLine.Location = new Point(-83, 151);
        this.separatorLine.Margin = new Padding(0);
        this.separatorLine.Name = "separatorLine";
        this.separatorLine.Size = new Size(599, 1);
        this.separatorLine.TabIndex = 22;
        // 
        // myLabelBoldControl1
        // 
        this.myLabelBoldControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
        this.myLabelBoldControl1.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.myLabelBoldControl1.Appearance.Options.UseFont = true;
        this.myLabelBoldControl1.Appearance.Options.UseForeColor = true;
        this.myLabelBoldControl1.ImeMode = ImeMode.NoControl;
        this.myLabelBoldControl1.IsGrayed = false;
        this.myLabelBoldControl1.Location = new Point(24, 176);
        this.myLabelBoldControl1.Name = "myLabelBoldControl1";
        this.myLabelBoldControl1.Size = new Size(114, 19);
        this.myLabelBoldControl1.TabIndex = 6;
        this.myLabelBoldControl1.Text = "Ihr PayPal-Konto";
        // 
        // myLabelBoldControl2
        // 
        this.myLabelBoldControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
        this.myLabelBoldControl2.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
        this.myLabelBoldControl2.Appearance.Options.UseFont = true;
        this.myLabelBoldControl2.Appearance.Options.UseForeColor = true;
        this.myLabelBoldControl2.ImeMode = ImeMode.NoControl;
        this.myLabelBoldControl2.IsGrayed = false;
        this.myLabelBoldControl2.Location = new Point(24, 27);
        this.myLabelBoldControl2.Name = "myLabelBoldControl2";
        this.myLabelBoldControl2.Size = new Size(130, 19);
        this.myLabelBoldControl2.TabIndex = 0;
        this.myLabelBoldControl2.Text = "Zahlung mit PayPal";
        // 
        // mySimpleSvgPictureControl2
        // 
        this.mySimpleSvgPictureControl2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.mySimpleSvgPictureControl2.Cursor = Cursors.Hand;
        this.mySimpleSvgPictureControl2.ImageBackColor = Color.FromArgb(250, 250, 250);
        this.mySimpleSvgPictureControl2.ImageForeColor = Color.FromArgb(106, 106, 106);
        this.mySimpleSvgPictureControl2.Location = new Point(429, 179);
        this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
        this.mySimpleSvgPictureControl2.Size = new Size(16, 16);
        this.mySimpleSvgPictureControl2.SvgImage = ((SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
        this.mySimpleSvgPictureControl2.TabIndex = 23;
        this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
        this.mySimpleSvgPictureControl2.Click += new EventHandler(this.myInfoSmallPictureBox1_Click);
        // 
        // ShopPaymentMethodViaPayPalCoreEditControl
        // 
        this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
        this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
        this.Appearance.Options.UseBackColor = true;
        this.Appearance.Options.UseFont = true;
        this.Appearance.Options.UseForeColor = true;
        this.AutoScaleMode = AutoScaleMode.None;
        this.Controls.Add(this.mySimpleSvgPictureControl2);
        this.Controls.Add(this.separatorLine);
        this.Controls.Add(this.myLabelBoldControl2);
        this.Controls.Add(this.myLabelBoldControl1);
        this.Controls.Add(this.myLabelControl10);
        this.Controls.Add(this.vatFactorComboBox);
        this.Controls.Add(this.myLabelControl11);
        this.Controls.Add(this.payPalSignatureTextBox);
        this.Controls.Add(this.myLabelControl8);
        this.Controls.Add(this.amountControl);
        this.Controls.Add(this.payPalApiPasswordTextBox);
        this.Controls.Add(this.amountKindControl);
        this.Controls.Add(this.myLabelControl9);
        this.Controls.Add(this.myLabelControl1);
        this.Controls.Add(this.payPalApiUserNameTextBox);
        this.Name = "ShopPaymentMethodViaPayPalCoreEditControl";
        this.Padding = new Padding(24);
        this.Size = new Size(472, 424);
        ((ISupportInitialize)(this.amountControl.Properties)).EndInit();
        ((ISupportInitialize)(this.amountControl)).EndInit();
        ((ISupportInitialize)(this.amountKindControl.Properties)).EndInit();
        ((ISupportInitialize)(this.payPalSignatureTextBox.Properties)).EndInit();
        ((ISupportInitialize)(this.payPalSignatureTextBox)).EndInit();
        ((ISupportInitialize)(this.payPalApiPasswordTextBox.Properties)).EndInit();
        ((ISupportInitialize)(this.payPalApiPasswordTextBox)).EndInit();
        ((ISupportInitialize)(this.payPalApiUserNameTextBox.Properties)).EndInit();
        ((ISupportInitialize)(this.payPalApiUserNameTextBox)).EndInit();
        ((ISupportInitialize)(this.vatFactorComboBox.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
