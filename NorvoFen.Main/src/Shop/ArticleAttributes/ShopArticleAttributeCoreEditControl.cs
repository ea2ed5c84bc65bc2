/*
 * Edits one ShopArticleAttributeModel. Initialize stores the model and connects the name and
 * list-values text boxes to the model's multi-language texts through the two legal-entity switch
 * controls. FillItemToControls copies model values into the editors, and FillControlsToItem writes
 * them back and then validates. Changing the type or the bound text requests a UI update, and
 * DoUpdateUI then shows only the panel for the selected attribute type. Initialize must run before
 * either Fill method, because both read _model.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Shop;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using EltaTor.Tools.Text;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using ShopSettingsController = NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary.ShopSettingsController;

namespace NorvoFen.Main.Shop.ArticleAttributes
{
    public partial class ShopArticleAttributeCoreEditControl : DevExpressXtraUserControlBase
    {
        #region Private Fields

        /// <summary>
        /// Set only in Initialize; the Fill methods dereference it without a null check, so calling
        /// them first throws a NullReferenceException.
        /// </summary>
        private ShopArticleAttributeModel _model;

        #endregion Private Fields

        #region Public Constructors
        public ShopArticleAttributeCoreEditControl()
        {
            this.InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Moves the other three type panels onto the single-line panel's position
                // (designer y values 83, 139, 230, 344 all become 83), so the one visible panel
                // always sits right below the type box. Design mode is skipped so the designer
                // keeps the panels apart.
                this.multiLinePanel.Location = this.singleLinePanel.Location;
                this.numericPanel.Location = this.singleLinePanel.Location;
                this.selectPanel.Location = this.singleLinePanel.Location;
            }
        }
        #endregion Public Constructors

        #region Public Methods

        public void Initialize(ShopArticleAttributeModel model)
        {
            _model = model;

            var host = MainHost.Instance;
            var context = host.ShopContext;

            var c1 = this.nameLegalEntityControl;
            // Binds nameTextBox to the model's multi-language text under the key "Name" and shows
            // the switch by language; the selection-changed callback does nothing.
            ConnectInformation ci = new ConnectInformation
            {
                BindingInformation = new ConnectBindingInformation[] { new ConnectBindingInformation() { BindedControl = this.nameTextBox, BindedText = _model.ToMultiLanguageText(context)["Name"]}},
                OnSelectedLegalEntityChanged = new Action(
                    () =>
                        {
                        }),
                DisplayKind = DisplayKind.Language,
            };
            c1.ConnectWith(ci);

            var c2 = this.selectListValuesLegalEntitySwitchControl;
            // Same binding for the list values under the key "SelectListValues"; the text box's
            // cue text asks for semicolon-separated entries.
            ci = new ConnectInformation
            {
                BindingInformation = new ConnectBindingInformation[] { new ConnectBindingInformation() { BindedControl = this.selectListValuesTextBox, BindedText = _model.ToMultiLanguageText(context)["SelectListValues"] } },
                OnSelectedLegalEntityChanged = new Action(
                    () =>
                    {
                    }),
                DisplayKind = DisplayKind.Language,
            };
            c2.ConnectWith(ci);

            var controllerSettings = new ShopSettingsController(context);
            // In simple shop mode both switches are hidden and each text box is widened to the
            // hidden switch's right edge. With the designer layout, the name box's right edge is
            // 47+312=359 and the switch's is 362+63=425, so its width grows by 66 to 378; the list
            // box's right edge is 102+235=337 against 340+63=403, also plus 66.
            if (controllerSettings.CalculatedUseSimpleOnlineShop)
            {
                this.nameLegalEntityControl.Visible = false;
                this.selectListValuesLegalEntitySwitchControl.Visible = false;

                this.nameTextBox.Width += this.nameLegalEntityControl.Right - this.nameTextBox.Right;
                this.selectListValuesTextBox.Width += this.selectListValuesLegalEntitySwitchControl.Right - this.selectListValuesTextBox.Right;

                this.nameLegalEntityControl.SimulateSelectedIndexChanged();
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.typeComboBox.FillList<ShopArticleAttribute>(false);
            // The panel headings are replaced with the enum descriptions, so the designer texts
            // only appear at design time.
            this.labelTextSingleLine.Text = StringHelper.GetEnumDescription(ShopArticleAttribute.Text, true);
            this.labelTextMultiLine.Text = StringHelper.GetEnumDescription(ShopArticleAttribute.TextMultiLIne, true);
            this.labelTextNumeric.Text = StringHelper.GetEnumDescription(ShopArticleAttribute.Numeric, true);
            this.labelTextSelect.Text = StringHelper.GetEnumDescription(ShopArticleAttribute.Select, true);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            this.typeComboBox.SetValue(_model.Type);
            this.multiLineRowsControl.Value = _model.TextMultiLineRowCount;
            this.numericMinControl.Value = _model.NumericMinValue;
            this.numericMaxControl.Value = _model.NumericMaxValue;
            this.numericAllowFloatCheckBox.Checked = _model.NumericAllowFloat;
            this.selectAllowCustomValuesCheckBox.Checked = _model.SelectAllowOwnValues;
            this.showEmptyCheckBox.Checked = _model.SelectShowEmpty;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var host = MainHost.Instance;
            var context = host.ShopContext;

            // The text group is read from the name switch control and then written into the
            // model's multi-language texts.
            var bindingTextGroupForLanguage = this.nameLegalEntityControl.GetBindedTextGroup(true);
            _model.FromMultiLanguageText(bindingTextGroupForLanguage, context);

            // If no type is selected, GetValueOrDefault stores the enum's default value. The row
            // count is cast to int, which drops any fractional part.
            _model.Type = this.typeComboBox.GetValue<ShopArticleAttribute>().GetValueOrDefault();
            _model.TextMultiLineRowCount = (int)this.multiLineRowsControl.Value;
            _model.NumericMinValue = this.numericMinControl.Value;
            _model.NumericMaxValue = this.numericMaxControl.Value;
            _model.NumericAllowFloat = this.numericAllowFloatCheckBox.Checked;
            _model.SelectAllowOwnValues = this.selectAllowCustomValuesCheckBox.Checked;
            _model.SelectShowEmpty = this.showEmptyCheckBox.Checked;

            // Runs after every field has been copied, so validation sees the complete edited
            // state.
            this.ValidateItem();
        }

        public override void ValidateItem()
        {
            base.ValidateItem();
        }

        /// <summary>
        /// Storing is allowed only when the name switch does not report IsDefaultEmpty.
        /// </summary>
        public bool CanStore => !this.nameLegalEntityControl.IsDefaultEmpty;

        #endregion Public Methods
        #region Private Methods

        /// <summary>
        /// Marks the UI as needing an update and then performs it at once with null information, so
        /// the panels react immediately to a change.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            this.NotifyNeedUpdateUI();
            this.PerformUpdateUI(null);
        }

        #endregion Private Methods
        #region Public Overrides

        /// <summary>
        /// Returns early in design mode, while the host is exiting, or when
        /// UuiController.ShouldProcess rejects the request. Otherwise at most one panel is visible,
        /// the one that matches the type; any other type value hides all four.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            if (MainHost.Instance.IsExiting)
            {
                return;
            }

            if (!this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            var type = this.typeComboBox.GetValue<ShopArticleAttribute>().GetValueOrDefault();
            this.singleLinePanel.Visible = type == ShopArticleAttribute.Text;
            this.multiLinePanel.Visible = type == ShopArticleAttribute.TextMultiLIne;
            this.numericPanel.Visible = type == ShopArticleAttribute.Numeric;
            this.selectPanel.Visible = type == ShopArticleAttribute.Select;
        }

        #endregion Public Overrides

        /// <summary>
        /// Both legal-entity switch controls are wired to this handler in the designer.
        /// </summary>
        private void nameLegalEntityControl_TextHasChanged(object sender, EventArgs e)
        {
            this.notifyNeedUpdateUI();
        }

        /// <summary>
        /// A type change can switch the visible panel, so the UI is refreshed.
        /// </summary>
        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.notifyNeedUpdateUI();
        }
    }
}
