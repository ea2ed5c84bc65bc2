/*
 * Edits one ShopLegalEntityModel through four child controls, each on its own tab page, with a
 * selector list bound to the tab control for switching pages. Initialize must run before the form
 * loads, because Load fills the lists and copies the model into every child control. The tab index
 * passed to Initialize picks the page shown first. Each child's NeedUpdateUI event reruns the UI
 * update, which enables OK only while all four children report they can store. Pressing OK copies
 * every child's values back into the model.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.LegalEntities
{
    public partial class ShopLegalEntityEditForm : DevExpressXtraFormBase
    {
        private ShopLegalEntityModel _model;
        /// <summary>
        /// Index into the selector list, applied on Load; the default of 0 shows the first page.
        /// </summary>
        private int _tabIndex;

        public ShopLegalEntityEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the model and the start tab for Load and hands the model to each child control,
        /// so it must be called before the form is shown.
        /// </summary>
        public void Initialize(ShopLegalEntityModel model, int tabIndex = 0)
        {
            _model = model;
            _tabIndex = tabIndex;

            legalEntityControl.Initialize(model, false);
            moreEditControl.Initialize(model);

            shipmentCostsControl.Initialize(model);
            paymentMethodsControl.Initialize(model);
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The binding is done here, before Load sets SelectedIndex from _tabIndex.
            selectorControl.EffectiveListBox.BindToTabControl(tabControl);

            legalEntityControl.InitiallyFillLists();
            moreEditControl.InitiallyFillLists();

            shipmentCostsControl.InitiallyFillLists();
            paymentMethodsControl.InitiallyFillLists();
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            legalEntityControl.FillItemToControls();
            moreEditControl.FillItemToControls();

            shipmentCostsControl.FillItemToControls();
            paymentMethodsControl.FillItemToControls();
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            legalEntityControl.FillControlsToItem();
            moreEditControl.FillControlsToItem();

            shipmentCostsControl.FillControlsToItem();
            paymentMethodsControl.FillControlsToItem();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer, while the application is exiting, or when the
            // controller declines this update.
            if (DesignModeHelper.IsDesignMode)
                return;

            if (AppHost.MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // A single child whose CanStore is false keeps OK disabled.
            CmdOK.Enabled = legalEntityControl.CanStore && moreEditControl.CanStore
                && shipmentCostsControl.CanStore && paymentMethodsControl.CanStore;
        }

        private void ShopLegalEntityEditForm_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            // Set only after the lists are filled and the selector is bound; PerformUpdateUI then
            // sets the OK state for the loaded values.
            selectorControl.EffectiveListBox.SelectedIndex = _tabIndex;

            PerformUpdateUI();
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
            }
            catch (ValidationException)
            {
                // CmdOK carries DialogResult.OK, so resetting it to None keeps the dialog open
                // when validation fails; the exception is still rethrown.
                DialogResult = DialogResult.None;
                throw;
            }
        }

        private void legalEntityControl_NeedUpdateUI(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void paymentMethodsControl_NeedUpdateUI(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void shipmentCostsControl_NeedUpdateUI(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void moreEditControl_NeedUpdateUI(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Writes the core control's values into the model whenever its tab is entered or left.
            if (e.Page == legalEntityTabPage ||
                e.PrevPage == legalEntityTabPage)
                legalEntityControl.FillControlsToItem();
        }
    }
}
