/*
 * Edits one shop legal entity model: its name, language, currency, decimal and thousands
 * separators, and an ordered list of VAT rates. Initialize must be called first to attach the
 * model and, in simple mode, to hide the name and language rows. InitiallyFillLists loads the
 * language codes, FillItemToControls copies the model into the controls and rebuilds the rate
 * list, and FillControlsToItem writes the trimmed values back and then validates them. The add,
 * edit, remove and move buttons change only the list box, so the model sees those changes only at
 * the next FillControlsToItem. Currency and list edits go through notifyNeedUpdateUI, which has
 * DoUpdateUI recompute which rate buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

namespace NorvoFen.Main.Shop.LegalEntities;

public class ShopLegalEntityCoreEditControl : DevExpressXtraUserControlBase
{
    /// <summary>
    /// Null until Initialize runs. Every fill, store and validate method reads it with the
    /// null-forgiving operator.
    /// </summary>
    private ShopLegalEntityModel? _model;
    /// <summary>
    /// True only while fillVatFactorList rebuilds the list. The finally block resets it even if
    /// reading the model throws.
    /// </summary>
    private bool _insideFillElementList;
    /// <summary>
    /// Set only for the duration of a move-up or move-down click, covering the selection changes
    /// the move itself causes.
    /// </summary>
    private bool _ignoreSelectionChange;

    /// <summary>
    /// Designer default is "." with MaxLength 1. CanStore requires it, but ValidateItem does not
    /// check it.
    /// </summary>
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit thousandsSeparatorControl;
    /// <summary>
    /// Designer default is "," with MaxLength 1, so the separator is always a single character.
    /// </summary>
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit decimalSeparatorControl;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl15;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl10;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl currencyLabel;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit languageComboBox;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl nameLabel;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl languageLabel;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
    /// <summary>
    /// A plain text edit despite its name. Its cue text shows EUR while it is empty, but the cue is
    /// not a value and the field still counts as empty.
    /// </summary>
    private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit currencyComboBox;
    /// <summary>
    /// Holds ElementWrapper items. Their order from top to bottom becomes the model's rate order on
    /// store.
    /// </summary>
    private NorvoFen.Main.PageContent.Articles.ExtendedListBox vatFactorsListBox;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonAddVatFactor;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonRemoveVatFactor;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveDown;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonMoveUp;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonEditVatFactor;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController toolTipController;
    /// <summary>
    /// Owns the tooltip controller and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ShopLegalEntityCoreEditControl()
    {
        // Creates and places every child control, so it must run before any other member touches
        // them.
        InitializeComponent();
    }

    /// <summary>
    /// Must run before the fill methods, since they dereference _model with the null-forgiving
    /// operator.
    /// </summary>
    public void Initialize(ShopLegalEntityModel model, bool isSimpleMode)
    {
        _model = model;

        // Simple mode hides the name row, the language row and the language info icon, then pulls
        // the remaining rows up to fill the gap.
        if (isSimpleMode)
        {
            nameLabel.Visible = false;
            nameTextBox.Visible = false;
            languageLabel.Visible = false;
            languageComboBox.Visible = false;
            mySimpleSvgPictureControl2.Visible = false;

            // Read this before shifting, because currencyComboBox itself is among the moved
            // controls and its Top changes to 0.
            var delta = currencyComboBox.Top;

            // Everything below the language row (Bottom 48 + 30 = 78) moves up by the currency
            // row's Top, so currency lands at the top. Example: the currency box goes 85 → 0 and
            // its label 90 → 5. The name row (Top 0) and the language row stay in place but are
            // hidden. Call this once only, because a second call shifts everything again.
            Controls.Cast<Control>().Where(c => c.Top > languageComboBox.Bottom).ForEach(c => c.Top -= delta);
        }
    }

    public override void InitiallyFillLists()
    {
        base.InitiallyFillLists();

        // A new controller is built on each call from the main host's current shop context.
        var controller = new ShopSettingsController(AppHost.MainHost.Instance.ShopContext);

        // The language box has its text editor disabled, so the user can only pick from these
        // codes. FillItemToControls still sets its Text directly from the model.
        var allCultures = controller.GetAllLanguageCodes();

        // The list is appended to, so this must run once per control instance or entries repeat.
        languageComboBox.Properties.Items.AddRange(allCultures.Cast<object>().ToArray());
    }

    void fillVatFactorList()
    {
        _insideFillElementList = true;

        try
        {
            // Each rate gets its index as its order position, so positions start at 0 in model
            // order.
            var vatFactors = _model!.GetVatFactors();

            // Clearing first makes a repeated FillItemToControls replace the rows instead of
            // appending a second copy.
            vatFactorsListBox.Items.Clear();

            // MoreLinq's Index pairs each rate with its position. Example: rates [0.19, 0.07]
            // become wrappers (0.19, 0) and (0.07, 1).
            vatFactors.Index().ForEach(vf => vatFactorsListBox.Items.Add(new ElementWrapper(vf.Value, vf.Key)));
        }
        finally
        {
            _insideFillElementList = false;
        }
    }

    /// <summary>
    /// Copies the model into the controls. The closing PerformUpdateUI brings the button states in
    /// line with the freshly loaded list.
    /// </summary>
    public override void FillItemToControls()
    {
        base.FillItemToControls();

        nameTextBox.Text = _model!.Name;
        languageComboBox.Text = _model.LanguageCode;
        currencyComboBox.Text = _model.CurrencyCode;
        decimalSeparatorControl.Text = _model.DecimalSeparator;
        thousandsSeparatorControl.Text = _model.ThousandsSeparator;

        fillVatFactorList();

        PerformUpdateUI(null);
    }

    public override void FillControlsToItem()
    {
        base.FillControlsToItem();

        // The name is written back even in simple mode, where the box is hidden and keeps whatever
        // text it had.
        _model!.Name = nameTextBox.Text.Trim();
        _model.LanguageCode = languageComboBox.Text.Trim();
        _model.CurrencyCode = currencyComboBox.Text.Trim();
        // The list order becomes the model's order of rates. Moves made with the buttons are saved
        // here.
        _model.SetVatFactors(vatFactorsListBox.Items.Cast<ElementWrapper>().Select(e => e.VatFactor));
        _model.DecimalSeparator = decimalSeparatorControl.Text.Trim();
        _model.ThousandsSeparator = thousandsSeparatorControl.Text.Trim();

        // Validation runs on the values just written to the model, so trimmed whitespace-only
        // input counts as empty.
        ValidateItem();
    }

    /// <summary>
    /// Checks run in a fixed order: language, currency, rates, decimal separator. The first failure
    /// throws with the control to blame, so only one problem is reported at a time. The name and
    /// thousands separator are not checked here.
    /// </summary>
    public override void ValidateItem()
    {
        base.ValidateItem();

        if (String.IsNullOrWhiteSpace(_model!.LanguageCode))
        {
            throw new ValidationException("Bitte wählen Sie eine Sprache aus.", languageComboBox);
        }

        if (String.IsNullOrWhiteSpace(_model.CurrencyCode))
        {
            throw new ValidationException("Bitte geben Sie eine Währung ein.", currencyComboBox);
        }

        // At least one rate is required. An empty list throws and focuses the list box.
        if (_model.GetVatFactors().None())
        {
            throw new ValidationException("Bitte geben Sie mindestens einen MwSt.-Satz ein.", vatFactorsListBox);
        }

        if (String.IsNullOrWhiteSpace(_model.DecimalSeparator))
        {
            throw new ValidationException("Bitte geben Sie ein Dezimaltrennzeichen ein.", decimalSeparatorControl);
        }
    }

    /// <summary>
    /// Stricter than ValidateItem: this also requires a name and a thousands separator. In a simple
    /// shop the name box is hidden, so it must already contain text for this to return true.
    /// </summary>
    public bool CanStore => nameTextBox.Text.Trim().Length > 0
        && languageComboBox.Text.Trim().Length > 0
        && currencyComboBox.Text.Trim().Length > 0
        && decimalSeparatorControl.Text.Trim().Length > 0
        && thousandsSeparatorControl.Text.Trim().Length > 0
        && vatFactorsListBox.ItemCount > 0
        ;

    /// <summary>
    /// Marks the UI as stale and also refreshes it at once, so the button states follow every edit
    /// without waiting.
    /// </summary>
    void notifyNeedUpdateUI()
    {
        // Sets the stale flag first, then forces an immediate refresh through PerformUpdateUI.
        NotifyNeedUpdateUI();
        PerformUpdateUI(null);
    }

    /// <summary>
    /// Recomputes the enabled state of the four rate buttons from the list's current selection.
    /// Nothing is done unless UuiController.ShouldProcess accepts the information passed in.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation? information)
    {
        // Skipped in the designer and while the application exits, when the controls or the host
        // may not be usable.
        if (!DesignModeHelper.IsDesignMode
          && !MainHost.Instance.IsExiting
          && UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);
            // Remove and edit share one rule: both are enabled whenever any row is selected.
            buttonRemoveVatFactor.Enabled
            = buttonEditVatFactor.Enabled
            = vatFactorsListBox.SelectedItem != null;

            // Up is enabled only when a row exists above the selection, and Down only when one
            // exists below it. The move handlers rely on this and do no bounds checks.
            buttonMoveUp.Enabled = vatFactorsListBox.SelectedItem != null && vatFactorsListBox.SelectedIndex > 0;
            buttonMoveDown.Enabled = vatFactorsListBox.SelectedItem != null && vatFactorsListBox.SelectedIndex < vatFactorsListBox.Items.Count - 1;
        }
    }

    /// <summary>
    /// Of the text fields, only the currency box is wired to refresh the UI when edited.
    /// </summary>
    private void currencyComboBox_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    private void buttonAddVatFactor_Click(object sender, EventArgs e)
    {
        // The dialog is disposed when the using block ends. Any result other than OK leaves the
        // list unchanged.
        using (var f = new MainShopLegalEntityVatFactorEditForm())
        {
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // ItemCount before the add is the next free position. Example: with 3 rates, the
                // new one gets position 3.
                vatFactorsListBox.Items.Add(new ElementWrapper(f.GetFactor(), vatFactorsListBox.ItemCount));

                notifyNeedUpdateUI();
            }
        }
    }

    private void buttonRemoveVatFactor_Click(object sender, EventArgs e)
    {
        // Button2 (No) is the default, so pressing Enter cancels instead of deleting. Both buttons
        // get custom captions before the dialog is shown.
        var messageBoxInformation = new MyMessageBoxInformation
        {
            Owner = this,
            Text = "Möchten Sie den MwSt.-Satz wirklich löschen?",
            Caption = RuntimeBaseConfiguration.ApplicationTitle,
            Buttons = MessageBoxButtons.YesNo,
            Icon = MessageBoxIcon.Question,
            DefaultButton = MessageBoxDefaultButton.Button2
        }
        .SetButtonText(DialogResult.Yes, "MwSt.-Satz löschen")
        .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)
        ;
        // The main host shows the dialog and returns which button was chosen.
        var dialogResult = MainHost.Instance.MessageBoxShow(messageBoxInformation);

        if (dialogResult == DialogResult.Yes)
        {
            // Removes the current selection. The button is enabled only while an item is selected,
            // so the index is valid here.
            vatFactorsListBox.Items.RemoveAt(vatFactorsListBox.SelectedIndex);

            notifyNeedUpdateUI();
        }
    }

    /// <summary>
    /// Moves the selected rate one row up and keeps it selected. Up is disabled on the first row,
    /// so the new index is never negative.
    /// </summary>
    private void buttonMoveUp_Click(object sender, EventArgs e)
    {
        // Raised before any list change so the selection changes caused by the move happen while
        // it is set.
        _ignoreSelectionChange = true;

        // Renumber the order positions before and after the move, so each wrapper's OrderPosition
        // matches its list index on both sides of the swap.
        vatFactorsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Synchronous, StoreInformation = StoreInformation.All });
        // Capture the index before moving, because the move may change SelectedIndex. Re-select
        // the moved item at its new slot.
        var index = vatFactorsListBox.SelectedIndex;
        vatFactorsListBox.MoveItemUpByOne(vatFactorsListBox.SelectedIndex);
        vatFactorsListBox.SelectedIndex = index - 1;
        vatFactorsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Synchronous, StoreInformation = StoreInformation.All });

        // Refreshes the buttons for the new position. Example: moving the row at index 1 up to 0
        // leaves Up disabled.
        PerformUpdateUI(null);

        // Cleared only after the move and the UI refresh are both done.
        _ignoreSelectionChange = false;
    }

    /// <summary>
    /// Moves the selected rate one row down. Down is disabled on the last row, so index + 1 always
    /// stays within the list.
    /// </summary>
    private void buttonMoveDown_Click(object sender, EventArgs e)
    {
        _ignoreSelectionChange = true;

        // Same sequence as moving up, mirrored: capture the index, move, then select index + 1.
        vatFactorsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Synchronous, StoreInformation = StoreInformation.All });
        var index = vatFactorsListBox.SelectedIndex;
        vatFactorsListBox.MoveItemDownByOne(vatFactorsListBox.SelectedIndex);
        vatFactorsListBox.SelectedIndex = index + 1;
        vatFactorsListBox.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Synchronous, StoreInformation = StoreInformation.All });

        PerformUpdateUI(null);

        _ignoreSelectionChange = false;
    }

    /// <summary>
    /// Any text change on the list box re-evaluates the button states.
    /// </summary>
    private void vatFactorsListBox_TextChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    /// <summary>
    /// Selection changes drive the enabled state of edit, remove and the move buttons.
    /// </summary>
    private void vatFactorsListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }

    /// <summary>
    /// A double-click on a row opens the same edit dialog as the edit button.
    /// </summary>
    private void vatFactorsListBox_DoubleClick(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
        // Update the UI first so Enabled reflects the current selection before the edit is
        // triggered.
        if (buttonEditVatFactor.Enabled) buttonEditVatFactor.PerformClick();
    }

    /// <summary>
    /// The cast relies on the edit button being enabled only while a row is selected. The dialog
    /// opens preloaded with the current rate.
    /// </summary>
    private void buttonEditVatFactor_Click(object sender, EventArgs e)
    {
        var element = (ElementWrapper)vatFactorsListBox.SelectedItem!;

        using (var f = new MainShopLegalEntityVatFactorEditForm())
        {
            f.Initialize(element.VatFactor);

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // The wrapper is changed in place, so the list keeps the same item. Refresh
                // redraws it so the new ToString text shows.
                element.VatFactor = f.GetFactor();

                notifyNeedUpdateUI();
                // Without this redraw the row would keep showing the old percentage text.
                vatFactorsListBox.Refresh();
            }
        }
    }

    /// <summary>
    /// Disposes the components container, which holds the tooltip controller, before the base
    /// control is disposed.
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
    /// The row positions set here drive Initialize's simple-mode shift. Name is at Top 0, language
    /// at 48 (Bottom 78), currency at 85, and the rate list and its buttons at 135 and below. The
    /// language info icon at Top 54 stays put because 54 is not greater than 78.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopLegalEntityCoreEditControl));
        this.thousandsSeparatorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.decimalSeparatorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.myLabelControl15 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.myLabelControl10 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.nameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.currencyLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.languageComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
        this.nameLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.languageLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        this.currencyComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        this.buttonAddVatFactor = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
        this.buttonRemoveVatFactor = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
        this.buttonMoveDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
        this.buttonMoveUp = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
        this.buttonEditVatFactor = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
        this.vatFactorsListBox = new NorvoFen.Main.PageContent.Articles.ExtendedListBox();
        this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
        this.toolTipController = new NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip.MyToolTipController(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.thousandsSeparatorControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.thousandsSeparatorControl.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.decimalSeparatorControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.decimalSeparatorControl.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.languageComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyComboBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.vatFactorsListBox)).BeginInit();
        this.SuspendLayout();
        // 
        // thousandsSeparatorControl
        // 
        this.thousandsSeparatorControl.CueText = null;
        this.thousandsSeparatorControl.EditValue = ".";
        this.thousandsSeparatorControl.Location = new System.Drawing.Point(115, 307);
        this.thousandsSeparatorControl.Name = "thousandsSeparatorControl";
        this.thousandsSeparatorControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.thousandsSeparatorControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.thousandsSeparatorControl.Properties.Appearance.Options.UseFont = true;
        this.thousandsSeparatorControl.Properties.Appearance.Options.UseForeColor = true;
        this.thousandsSeparatorControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        this.thousandsSeparatorControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.thousandsSeparatorControl.Properties.AutoHeight = false;
        this.thousandsSeparatorControl.Properties.MaxLength = 1;
        this.thousandsSeparatorControl.Properties.NullValuePrompt = null;
        this.thousandsSeparatorControl.Size = new System.Drawing.Size(24, 30);
        this.thousandsSeparatorControl.TabIndex = 15;
        // 
        // decimalSeparatorControl
        // 
        this.decimalSeparatorControl.CueText = null;
        this.decimalSeparatorControl.EditValue = ",";
        this.decimalSeparatorControl.Location = new System.Drawing.Point(115, 270);
        this.decimalSeparatorControl.Name = "decimalSeparatorControl";
        this.decimalSeparatorControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.decimalSeparatorControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.decimalSeparatorControl.Properties.Appearance.Options.UseFont = true;
        this.decimalSeparatorControl.Properties.Appearance.Options.UseForeColor = true;
        this.decimalSeparatorControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        this.decimalSeparatorControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.decimalSeparatorControl.Properties.AutoHeight = false;
        this.decimalSeparatorControl.Properties.MaxLength = 1;
        this.decimalSeparatorControl.Properties.NullValuePrompt = null;
        this.decimalSeparatorControl.Size = new System.Drawing.Size(24, 30);
        this.decimalSeparatorControl.TabIndex = 13;
        // 
        // myLabelControl15
        // 
        this.myLabelControl15.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.myLabelControl15.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.myLabelControl15.Appearance.Options.UseFont = true;
        this.myLabelControl15.Appearance.Options.UseForeColor = true;
        this.myLabelControl15.IsGrayed = false;
        this.myLabelControl15.Location = new System.Drawing.Point(0, 312);
        this.myLabelControl15.Name = "myLabelControl15";
        this.myLabelControl15.Size = new System.Drawing.Size(100, 19);
        this.myLabelControl15.TabIndex = 14;
        this.myLabelControl15.Text = "1000er-Trenner:";
        // 
        // myLabelControl10
        // 
        this.myLabelControl10.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.myLabelControl10.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.myLabelControl10.Appearance.Options.UseFont = true;
        this.myLabelControl10.Appearance.Options.UseForeColor = true;
        this.myLabelControl10.IsGrayed = false;
        this.myLabelControl10.Location = new System.Drawing.Point(0, 275);
        this.myLabelControl10.Name = "myLabelControl10";
        this.myLabelControl10.Size = new System.Drawing.Size(96, 19);
        this.myLabelControl10.TabIndex = 12;
        this.myLabelControl10.Text = "Dezimaltrenner:";
        // 
        // nameTextBox
        // 
        this.nameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.nameTextBox.CueText = null;
        this.nameTextBox.Location = new System.Drawing.Point(115, 0);
        this.nameTextBox.Name = "nameTextBox";
        this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.nameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.nameTextBox.Properties.Appearance.Options.UseFont = true;
        this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
        this.nameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        this.nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.nameTextBox.Properties.AutoHeight = false;
        this.nameTextBox.Properties.NullValuePrompt = null;
        this.nameTextBox.Size = new System.Drawing.Size(257, 30);
        this.nameTextBox.TabIndex = 1;
        // 
        // currencyLabel
        // 
        this.currencyLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.currencyLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.currencyLabel.Appearance.Options.UseFont = true;
        this.currencyLabel.Appearance.Options.UseForeColor = true;
        this.currencyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.currencyLabel.IsGrayed = false;
        this.currencyLabel.Location = new System.Drawing.Point(0, 90);
        this.currencyLabel.Name = "currencyLabel";
        this.currencyLabel.Size = new System.Drawing.Size(60, 19);
        this.currencyLabel.TabIndex = 4;
        this.currencyLabel.Text = "Währung:";
        // 
        // languageComboBox
        // 
        this.languageComboBox.CueText = null;
        this.languageComboBox.DisplayMember = null;
        this.languageComboBox.Location = new System.Drawing.Point(115, 48);
        this.languageComboBox.Name = "languageComboBox";
        this.languageComboBox.Properties.AllowFocused = false;
        this.languageComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.languageComboBox.Properties.Appearance.Options.UseFont = true;
        this.languageComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        this.languageComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.languageComboBox.Properties.AutoHeight = false;
        this.languageComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.languageComboBox.Properties.DropDownRows = 20;
        this.languageComboBox.Properties.NullValuePrompt = null;
        this.languageComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.languageComboBox.Size = new System.Drawing.Size(88, 30);
        this.languageComboBox.TabIndex = 3;
        // 
        // nameLabel
        // 
        this.nameLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.nameLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.nameLabel.Appearance.Options.UseFont = true;
        this.nameLabel.Appearance.Options.UseForeColor = true;
        this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.nameLabel.IsGrayed = false;
        this.nameLabel.Location = new System.Drawing.Point(0, 5);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new System.Drawing.Size(80, 19);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = "Bezeichnung:";
        // 
        // languageLabel
        // 
        this.languageLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.languageLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.languageLabel.Appearance.Options.UseFont = true;
        this.languageLabel.Appearance.Options.UseForeColor = true;
        this.languageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.languageLabel.IsGrayed = false;
        this.languageLabel.Location = new System.Drawing.Point(0, 53);
        this.languageLabel.Name = "languageLabel";
        this.languageLabel.Size = new System.Drawing.Size(51, 19);
        this.languageLabel.TabIndex = 2;
        this.languageLabel.Text = "Sprache:";
        // 
        // myLabelControl3
        // 
        this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.myLabelControl3.Appearance.Options.UseFont = true;
        this.myLabelControl3.Appearance.Options.UseForeColor = true;
        this.myLabelControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.myLabelControl3.IsGrayed = false;
        this.myLabelControl3.Location = new System.Drawing.Point(0, 138);
        this.myLabelControl3.Name = "myLabelControl3";
        this.myLabelControl3.Size = new System.Drawing.Size(79, 19);
        this.myLabelControl3.TabIndex = 6;
        this.myLabelControl3.Text = "MwSt.-Sätze:";
        // 
        // currencyComboBox
        // 
        this.currencyComboBox.CueText = "EUR";
        this.currencyComboBox.Location = new System.Drawing.Point(115, 85);
        this.currencyComboBox.Name = "currencyComboBox";
        this.currencyComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.currencyComboBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        this.currencyComboBox.Properties.Appearance.Options.UseFont = true;
        this.currencyComboBox.Properties.Appearance.Options.UseForeColor = true;
        this.currencyComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        this.currencyComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.currencyComboBox.Properties.AutoHeight = false;
        this.currencyComboBox.Properties.NullValuePrompt = null;
        this.currencyComboBox.Size = new System.Drawing.Size(88, 30);
        this.currencyComboBox.TabIndex = 5;
        this.currencyComboBox.EditValueChanged += new System.EventHandler(this.currencyComboBox_EditValueChanged);
        // 
        // buttonAddVatFactor
        // 
        this.buttonAddVatFactor.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.buttonAddVatFactor.Appearance.Options.UseFont = true;
        this.buttonAddVatFactor.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonAddVatFactor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonAddVatFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonAddVatFactor.ImageOptions.SvgImage")));
        this.buttonAddVatFactor.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        this.buttonAddVatFactor.InternalImageOffset = new System.Drawing.Point(0, 0);
        this.buttonAddVatFactor.Location = new System.Drawing.Point(115, 226);
        this.buttonAddVatFactor.Name = "buttonAddVatFactor";
        this.buttonAddVatFactor.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.buttonAddVatFactor.Size = new System.Drawing.Size(26, 26);
        this.buttonAddVatFactor.TabIndex = 8;
        this.buttonAddVatFactor.TabStop = false;
        this.buttonAddVatFactor.ToolTip = "Hinzufügen";
        this.buttonAddVatFactor.Click += new System.EventHandler(this.buttonAddVatFactor_Click);
        // 
        // buttonRemoveVatFactor
        // 
        this.buttonRemoveVatFactor.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.buttonRemoveVatFactor.Appearance.Options.UseFont = true;
        this.buttonRemoveVatFactor.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonRemoveVatFactor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonRemoveVatFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonRemoveVatFactor.ImageOptions.SvgImage")));
        this.buttonRemoveVatFactor.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        this.buttonRemoveVatFactor.InternalImageOffset = new System.Drawing.Point(0, 0);
        this.buttonRemoveVatFactor.Location = new System.Drawing.Point(175, 226);
        this.buttonRemoveVatFactor.Name = "buttonRemoveVatFactor";
        this.buttonRemoveVatFactor.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.buttonRemoveVatFactor.Size = new System.Drawing.Size(26, 26);
        this.buttonRemoveVatFactor.TabIndex = 9;
        this.buttonRemoveVatFactor.TabStop = false;
        this.buttonRemoveVatFactor.ToolTip = "Löschen";
        this.buttonRemoveVatFactor.Click += new System.EventHandler(this.buttonRemoveVatFactor_Click);
        // 
        // buttonMoveDown
        // 
        this.buttonMoveDown.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.buttonMoveDown.Appearance.Options.UseFont = true;
        this.buttonMoveDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonMoveDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonMoveDown.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonMoveDown.ImageOptions.SvgImage")));
        this.buttonMoveDown.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        this.buttonMoveDown.InternalImageOffset = new System.Drawing.Point(0, 0);
        this.buttonMoveDown.Location = new System.Drawing.Point(210, 165);
        this.buttonMoveDown.Name = "buttonMoveDown";
        this.buttonMoveDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.buttonMoveDown.Size = new System.Drawing.Size(26, 26);
        this.buttonMoveDown.TabIndex = 11;
        this.buttonMoveDown.TabStop = false;
        this.buttonMoveDown.ToolTip = "Nach unten";
        this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
        // 
        // buttonMoveUp
        // 
        this.buttonMoveUp.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.buttonMoveUp.Appearance.Options.UseFont = true;
        this.buttonMoveUp.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonMoveUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonMoveUp.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonMoveUp.ImageOptions.SvgImage")));
        this.buttonMoveUp.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        this.buttonMoveUp.InternalImageOffset = new System.Drawing.Point(0, 0);
        this.buttonMoveUp.Location = new System.Drawing.Point(210, 135);
        this.buttonMoveUp.Name = "buttonMoveUp";
        this.buttonMoveUp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.buttonMoveUp.Size = new System.Drawing.Size(26, 26);
        this.buttonMoveUp.TabIndex = 10;
        this.buttonMoveUp.TabStop = false;
        this.buttonMoveUp.ToolTip = "Nach oben";
        this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
        // 
        // buttonEditVatFactor
        // 
        this.buttonEditVatFactor.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        this.buttonEditVatFactor.Appearance.Options.UseFont = true;
        this.buttonEditVatFactor.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        this.buttonEditVatFactor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonEditVatFactor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditVatFactor.ImageOptions.SvgImage")));
        this.buttonEditVatFactor.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        this.buttonEditVatFactor.InternalImageOffset = new System.Drawing.Point(0, 0);
        this.buttonEditVatFactor.Location = new System.Drawing.Point(145, 226);
        this.buttonEditVatFactor.Name = "buttonEditVatFactor";
        this.buttonEditVatFactor.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.buttonEditVatFactor.Size = new System.Drawing.Size(26, 26);
        this.buttonEditVatFactor.TabIndex = 9;
        this.buttonEditVatFactor.TabStop = false;
        this.buttonEditVatFactor.ToolTip = "Bearbeiten";
        this.buttonEditVatFactor.Click += new System.EventHandler(this.buttonEditVatFactor_Click);
        // 
        // vatFactorsListBox
        // 
        this.vatFactorsListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.vatFactorsListBox.Appearance.Options.UseFont = true;
        this.vatFactorsListBox.Appearance.Options.UseTextOptions = true;
        this.vatFactorsListBox.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
        this.vatFactorsListBox.Cursor = System.Windows.Forms.Cursors.Default;
        this.vatFactorsListBox.Location = new System.Drawing.Point(115, 135);
        this.vatFactorsListBox.Margin = new System.Windows.Forms.Padding(0);
        this.vatFactorsListBox.Name = "vatFactorsListBox";
        this.vatFactorsListBox.Size = new System.Drawing.Size(88, 88);
        this.vatFactorsListBox.TabIndex = 7;
        this.vatFactorsListBox.WantDisabledBorder = false;
        this.vatFactorsListBox.SelectedIndexChanged += new System.EventHandler(this.vatFactorsListBox_SelectedIndexChanged);
        this.vatFactorsListBox.TextChanged += new System.EventHandler(this.vatFactorsListBox_TextChanged);
        this.vatFactorsListBox.DoubleClick += new System.EventHandler(this.vatFactorsListBox_DoubleClick);
        // 
        // mySimpleSvgPictureControl2
        // 
        this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
        this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
        this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(210, 54);
        this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
        this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
        this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
        this.mySimpleSvgPictureControl2.TabIndex = 114;
        this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
        this.toolTipController.SetToolTip(this.mySimpleSvgPictureControl2, "Die Sprache verbindet den Mandant mit einem Projektordner");
        // 
        // toolTipController
        // 
        this.toolTipController.AutoPopDelay = 50000;
        this.toolTipController.InitialDelay = 200;
        // 
        // ShopLegalEntityCoreEditControl
        // 
        this.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
        this.Appearance.Options.UseBackColor = true;
        this.Appearance.Options.UseFont = true;
        this.Appearance.Options.UseForeColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.mySimpleSvgPictureControl2);
        this.Controls.Add(this.buttonMoveDown);
        this.Controls.Add(this.buttonMoveUp);
        this.Controls.Add(this.buttonEditVatFactor);
        this.Controls.Add(this.buttonRemoveVatFactor);
        this.Controls.Add(this.buttonAddVatFactor);
        this.Controls.Add(this.vatFactorsListBox);
        this.Controls.Add(this.thousandsSeparatorControl);
        this.Controls.Add(this.decimalSeparatorControl);
        this.Controls.Add(this.myLabelControl15);
        this.Controls.Add(this.myLabelControl10);
        this.Controls.Add(this.currencyComboBox);
        this.Controls.Add(this.nameTextBox);
        this.Controls.Add(this.myLabelControl3);
        this.Controls.Add(this.currencyLabel);
        this.Controls.Add(this.languageComboBox);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.languageLabel);
        this.Name = "ShopLegalEntityCoreEditControl";
        this.Size = new System.Drawing.Size(372, 356);
        ((System.ComponentModel.ISupportInitialize)(this.thousandsSeparatorControl.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.thousandsSeparatorControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.decimalSeparatorControl.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.decimalSeparatorControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.languageComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyComboBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.vatFactorsListBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// List item holding one tax rate and its order position for ExtendedListBox reordering. The
    /// position lives only in the list, so nothing is persisted when it is stored.
    /// </summary>
    sealed class ElementWrapper : IOrderPosition
    {
        /// <summary>
        /// OrderPosition is reachable only through the IOrderPosition interface, so the constructor
        /// casts this to set it.
        /// </summary>
        public ElementWrapper(decimal vatFactor, int orderPosition)
        {
            VatFactor = vatFactor;
            ((IOrderPosition)this).OrderPosition = orderPosition;
        }

        /// <summary>
        /// Settable so that the edit dialog can replace the rate on the existing wrapper without
        /// swapping list items.
        /// </summary>
        public decimal VatFactor { get; set; }

        /// <summary>
        /// Implemented explicitly, so it is hidden from normal use. The move handlers renumber it
        /// through EnsureItemsOrderPositionsSet to match each row's index.
        /// </summary>
        int IOrderPosition.OrderPosition { get; set; }
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
        {
        }

        /// <summary>
        /// The list box shows this text for each row.
        /// </summary>
        public override string ToString()
        {
            // The rate is stored as a fraction and shown as a percentage. Example: 0.19 displays
            // as 19.00 % with the separators of the current culture.
            return $"{VatFactor * 100:N2} %";
        }
    }
}
