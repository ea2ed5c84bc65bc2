/*
 * Edits one discount voucher and keeps its editors, the model and the editors' enabled states in
 * step. Initialize binds the legal entity switch to the model's "Amount" text. In the simple
 * online shop it also hides that switch and moves the rows below it up. InitiallyFillLists adds
 * the two kind entries that the Fill methods, CanStore and DoUpdateUI address by index.
 * FillItemToControls copies the model into the editors, FillControlsToItem copies them back, and
 * CanStore judges the current editor values rather than the model. Every change handler runs
 * notifyNeedUpdateUI, which refreshes enabled states, the value cap and the unit label at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Shop.Discounts
{
    /// <summary>
    /// Edits one discount voucher: its code, a fixed amount or percentage off, a usage limit and a
    /// validity period. Call Initialize before the Fill methods, since they all read _model.
    /// </summary>
    public class ShopDiscountCoreEditControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set by Initialize and read by the Fill methods and CanStore. It stays null in design
        /// mode because Initialize returns before assigning it.
        /// </summary>
        private ShopDiscountModel _model;
        
        /// <summary>
        /// Chooses the legal entity whose value valueControl edits, and supplies the currency code
        /// that labelUnit shows.
        /// </summary>
        private LegalEntitySwitchControl legalEntityControl;
        /// <summary>
        /// This and unlimitedAmountRadioButton share RadioGroupIndex 1, so checking one unchecks
        /// the other.
        /// </summary>
        private MyCheckEdit limitedAmountRadioButton;
        private MyCheckEdit validUntilCheckBox;
        private MyDateEdit validFromControl;
        private MyDateEdit validUntilControl;
        private MySpinEdit amountControl;
        private MySpinEdit valueControl;
        private MyComboBoxEdit kindComboBox;
        private MyTextEdit codeTextBox;
        /// <summary>
        /// Shows the selected entity's currency code for Amount and "%" for Percent. Its designer
        /// text is replaced on the first update.
        /// </summary>
        private MyLabelControl legalEntityLabel;
        private MyLabelControl labelUnit;
        private MyLabelBoldControl label1;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl separatorLine;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl myLabelControl3;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl2;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        private MyCheckEdit unlimitedAmountRadioButton;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl3;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl6;
        
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        
        public ShopDiscountCoreEditControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Binds the model and returns how many pixels the layout shrank: 0 in design mode or when
        /// the legal entity row stays visible.
        /// </summary>
        public int Initialize(ShopDiscountModel model)
        {
            // In the designer the method returns before _model is set or the switch is bound.
            if(DesignModeHelper.IsDesignMode)
                return 0;
            
            this._model = model;
            
            // The switch is bound to the model's "Amount" text in PropertyMode.LanguageCode, so
            // valueControl shows and edits that text's entry for the selected legal entity. Each
            // entity change also refreshes the unit label.
            legalEntityControl.ConnectWith(new ConnectInformation(){
                BindingInformation = new [] {
                    new ConnectBindingInformation() {
                       BindedControl = valueControl,
                       BindedText = this._model.ToMultiLanguageText(MainHost.Instance.ShopContext)["Amount"],
                       PropertyMode = PropertyMode.LanguageCode
                    }
                },
                OnSelectedLegalEntityChanged = updateUnitLabel,
                DisplayKind = DisplayKind.All
            });
            
            // The legal entity row is hidden only when this shop setting is on. The flag is read
            // through a new settings controller for the shop context.
            if(new ShopSettingsController(MainHost.Instance.ShopContext).CalculatedUseSimpleOnlineShop)
            {
                int topMargin = legalEntityLabel.Margin.Top;
                // Height to remove when the legal entity row is hidden. With the designer
                // positions (value editor at 266, label at 196) this is 70 plus the label's top
                // margin.
                int deltaY = valueControl.Top-legalEntityLabel.Top+topMargin;
                // The switch is hidden but stays bound, so FillControlsToItem still reads its text
                // group.
                legalEntityLabel.Visible = false;
                legalEntityControl.Visible = false;
                
                // Shifts up every control whose bottom lies below the legal entity switch (248),
                // including the value row that sits right under it.
                this.Controls.Cast<Control>().Where(q=>q.Bottom>legalEntityControl.Bottom)
                     .ForEach(q=>q.Top-=deltaY);
                
                // The hidden switch still has to pick an entity, so the bound value text and the
                // currency in the unit label get set.
                legalEntityControl.SimulateSelectedIndexChanged();
                updateUnitLabel();
                return deltaY;
            }
            else
                return 0;
        }
        
        /// <summary>
        /// Runs from DoUpdateUI, from Initialize, and from the switch on each entity change.
        /// </summary>
        void updateUnitLabel()
        {
            // Index 0 is the amount entry added first in InitiallyFillLists, so it shows the
            // selected entity's currency. Any other index shows "%". This needs an entity to be
            // selected.
            labelUnit.Text = (this.kindComboBox.SelectedIndex == 0 ? legalEntityControl.SelectedLegalEntity.CurrencyCode : "%");
        }
        
        /// <summary>
        /// FillItemToControls selects an entry by index, so both entries must exist before it runs.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // The order of these items matters: index 0 means Amount and index 1 means Percent in
            // the Fill methods, CanStore and DoUpdateUI.
            this.kindComboBox.Properties.Items.Add(new EltaTor.Common.Collections.MyTuple<String, ShopAmountMode>("Betrag", ShopAmountMode.Amount));
            this.kindComboBox.Properties.Items.Add(new EltaTor.Common.Collections.MyTuple<String, ShopAmountMode>("%", ShopAmountMode.Percentage));
        }
        
        /// <summary>
        /// The discount value is not set here. It reaches valueControl through the legal entity
        /// binding made in Initialize.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();
            
            this.codeTextBox.Text = this._model.Code;
            // Any mode other than Amount maps to index 1, the percent entry.
            this.kindComboBox.SelectedIndex = (_model.AmountMode == ShopAmountMode.Amount ? 0 : 1);
            // The check box means "no end date", so its state is the inverse of LimitValidUntil.
            this.validUntilCheckBox.Checked = !_model.LimitValidUntil;
            this.validFromControl.DateTime = _model.ValidFrom;
            this.validUntilControl.DateTime = _model.ValidUntil;
            this.limitedAmountRadioButton.Checked = _model.LimitCount;
            // Both buttons are set, so the pair matches LimitCount.
            this.unlimitedAmountRadioButton.Checked = !_model.LimitCount;
            // The count is shown even when LimitCount is false. DoUpdateUI then disables the
            // editor.
            this.amountControl.Value = _model.UsageCount;
        }
        
        /// <summary>
        /// Writes the editors into the model whatever CanStore would say, since this method never
        /// consults it.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            
            // The value typed per legal entity is written back through the multi-language text
            // group, not through a plain property.
            this._model.FromMultiLanguageText(this.legalEntityControl.GetBindedTextGroup(true), MainHost.Instance.ShopContext);
            // Stored trimmed, matching the trimmed text that CanStore checks for blankness and
            // uniqueness.
            this._model.Code = this.codeTextBox.Text.Trim();
            // Index 0 becomes Amount. Any other index, including -1 when nothing is selected,
            // becomes Percentage.
            this._model.AmountMode = (kindComboBox.SelectedIndex  == 0 ? ShopAmountMode.Amount : ShopAmountMode.Percentage);
            // The start date is always treated as a limit. Only the end date can be switched off.
            this._model.LimitValidFrom = true;
            this._model.LimitValidUntil = !this.validUntilCheckBox.Checked;
            // Both dates are written even without an end date, so ValidUntil keeps the editor's
            // date while LimitValidUntil is false.
            this._model.ValidFrom = this.validFromControl.DateTime;
            this._model.ValidUntil = this.validUntilControl.DateTime;
            this._model.LimitCount = this.limitedAmountRadioButton.Checked;
            // The usage editor uses an integer mask, so the cast drops no fraction in normal use.
            this._model.UsageCount = (int)this.amountControl.Value;
            ValidateItem();
        }
        
        /// <summary>
        /// Adds no checks of its own. The rules for saving live in CanStore.
        /// </summary>
        public override void ValidateItem()
        {
            base.ValidateItem();
        }
        
        /// <summary>
        /// True only when the code is non-blank after trimming, the value is above 0, a limited
        /// count is at least 1, any end date lies strictly after a set start date, and no other
        /// discount uses the same code.
        /// </summary>
        public bool CanStore
        {
            get
            {
                // Reports false in the designer without reading _model or the shop context.
                if (DesignModeHelper.IsDesignMode)
                    return false;
                
                // Example: a code of " SALE10 " trims to "SALE10" and passes, and a value of 0
                // fails. With the limited button checked, a count of 0 fails and 1 passes. With
                // unlimited checked, the count is ignored.
                bool canStore = (
                    this.codeTextBox.Text.Trim().Length>0 &&
                    this.valueControl.Value>0 &&
                    (!this.limitedAmountRadioButton.Checked || this.amountControl.Value>=1)
                );
                
                // check date fields
                if (canStore)
                {
                    // check date fields.
                    if (!this.validUntilCheckBox.Checked)
                    {
                        // Dates are checked only when an end date applies. A date at or below
                        // DateTime.MinValue counts as unset, and equal start and end dates are
                        // rejected.
                        if (this.validFromControl.DateTime<=DateTime.MinValue)
                            canStore = false;
                        else if (this.validUntilControl.DateTime<=DateTime.MinValue)
                            canStore = false;
                        else if (this.validFromControl.DateTime>=this.validUntilControl.DateTime)
                            canStore = false;
                    }
                }
                
                // re-check for unique code gen code
                if (canStore)
                {
                    // The uniqueness check excludes this discount's own Id, so saving unchanged
                    // does not clash with itself. An unsaved model passes 0.
                    canStore = !DiscountCertCodeGenerator.ExistsDiscountCode(this.codeTextBox.Text.Trim(), MainHost.Instance.ShopContext, this._model.Id.GetValueOrDefault());
                }
                
                return canStore;
            }
        }
        
        /// <summary>
        /// Every change handler calls this. In design mode no update is requested.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            
            base.NotifyNeedUpdateUI();
            // Requests the refresh and then runs it at once, so enabled states and limits follow
            // each edit immediately.
            base.PerformUpdateUI(null);
        }
        
        /// <summary>
        /// Recomputes editor states from the current control values, not from _model.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Nothing is updated in the designer, during application exit, or when the update
            // controller declines this request.
            if (!(DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !this.UuiController.ShouldProcess(information)))
            {
                base.DoUpdateUI(information);
               
                // The until date is editable only while an end date applies.
                this.validUntilControl.Enabled = !this.validUntilCheckBox.Checked;
                // Choosing unlimited disables the count editor, but its value stays and
                // FillControlsToItem still writes it to UsageCount.
                this.amountControl.Enabled = this.limitedAmountRadioButton.Checked;
                // For Percent the value is capped at 100. For Amount a MaxValue of 0, with
                // MinValue left at 0, means a DevExpress spin editor applies no range.
                this.valueControl.Properties.MaxValue = (kindComboBox.SelectedIndex == 0 ? 0 : 100);
                
                // Refreshes the unit so that a change of kind switches between the currency code
                // and "%".
                updateUnitLabel();
            }
        }

        /// <summary>
        /// All nine change handlers only request an update. None writes to _model, which changes
        /// only in FillControlsToItem.
        /// </summary>
        private void codeTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void kindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void legalEntityControl_TextHasChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void valueControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Both radio buttons raise this handler, so a switch between limited and unlimited can
        /// fire it for each of them.
        /// </summary>
        private void amountCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }
        
        private void validUntilCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }
        
        private void validFromControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }
        
        private void validUntilControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }
        
        private void amountControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is checked first because it is null when no designer container was
                // created.
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.legalEntityControl = new NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.LegalEntitySwitchControl();
            this.limitedAmountRadioButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.validUntilCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.validFromControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
            this.validUntilControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit.MyDateEdit();
            this.amountControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.valueControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.kindComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.codeTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.legalEntityLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.labelUnit = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.myLabelBoldControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.myLabelBoldControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.lineUserControl1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.myLabelControl4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.unlimitedAmountRadioButton = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelBoldControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.lineUserControl2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.myLabelControl5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize) (this.limitedAmountRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.validUntilCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.validFromControl.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.validFromControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.validUntilControl.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.validUntilControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.amountControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.amountControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.valueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.valueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.kindComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.codeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.codeTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.unlimitedAmountRadioButton.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // legalEntityControl
            // 
            this.legalEntityControl.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.legalEntityControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.legalEntityControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntityControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.legalEntityControl.Appearance.Options.UseBackColor = true;
            this.legalEntityControl.Appearance.Options.UseFont = true;
            this.legalEntityControl.Appearance.Options.UseForeColor = true;
            this.legalEntityControl.Location = new System.Drawing.Point(24, 218);
            this.legalEntityControl.MaximumSize = new System.Drawing.Size(4096, 30);
            this.legalEntityControl.MinimumSize = new System.Drawing.Size(30, 30);
            this.legalEntityControl.Name = "legalEntityControl";
            this.legalEntityControl.Size = new System.Drawing.Size(489, 30);
            this.legalEntityControl.TabIndex = 5;
            this.legalEntityControl.TextHasChanged += new EventHandler(this.legalEntityControl_TextHasChanged);
            // 
            // limitedAmountRadioButton
            // 
            this.limitedAmountRadioButton.Location = new System.Drawing.Point(24, 417);
            this.limitedAmountRadioButton.Name = "limitedAmountRadioButton";
            this.limitedAmountRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.limitedAmountRadioButton.Properties.Appearance.Options.UseFont = true;
            this.limitedAmountRadioButton.Properties.AutoWidth = true;
            this.limitedAmountRadioButton.Properties.Caption = "Begrenzt auf maximal";
            this.limitedAmountRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.limitedAmountRadioButton.Properties.RadioGroupIndex = 1;
            this.limitedAmountRadioButton.Size = new System.Drawing.Size(154, 19);
            this.limitedAmountRadioButton.TabIndex = 13;
            this.limitedAmountRadioButton.TabStop = false;
            this.limitedAmountRadioButton.CheckedChanged += new EventHandler(this.amountCheckEdit_CheckedChanged);
            // 
            // validUntilCheckBox
            // 
            this.validUntilCheckBox.Location = new System.Drawing.Point(293, 556);
            this.validUntilCheckBox.Name = "validUntilCheckBox";
            this.validUntilCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.validUntilCheckBox.Properties.Appearance.Options.UseFont = true;
            this.validUntilCheckBox.Properties.AutoWidth = true;
            this.validUntilCheckBox.Properties.Caption = "Kein Enddatum";
            this.validUntilCheckBox.Size = new System.Drawing.Size(116, 19);
            this.validUntilCheckBox.TabIndex = 21;
            this.validUntilCheckBox.CheckedChanged += new EventHandler(this.validUntilCheckBox_CheckedChanged);
            // 
            // validFromControl
            // 
            this.validFromControl.EditValue = new System.DateTime(2012, 4, 19, 0, 0, 0, 0);
            this.validFromControl.Location = new System.Drawing.Point(24, 551);
            this.validFromControl.Name = "validFromControl";
            this.validFromControl.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.validFromControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.validFromControl.Properties.Appearance.Options.UseFont = true;
            this.validFromControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.validFromControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.validFromControl.Properties.AutoHeight = false;
            this.validFromControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.validFromControl.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.validFromControl.Size = new System.Drawing.Size(110, 30);
            this.validFromControl.TabIndex = 18;
            this.validFromControl.EditValueChanged += new EventHandler(this.validFromControl_EditValueChanged);
            // 
            // validUntilControl
            // 
            this.validUntilControl.EditValue = new System.DateTime(2012, 4, 19, 0, 0, 0, 0);
            this.validUntilControl.Location = new System.Drawing.Point(171, 551);
            this.validUntilControl.Name = "validUntilControl";
            this.validUntilControl.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.validUntilControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.validUntilControl.Properties.Appearance.Options.UseFont = true;
            this.validUntilControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.validUntilControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.validUntilControl.Properties.AutoHeight = false;
            this.validUntilControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.validUntilControl.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.validUntilControl.Size = new System.Drawing.Size(110, 30);
            this.validUntilControl.TabIndex = 20;
            this.validUntilControl.EditValueChanged += new EventHandler(this.validUntilControl_EditValueChanged);
            // 
            // amountControl
            // 
            this.amountControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.amountControl.Location = new System.Drawing.Point(187, 412);
            this.amountControl.Name = "amountControl";
            this.amountControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.amountControl.Properties.Appearance.Options.UseFont = true;
            this.amountControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.amountControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.amountControl.Properties.AutoHeight = false;
            this.amountControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.amountControl.Properties.IsFloatValue = false;
            this.amountControl.Properties.Mask.EditMask = "N00";
            this.amountControl.Size = new System.Drawing.Size(87, 30);
            this.amountControl.TabIndex = 14;
            this.amountControl.EditValueChanged += new EventHandler(this.amountControl_EditValueChanged);
            // 
            // valueControl
            // 
            this.valueControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.valueControl.Location = new System.Drawing.Point(293, 266);
            this.valueControl.Name = "valueControl";
            this.valueControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.valueControl.Properties.Appearance.Options.UseFont = true;
            this.valueControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.valueControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valueControl.Properties.AutoHeight = false;
            this.valueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.valueControl.Size = new System.Drawing.Size(87, 30);
            this.valueControl.TabIndex = 8;
            this.valueControl.EditValueChanged += new EventHandler(this.valueControl_EditValueChanged);
            // 
            // kindComboBox
            // 
            this.kindComboBox.CueText = null;
            this.kindComboBox.DisplayMember = null;
            this.kindComboBox.Location = new System.Drawing.Point(24, 266);
            this.kindComboBox.Name = "kindComboBox";
            this.kindComboBox.Properties.AllowFocused = false;
            this.kindComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kindComboBox.Properties.Appearance.Options.UseFont = true;
            this.kindComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.kindComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.kindComboBox.Properties.AutoHeight = false;
            this.kindComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kindComboBox.Properties.DropDownRows = 20;
            this.kindComboBox.Properties.NullValuePrompt = null;
            this.kindComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.kindComboBox.Size = new System.Drawing.Size(87, 30);
            this.kindComboBox.TabIndex = 6;
            this.kindComboBox.SelectedIndexChanged += new EventHandler(this.kindComboBox_SelectedIndexChanged);
            // 
            // codeTextBox
            // 
            this.codeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codeTextBox.CueText = "z. B. SUMMER-SALE";
            this.codeTextBox.Location = new System.Drawing.Point(24, 59);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.codeTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.codeTextBox.Properties.Appearance.Options.UseFont = true;
            this.codeTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.codeTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.codeTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codeTextBox.Properties.AutoHeight = false;
            this.codeTextBox.Properties.NullValuePrompt = null;
            this.codeTextBox.Size = new System.Drawing.Size(492, 30);
            this.codeTextBox.TabIndex = 1;
            this.codeTextBox.EditValueChanged += new EventHandler(this.codeTextBox_EditValueChanged);
            // 
            // legalEntityLabel
            // 
            this.legalEntityLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntityLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.legalEntityLabel.Appearance.Options.UseFont = true;
            this.legalEntityLabel.Appearance.Options.UseForeColor = true;
            this.legalEntityLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.legalEntityLabel.IsGrayed = false;
            this.legalEntityLabel.Location = new System.Drawing.Point(24, 196);
            this.legalEntityLabel.Name = "legalEntityLabel";
            this.legalEntityLabel.Size = new System.Drawing.Size(56, 19);
            this.legalEntityLabel.TabIndex = 4;
            this.legalEntityLabel.Text = "Mandant";
            // 
            // labelUnit
            // 
            this.labelUnit.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelUnit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelUnit.Appearance.Options.UseFont = true;
            this.labelUnit.Appearance.Options.UseForeColor = true;
            this.labelUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUnit.IsGrayed = false;
            this.labelUnit.Location = new System.Drawing.Point(395, 271);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(124, 19);
            this.labelUnit.TabIndex = 9;
            this.labelUnit.Text = "<% oder Währung>";
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseForeColor = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.IsGrayed = false;
            this.label1.Location = new System.Drawing.Point(24, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gutschein-Code";
            // 
            // separatorLine
            // 
            this.separatorLine.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorLine.Location = new System.Drawing.Point(-102, 140);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(743, 1);
            this.separatorLine.TabIndex = 16;
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(24, 99);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(301, 13);
            this.myLabelControl3.TabIndex = 2;
            this.myLabelControl3.Text = "Kunden geben diesen Gutschein-Code beim Checkout ein.";
            // 
            // myLabelBoldControl1
            // 
            this.myLabelBoldControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelBoldControl1.Appearance.Options.UseFont = true;
            this.myLabelBoldControl1.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl1.IsGrayed = false;
            this.myLabelBoldControl1.Location = new System.Drawing.Point(24, 161);
            this.myLabelBoldControl1.Name = "myLabelBoldControl1";
            this.myLabelBoldControl1.Size = new System.Drawing.Size(88, 19);
            this.myLabelBoldControl1.TabIndex = 3;
            this.myLabelBoldControl1.Text = "Bedingungen";
            // 
            // myLabelBoldControl2
            // 
            this.myLabelBoldControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelBoldControl2.Appearance.Options.UseFont = true;
            this.myLabelBoldControl2.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl2.IsGrayed = false;
            this.myLabelBoldControl2.Location = new System.Drawing.Point(24, 349);
            this.myLabelBoldControl2.Name = "myLabelBoldControl2";
            this.myLabelBoldControl2.Size = new System.Drawing.Size(152, 19);
            this.myLabelBoldControl2.TabIndex = 10;
            this.myLabelBoldControl2.Text = "Verfügbare Gutscheine";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lineUserControl1.Location = new System.Drawing.Point(-102, 324);
            this.lineUserControl1.Margin = new System.Windows.Forms.Padding(0);
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.Size = new System.Drawing.Size(743, 1);
            this.lineUserControl1.TabIndex = 16;
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl4.Appearance.Options.UseFont = true;
            this.myLabelControl4.Appearance.Options.UseForeColor = true;
            this.myLabelControl4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(122, 271);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(162, 19);
            this.myLabelControl4.TabIndex = 7;
            this.myLabelControl4.Text = "reduziere Bestellungen um";
            // 
            // unlimitedAmountRadioButton
            // 
            this.unlimitedAmountRadioButton.Location = new System.Drawing.Point(24, 391);
            this.unlimitedAmountRadioButton.Name = "unlimitedAmountRadioButton";
            this.unlimitedAmountRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.unlimitedAmountRadioButton.Properties.Appearance.Options.UseFont = true;
            this.unlimitedAmountRadioButton.Properties.AutoWidth = true;
            this.unlimitedAmountRadioButton.Properties.Caption = "Unbegrenzt viele";
            this.unlimitedAmountRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.unlimitedAmountRadioButton.Properties.RadioGroupIndex = 1;
            this.unlimitedAmountRadioButton.Size = new System.Drawing.Size(126, 19);
            this.unlimitedAmountRadioButton.TabIndex = 12;
            this.unlimitedAmountRadioButton.TabStop = false;
            this.unlimitedAmountRadioButton.CheckedChanged += new EventHandler(this.amountCheckEdit_CheckedChanged);
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl2.Appearance.Options.UseFont = true;
            this.myLabelControl2.Appearance.Options.UseForeColor = true;
            this.myLabelControl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(286, 417);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(93, 19);
            this.myLabelControl2.TabIndex = 15;
            this.myLabelControl2.Text = "Verwendungen";
            // 
            // myLabelBoldControl3
            // 
            this.myLabelBoldControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelBoldControl3.Appearance.Options.UseFont = true;
            this.myLabelBoldControl3.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl3.IsGrayed = false;
            this.myLabelBoldControl3.Location = new System.Drawing.Point(24, 493);
            this.myLabelBoldControl3.Name = "myLabelBoldControl3";
            this.myLabelBoldControl3.Size = new System.Drawing.Size(61, 19);
            this.myLabelBoldControl3.TabIndex = 16;
            this.myLabelBoldControl3.Text = "Zeitraum";
            // 
            // lineUserControl2
            // 
            this.lineUserControl2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lineUserControl2.Location = new System.Drawing.Point(-102, 469);
            this.lineUserControl2.Margin = new System.Windows.Forms.Padding(0);
            this.lineUserControl2.Name = "lineUserControl2";
            this.lineUserControl2.Size = new System.Drawing.Size(743, 1);
            this.lineUserControl2.TabIndex = 16;
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl5.Appearance.Options.UseFont = true;
            this.myLabelControl5.Appearance.Options.UseForeColor = true;
            this.myLabelControl5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new System.Drawing.Point(24, 529);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new System.Drawing.Size(64, 19);
            this.myLabelControl5.TabIndex = 17;
            this.myLabelControl5.Text = "Gültig von";
            // 
            // myLabelControl6
            // 
            this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl6.Appearance.Options.UseFont = true;
            this.myLabelControl6.Appearance.Options.UseForeColor = true;
            this.myLabelControl6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl6.IsGrayed = false;
            this.myLabelControl6.Location = new System.Drawing.Point(171, 529);
            this.myLabelControl6.Name = "myLabelControl6";
            this.myLabelControl6.Size = new System.Drawing.Size(58, 19);
            this.myLabelControl6.TabIndex = 19;
            this.myLabelControl6.Text = "Gültig bis";
            // 
            // ShopDiscountCoreEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lineUserControl2);
            this.Controls.Add(this.lineUserControl1);
            this.Controls.Add(this.separatorLine);
            this.Controls.Add(this.legalEntityControl);
            this.Controls.Add(this.unlimitedAmountRadioButton);
            this.Controls.Add(this.limitedAmountRadioButton);
            this.Controls.Add(this.validUntilCheckBox);
            this.Controls.Add(this.validFromControl);
            this.Controls.Add(this.validUntilControl);
            this.Controls.Add(this.amountControl);
            this.Controls.Add(this.valueControl);
            this.Controls.Add(this.kindComboBox);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.myLabelControl6);
            this.Controls.Add(this.myLabelControl5);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.legalEntityLabel);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.myLabelBoldControl3);
            this.Controls.Add(this.myLabelBoldControl2);
            this.Controls.Add(this.myLabelBoldControl1);
            this.Controls.Add(this.label1);
            this.Name = "ShopDiscountCoreEditControl";
            this.Padding = new System.Windows.Forms.Padding(24);
            this.Size = new System.Drawing.Size(540, 600);
            ((System.ComponentModel.ISupportInitialize) (this.limitedAmountRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.validUntilCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.validFromControl.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.validFromControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.validUntilControl.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.validUntilControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.amountControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.amountControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.valueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.valueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.kindComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.codeTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.codeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.unlimitedAmountRadioButton.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
