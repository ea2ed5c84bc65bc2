/*
 * Edits the fee and VAT settings of a Nachnahme payment method held in a ShopPaymentMethodModel.
 * The host hands in the model through Initialize. InitiallyFillLists then builds the amount-kind
 * and VAT lists, FillItemToControls copies model values into the editors, and FillControlsToItem
 * writes them back and validates. The two fill methods translate between model values and list
 * positions, so they rely on the lists already being built. Edits to the amount or its kind
 * trigger an immediate UI refresh, which DoUpdateUI gates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using EltaTor.Common.Collections;
using EltaTor.Tools.Text;
using NorvoFen.Main.Shop.Articles;
using global::NorvoFen.Main.AppHost;
using global::NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

namespace NorvoFen.Main.Shop.PaymentMethods.ViaNachnahme
{
    public class ShopPaymentMethodViaNachnahmeCoreEditControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set by Initialize; the fill and store methods use it without a null check, so Initialize
        /// must come first.
        /// </summary>
        private ShopPaymentMethodModel _model;

        /// <summary>
        /// Only stores the model; nothing is read here. Calling it again switches the model that
        /// the list and fill methods use afterwards.
        /// </summary>
        public void Initialize( ShopPaymentMethodModel model )
        {
            _model = model;
        }

        public ShopPaymentMethodViaNachnahmeCoreEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always true, so this panel never blocks storing, whatever its editors hold.
        /// </summary>
        public bool CanStore
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Marks the panel as needing an update and then runs it at once, so dependent controls
        /// follow an edit immediately.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI( null );
        }

        private void adjustVatFactorComboBox()
        {
            // Without a legal entity the list is left as it was, previous items included.
            if (_model.LegalEntity == null) return;
            // The list is rebuilt and the old index restored, so the selection is by position;
            // VatFactorToUse stores that position, which only stays meaningful while the filtered,
            // de-duplicated order of GetVatFactors stays the same.
            int previousIndex = vatFactorComboBox.SelectedIndex;
            // Clearing first keeps repeated calls from piling up duplicate entries.
            vatFactorComboBox.Properties.Items.Clear();
            decimal[] vatFactors = _model.LegalEntity.GetVatFactors();
            // Example: factors {0.19, 0.07, 0.19} give the items "19 %" and "7 %", so list index 1
            // means 7 %, while vatFactors[1] is the same value only by chance of order.
            HashSet<decimal> usedValues = new HashSet<decimal>();
            foreach (decimal vatFactor in vatFactors)
            {
                // Duplicate factors and those failing IsSelectableVatFactor are skipped, so a list
                // index need not match an index into vatFactors. A factor of 0.19 shows as "19 %".
                if (!usedValues.Contains( vatFactor ) && vatFactor.IsSelectableVatFactor())
                {
                    usedValues.Add( vatFactor );
                    vatFactorComboBox.Properties.Items.Add( RoundingHelper.Round( vatFactor * 100 ) + " %" );
                }
            }
            // The old position is restored even if the rebuilt list now holds a different factor
            // at that position.
            vatFactorComboBox.SelectedIndex = previousIndex;
        }

        public override void DoUpdateUI( UpdateUIInformation information )
        {
            // Updates are skipped in the designer, while the host is shutting down, and when the
            // controller rejects the request.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess( information ))
            {
                base.DoUpdateUI( information );
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The first entry is labelled with the shop's currency code; this line assumes
            // LegalEntity is set, unlike adjustVatFactorComboBox, which checks for null.
            amountKindControl.Properties.Items.Add( new MyTuple<string , RuntimeBusinessLogic.Shop.Models.Helper.ShopAmountMode >
                ( _model.LegalEntity.CurrencyCode , RuntimeBusinessLogic.Shop.Models.Helper.ShopAmountMode.Amount ) );
            // The add order gives the currency entry index 0 and "%" index 1, which both fill
            // methods depend on.
            amountKindControl.Properties.Items.Add( new MyTuple<string , RuntimeBusinessLogic.Shop.Models.Helper.ShopAmountMode >
                ( "%" , RuntimeBusinessLogic.Shop.Models.Helper.ShopAmountMode.Percentage ) );

            // The VAT list is first built here, so FillItemToControls can select a position in it.
            adjustVatFactorComboBox();
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            amountControl.Value = _model.Amount;
            // Index 0 is the currency entry and index 1 is "%", matching the order
            // InitiallyFillLists adds them; FillControlsToItem maps back the same way, so both
            // must change together.
            amountKindControl.SelectedIndex = (_model.AmountMode == RuntimeBusinessLogic.Shop.Models.Helper.ShopAmountMode.Amount ? 0 : 1 );
            vatFactorComboBox.SelectedIndex = _model.VatFactorToUse;

            // One update runs after all three values are set, so the panel shows the loaded model
            // as a whole.
            PerformUpdateUI( null );
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Type and Name are always overwritten here, whatever the model held, so this panel
            // only ever stores a cash-on-delivery method.
            _model.Type = RuntimeBusinessLogic.Shop.Models.Helper.ShopPaymentMethod.Nachnahme;
            // The name is taken from the enum description of the type just set, so it never keeps
            // a value typed elsewhere.
            _model.Name = _model.Type.GetEnumDescription( true );

            _model.Amount = amountControl.Value;
            // Any index other than 0, including -1 when nothing is selected, is stored as
            // Percentage.
            _model.AmountMode = (amountKindControl.SelectedIndex == 0 ? RuntimeBusinessLogic.Shop.Models.Helper.ShopAmountMode.Amount : RuntimeBusinessLogic.Shop.Models.Helper.ShopAmountMode.Percentage);
            // The raw list position is stored; -1 is stored when no VAT entry is selected.
            _model.VatFactorToUse = vatFactorComboBox.SelectedIndex;

            // Runs after the model is written, so validation sees the values just taken from the
            // editors.
            ValidateItem();
        }

        public override void ValidateItem()
        {
            base.ValidateItem();
        }

        /// <summary>
        /// Fires on every amount edit; the VAT combo box has no such handler, so a VAT change alone
        /// triggers no refresh.
        /// </summary>
        private void amountControl_EditValueChanged( object sender , EventArgs e )
        {
            notifyNeedUpdateUI();
        }

        private void amountKindControl_SelectedIndexChanged( object sender , EventArgs e )
        {
            notifyNeedUpdateUI();
        }

        private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
        {
            // Opens the online help page for this payment method.
            MainHost.Instance.ExecuteOnlineCommand("help-onlineshop-paymentmethod-nachnahme");
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child editors through the Controls collection.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the editors, places them and wires the amount, amount-kind and help-icon events.
        /// The spin edit starts at 5 until FillItemToControls overwrites it from the model. The
        /// BeginInit and EndInit pairs bracket the property setup of each editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopPaymentMethodViaNachnahmeCoreEditControl));
            this.amountControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.amountKindControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.vatFactorComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.myLabelControl11 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelBoldControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.mySimpleSvgPictureControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // amountControl
            // 
            this.amountControl.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.amountControl.Location = new System.Drawing.Point(24, 91);
            this.amountControl.Name = "amountControl";
            this.amountControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.amountControl.Properties.Appearance.Options.UseFont = true;
            this.amountControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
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
            this.amountKindControl.Location = new System.Drawing.Point(114, 91);
            this.amountKindControl.Name = "amountKindControl";
            this.amountKindControl.Properties.AllowFocused = false;
            this.amountKindControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.amountKindControl.Properties.Appearance.Options.UseFont = true;
            this.amountKindControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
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
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(24, 69);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(46, 19);
            this.myLabelControl1.TabIndex = 1;
            this.myLabelControl1.Text = "Gebühr";
            // 
            // vatFactorComboBox
            // 
            this.vatFactorComboBox.CueText = null;
            this.vatFactorComboBox.DisplayMember = null;
            this.vatFactorComboBox.Location = new System.Drawing.Point(230, 91);
            this.vatFactorComboBox.Name = "vatFactorComboBox";
            this.vatFactorComboBox.Properties.AllowFocused = false;
            this.vatFactorComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.vatFactorComboBox.Properties.Appearance.Options.UseFont = true;
            this.vatFactorComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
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
            this.myLabelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl11.Appearance.Options.UseFont = true;
            this.myLabelControl11.Appearance.Options.UseForeColor = true;
            this.myLabelControl11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelControl11.IsGrayed = false;
            this.myLabelControl11.Location = new System.Drawing.Point(230, 69);
            this.myLabelControl11.Name = "myLabelControl11";
            this.myLabelControl11.Size = new System.Drawing.Size(69, 19);
            this.myLabelControl11.TabIndex = 4;
            this.myLabelControl11.Text = "MwSt.-Satz";
            // 
            // myLabelBoldControl1
            // 
            this.myLabelBoldControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelBoldControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelBoldControl1.Appearance.Options.UseFont = true;
            this.myLabelBoldControl1.Appearance.Options.UseForeColor = true;
            this.myLabelBoldControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.myLabelBoldControl1.IsGrayed = false;
            this.myLabelBoldControl1.Location = new System.Drawing.Point(24, 27);
            this.myLabelBoldControl1.Name = "myLabelBoldControl1";
            this.myLabelBoldControl1.Size = new System.Drawing.Size(164, 19);
            this.myLabelBoldControl1.TabIndex = 0;
            this.myLabelBoldControl1.Text = "Zahlung per Nachnahme";
            // 
            // mySimpleSvgPictureControl2
            // 
            this.mySimpleSvgPictureControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(332, 27);
            this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
            this.mySimpleSvgPictureControl2.TabIndex = 7;
            this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            this.mySimpleSvgPictureControl2.Click += new System.EventHandler(this.myInfoSmallPictureBox1_Click);
            // 
            // ShopPaymentMethodViaNachnahmeCoreEditControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mySimpleSvgPictureControl2);
            this.Controls.Add(this.myLabelBoldControl1);
            this.Controls.Add(this.vatFactorComboBox);
            this.Controls.Add(this.myLabelControl11);
            this.Controls.Add(this.amountControl);
            this.Controls.Add(this.amountKindControl);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ShopPaymentMethodViaNachnahmeCoreEditControl";
            this.Padding = new System.Windows.Forms.Padding(24);
            this.Size = new System.Drawing.Size(375, 150);
            ((System.ComponentModel.ISupportInitialize)(this.amountControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountKindControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatFactorComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The amount editor feeds Amount, the amount-kind combo feeds AmountMode by position, and
        /// the VAT combo feeds VatFactorToUse by position.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit amountControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit amountKindControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit vatFactorComboBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl11;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl myLabelBoldControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureControl mySimpleSvgPictureControl2;
        private System.ComponentModel.IContainer components = null;
    }
}
