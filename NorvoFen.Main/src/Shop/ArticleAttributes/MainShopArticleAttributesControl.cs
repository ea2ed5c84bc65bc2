/*
 * Shows the article attributes of one attribute set in a multi-select grid and keeps the Edit and
 * Delete commands in step with the selection. The set model comes in through Initialize and is
 * turned into a list of view models whenever the grid is refilled. Each add, edit or delete goes
 * through a new ShopArticleAttributeController and is followed by a full refill. Filtering runs on
 * a restartable timer, so the grid is filtered only after typing pauses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace NorvoFen.Main.Shop.ArticleAttributes {
    public partial class MainShopArticleAttributesControl : DevExpressXtraUserControlBase
    {
        #region private members

        /// <summary>
        /// Set whose ArticleAttributes list feeds the grid; Initialize must assign it before Load,
        /// because Load fills the grid from it.
        /// </summary>
        private ShopArticleAttributeSetModel _model;
        /// <summary>
        /// Lowercased, trimmed filter text last handled by the timer; it starts as null, so the
        /// first tick always applies the filter.
        /// </summary>
        private string _previousFilter;

        #endregion


        public MainShopArticleAttributesControl() {
			InitializeComponent();

            // In the designer, the popup helper and the grid setup are skipped.
            if (DesignModeHelper.IsDesignMode) return;

            // ReSharper disable once ObjectCreationAsStatement
            new PopupMenuCloseHelper(contextPopupMenu);
			
            attributesGridView.Init();
        }


        #region public methods

        public void Initialize(ShopArticleAttributeSetModel model) {
            _model = model;
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool CanStore {
            get { return true;}
        }

        #endregion

        #region private methods

        /// <summary>
        /// Raises the base notification and then calls PerformUpdateUI with no information, so
        /// DoUpdateUI recomputes the button states.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            base.NotifyNeedUpdateUI();

            PerformUpdateUI(null);
        }

        private void MainShopArticleAttributesControl_Load(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode) return;

            InitiallyFillLists();

            FillItemToControls();

            notifyNeedUpdateUI();
        }

        #endregion

        #region UpdateUI

        /// <summary>
        /// Exits early while the application is exiting or when UuiController declines this update.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information) {
            if (DesignModeHelper.IsDesignMode) return;
            if (MainHost.Instance.IsExiting) return;
            if (!UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            // Delete works on any number of selected rows, but Edit needs exactly one, since its
            // handler reads only the first selected row.
            buttonDelete.Enabled = attributesGridView.SelectedRowsCount > 0;
            buttonEdit.Enabled = attributesGridView.SelectedRowsCount == 1;
        }

        #endregion

        #region FillLists

        public override void InitiallyFillLists() {
            base.InitiallyFillLists();

            fillGrid();
        }

        #endregion

        void fillGrid() {
            // Replacing DataSource rebinds the view, so the rebind is wrapped in
            // GridViewSelectionPreserver.
            using (new GridViewSelectionPreserver(attributesGridView)) {
                // A null ArticleAttributes list gives a null DataSource, and the grid then shows
                // its empty text.
                attributesGridControl.DataSource = _model.ArticleAttributes?
                    .Select(m => m.ToViewModel(MainHost.Instance.ShopContext))
                    .ToList();
            }

            // Applies the current filter text again to the freshly bound rows.
            applyFilter();
        }

        private void applyFilter() {
            string filterText = filterTextBox.Text.Trim();

            // Empty or whitespace-only text turns the filter off and hides the clear button.
            if (string.IsNullOrEmpty(filterText)) {
                attributesGridView.ActiveFilterString = string.Empty;
                attributesGridView.ActiveFilterEnabled = false;
                filterTextBox.Properties.Buttons[0].Visible = false;
                return;
            }

            // Escapes the text for the criteria language: wildcards go in brackets and quotes are
            // doubled. For example, 50%_a'b becomes 50[%][_]a''b.
            string escaped = filterText;
            escaped = escaped.Replace("%", "[%]");
            escaped = escaped.Replace("_", "[_]");
            escaped = escaped.Replace("'", "''");

            // The surrounding % signs match the text anywhere in FilterSearchString, so the filter
            // abc becomes [FilterSearchString] LIKE '%abc%'.
            attributesGridView.ActiveFilterString = "[FilterSearchString] LIKE '%" + escaped + "%'";
            attributesGridView.ActiveFilterEnabled = true;
            filterTextBox.Properties.Buttons[0].Visible = true;
        }
        
        private void buttonEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Reads only the first selected row; Edit is enabled only while exactly one row is
            // selected.
            int row = attributesGridView.GetSelectedRows()[0];
            ShopArticleAttributeViewModel model = (ShopArticleAttributeViewModel)attributesGridView.GetRow(row);
            using (var childForm = new ShopArticleAttributeEditForm())
            {
                childForm.Initialize(model.Model);

                // The dialog was given the row's own model object, so only on OK is that same
                // object stored and the grid rebuilt from _model.
                if (childForm.ShowDialog(this) == DialogResult.OK)
                {
                    new ShopArticleAttributeController(MainHost.Instance.ShopContext).Store(model.Model);

                    fillGrid();
                    notifyNeedUpdateUI();
                }
            }
        }

        private void buttonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

            // The confirmation defaults to the second button, No, so pressing Enter does not
            // delete.
            var dialogResult = MainHost.Instance.MessageBoxShow(new ExtendedControls.Core.Specialized.MessageBox.MyMessageBoxInformation()
            {
                Owner = this,
                Text = @"Möchten Sie den Attributsatz wirklich endgültig löschen?",
                Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }
            .SetButtonText(DialogResult.Yes, @"Attributsatz löschen")
            .SetButtonText(DialogResult.No, NorvoFen.Main.Properties.Resources.CancelButton));
            if (dialogResult == DialogResult.Yes) {

                using (new WaitCursor(this)) {
                    var controller = new ShopArticleAttributeController(MainHost.Instance.ShopContext);
                    // The grid rows are view models from a separate list built in fillGrid, so
                    // removing models from _model does not rebind the grid inside this loop.
                    foreach (int rowHandle in attributesGridView.GetSelectedRows()) {
                        var selectedItem = (ShopArticleAttributeViewModel)attributesGridView.GetRow(rowHandle);

                        // delete item
                        controller.Delete(selectedItem.Model);
                        // Also drops the model from the in-memory set, so the refill below no
                        // longer shows it.
                        _model.ArticleAttributes.Remove(selectedItem.Model);
                    }

                    // refresh grid
                    fillGrid();
                }

                notifyNeedUpdateUI();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e) {

            using (var childForm = new ShopArticleAttributeEditForm())
            {
                // The new attribute is initialised against this set and the shop context before
                // the dialog edits it.
                var model = new ShopArticleAttributeModel().Initialize(_model, MainHost.Instance.ShopContext);
                childForm.Initialize(model);

                if (childForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Adds the model to the set, creating the list when none exists yet, before
                    // storing it and refilling the grid.
                    if (_model.ArticleAttributes == null)
                        _model.ArticleAttributes = new List<ShopArticleAttributeModel>() { model };
                    else
                        _model.ArticleAttributes.Add(model);
                    new ShopArticleAttributeController(MainHost.Instance.ShopContext).Store(model);

                    fillGrid();
                    notifyNeedUpdateUI();
                }
            }
        }

        private void attributesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            notifyNeedUpdateUI();
        }

        private void attributesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            notifyNeedUpdateUI();
        }

        private void attributesGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
            var gridView = (GridView)sender;
            var hitInfo = gridView.CalcHitInfo(e.Point);
            if (hitInfo.InRow) {
                // A right-click on a row selects just that row, so the menu's Edit and Delete act
                // on it; clicks outside rows show no menu.
                gridView.SafeSelectSingleRow(hitInfo.RowHandle);
                contextPopupMenu.ShowPopup(MousePosition);
            }
        }

        private void attributesGridView_SingleClick(object sender, SingleClickEventArgs e) {
            // Updates the button states first, so Edit's Enabled flag matches the selection the
            // click just made.
            notifyNeedUpdateUI();

            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        private void attributesGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e) {
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

		private void filterTextBox_EditValueChanged(object sender, EventArgs e)
		{
			// Restarting the timer on every edit delays filtering until the interval passes
			// without a keystroke.
			filterTimer.Stop();
			filterTimer.Start();
		}
		
		private void filterTextBox_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			filterTextBox.Text = string.Empty;
			filterTextBox.Properties.Buttons[0].Visible = false;
			
			// Stops any pending tick and filters at once with the now-empty text.
			filterTimer.Stop();
            _previousFilter = string.Empty;
            applyFilter();
		}

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            filterTimer.Stop();

            string filterString = filterTextBox.Text.Trim().ToLowerInvariant();
            // Compares the lowercased, trimmed text, so a change only in case or surrounding
            // spaces does not filter again.
            if (_previousFilter != filterString) {
                _previousFilter = filterString;
                
                // Layout is suspended while the filter is reapplied.
                this.SuspendLayout();
                applyFilter();
                this.ResumeLayout(false);
            }
        }
    }
}
