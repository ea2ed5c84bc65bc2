/*
 * Runs an article edit dialog that drives six child editors sharing one ShopArticleModel through
 * the same lifecycle steps. Initialize hands the model to every child. On Load the form restores
 * saved window state, then fills lists, copies the model into the controls and refreshes the UI,
 * in that order. Any child raising NeedUpdateUI re-runs DoUpdateUI, which enables OK only while
 * every child reports CanStore. Clicking OK writes all controls back into the model and clears its
 * image cache.
 */
namespace NorvoFen.Main.Shop.Articles {
    using System;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
    using NorvoFen.Main.App;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
    using System.Windows.Forms;
    using EltaTor.WinForms.Persistance;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.RuntimeBusinessLogic.Common;

    public partial class ShopArticleEditForm : DevExpressXtraFormBase {
        #region Constructors

        public ShopArticleEditForm() {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Called before the form is shown, so that Load's fill steps find the model already set in
        /// each child. categoryToSelect may stay null and goes only to the categories editor.
        /// </summary>
        public void Initialize(ShopArticleModel model, ShopCategoryModel categoryToSelect=null) {
            _model = model;
            _categoryToSelect= categoryToSelect;

            editControl.Initialize(model);
            variantsControl.Initialize(model);
            categoriesControl.Initialize(model, categoryToSelect);
            imagesControl.Initialize(model);
            articleOptionsControl.Initialize(model);
            shopArticleGoogleControl.Initialize(model);
        }

        #endregion

        #region Protected Methods

        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();
            // Ties the left-hand selector list to tabControl's pages, so picking an entry switches
            // the visible tab.
            shopTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);
            editControl.InitiallyFillLists();
            variantsControl.InitiallyFillLists();
            categoriesControl.InitiallyFillLists();
            imagesControl.InitiallyFillLists();
            articleOptionsControl.InitiallyFillLists();
            shopArticleGoogleControl.InitiallyFillLists();
        }

        protected override void FillItemToControls() {
            base.FillItemToControls();
            editControl.FillItemToControls();
            variantsControl.FillItemToControls();
            categoriesControl.FillItemToControls();
            imagesControl.FillItemToControls();
            articleOptionsControl.FillItemToControls();
            shopArticleGoogleControl.FillItemToControls();
        }

        protected override void FillControlsToItem() {
            base.FillControlsToItem();
            editControl.FillControlsToItem();
            variantsControl.FillControlsToItem();
            categoriesControl.FillControlsToItem();
            imagesControl.FillControlsToItem();
            articleOptionsControl.FillControlsToItem();
            shopArticleGoogleControl.FillControlsToItem();

            // Runs after every child has written back, so the cache is cleared against the final
            // model state.
            _model.InvalidateImageCache(new GenericImageCachingContext(), MainHost.Instance.ShopContext);
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information) {
            // Skipped in the designer, during application exit and when the controller filters
            // this update out; OK then keeps its previous enabled state.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
                return;
            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
            // All six children must agree. For example, if only the categories editor reports
            // CanStore false, OK stays disabled.
            CmdOK.Enabled =
                editControl.CanStore &&
                variantsControl.CanStore &&
                categoriesControl.CanStore &&
                imagesControl.CanStore &&
                articleOptionsControl.CanStore &&
                shopArticleGoogleControl.CanStore;
        }
        #endregion

        #region Private Methods

        private void ShopArticleEditForm_Load(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode == false) {
                // State is restored first, and CenterToParent then moves the window after any
                // position that was restored.
                WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage,
                    this);
                CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        private void ShopArticleEditForm_FormClosing(object sender, FormClosingEventArgs e) {
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage,
                this);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// CmdOK carries DialogResult.OK, so the form closes once this handler returns. On a
        /// ValidationException, resetting DialogResult to None keeps the dialog open, and the
        /// rethrow passes reporting to whatever handles the exception further up.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e) {
            try {
                FillControlsToItem();
            }catch (NorvoFen.RuntimeBase.App.ValidationException ) {
                DialogResult = DialogResult.None;
                throw;
            }
        }
        private void editControl_NeedUpdateUI(object sender, EventArgs e) {
            PerformUpdateUI();
        }
        private void variantsControl_NeedUpdateUI(object sender, EventArgs e) {
            PerformUpdateUI();
        }

        private void shopArticleCategoriesControl1_NeedUpdateUI(object sender, EventArgs e) {
            PerformUpdateUI();
        }

        private void imagesControl_NeedUpdateUI(object sender, EventArgs e) {
            PerformUpdateUI();
        }

        private void articleOptionsControl_NeedUpdateUI(object sender, EventArgs e) {
            PerformUpdateUI();
        }

        /// <summary>
        /// The core editor learns the new variant count from here, since the two child editors are
        /// not wired to each other.
        /// </summary>
        private void variantsControl_CountChanged(object sender, EventArgs e) {
            editControl.NotifyVariantCountChanged(variantsControl.Count);
        }

        private void shopArticleGoogleControl_NeedUpdateUI(object sender, EventArgs e) {
            PerformUpdateUI();
        }

        #endregion

        #region Vars
        private ShopArticleModel _model=null;
        private ShopCategoryModel _categoryToSelect = null;

        #endregion
    }
}
