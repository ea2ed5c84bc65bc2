/*
 * Shows the articles of one shop category, or of all categories, in a grid and runs the commands
 * on them: search, new, edit, duplicate, delete, toggle active and fill empty legal-entity values.
 * Setting SelectedCategory or calling NotifyFilterNodeSelected switches the mode flag and reloads
 * through fillGridWithProgress, which builds view models, sorts them and binds them as the data
 * source. Commands store through the article controllers, then patch the bound collection in place
 * (Add, Remove, ResetItem) rather than reloading, and call PerformUpdateUI so that DoUpdateUI
 * recomputes the button states from the selection count. Initialize must run before the first fill
 * for a preselected article to be applied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EltaTor.Common.IO;
using EltaTor.WinForms.Common;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Layout;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineHelper;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Shop.Articles;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.Main.Shop.Import;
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

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
    public partial class CoreArticlesControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// A trimmed search text needs at least this many characters to show the clear button,
        /// enable the search button and schedule a search; with 1, any text that is not blank
        /// qualifies.
        /// </summary>
        private const int _minimumCharactersForSearch = 1;
        /// <summary>
        /// Used by searchTextEdit_TextChanged to run doSearch later through RunDelayed instead of
        /// on every keystroke.
        /// </summary>
        private readonly OneShotTimerController _timerController = new OneShotTimerController();
        /// <summary>
        /// Taken from the current skin in the constructor and used by articlesGridView_RowCellStyle
        /// for inactive articles; _normalForeColor is used for active ones. Both keep their default
        /// value in design mode.
        /// </summary>
        private readonly Color _grayForeColor;

        private readonly Color _normalForeColor;
        /// <summary>
        /// Passed to every ToViewModel and RefillViewModel call in this control. It is null in
        /// design mode.
        /// </summary>
        private readonly IGenericImageCachingContext _genericImageCachingContext;

        /// <summary>
        /// Category whose articles are listed. It is null in all-categories mode, and also when no
        /// category is selected, in which case fillGrid unbinds the grid.
        /// </summary>
        private ShopCategoryModel _selectedCategory;

        /// <summary>
        /// Pending selection applied by fillGrid after a fill that leaves a data source bound. It
        /// is cleared when applied, so it takes effect at most once.
        /// </summary>
        private ShopArticleModel _initialArticleToSelect;

        /// <summary>
        /// When true, hot tracking is off and a double-click closes the owning form with OK.
        /// </summary>
        private bool _selectMode;

        /// <summary>
        /// True in all-categories mode. In that mode fillGrid loads every category, drag and drop
        /// is refused, duplicates cause a full reload, and PerformEditArticle keeps edited rows
        /// without a category check.
        /// </summary>
        private bool _isFilterNodeSelected;

        private bool _initiallyFillListsCalled;

        public CoreArticlesControl()
        {
            InitializeComponent();

            // Skin lookups, host access and event wiring are skipped in design mode, so the
            // designer can create the control without a running host.
            if (!DesignModeHelper.IsDesignMode)
            {
                _grayForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos
                    .DisabledTextColor;
                _normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos
                    .DialogElementTextColor;

                _genericImageCachingContext = new GenericImageCachingContext();
                // The helper is created only for its effect on contextPopupMenu; no reference to
                // it is kept.
                new PopupMenuCloseHelper(contextPopupMenu);

                articlesGridView.Init();

                // Marking Return as an input key stops the form from processing it as a dialog
                // key, for example as an accept button. The KeyDown handler below then marks it
                // handled, so the editor ignores it as well.
                searchTextEdit.PreviewKeyDown += (_, e) =>
                {
                    e.IsInputKey = e.KeyCode == Keys.Return;
                };

                searchTextEdit.KeyDown += (_, e) =>
                {
                    e.Handled = e.KeyCode == Keys.Return;
                };

                articlesGridView.UserCellPadding = XtraGridDimensions.UserCellPaddingNarrow;

                // ctorDragDrop must run first, because it creates the behavior manager that
                // initializeDragDrop attaches to the grid view.
                ctorDragDrop();
                initializeDragDrop();

                ShopContext shopContext = MainHost.Instance.ShopContext;
                // In simple online shop mode the fill-empty-legal-entity command is hidden. Its
                // click handler checks the same setting again before doing anything.
                if (new ShopSettingsController(shopContext).CalculatedUseSimpleOnlineShop)
                {
                    buttonFillEmptyLegalEntityValues.Visibility = BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// True only when exactly one row is selected. DoUpdateUI uses the same rule for the edit
        /// and duplicate buttons.
        /// </summary>
        public bool CanEditArticle => articlesGridView.SelectedRowsCount == 1;

        private void CoreArticlesControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // Runs only outside design mode; the final PerformUpdateUI sets the initial button
                // states.
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI(null);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The work runs only outside design mode, while the host is not exiting, and when
            // UuiController accepts the request.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Buttons[0] is the clear button and Buttons[1] the search button, the same
                // indexes searchTextEdit_ButtonClick tests. Example: the text "  a " trims to one
                // character, so clear is shown and search is enabled.
                searchTextEdit.Properties.Buttons[0].Visible = searchTextEdit.Text.Trim().Length >= _minimumCharactersForSearch;
                searchTextEdit.Properties.Buttons[1].Enabled = searchTextEdit.Text.Trim().Length >= _minimumCharactersForSearch;
                // Delete, toggle active and fill act on any non-empty selection; edit and
                // duplicate need exactly one row. Example: with three rows selected, edit and
                // duplicate are disabled and the other three are enabled.
                buttonDelete.Enabled = articlesGridView.SelectedRowsCount > 0;
                buttonSetActiveInactive.Enabled = articlesGridView.SelectedRowsCount > 0;
                buttonEdit.Enabled = articlesGridView.SelectedRowsCount == 1;
                buttonDuplicateArticle.Enabled = articlesGridView.SelectedRowsCount == 1;
                buttonFillEmptyLegalEntityValues.Enabled = articlesGridView.SelectedRowsCount > 0;
            }
        }

        public void NotifyFormShown()
        {
            // Fills the grid directly, without the overlay that fillGridWithProgress shows.
            _initiallyFillListsCalled = true;
            fillGrid();
        }

        public event EventHandler SelectedArticleChanged;

        private void notifySelectedArticleChanged()
        {
            // Raised on every focus or selection change of the grid. Listeners can read
            // SelectedArticleId.
            SelectedArticleChanged?.Invoke(this, EventArgs.Empty);
        }

        private void fillGridWithProgress()
        {
            // The overlay is used only when a form is found and its handle exists; the property
            // pattern is false for a null form. Without a form or handle, fillGrid runs with no
            // overlay.
            Form ownerForm = FindForm();
            var configuration = new MyOverlayFormHolderConfiguration
            {
                Owner = ownerForm,
                Use = ownerForm is { IsHandleCreated: true }
            };

            using (new MyOverlayFormHolder(configuration))
            {
                fillGrid();
            }
        }

        private void fillGrid()
        {
            // The all-categories flag takes precedence over SelectedCategory. When neither
            // applies, the grid is unbound.
            if (_isFilterNodeSelected)
            {
                doFillArticlesGridForAll();
            }
            else
            {
                ShopCategoryModel cat = SelectedCategory;
                if (cat == null)
                {
                    articlesGridControl.DataSource = null;
                }
                else
                {
                    doFillArticlesGridForCategory();
                }
            }

            // The shop context's in-memory cache is cleared after each fill, including after the
            // grid was unbound.
            MainHost.Instance.ShopContext.InMemCache.Clear();

            if (articlesGridControl.DataSource != null)
            {
                // With no data source the pending article stays pending until a later fill binds
                // one. It is cleared before the selection, so a failing selection is not tried
                // again.
                if (_initialArticleToSelect != null)
                {
                    ShopArticleModel saim = _initialArticleToSelect;
                    _initialArticleToSelect = null;

                    doSelectArticle(saim.Id.GetValueOrDefault());
                }
            }
        }

        private InitializationHelperInformation getIhi()
        {
            ShopContext shopContext = MainHost.Instance.ShopContext;
            return new InitializationHelperInformation
            {
                DefaultLegalEntity = new ShopLegalEntityController(shopContext).GetDefaultEntity()
            };
        }

        private void doFillArticlesGridForAll()
        {
            // The loading and rebinding run inside a GridViewSelectionPreserver scope for this
            // view.
            using (new GridViewSelectionPreserver(articlesGridView))
            {
                ShopContext shopContext = MainHost.Instance.ShopContext;

                var allArticlesController = new ShopArticleInListController(shopContext);

                // The controller result is materialized once. Each article is then turned into a
                // view model with the shared image cache, and SortSimple orders the collection
                // before it is bound.
                List<ShopArticleInListModel> articlesInCategory = allArticlesController.GetArticlesInAllCategories()
                    .ToList();

                IEnumerable<ShopArticleForCategoryViewModel> articlesOfCategoryVms = articlesInCategory
                    .Select(article => article.ToViewModel(_genericImageCachingContext, shopContext));

                var collection = new ShopArticleForCategoryViewModelCollection(articlesOfCategoryVms.ToList());
                collection.SortSimple();

                articlesGridControl.DataSource = collection;
            }
        }

        private void doFillArticlesGridForCategory()
        {
            using (new GridViewSelectionPreserver(articlesGridView))
            {
                ShopContext shopContext = MainHost.Instance.ShopContext;

                // Precondition: SelectedCategory is not null, which fillGrid checks before calling
                // this method. The rest matches doFillArticlesGridForAll, except that only
                // articles of this category are loaded.
                int categoryId = SelectedCategory.Id.GetValueOrDefault();
                var artsInCatController = new ShopArticleInListController(shopContext);

                List<ShopArticleInListModel> articlesInCategory = artsInCatController.GetArticlesInCategory(categoryId);

                IEnumerable<ShopArticleForCategoryViewModel> articlesOfCategoryVms = articlesInCategory
                    .Select(article => article.ToViewModel(_genericImageCachingContext, shopContext));

                var collection = new ShopArticleForCategoryViewModelCollection(articlesOfCategoryVms.ToList());
                collection.SortSimple();

                articlesGridControl.DataSource = collection;
            }
        }

        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            PerformEditArticle();
        }

        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The question text is singular for one selected row and plural otherwise. No, the
            // second button, is the default.
            DialogResult r = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = articlesGridView.SelectedRowsCount == 1
                    ? "Möchten Sie den Artikel wirklich endgültig löschen?"
                    : "Möchten Sie die Artikel wirklich endgültig löschen?",
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, "Artikel löschen")
                .SetButtonText(DialogResult.No, Resources.CancelButton));

            if (r == DialogResult.Yes)
            {
                using (var wc = new WaitCursor(this))
                {
                    ShopContext ctx = MainHost.Instance.ShopContext;
                    var arctCtc = new ShopArticleController(ctx);

                    var vmsToRemove = new List<ShopArticleForCategoryViewModel>();
                    // Each selected article is deleted from the store by its id while its view
                    // model is collected.
                    foreach (int rowHandle in articlesGridView.GetSelectedRows())
                    {
                        var vm = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(rowHandle);
                        vmsToRemove.Add(vm);

                        arctCtc.DeleteArticleById(vm.ArticleId);
                    }

                    // The view models are removed from the bound collection only after the loop,
                    // so the rows read through GetSelectedRows are not shifted by removals during
                    // the loop.
                    vmsToRemove.ForEach(u => ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).Remove(u));
                }

                // Runs only when the user confirmed, to update the button states for the now
                // smaller selection.
                PerformUpdateUI(null);
            }
        }

        private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShopContext shopContext = MainHost.Instance.ShopContext;
            var arctc = new ShopArticleController(shopContext);

            foreach (int rowHandle in articlesGridView.GetSelectedRows())
            {
                var viewModel = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(rowHandle);

                // Each selected article's active flag is toggled in the store. RefillViewModel
                // then reloads the row's values, and ResetItem at its index makes the grid redraw
                // that row, so RowCellStyle switches it between the gray and normal colours.
                ShopStoreHelper.ProtectStore(() => arctc.ToggleActive(viewModel.ArticleId));

                viewModel.RefillViewModel(_genericImageCachingContext, shopContext);
                ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).ResetItem(
                    ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).IndexOf(viewModel));
            }

            PerformUpdateUI(null);
        }

        private void articlesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Focus and selection changes both refresh the button states and notify listeners.
            PerformUpdateUI(null);
            notifySelectedArticleChanged();
        }

        private void articlesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
            notifySelectedArticleChanged();
        }

        private void articlesGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var sndr = (GridView)sender;
            GridHitInfo hi = sndr.CalcHitInfo(e.Point);

            // A right-click on a row first reduces the selection to that row, so the menu commands
            // act on it. A right-click outside any row shows no menu.
            if (hi.InRow)
            {
                sndr.SafeSelectSingleRow(hi.RowHandle);
                contextPopupMenu.ShowPopup(MousePosition);
            }
        }

        private void articlesGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // The button states are refreshed first so that buttonEdit.Enabled reflects the new
            // selection. The editor then opens only when exactly one row is selected.
            PerformUpdateUI(null);
            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        private void articlesGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            // The hover icon, placed by the designer settings in the name column, opens the same
            // context menu as a right-click.
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        private void articlesGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var vm = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(e.RowHandle);
            // Only rows with a positive ArticleId are coloured. A null row or an id of 0 keeps the
            // default appearance.
            if (vm?.ArticleId > 0)
            {
                e.Appearance.ForeColor = vm.IsActiveBool ? _normalForeColor : _grayForeColor;
            }
        }

        private void buttonDuplicateArticle_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShopContext shopContext = MainHost.Instance.ShopContext;
            var ac = new ShopArticleController(shopContext);
            var clones = new List<ShopArticleForCategoryViewModel>();
            ShopCategoryModel cat = SelectedCategory;

            using (new WaitCursor(this, WaitCursorOption.SwitchAlways))
            {
                // Every selected row is cloned, although the button is enabled only for a single
                // selection. A clone is added to the bound collection only when it belongs to the
                // current category.
                ShopStoreHelper.ProtectStore(() =>
                {
                    foreach (int rowHandle in articlesGridView.GetSelectedRows())
                    {
                        var viewModel = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(rowHandle);
                        ShopArticleModel article = ac.GetArticleById(viewModel.ArticleId);

                        ShopArticleModel clone = new ShopArticleCloneController(shopContext).CloneArticle(article);

                        ShopCategoryModel[] categories = ac.GetCategoriesForArticle(clone.Id.GetValueOrDefault());
                        // In all-categories mode cat is null, so no clone is added here; the
                        // reload below shows them instead.
                        bool currentCatFound = cat != null && categories.Any(c => c.Id.GetValueOrDefault() == cat.Id.GetValueOrDefault());
                        if (currentCatFound)
                        {
                            var artsInCatCtc = new ShopArticleInListController(shopContext);
                            ShopArticleInListModel listArticle = artsInCatCtc.GetArticleInCategory(clone.Id.GetValueOrDefault(),
                                cat.Id.GetValueOrDefault());

                            ShopArticleForCategoryViewModel vmNew = listArticle.ToViewModel(_genericImageCachingContext, shopContext);
                            ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).Add(vmNew);
                            clones.Add(vmNew);
                        }
                    }
                });
            }

            // In all-categories mode the grid is reloaded so the clones appear.
            if (_isFilterNodeSelected)
            {
                fillGrid();
            }

            // Only a single clone added to the grid is selected and opened in the editor. The loop
            // checks by reference that the clone is among the view's data rows, and
            // doSelectArticle then locates it again by id.
            if (clones.Count == 1)
            {
                ShopArticleForCategoryViewModel avm = clones.First();

                for (int i = 0; i < articlesGridView.DataRowCount; i++)
                {
                    var viewModel = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(i);
                    if (viewModel == avm)
                    {
                        doSelectArticle(avm.ArticleId);

                        buttonEdit.PerformClick();
                        break;
                    }
                }
            }

            var collection = (ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource;


            // Order positions of the whole bound collection are ensured synchronously, then
            // SortSimple restores the order, so added clones move to their sorted place.
            OrderPositionHelper.EnsureOrderPositionsSet(collection, new OrderPositionStoreInformation
            {
                PostExecuteCallback = null,
                AsynchronousMode = AsynchronousMode.SimpleSynchronous,
                ShopContext = shopContext
            });

            collection.SortSimple();
        }

        public ShopCategoryModel SelectedCategory
        {
            get => _selectedCategory;
            // Every assignment, even of the same category, leaves all-categories mode and reloads
            // with the overlay. In design mode the value is not stored.
            set
            {
                if (!DesignModeHelper.IsDesignMode)
                {
                    _isFilterNodeSelected = false;
                    _selectedCategory = value;
                    fillGridWithProgress();
                }
            }
        }

        public void NotifyFilterNodeSelected()
        {
            // The category is dropped, so SelectedCategory reads null while this mode is active.
            _isFilterNodeSelected = true;
            _selectedCategory = null;

            fillGridWithProgress();
        }

        public int SelectedArticleId
        {
            get
            {
                // Returns the id of the first entry of GetSelectedRows, or 0 when nothing is
                // selected.
                if (articlesGridView.SelectedRowsCount > 0)
                {
                    int rowHandle = articlesGridView.GetSelectedRows()[0];
                    var vm = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(rowHandle);
                    return vm.ArticleId;
                }

                return 0;
            }
        }

        public void PerformNewArticle()
        {
            // Opens the editor for a new article of the selected category. On OK the article is
            // stored, its position in the category is set to the end, and it is added to the grid
            // and selected if it is linked to that category. Precondition: SelectedCategory is not
            // null, since cat.Id is read after the dialog.
            using (var asef = new ShopArticleEditForm())
            {
                ShopContext shopContext = MainHost.Instance.ShopContext;
                ShopCategoryModel cat = SelectedCategory;

                var acCtc = new ShopArticlesCategoriesController(shopContext);

                // The highest position is read before the dialog opens, so the new article goes to
                // the end. Example: a highest position of 500000 gives 600000 (the grid shows 5 and 6).
                int highestOrderPosition = acCtc.GetHighestArticleOrderPositionInCategory(cat);

                // The new article is initialized before the editor opens and receives its id from
                // ac.Store.
                ShopArticleModel article = new ShopArticleModel().Initialize(shopContext, null);

                asef.Initialize(article, cat);
                if (asef.ShowDialog(this) == DialogResult.OK)
                {
                    var ac = new ShopArticleController(shopContext);

                    ShopStoreHelper.ProtectStore(() => ac.Store(article));

                    int newOrderPosition = highestOrderPosition + ShopArticlesCategoriesController.OrderPositionStep;

                    // When no link exists yet, the new entry starts at the old highest position.
                    // The comparison below therefore differs and stores it with the new position.
                    // Example: with highest position H, the entry starts at H and is stored with H
                    // plus OrderPositionStep.
                    ShopArticlesCategoriesModel acEntry = acCtc.GetFor(article, cat) ?? new ShopArticlesCategoriesModel
                    {
                        ArticleId = article.Id.GetValueOrDefault(),
                        CategoryId = cat.Id.GetValueOrDefault(),
                        OrderPosition = highestOrderPosition
                    };

                    // A link that already has the target position is not written again.
                    if (acEntry.OrderPosition != newOrderPosition)
                    {
                        acEntry.OrderPosition = newOrderPosition;
                        acCtc.Store(acEntry);
                    }

                    ShopCategoryModel[] categories = ac.GetCategoriesForArticle(article.Id.GetValueOrDefault());
                    bool currentCatFound = categories.Any(c => c.Id.GetValueOrDefault() == cat.Id.GetValueOrDefault());
                    // The article is shown only if the editor left it linked to the current
                    // category; otherwise the grid stays unchanged.
                    if (currentCatFound)
                    {
                        var artsInCatCtc = new ShopArticleInListController(shopContext);
                        ShopArticleInListModel listArticle = artsInCatCtc.GetArticleInCategory(article.Id.GetValueOrDefault(),
                            cat.Id.GetValueOrDefault());

                        ShopArticleForCategoryViewModel vmNew = listArticle.ToViewModel(_genericImageCachingContext, shopContext);
                        ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).Add(vmNew);

                        doSelectArticle(article.Id.GetValueOrDefault());
                    }

                    // The view uses RowAutoHeight, so row heights are refreshed after the
                    // collection changed.
                    articlesGridView.EnsureRowAutoHeightRefreshed();

                    PerformUpdateUI(null);
                }
            }
        }

        private void doSelectArticle(int articleId)
        {
            // Focus and selection are cleared first, so no row stays selected when no row has the
            // id. Otherwise the first matching row is focused, selected and scrolled into view.
            articlesGridView.FocusedRowHandle = -1;
            articlesGridView.ClearSelection();

            for (int i = 0; i < articlesGridView.RowCount; i++)
            {
                var viewModel = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(i);
                if (viewModel.ArticleId == articleId)
                {
                    articlesGridView.FocusedRowHandle = i;
                    articlesGridView.SelectRow(i);

                    articlesGridView.MakeRowVisible(i);

                    break;
                }
            }
        }

        public void PerformEditArticle()
        {
            // Precondition: at least one row is selected, because indexing the empty array from
            // GetSelectedRows throws. Only the first selected article is edited.
            int rowHandle = articlesGridView.GetSelectedRows()[0];
            var articleVm = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(rowHandle);
            ShopContext shopContext = MainHost.Instance.ShopContext;

            var ac = new ShopArticleController(shopContext);
            ShopArticleModel am = ac.GetArticleById(articleVm.ArticleId);

            using (var asef = new ShopArticleEditForm())
            {
                // The article is opened without a category, unlike PerformNewArticle.
                asef.Initialize(am, null);
                if (asef.ShowDialog(this) == DialogResult.OK)
                {
                    ShopStoreHelper.ProtectStore(() => new ShopArticleController(shopContext).Store(am));

                    // The view model takes the id back from the stored model before the categories
                    // are read.
                    articleVm.ArticleId = am.Id.GetValueOrDefault();

                    ShopCategoryModel[] categories = ac.GetCategoriesForArticle(am.Id.GetValueOrDefault());
                    // The row stays and is refreshed in all-categories mode, or while the article
                    // is still linked to the shown category. Otherwise it is removed. Example:
                    // viewing category 3, an edit that moves the article to category 5 removes its
                    // row.
                    if (_isFilterNodeSelected || !categories.None(c => c.Id.GetValueOrDefault() == SelectedCategory.Id.GetValueOrDefault()))
                    {
                        articleVm.RefillViewModel(_genericImageCachingContext, shopContext);
                        ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).ResetItem(
                            ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).IndexOf(articleVm));
                    }
                    else
                    {
                        ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).Remove(articleVm);
                    }

                    articlesGridView.EnsureRowAutoHeightRefreshed();

                    PerformUpdateUI(null);

                    var collection = (ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource;

                    // After an edit, order positions are ensured synchronously and SortSimple
                    // restores the order of the bound collection.
                    OrderPositionHelper.EnsureOrderPositionsSet(collection, new OrderPositionStoreInformation
                    {
                        PostExecuteCallback = null,
                        AsynchronousMode = AsynchronousMode.SimpleSynchronous,
                        ShopContext = shopContext
                    });

                    collection.SortSimple();
                }
            }
        }

        public void PerformImportArticles(ShopCategoryModel category)
        {
            // The whole grid is reloaded after the import, whichever category was imported into.
            HeadstartArticleImporter.Import(category);
            fillGridWithProgress();
        }

        public void Initialize(ShopArticleModel initialArticleToSelect, bool selectMode)
        {
            // Must be called before the first fill for the initial article to be selected. Select
            // mode turns off hot tracking; double-click then confirms the owning form.
            _initialArticleToSelect = initialArticleToSelect;
            _selectMode = selectMode;

            if (_selectMode)
            {
                articlesGridView.WantHotTrack = false;
            }
        }

        private void articlesGridView_DoubleClick(object sender, EventArgs e)
        {
            // Outside select mode a double-click does nothing here. With no owning form it does
            // nothing either.
            if (_selectMode)
            {
                Form ownerForm = FindForm();
                if (ownerForm != null)
                    ownerForm.DialogResult = DialogResult.OK;
            }
        }

        private void searchTextEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 is the clear button; any other button runs the search.
            if (e.Button.Index == 0)
            {
                clearSearch();
            }
            else
            {
                doSearch();
            }
        }

        private void searchTextEdit_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);

            // Text that is not blank schedules doSearch through the timer controller, with the
            // system mouse hover time as an argument. Blank text clears the filter at once.
            if (searchTextEdit.Text.Trim().Length >= _minimumCharactersForSearch)
            {
                _timerController.RunDelayed(10, SystemInformation.MouseHoverTime, doSearch);
            }
            else if (string.IsNullOrWhiteSpace(searchTextEdit.Text))
            {
                clearSearch();
            }
        }

        private void doSearch()
        {
            // doSearch may run later than the text change that scheduled it, so the text is
            // checked again and blank text clears the filter instead of setting it.
            if (string.IsNullOrWhiteSpace(searchTextEdit.Text))
            {
                clearSearch();
            }
            else
            {
                // The grid's find filter receives the trimmed text.
                articlesGridView.FindFilterText = searchTextEdit.Text.Trim();
            }
        }

        private void clearSearch()
        {
            // Clears both the box and the grid's find filter, then updates the clear and search
            // button states.
            searchTextEdit.Text = string.Empty;
            articlesGridView.FindFilterText = string.Empty;

            PerformUpdateUI(null);
        }

        private void buttonFillEmptyLegalEntityValues_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShopContext shopContext = MainHost.Instance.ShopContext;
            var settingsController = new ShopSettingsController(shopContext);
            // Repeats the simple-online-shop check that hides this command. It also returns when
            // nothing is selected, so no confirmation appears.
            if (settingsController.CalculatedUseSimpleOnlineShop)
                return;

            int selectedRowsCount = articlesGridView.SelectedRowsCount;
            if (selectedRowsCount <= 0)
                return;

            // The wording depends on the count: one article gets the singular phrase, otherwise
            // the number is placed into the text.
            string articlesCountDescription = selectedRowsCount == 1
                ? "diesem Artikel"
                : string.Format("{0} Artikeln", selectedRowsCount);

            DialogResult r = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = "Sie sind dabei, in " + articlesCountDescription +
                           " leere Werte in anderen Mandanten mit denen des Hauptmandanten zu befüllen." +
                           Environment.NewLine + Environment.NewLine + "Möchten Sie fortsetzen?",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OKCancel,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }.SetButtonText(DialogResult.OK, "Leere Werte füllen")
                .SetButtonText(DialogResult.Cancel, Resources.CancelButton));

            if (r == DialogResult.OK)
            {
                var arctCtc = new ShopArticleController(shopContext);

                int fillCount = 0;

                foreach (int rowHandle in articlesGridView.GetSelectedRows())
                {
                    var vm = (ShopArticleForCategoryViewModel)articlesGridView.GetRow(rowHandle);
                    ShopArticleModel model = arctCtc.GetArticleById(vm.ArticleId);

                    var controller = new ShopFillMissingLanguagesController(shopContext);
                    // Fill reports whether anything changed. Only changed articles are stored,
                    // refreshed in their view model and counted.
                    bool fillSuccess = controller.Fill(model, null);
                    if (fillSuccess)
                    {
                        ShopStoreHelper.ProtectStore(() => arctCtc.Store(model));
                        vm.RefillViewModel(_genericImageCachingContext, shopContext);

                        fillCount++;
                    }
                }

                // More than one change gives the counted message, exactly one gives the plain
                // success text, and zero the nothing-changed text. Example: 3 of 5 selected
                // articles changed gives the counted message with 3.
                string message = fillCount is > 0 and > 1
                    ? string.Format("{0} Artikel erfolgreich geändert.", fillCount)
                    : fillCount > 0
                        ? "Erfolgreich geändert."
                        : "Es wurde nichts geändert (z. B. weil es keine leeren, zu füllenden Werte gab).";

                // The result box closes itself after the short default countdown.
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = message,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Asterisk,
                    DefaultButton = MessageBoxDefaultButton.Button1,
                    CloseCountDown = MyMessageBoxInformation.DefaultCloseCountDownShort
                });

                PerformUpdateUI(null);
            }
        }
    }
}
