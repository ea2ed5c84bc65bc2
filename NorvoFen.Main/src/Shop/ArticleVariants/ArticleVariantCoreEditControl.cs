/*
 * Edits one shop article variant: price, regular price, article number, EAN, weight and image,
 * plus the base-price (Grundpreis) block that GrundpreisControlHelper and GrundpreisStoreHelper
 * drive through the IGrundpreisControl members. Call Initialize with a model before
 * FillItemToControls, FillControlsToItem or DoUpdateUI, since they use _model and the legal-entity
 * selector. The two price editors are not filled directly; legalEntityControl binds them to the
 * model's multi-language texts "Price" and "NonReducedPrice" and reapplies the currency unit when
 * the selection changes. Every user edit goes through notifyNeedUpdateUI, which ends in DoUpdateUI
 * recalculating the base price.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Shop.Grundpreis;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Shop.ArticleVariants
{
    public partial class ArticleVariantCoreEditControl : DevExpressXtraUserControlBase, IGrundpreisControl
    {
        #region Members

        /// <summary>
        /// Stays null until Initialize runs; the fill methods dereference it without a check.
        /// </summary>
        private ShopArticleVariantModel _model = null;

        #endregion

        #region IGrundpreisControl members

        DevExpressXtraUserControlBase IGrundpreisControl.Owner { get; set; }

        /// <summary>
        /// Reads the price editor as it currently shows, which is the price for whichever legal
        /// entity is selected, so the base price follows that selection.
        /// </summary>
        decimal IGrundpreisControl.Preis
        {
            get { return priceControl.Value; }
        }

        string IGrundpreisControl.CurrencyCode
        {
            // Taken from the selected legal entity, the same source updateUnitLabel uses for the
            // price editors' unit.
            get { return legalEntityControl.SelectedLegalEntity.CurrencyCode; }
        }

        MyCheckEdit IGrundpreisControl.GrundpreisCheckEdit
        {
            get { return grundpreisCheckEdit; }
        }

        MyLabelControl IGrundpreisControl.GrundpreisLabel
        {
            get { return grundpreisLabel; }
        }

        MySpinEdit IGrundpreisControl.GrundpreisMasseinheitValueControl
        {
            get { return grundpreisMasseinheitValueControl; }
        }
        
        MyLabelControl IGrundpreisControl.GrundpreisMasseinheitLabel
        {
            get { return grundpreisMasseinheitLabel; }
        }

        MyComboBoxEdit IGrundpreisControl.GrundpreisMasseinheitUnitControl
        {
            get { return grundpreisMasseinheitUnitControl; }
        }
        
        MySpinEdit IGrundpreisControl.GrundpreisBasiseinheitValueControl
        {
            get { return grundpreisBasiseinheitValueControl; }
        }

        MyLabelControl IGrundpreisControl.GrundpreisBasiseinheitLabel
        {
            get { return grundpreisBasiseinheitLabel; }
        }
        
        MyComboBoxEdit IGrundpreisControl.GrundpreisBasiseinheitUnitControl
        {
            get { return grundpreisBasiseinheitUnitControl; }
        }

        public ShopCalculatedGrundpreis LatestCalculationResult { get; set; }

        #endregion

        #region Constructor

        public ArticleVariantCoreEditControl()
        {
            // InitializeComponent must run first so the controls exist; the runtime setup is
            // skipped in the designer, where host services are not used.
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The weight editor has a fixed "kg" unit, unlike the price editors, whose unit
                // follows the selected currency.
                MySpinEditForCurrencyAndCoConfigurator.ConfigureForCurrencyAndCo(
                    this.weightControl, "kg");

                GrundpreisControlHelper.Initialize(this, this);
            }
        }

        #endregion

        #region Binding

        public void Initialize(ShopArticleVariantModel model)
        {
            _model = model;

            var shopContext = MainHost.Instance.ShopContext;

            // Each binding gets its own text taken from a fresh ToMultiLanguageText call;
            // updateUnitLabel runs on every selection change so the currency suffix matches the
            // price shown.
            legalEntityControl.ConnectWith(new ConnectInformation
            {
                BindingInformation = new[]
                {
                    new ConnectBindingInformation
                    {
                        BindedControl = priceControl,
                        BindedText = _model.ToMultiLanguageText(shopContext)["Price"],
                        PropertyMode = PropertyMode.LanguageCode
                    },
                    new ConnectBindingInformation
                    {
                        BindedControl = nonReducedPriceControl,
                        BindedText = _model.ToMultiLanguageText(shopContext)["NonReducedPrice"],
                        PropertyMode = PropertyMode.LanguageCode
                    }
                },
                OnSelectedLegalEntityChanged = updateUnitLabel,
                DisplayKind = DisplayKind.All,
            });

            imageControl.Initialize(
                model: _model);

            // Simple online shop compatibility.
            if (new ShopSettingsController(shopContext).CalculatedUseSimpleOnlineShop)
            {
                // Computed before hiding, this is the row distance between the selector and the
                // price editor; with the designer tops 24 and 61, delta is 37, so price moves to
                // 24 and regular price from 98 to 61. Article number, EAN and weight are not in
                // the list and keep their places.
                var delta = priceControl.Top - legalEntityControl.Top;

                legalEntityLabel.Visible = false;
                legalEntityControl.Visible = false;

                legalEntityDependentControls.ForEach(c => c.Top -= delta);

                // With the selector hidden, the code triggers its selection handling itself and
                // then applies the currency unit explicitly.
                legalEntityControl.SimulateSelectedIndexChanged();
                updateUnitLabel();
            }
        }

        /// <summary>
        /// Builds a new list on each access; it covers the selector row and both price rows, which
        /// are the rows moved up in simple-shop mode.
        /// </summary>
        private List<Control> legalEntityDependentControls
        {
            get
            {
                return new List<Control>
                {
                    legalEntityLabel,
                    legalEntityControl,
                    priceLabel,
                    priceControl,
                    nonReducedPriceLabel,
                    nonReducedPriceControl,
                };
            }
        }

        public void NeedRecalculateValues()
        {
            GrundpreisControlHelper.RecalcEverything(this);
        }

        private void updateUnitLabel()
        {
            var currencyCode = legalEntityControl.SelectedLegalEntity.CurrencyCode;
            MySpinEditForCurrencyAndCoConfigurator.ConfigureForCurrencyAndCo(
                priceControl,
                currencyCode);

            MySpinEditForCurrencyAndCoConfigurator.ConfigureForCurrencyAndCo(
                nonReducedPriceControl,
                currencyCode);
        }

        /// <summary>
        /// Prices are not set here; they arrive through the legal-entity binding set up in
        /// Initialize.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            articleNumberTextBox.Text = _model.Number;
            eanTextBox.Text = _model.Ean;

            weightControl.Value = _model.Weight;

            GrundpreisStoreHelper.FillItemToControls(_model, this);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Writes the bound price texts back into the model before the other fields, reading
            // the group from the selector rather than from the price editors.
            _model.FromMultiLanguageText(
                textGroup: legalEntityControl.GetBindedTextGroup(true),
                shopContext: MainHost.Instance.ShopContext);

            // Number and EAN are trimmed, so surrounding whitespace is never stored.
            _model.Number = articleNumberTextBox.Text.Trim();
            _model.Ean = eanTextBox.Text.Trim();

            _model.Weight = weightControl.Value;

            GrundpreisStoreHelper.FillControlsToItem(this, _model);

            ValidateItem();
        }

        public override void ValidateItem()
        {
            base.ValidateItem();
        }

        public bool CanStore
        {
            get
            {
                // Checks the text box, not the model, so the result is valid before
                // FillControlsToItem runs; a blank or whitespace-only article number blocks
                // storing, and so does the base-price block if its helper rejects it.
                return
                    !string.IsNullOrWhiteSpace(articleNumberTextBox.Text) &&
                    GrundpreisControlHelper.CanStore(this);
            }
        }

        #endregion

        #region Event triggering

        /// <summary>
        /// Notifies listeners first, then runs this control's own update at once with null
        /// information, which reaches UuiController.ShouldProcess.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        #endregion

        #region Hack for removal

        /// <summary>
        /// The attributes keep this property out of the property grid, IntelliSense and designer
        /// serialization; reading always gives 0 and assignments are discarded.
        /// </summary>
        [
            Browsable(false),
            EditorBrowsable(EditorBrowsableState.Never),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public int Column1Start
        {
            get { return 0; }
            set { }
        }

        #endregion

        #region ZPUserControl members

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped in the designer and while the application is exiting; otherwise the base
            // price is recalculated before the base update runs, and only when ShouldProcess
            // accepts the information.
            if (!DesignModeHelper.IsDesignMode && !AppHost.MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    NeedRecalculateValues();
                    base.DoUpdateUI(information);
                }
            }
        }

        #endregion

        #region Bound events

        private void articleNumberTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void eanTextBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void legalEntityControl_TextHasChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// The designer also hooks the regular-price editor to this handler, so both price fields
        /// trigger a recalculation.
        /// </summary>
        private void priceControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void weightControl_EditValueChanged(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void imageControl_NeedUpdateUI(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Hides the separator drawn at the very top of the control.
        /// </summary>
        public void HideTopLine()
        {
            lineUserControl1.Visible = false;
        }

        /// <summary>
        /// Opens help through the host's online command; nothing on this control changes.
        /// </summary>
        private void mySimpleSvgPictureControl2_Click(object sender, EventArgs e)
        {
            AppHost.MainHost.Instance.ExecuteOnlineCommand(
                command: "ShopGrundpreisFuerVarianteHelp");
        }

        /// <summary>
        /// The image editor is anchored on all four sides, so this height changes whenever this
        /// control is resized.
        /// </summary>
        public int ImageControlHeight
        {
            get
            {
                return this.imageControl.Height;
            }
        }

        #endregion
    }
}
