/*
 * Lists the articles of one shop category in a grid and lets the user add, edit, duplicate,
 * delete, toggle active and reorder them by drag and drop. The owner first calls Initialize with
 * the category model and a storability check. InitiallyFillLists then loads the rows through
 * fillGrid. Each action first goes through the shop controllers and then patches the grid's bound
 * collection in place instead of reloading it, followed by notifyNeedUpdateUI so the buttons match
 * the selection. A restartable timer drives the text filter, and the drag handlers share
 * _downHitInfo and dropTargetRowHandle across the mouse, drag and paint events, with moveRow
 * writing a new fractional order position for the dragged article.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EltaTor.WinForms.Common;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Shop.Articles;
using NorvoFen.Main.Shop.CategoriesAndArticles.Main;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Common;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using ShopArticleForCategoryViewModelCollection = NorvoFen.Main.Shop.CategoriesAndArticles.Main.ShopArticleForCategoryViewModelCollection;

namespace NorvoFen.Main.Shop.Categories
{
    /// <summary>
    /// The grid is bound to a ShopArticleForCategoryViewModelCollection, and every handler below
    /// casts gridControl.DataSource back to that type before changing it.
    /// </summary>
    public class ShopCategoryArticlesEditControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Created once in the constructor and passed to every ToViewModel and RefillViewModel call
        /// in this control, so all rows share it.
        /// </summary>
        private readonly NorvoFen.RuntimeBusinessLogic.Common.IGenericImageCachingContext _genericImageCachingContext;
        /// <summary>
        /// Its Id, read as 0 when unset, selects the rows in fillGrid and decides in the edit, new
        /// and duplicate handlers whether an article still belongs in this list.
        /// </summary>
        private ShopCategoryModel _model;
        /// <summary>
        /// Supplied by the owner and invoked directly by buttonNew_Click, so Initialize must run
        /// before the new-article button can be used.
        /// </summary>
        private Func<bool> _checkNeedCanStoreCategory;
        /// <summary>
        /// Drop-indicator state: -2 means no indicator, -1 means the header (the line is drawn
        /// above row 0), and any other value is the row after which the line is drawn.
        /// </summary>
        private int _dropTargetRowHandle = -2;
        /// <summary>
        /// Last filter text the timer applied, trimmed and lower-cased. It starts as null, so the
        /// first tick always filters because any text string differs from null.
        /// </summary>
        private string _previousFilter;
        
        #region Colors
        /// <summary>
        /// Captured from the current skin once, in the constructor; RowCellStyle uses it for
        /// inactive articles.
        /// </summary>
        private readonly Color _grayForeColor;
        /// <summary>
        /// Skin text colour used by RowCellStyle for active articles; like the grey, it is read
        /// only once.
        /// </summary>
        private readonly Color _normalForeColor;
        #endregion

        #region Constructors
        /// <summary>
        /// Skin colours, image cache and grid set-up are skipped in the designer.
        /// </summary>
        public ShopCategoryArticlesEditControl()
        {
            // Creates the bar manager, grid, filter box and timer and attaches their handlers
            // before any code below touches them.
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                this._grayForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                this._normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

                this._genericImageCachingContext = new GenericImageCachingContext();
                // Constructed only for its effect on contextPopupMenu; no reference to it is kept.
                new PopupMenuCloseHelper(this.contextPopupMenu);

                // Runs at run time only, after InitializeComponent has set the view's options.
                this.gridView.Init();
            }
        }
        #endregion

        /// <summary>
        /// Must be called before the grid is filled, because fillGrid and the handlers read _model.
        /// </summary>
        public void Initialize(ShopCategoryModel model, Func<bool> checkNeedCanStoreCategory)
        {
            // Only stores the references; nothing is loaded until InitiallyFillLists calls
            // fillGrid.
            this._model = model;
            this._checkNeedCanStoreCategory = checkNeedCanStoreCategory;
        }

        /// <summary>
        /// Fixed to true, so this control adds no condition of its own to storing the category.
        /// </summary>
        public bool CanStore
        {
            get { return true; }
        }

        #region Private methods
        /// <summary>
        /// Marks the UI as stale and refreshes it immediately.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            this.NotifyNeedUpdateUI();
            // The refresh reaches DoUpdateUI, which recomputes the button states; the single-click
            // handler relies on this happening before it reads buttonEdit.Enabled.
            this.PerformUpdateUI(null);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// The delete and toggle actions need at least one selected row. Edit and duplicate need
        /// exactly one.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // No update happens in the designer, while the application is exiting, or when the UI
            // controller decides this update need not be processed.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !base.UuiController.ShouldProcess(information))
            {
            }
            else
            {
                base.DoUpdateUI(information);

                // For example, with three rows selected delete and toggle are enabled but edit and
                // duplicate are not, and with no rows selected all four are disabled.
                this.buttonDelete.Enabled = this.gridView.SelectedRowsCount > 0;
                this.buttonSetActiveInactive.Enabled = this.gridView.SelectedRowsCount > 0;
                this.buttonEdit.Enabled = this.gridView.SelectedRowsCount == 1;
                this.buttonDuplicateArticle.Enabled = this.gridView.SelectedRowsCount == 1;
            }
        }

        public override void InitiallyFillLists()
        {
            // The base fill runs first, then the article rows are loaded from the store.
            base.InitiallyFillLists();

            this.fillGrid();
        }

        /// <summary>
        /// Validates after the base class has copied the control values.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            this.ValidateItem();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Rebuilds the grid from the stored articles of this category, keeping the user's
        /// selection across the data-source swap and then re-applying the current filter text.
        /// </summary>
        private void fillGrid()
        {
            using (new GridViewSelectionPreserver(this.gridView))
            {
                ShopContext shopContext = MainHost.Instance.ShopContext;
        
                ShopArticleInListController shopArticleInListController = new ShopArticleInListController(shopContext);
                // A category without an Id yet is queried with 0.
                ShopArticleInListModel[] articles = shopArticleInListController.GetArticlesInCategory(this._model.Id.GetValueOrDefault()).ToArray();
                // Each list model becomes a row view model that shares the control's image cache
                // and shop context.
                ShopArticleForCategoryViewModel[] articleViewModels = articles.Select(m => m.ToViewModel(this._genericImageCachingContext, shopContext)).ToList().ToArray();
                var shopArticles = new List<ShopArticleForCategoryViewModel>(articleViewModels);
                         
                var articlesBindingListEx = new ShopArticleForCategoryViewModelCollection(shopArticles);
                // Gives articles without an order position a stored one before sorting, so that
                // moveRow can always average two neighbouring positions. This runs synchronously,
                // so the positions exist before SortSimple reads them.
                OrderPositionHelper.EnsureOrderPositionsSet(articlesBindingListEx, new OrderPositionStoreInformation()
                    {
                        PostExecuteCallback = null,
                        AsynchronousMode = AsynchronousMode.Synchronous,
                        ShopContext = shopContext
                    });
                // The grid columns disallow sorting, so this sort by order position alone decides
                // the displayed order.
                articlesBindingListEx.SortSimple();                
                // Replacing DataSource drops the previous collection; rows added later by the
                // handlers go into this same instance.
                this.gridControl.DataSource = articlesBindingListEx;
            }

            // Runs outside the selection preserver, after the new data source is in place, so the
            // filter applies to the fresh rows.
            this.applyFilter();
        }

        /// <summary>
        /// An empty or whitespace-only filter switches filtering off and hides the clear button.
        /// Otherwise it matches the text anywhere in FilterSearchString.
        /// </summary>
        private void applyFilter()
        {
            // Only trimmed here; the case is left as typed, unlike the lower-cased value the timer
            // compares.
            string filterValue = this.filterTextBox.Text.Trim();
            if (String.IsNullOrEmpty(filterValue))
            {
                this.gridView.ActiveFilterString = string.Empty;
                this.gridView.ActiveFilterEnabled = false;
                // Buttons[0] is the delete button added in InitializeComponent; it is hidden
                // whenever there is nothing to clear.
                this.filterTextBox.Properties.Buttons[0].Visible = false;
                
                return;
            }

            // Escapes the LIKE wildcards and the quote so that the typed text matches literally.
            // For example, 50%_off's becomes 50[%][_]off''s inside '%...%'.
            string escaped = filterValue;
            escaped = escaped.Replace("%", "[%]");
            escaped = escaped.Replace("_", "[_]");
            escaped = escaped.Replace("'", "''");
            // The filter targets the FilterSearchString field of the bound rows, which is not one
            // of the four visible columns.
            this.gridView.ActiveFilterString = "[FilterSearchString] LIKE '%" + escaped + "%'";
            this.gridView.ActiveFilterEnabled = true;
            this.filterTextBox.Properties.Buttons[0].Visible = true;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Opens the first selected article for editing and saves it on OK. If the edit took the
        /// article out of this category, its row is removed. Otherwise the row is refilled from the
        /// store and redrawn.
        /// </summary>
        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The button is enabled only for a single selection, so the first selected row is the
            // one being edited.
            int[] selectedRows = this.gridView.GetSelectedRows();
            int rowHandle = selectedRows[0];

            ShopArticleForCategoryViewModel articleForCategory = (ShopArticleForCategoryViewModel)this.gridView.GetRow(rowHandle);
            ShopContext shopContext = MainHost.Instance.ShopContext;

            ShopArticleController shopArticleController = new ShopArticleController(shopContext);
            // The edit form works on the full article model loaded by Id, not on the row's view
            // model.
            ShopArticleModel article = shopArticleController.GetArticleById(articleForCategory.ArticleId);

            using (var form = new ShopArticleEditForm())
            {
                // Passes null as the second argument, unlike buttonNew_Click, which passes this
                // category.
                form.Initialize(article, null);
                DialogResult dialogResult = form.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    // The store runs before the category check below, so GetCategoriesForArticle
                    // reads the links just saved.
                    ShopStoreHelper.ProtectStore(() => new ShopArticleController(shopContext).Store(article));

                    // Takes the Id from the stored article, so the row refers to it after saving.
                    articleForCategory.ArticleId = article.Id.GetValueOrDefault();

                    // The cast works only after fillGrid has set DataSource.
                    var dataSource = (ShopArticleForCategoryViewModelCollection)this.gridControl.DataSource;
                    ShopCategoryModel[] categories = shopArticleController.GetCategoriesForArticle(article.Id.GetValueOrDefault());
                    if (categories.None(c => c.Id.GetValueOrDefault() == this._model.Id.GetValueOrDefault()))
                    {
                        dataSource.Remove(articleForCategory);
                    }
                    else
                    {
                        articleForCategory.RefillViewModel(this._genericImageCachingContext, shopContext);
                        // ResetItem at the row's index makes the bound grid redraw just that row
                        // with the refilled values.
                        dataSource.ResetItem(dataSource.IndexOf(articleForCategory));
                    }

                    // Runs only on OK; a cancelled dialog leaves the store and the row untouched.
                    this.notifyNeedUpdateUI();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button, and then deletes every selected
        /// article in the store before removing the rows.
        /// </summary>
        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
			// The message switches between singular and plural wording by SelectedRowsCount.
			MyMessageBoxInformation information = new MyMessageBoxInformation
			{
				Owner = this,
                Text = this.gridView.SelectedRowsCount == 1 ? "Möchten Sie den Artikel wirklich endgültig löschen?" : "Möchten Sie die Artikel wirklich endgültig löschen?",
				Caption = RuntimeBaseConfiguration.ApplicationTitle,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
			};
		    // Yes gets a custom caption, while No uses the shared cancel text from resources.
		    information.SetButtonText(DialogResult.Yes, "Artikel löschen");
			information.SetButtonText(DialogResult.No, Resources.CancelButton);
			DialogResult dialogResult = MainHost.Instance.MessageBoxShow(information);
			if (dialogResult == DialogResult.Yes)
			{
				// The wait cursor covers both the store deletes and the row removal.
				using (new WaitCursor(this))
				{
                    ShopArticleController shopArticleController = new ShopArticleController(MainHost.Instance.ShopContext);
                    // Rows are collected first and removed after the loop, because removing them
                    // during the loop would shift the row handles still being read.
                    List<ShopArticleForCategoryViewModel> itemsToRemove = new List<ShopArticleForCategoryViewModel>(); 

                    // Each article is deleted in the store inside this loop, while the row handles
                    // still point at the rows read here.
                    int[] selectedRows = this.gridView.GetSelectedRows();
                    foreach (int rowHandle in selectedRows)
                    {
                        ShopArticleForCategoryViewModel articleForCategory = (ShopArticleForCategoryViewModel)this.gridView.GetRow(rowHandle);
                        itemsToRemove.Add(articleForCategory);
                        shopArticleController.DeleteArticleById(articleForCategory.ArticleId);
                    }

				    // Removal goes by object reference, so the order in which rows are removed
				    // does not matter.
				    itemsToRemove.ForEach(u => ((ShopArticleForCategoryViewModelCollection)this.gridControl.DataSource).Remove(u));
				}

                // Runs after the wait cursor ends and the rows are gone, so the buttons match the
                // smaller or empty selection.
                this.notifyNeedUpdateUI();
            }
        }

        /// <summary>
        /// Flips the active state of each selected article separately, so a mixed selection ends up
        /// inverted rather than all set to one state.
        /// </summary>
        private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShopContext shopContext = MainHost.Instance.ShopContext;
            // One controller is shared by all selected rows.
            ShopArticleController shopArticleController = new ShopArticleController(shopContext);

            int[] selectedRows = this.gridView.GetSelectedRows();
            foreach (int rowHandle in selectedRows)
            {
                ShopArticleForCategoryViewModel articleForCategory = (ShopArticleForCategoryViewModel)this.gridView.GetRow(rowHandle);
                // The toggle is stored first, then the row's view model is reloaded, so IsActive
                // and the grey colour in RowCellStyle follow the stored state.
                shopArticleController.ToggleActive(articleForCategory.ArticleId);
                articleForCategory.RefillViewModel(this._genericImageCachingContext, shopContext);
                var dataSource = (ShopArticleForCategoryViewModelCollection)this.gridControl.DataSource;
                // Redraws only this row; the other rows keep their values.
                dataSource.ResetItem(dataSource.IndexOf(articleForCategory));
            }

            this.notifyNeedUpdateUI();
        }

        /// <summary>
        /// Adding requires the category to be storable first, so that the new article can be linked
        /// to it. The check is delegated to the owner through Initialize.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // When the owner's check fails, the user is told and no form opens.
            if (!this._checkNeedCanStoreCategory.Invoke())
            {
	            MyMessageBoxInformation information = new MyMessageBoxInformation
	            {
	            	Owner = this,
	            	Text = "Bitte füllen Sie die Kategorie vollständig aus, bevor Sie einen Artikel hinzufügen.",
	            	Caption = RuntimeBaseConfiguration.ApplicationTitle,
	            	Buttons = MessageBoxButtons.OK,
	            	Icon = MessageBoxIcon.Asterisk,
	            	DefaultButton = MessageBoxDefaultButton.Button1
	            };
                MainHost.Instance.MessageBoxShow(information);
                
                return;
            }

            using (var form = new ShopArticleEditForm())
            {
                ShopContext shopContext = MainHost.Instance.ShopContext;
                
                // A fresh article model; it is tied to this category only through the form's
                // second argument.
                ShopArticleModel article = new ShopArticleModel().Initialize(shopContext, null);
                form.Initialize(article, this._model);
                DialogResult dialogResult = form.ShowDialog(this);

                if (dialogResult == DialogResult.OK)
                {
                    ShopArticleController shopArticleController = new ShopArticleController(shopContext);
                    // The store runs before the category lookup, so the new Id and its category
                    // links are read back from the saved data.
                    ShopStoreHelper.ProtectStore(() => shopArticleController.Store(article));

                    // The article is listed here only if it is actually stored in this category
                    // after the dialog.
                    ShopCategoryModel[] categories = shopArticleController.GetCategoriesForArticle(article.Id.GetValueOrDefault());
                    if (categories.Any(c => c.Id.GetValueOrDefault() == this._model.Id.GetValueOrDefault()))
                    {
                        ShopArticleInListController shopArticleInListController = new ShopArticleInListController(shopContext);
                        // Loaded through the list controller so the new row has the same shape as
                        // rows built by fillGrid.
                        ShopArticleInListModel articleInList = shopArticleInListController.GetArticleInCategory(article.Id.GetValueOrDefault(), this._model.Id.GetValueOrDefault());
                        ShopArticleForCategoryViewModel viewModel = articleInList.ToViewModel(this._genericImageCachingContext, shopContext);
                        ((ShopArticleForCategoryViewModelCollection)this.gridControl.DataSource).Add(viewModel);
                    }

                    // Runs on OK whether or not a row was added.
                    this.notifyNeedUpdateUI();
                }
            }
        }

        /// <summary>
        /// Focus changes and selection changes both re-evaluate which buttons are enabled.
        /// </summary>
        private void articlesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.notifyNeedUpdateUI();
        }

        /// <summary>
        /// Selection changes include Ctrl and Shift clicks, which can move the count between zero,
        /// one and more.
        /// </summary>
        private void articlesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.notifyNeedUpdateUI();
        }

        /// <summary>
        /// A right click on a row selects just that row, so the menu acts on it.
        /// </summary>
        private void articlesGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView gridView = (GridView)sender;
            GridHitInfo hitInfo = gridView.CalcHitInfo(e.Point);

            if (hitInfo.InRow)
            {
                gridView.SafeSelectSingleRow(hitInfo.RowHandle);
                // The menu opens at the cursor's screen position; a right click outside the rows
                // shows no menu.
                this.contextPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// A single click opens the editor only when exactly one row is selected, which is why the
        /// button state is refreshed first.
        /// </summary>
        private void articlesGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            this.notifyNeedUpdateUI();
            // Opens the editor only when the selection is a single row.
            if (this.buttonEdit.Enabled)
                this.buttonEdit.PerformClick();
        }
        
        private void articlesGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            // The hover menu icon enabled by WantHoverMenuIcon opens the same context menu at the
            // screen position the event reports.
            this.contextPopupMenu.ShowPopup(e.ScreenPosition);
        }
        
        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.filterTimer.Stop();
            // InitializeComponent sets no Interval, so the WinForms default of 100 milliseconds
            // applies.
            this.filterTimer.Start();
        }

        /// <summary>
        /// Clears the text and filters at once. The timer is stopped so that a pending tick does
        /// not filter a second time.
        /// </summary>
        private void filterTextBox_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.filterTextBox.Text = string.Empty;
            this.filterTextBox.Properties.Buttons[0].Visible = false;
            
            this.filterTimer.Stop();

            // Keeps the cached value in step with the empty box, so a later tick on empty text is
            // skipped.
            this._previousFilter = string.Empty;
            this.applyFilter();
        }

        /// <summary>
        /// The timer restarts on every keystroke, so filtering runs only once typing pauses.
        /// Identical text after trimming and lower-casing is skipped, so the grid is not
        /// re-filtered needlessly.
        /// </summary>
        private void filterTimer_Tick(object sender, EventArgs e)
        {
            this.filterTimer.Stop();

            // Lower-casing affects only this comparison, while applyFilter reads the box again;
            // changing Abc to abc therefore causes no re-filter.
            string filterValue = this.filterTextBox.Text.Trim().ToLowerInvariant();
            if (this._previousFilter != filterValue)
            {
                this._previousFilter = filterValue;
                
                // Layout is suspended while the filter changes the visible rows, and
                // ResumeLayout(false) does not force an immediate layout pass.
                this.SuspendLayout();
                this.applyFilter();
                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Inactive articles are drawn in the skin's disabled text colour.
        /// </summary>
        private void articlesGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        	ShopArticleForCategoryViewModel viewModel = (ShopArticleForCategoryViewModel)this.gridView.GetRow(e.RowHandle);
            // Set for every cell of the row, so the whole row turns grey when the article is
            // inactive.
            e.Appearance.ForeColor = viewModel.IsActiveBool ? this._normalForeColor : this._grayForeColor;
        }

        /// <summary>
        /// Returns the article Ids in list order, or an empty array before the grid has been
        /// filled.
        /// </summary>
        public int[] GetArticleIds()
        {
            ShopArticleForCategoryViewModelCollection dataSource = (ShopArticleForCategoryViewModelCollection)this.gridControl.DataSource;
            // Once the grid is filled, the Ids follow the collection's sorted order and include
            // rows hidden by the current filter.
            return dataSource?.Select(c => c.ArticleId).ToArray() ?? new int[] { };
        }

        /// <summary>
        /// Clones the selected articles inside one protected store call and lists those clones that
        /// belong to this category. When exactly one clone is listed, it is selected and opened for
        /// editing.
        /// </summary>
        private void buttonDuplicateArticle_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShopContext shopContext = MainHost.Instance.ShopContext;
            // One controller serves all selected rows for reading articles and their categories.
            ShopArticleController ac = new ShopArticleController(shopContext);
            List<ShopArticleForCategoryViewModel> clones = new List<ShopArticleForCategoryViewModel>();

            using (new WaitCursor(this, WaitCursorOption.DisableControlUntilDone))
            {
                // All clones are made inside one ProtectStore call, and each listed clone is added
                // to the grid as soon as it exists.
                ShopStoreHelper.ProtectStore(() =>
                {
                    int[] selectedRows = this.gridView.GetSelectedRows();
                    foreach (int rowHandle in selectedRows)
                    {
                        ShopArticleForCategoryViewModel articleForCategory = (ShopArticleForCategoryViewModel)this.gridView.GetRow(rowHandle);
                        ShopArticleModel article = ac.GetArticleById(articleForCategory.ArticleId);
                        // The clone has its own Id, which is used for the category lookup and the
                        // list query below.
                        ShopArticleModel clone = new ShopArticleCloneController(shopContext).CloneArticle(article);

                        ShopCategoryModel[] categories = ac.GetCategoriesForArticle(clone.Id.GetValueOrDefault());
                        if (categories.Any(c => c.Id.GetValueOrDefault() == this._model.Id.GetValueOrDefault()))
                        {
                            ShopArticleInListController shopArticleInListController = new ShopArticleInListController(shopContext);
                            ShopArticleInListModel articleInList = shopArticleInListController.GetArticleInCategory(clone.Id.GetValueOrDefault(), this._model.Id.GetValueOrDefault());
                            ShopArticleForCategoryViewModel viewModel = articleInList.ToViewModel(this._genericImageCachingContext, shopContext);
                            ((ShopArticleForCategoryViewModelCollection)this.gridControl.DataSource).Add(viewModel);
                            // Only clones shown in this grid are collected, so clones outside this
                            // category do not count toward the single-clone case.
                            clones.Add(viewModel);
                        }
                    }
                });
            }

            // With several clones, or none listed here, nothing is selected or opened.
            if (clones.Count == 1)
            {
                ShopArticleForCategoryViewModel clone = clones.First();
                // The clone's row handle is found by reference, because Add does not report where
                // the sorted grid shows it.
                for (int i = 0; i < this.gridView.DataRowCount; i++)
                {
                    ShopArticleForCategoryViewModel r = (ShopArticleForCategoryViewModel)this.gridView.GetRow(i);
                    if (r == clone)
                    {
                        this.gridView.ClearSelection();
                        this.gridView.SelectRow(i);
                        this.gridView.FocusedRowHandle = i;

                        // PerformClick goes through buttonEdit_ItemClick, which reads the
                        // selection set just above.
                        this.buttonEdit.PerformClick();
                        break;
                    }
                }
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer-created components, such as the bar manager, popup menu, timer and
        /// tool tip controller, which were created in this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Container for the non-visual components; Dispose releases it.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// Builds the controls, sets layout and appearance, and attaches every event handler used
        /// in this class, including AllowDrop on the grid, which the drag handlers need.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopCategoryArticlesEditControl));
            this.barManager = new MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDuplicateArticle = new DevExpress.XtraBars.BarButtonItem();
            this.contextPopupMenu = new MyPopupMenu(this.components);
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonNew2 = new MySimpleButton();
            this.filterTextBox = new MyButtonEdit();
            this.gridControl = new MyGridControl();
            this.gridView = new MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mySimpleSvgPictureControl2 = new MySimpleSvgPictureControl();
            this.toolTipController = new MyToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonEdit,
            this.buttonDelete,
            this.buttonSetActiveInactive,
            this.buttonDuplicateArticle});
            this.barManager.MaxItemId = 19;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(429, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 328);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(429, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 328);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(429, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 328);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Caption = "Bearbeiten";
            this.buttonEdit.Id = 15;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEdit_ItemClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Caption = "Löschen";
            this.buttonDelete.Id = 16;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete_ItemClick);
            // 
            // buttonSetActiveInactive
            // 
            this.buttonSetActiveInactive.Caption = "Aktiv/inaktiv setzen";
            this.buttonSetActiveInactive.Id = 17;
            this.buttonSetActiveInactive.Name = "buttonSetActiveInactive";
            this.buttonSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSetActiveInactive_ItemClick);
            // 
            // buttonDuplicateArticle
            // 
            this.buttonDuplicateArticle.Caption = "Duplizieren";
            this.buttonDuplicateArticle.Id = 18;
            this.buttonDuplicateArticle.Name = "buttonDuplicateArticle";
            this.buttonDuplicateArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDuplicateArticle_ItemClick);
            // 
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDuplicateArticle)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = "contextPopupMenu";
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // buttonNew2
            // 
            this.buttonNew2.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew2.Appearance.Options.UseFont = true;
            this.buttonNew2.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonNew2.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonNew2.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonNew2.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew2.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew2.Location = new System.Drawing.Point(0, 0);
            this.buttonNew2.Name = "buttonNew2";
            this.buttonNew2.Size = new System.Drawing.Size(110, 26);
            this.buttonNew2.TabIndex = 4;
            this.buttonNew2.Text = "NEUER ARTIKEL";
            this.buttonNew2.WantDrawFocusRectangle = true;
            this.buttonNew2.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new System.Drawing.Point(0, 298);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.filterTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_Properties_ButtonClick);
            this.filterTextBox.Properties.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            this.filterTextBox.Size = new System.Drawing.Size(429, 30);
            this.filterTextBox.TabIndex = 6;
            // 
            // gridControl
            // 
            this.gridControl.AllowDrop = true;
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.gridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridControl.Location = new System.Drawing.Point(0, 46);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(429, 245);
            this.gridControl.TabIndex = 5;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl_Paint);
            this.gridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl_DragDrop);
            this.gridControl.DragOver += new System.Windows.Forms.DragEventHandler(this.gridControl_DragOver);
            this.gridControl.DragLeave += new System.EventHandler(this.gridControl_DragLeave);
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.valueGridColumn,
            this.priceGridColumn,
            this.activeGridColumn});
            this.gridView.EmptyText = "Keine Elemente";
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView.ForbidGroupRowSelection = true;
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFormat = "[#image]{1} {2}";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.WantHotTrack = true;
            this.gridView.WantHoverMenuIcon = true;
            this.gridView.NeedShowHoverMenu += new System.EventHandler<NeedShowHoverMenuEventArgs>(this.articlesGridView_NeedShowHoverMenu);
            this.gridView.SingleClick += new System.EventHandler<SingleClickEventArgs>(this.articlesGridView_SingleClick);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.articlesGridView_RowCellStyle);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.articlesGridView_PopupMenuShowing);
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.articlesGridView_SelectionChanged);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.articlesGridView_FocusedRowChanged);
            this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
            this.gridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            this.nameGridColumn.Width = 152;
            // 
            // valueGridColumn
            // 
            this.valueGridColumn.Caption = "Nr.";
            this.valueGridColumn.FieldName = "Number";
            this.valueGridColumn.MinWidth = 10;
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.valueGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.valueGridColumn.Visible = true;
            this.valueGridColumn.VisibleIndex = 1;
            this.valueGridColumn.Width = 100;
            // 
            // priceGridColumn
            // 
            this.priceGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.priceGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.priceGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceGridColumn.Caption = "Preis";
            this.priceGridColumn.FieldName = "Price";
            this.priceGridColumn.Name = "priceGridColumn";
            this.priceGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.priceGridColumn.OptionsColumn.FixedWidth = true;
            this.priceGridColumn.Visible = true;
            this.priceGridColumn.VisibleIndex = 2;
            this.priceGridColumn.Width = 100;
            // 
            // activeGridColumn
            // 
            this.activeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.activeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.activeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activeGridColumn.Caption = "Aktiv";
            this.activeGridColumn.FieldName = "IsActive";
            this.activeGridColumn.Name = "activeGridColumn";
            this.activeGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.activeGridColumn.OptionsColumn.FixedWidth = true;
            this.activeGridColumn.Visible = true;
            this.activeGridColumn.VisibleIndex = 3;
            // 
            // mySimpleSvgPictureControl2
            // 
            this.mySimpleSvgPictureControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mySimpleSvgPictureControl2.Cursor = System.Windows.Forms.Cursors.Help;
            this.mySimpleSvgPictureControl2.DrawImageSize = new System.Drawing.Size(0, 0);
            this.mySimpleSvgPictureControl2.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.mySimpleSvgPictureControl2.ImageForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.mySimpleSvgPictureControl2.Location = new System.Drawing.Point(413, 6);
            this.mySimpleSvgPictureControl2.Name = "mySimpleSvgPictureControl2";
            this.mySimpleSvgPictureControl2.Size = new System.Drawing.Size(16, 16);
            this.mySimpleSvgPictureControl2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mySimpleSvgPictureControl2.SvgImage")));
            this.mySimpleSvgPictureControl2.TabIndex = 121;
            this.mySimpleSvgPictureControl2.Text = "mySimpleSvgPictureControl1";
            this.toolTipController.SetToolTip(this.mySimpleSvgPictureControl2, "Ändern Sie die Optionen-Reihenfolge durch Drag and Drop mit der Maus");
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 50000;
            this.toolTipController.InitialDelay = 200;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mySimpleSvgPictureControl2);
            this.Controls.Add(this.buttonNew2);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ShopCategoryArticlesEditControl";
            this.Size = new System.Drawing.Size(429, 328);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Drag and Drop
        private void gridControl_Paint(object sender, PaintEventArgs e)
        {
            // Drawn after the grid paints, so the indicator lies on top of the rows.
            this.paintForDragAndDrop((GridControl)sender, e.Graphics);
        }

        /// <summary>
        /// Hit info of the last plain left press on a data row, or null; MouseMove starts a drag
        /// from it and clears it.
        /// </summary>
        GridHitInfo _downHitInfo;

        /// <summary>
        /// A drag can start only from a plain left click on a data row, with no modifier keys, so
        /// that Ctrl or Shift clicks still change the multi-selection.
        /// </summary>
        private void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = (GridView)sender;
            // Cleared on every press, so a press that does not qualify cannot reuse an older drag
            // source.
            _downHitInfo = null;

            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

            // The new-item row is excluded, so it can never be a drag source.
            if (ModifierKeys == Keys.None && e.Button == MouseButtons.Left &&
                hitInfo.InRow && hitInfo.RowHandle != GridControl.NewItemRowHandle)
                _downHitInfo = hitInfo;
        }

        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = (GridView)sender;

            // Dragging begins only once the mouse leaves the system drag rectangle centred on the
            // press point, so a slight jitter stays a click.
            if (e.Button == MouseButtons.Left && _downHitInfo != null)
            {
                // With a drag size of 4 by 4 and a press at (100, 50), the rectangle spans x 98 to
                // 101, so moving to x 102 starts the drag.
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X -
                  dragSize.Width / 2, _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // The GridHitInfo itself is the drag payload, which DragOver and DragDrop read
                    // back by type. DoDragDrop returns only when the drag ends, so the field is
                    // cleared after the drop has been handled.
                    view.GridControl.DoDragDrop(_downHitInfo, DragDropEffects.All);
                    // Cleared so that one press starts at most one drag.
                    _downHitInfo = null;
                }
            }
        }

        /// <summary>
        /// Tracks where the indicator line should go while dragging a row of this grid. Other drag
        /// data is ignored.
        /// </summary>
        private void gridControl_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(GridHitInfo)))
            {
                GridHitInfo sourceHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
                if (sourceHitInfo == null)
                    return;

                GridControl grid = (GridControl)sender;
                GridView view = (GridView)grid.MainView;
                // Screen coordinates from the event are turned into grid client coordinates before
                // hit testing.
                GridHitInfo targetHitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));

                // Logs each hit-test kind while a drag is over the grid.
                Trace.TraceInformation(@"[DRAGDROP] Hit test: „{0}“.", targetHitInfo.HitTest);

                switch (targetHitInfo.HitTest)
                {
                    // Below the last row the target becomes DataRowCount, so the line is drawn at
                    // the end of the list.
                    case GridHitTest.EmptyRow:
                        this.dropTargetRowHandle = view.DataRowCount;
                        break;
                    case GridHitTest.Column:
                    case GridHitTest.ColumnButton:
                        // Over the column header the value -1 is used, which the paint routine
                        // draws as a line above row 0.
                        this.dropTargetRowHandle = -1;
                        break;
                    default:
                        // Any other hit takes the row handle reported by the hit test.
                        this.dropTargetRowHandle = targetHitInfo.RowHandle;
                        break;
                }

                // A drop is refused outside rows (except on the header), on the dragged row
                // itself, and on the new-item row.
                e.Effect = (!targetHitInfo.InRow && this.dropTargetRowHandle != -1) || targetHitInfo.RowHandle == sourceHitInfo.RowHandle || targetHitInfo.RowHandle == GridControl.NewItemRowHandle ? DragDropEffects.None : DragDropEffects.Move;
            }
        }

        /// <summary>
        /// The indicator is cleared before moving. The move uses the row under the cursor, not
        /// dropTargetRowHandle.
        /// </summary>
        private void gridControl_DragDrop(object sender, DragEventArgs e)
        {
            // Cleared through the property, which also invalidates the grid, so the indicator
            // disappears with the drop.
            this.dropTargetRowHandle = -2;

            GridControl grid = (GridControl)sender;
            GridView view = (GridView)grid.MainView;

            GridHitInfo sourceHitInfo = (GridHitInfo)e.Data.GetData(typeof(GridHitInfo));
            GridHitInfo targetHitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));

            int sourceRowHandle = sourceHitInfo.RowHandle;
            int rowHandle = targetHitInfo.RowHandle;

            // Both arguments are row handles from the current hit tests, taken before the list is
            // re-sorted.
            this.moveRow(sourceRowHandle, rowHandle);
        }

        private void gridControl_DragLeave(object sender, EventArgs e)
        {
            // Leaving the grid during a drag removes the indicator.
            this.dropTargetRowHandle = -2;
        }

        /// <summary>
        /// Each change repaints the grid so that the indicator follows the cursor.
        /// </summary>
        private int dropTargetRowHandle
        {
            get
            {
                return this._dropTargetRowHandle;
            }
            set
            {
                this._dropTargetRowHandle = value;
                this.gridControl.Invalidate();
            }
        }
        
        /// <summary>
        /// The colour is shared through DragAndDropConstants.
        /// </summary>
        private static readonly Color IndicatorColor = DragAndDropConstants.IndicatorColor;
        /// <summary>
        /// Used as the pen width in pixels, so the line is four pixels thick around its y position.
        /// </summary>
        private const int IndicatorHeight = 4;
        
        /// <summary>
        /// Draws a bar of IndicatorHeight pixels under the target row. For a row that is not near
        /// the end, the bar is drawn along the top edge of the next row, and for the last rows
        /// along the bottom edge. If no row info exists for that handle, nothing is drawn.
        /// </summary>
        private void paintForDragAndDrop(GridControl grid, Graphics graphics)
        {
            // The value -2, or anything below it, means no indicator.
            if (this.dropTargetRowHandle <= -2)
                return;

            GridView gridView = (GridView)grid.MainView;

            // With 5 rows, target 4 counts as at the end and is drawn along the bottom of row 4,
            // while target 2 is drawn along the top of row 3 and the header value -1 along the top
            // of row 0.
            Boolean bAtEnd = this.dropTargetRowHandle >= gridView.DataRowCount - 1;
            GridViewInfo gridViewInfo = gridView.GetViewInfo();
            GridRowInfo dropTargetRowInfo = gridViewInfo.GetGridRowInfo(bAtEnd ? this.dropTargetRowHandle : this.dropTargetRowHandle + 1);
            if (dropTargetRowInfo == null)
                return;

            Point linePoint1;
            Point linePoint2;
            if (bAtEnd)
            {
                // Bottom - 1 keeps the line inside the last row's bounds.
                linePoint1 = new Point(dropTargetRowInfo.Bounds.Left, dropTargetRowInfo.Bounds.Bottom - 1);
                linePoint2 = new Point(dropTargetRowInfo.Bounds.Right, dropTargetRowInfo.Bounds.Bottom - 1);
            }
            else
            {
                // Top - 1 places the line on the boundary just above the next row.
                linePoint1 = new Point(dropTargetRowInfo.Bounds.Left, dropTargetRowInfo.Bounds.Top - 1);
                linePoint2 = new Point(dropTargetRowInfo.Bounds.Right, dropTargetRowInfo.Bounds.Top - 1);
            }
            
            // The pen is disposed after the single line is drawn.
            using (Pen pen = new Pen(IndicatorColor, IndicatorHeight))
            {
                graphics.DrawLine(pen, linePoint1, linePoint2);
            }
        }

        /// <summary>
        /// Gives the dragged row an order position between the row at targetRow and the one below
        /// it, stores it, re-sorts the list and focuses the moved row. Only the dragged article's
        /// position changes; no other row is renumbered.
        /// </summary>
        private void moveRow(int sourceRow, int targetRow)
        {
            // Dropping a row onto itself, or onto the row directly above it, leaves it where it
            // already is.
            if (sourceRow == targetRow || sourceRow == targetRow + 1)
                return;

            // GetRow returns null for a handle with no row, and the branches below test for that.
            IOrderPositionFloat targetAbove = (IOrderPositionFloat)this.gridView.GetRow(targetRow);
            IOrderPositionFloat targetBelow = (IOrderPositionFloat)this.gridView.GetRow(targetRow + 1);
            IOrderPositionFloat source = (IOrderPositionFloat)this.gridView.GetRow(sourceRow);

            // With no row at targetRow, for example when dropping on the header, the row goes in
            // front of the first row. If the first row has position 1, the dragged row gets 0.
            if (targetAbove == null)
            {
                IOrderPositionFloat first = (IOrderPositionFloat)this.gridView.GetRow(0);
                Double topPosition = first.OrderPosition;
                source.OrderPosition = topPosition - 1d;
            }
            else
            {
                Double targetAbovePos = targetAbove.OrderPosition;

                // Dropped after the last row, the row goes one step past it. A last position of 7
                // gives 8.
                if (targetBelow == null)
                {
                    source.OrderPosition = targetAbovePos + 1d;
                }
                else
                {
                    Double targetBelowPos = targetBelow.OrderPosition;

                    // Between two rows the midpoint is used. Positions 3 and 4 give 3.5, and a
                    // later drop between 3 and 3.5 gives 3.25.
                    source.OrderPosition = (targetAbovePos + targetBelowPos) / 2d;
                }
            }

            // Stored synchronously, so the sort below sees the saved position.
            source.StoreOrderPosition(new OrderPositionStoreInformation
            {
                PostExecuteCallback = null,
                AsynchronousMode = AsynchronousMode.Synchronous,
                WebProject = MainHost.Instance.Project
            });

            ((ShopArticleForCategoryViewModelCollection)this.gridControl.DataSource).SortSimple();
            // The collection is re-sorted in place, so the grid is told to re-read its data and
            // repaint.
            this.gridControl.RefreshDataSource();
            this.gridView.RefreshData();
            this.gridControl.Refresh();

            // The moved row is found again by its new position, because its row handle changes
            // after the sort.
            int rowHandle = this.findRowByOrderPosition(source.OrderPosition);
            this.gridView.FocusedRowHandle = rowHandle;
            // Scrolls if the moved row is now outside the visible area.
            this.gridView.MakeRowVisible(rowHandle);
        }

        /// <summary>
        /// Compares with a tolerance of 0.001 instead of exact equality. Returns row 0 when no row
        /// matches.
        /// </summary>
        private int findRowByOrderPosition(Double orderPosition)
        {
            // Scans the rows in display order, so the first match wins.
            for (int i = 0; i < this.gridView.RowCount; i++)
            {
                IOrderPositionFloat row = (IOrderPositionFloat)this.gridView.GetRow(i);
                // A stored 3.25 matches a searched 3.2504, because the difference is 0.0004, but
                // does not match 3.252.
                if (Math.Abs(row.OrderPosition - orderPosition) < 0.001)
                    return i;
            }

            // Falling back to row 0 focuses the first row.
            return 0;
        }

        private void resetDragAndDrop()
        {
            // Both drag fields are reset directly; writing the backing field skips the invalidate
            // done by the property setter.
            this._downHitInfo = null;
            this._dropTargetRowHandle = -2;
        }
        #endregion

        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Enabled for exactly one selected row, and also clicked in code by the single-click and
        /// duplicate handlers.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem buttonEdit;
        private DevExpress.XtraBars.BarButtonItem buttonDelete;
        private DevExpress.XtraBars.BarButtonItem buttonSetActiveInactive;
        /// <summary>
        /// Holds the edit, delete, toggle and duplicate items, with a group separator before the
        /// toggle item.
        /// </summary>
        private MyPopupMenu contextPopupMenu;
        /// <summary>
        /// Restarted by each filter edit and stopped on each tick, so it fires at most once per
        /// pause.
        /// </summary>
        private System.Windows.Forms.Timer filterTimer;
        /// <summary>
        /// Its Click event runs buttonNew_Click.
        /// </summary>
        private MySimpleButton buttonNew2;
        /// <summary>
        /// Its first editor button is the clear button that applyFilter shows and hides.
        /// </summary>
        private MyButtonEdit filterTextBox;
        /// <summary>
        /// Accepts drops through AllowDrop and draws the drag indicator in its Paint handler.
        /// </summary>
        private MyGridControl gridControl;
        /// <summary>
        /// Multi-select and not editable; every handler casts its rows to
        /// ShopArticleForCategoryViewModel.
        /// </summary>
        private MyGridView gridView;
        private GridColumn nameGridColumn;
        private GridColumn valueGridColumn;
        private GridColumn priceGridColumn;
        private GridColumn activeGridColumn;
        private DevExpress.XtraBars.BarButtonItem buttonDuplicateArticle;
        /// <summary>
        /// Help icon that carries the reordering tool tip set in InitializeComponent.
        /// </summary>
        private MySimpleSvgPictureControl mySimpleSvgPictureControl2;
        private MyToolTipController toolTipController;
    }
}
