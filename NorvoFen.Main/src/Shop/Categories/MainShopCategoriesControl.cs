/*
 * Shows the shop's categories as a tree that the user can filter, edit and rearrange by drag and
 * drop. In select mode it also lets the user check one category. On load, InitiallyFillLists binds
 * view models built from the root categories, then selects either the requested category or the
 * first root. The New, Edit, Delete and Toggle commands each store through
 * ShopStoreHelper.ProtectStore and then patch the bound view-model collection in place, without
 * rebinding. Filtering runs through a timer and CustomRowFilter, which share the _filter and
 * _previousFilter fields. DoUpdateUI keeps the button states in step with the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MoreLinq;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

namespace NorvoFen.Main.Shop.Categories
{
    /// <summary>
    /// Initialize must be called before the control's Load event, because loading reads its
    /// settings and marks them as consumed.
    /// </summary>
    public class MainShopCategoriesControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// In the designer the skin is not read, so both color fields keep their default value,
        /// Color.Empty.
        /// </summary>
        public MainShopCategoriesControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                _grayForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                _normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

                // The helper is not kept in a field; it is created only for its effect on
                // contextPopupMenu.
                new PopupMenuCloseHelper(contextPopupMenu);
            }
        }

        /// <summary>
        /// NotifyNeedUpdateUI marks the UI as stale so that PerformUpdateUI actually runs
        /// DoUpdateUI instead of skipping it.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI();
        }

        /// <summary>
        /// Filling comes before PerformUpdateUI, so the button states are computed from the initial
        /// selection that InitiallyFillLists makes.
        /// </summary>
        private void MainShopCategoriesControl_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            // This call sets _initiallyFillListsCalled, so any later call to Initialize throws.
            InitiallyFillLists();
            FillItemToControls();

            PerformUpdateUI();
        }

        /// <summary>
        /// The base update runs first; the button states are then set from SelectionCount on every
        /// update that passes the guard.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode ||
                AppHost.MainHost.Instance.IsExiting ||
                !UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Delete and toggle act on any selection, while edit requires exactly one node.
            buttonDelete.Enabled = categoriesTreeList.SelectionCount > 0;
            buttonSetActiveInactive.Enabled = categoriesTreeList.SelectionCount > 0;
            buttonEdit.Enabled = categoriesTreeList.SelectionCount == 1;
        }

        /// <summary>
        /// Both values are only stored here; fillGrid and InitiallyFillLists act on them when the
        /// control loads.
        /// </summary>
        public void Initialize(ShopCategoryModel initialCategoryToSelect, bool selectMode)
        {
            // Settings are read by InitiallyFillLists, so Initialize must run before the control
            // loads; once filling has happened, a later call would have no effect and is rejected.
            if (_initiallyFillListsCalled)
                throw new ZpMainException("Zu spät initialisiert.");

            _initialCategoryToSelect = initialCategoryToSelect;
            _selectMode = selectMode;

            // Hot tracking is left on in normal mode and turned off in select mode.
            if (_selectMode)
                categoriesTreeList.WantHotTrack = false;
        }

        /// <summary>
        /// The flag is set before anything else, so Initialize is rejected even if filling throws.
        /// Example: for an initial category with Id 7, the traversal selects the node whose
        /// Model.Id is 7 and stops; if no node has 7, the first root is selected instead.
        /// </summary>
        public override void InitiallyFillLists()
        {
            _initiallyFillListsCalled = true;

            base.InitiallyFillLists();

            // This replaces the whole DataSource, so any earlier view models are no longer bound.
            fillGrid();

            // With an empty tree there is nothing to select, and Nodes[0] below would throw.
            if (!categoriesTreeList.Nodes.Any())
                return;

            if (_initialCategoryToSelect == null)
            {
                categoriesTreeList.Nodes[0].Selected = true;
            }
            else
            {
                var found = false;

                // Traverse visits nodes one by one until a callback sets Abort, so only the first
                // node with a matching id is selected.
                categoriesTreeList.Traverse(info =>
                {
                    // Every node is bound to a ShopCategoryViewViewModel, so the cast holds for
                    // all nodes visited.
                    var vm = (ShopCategoryViewViewModel) categoriesTreeList.GetDataRecordByNode(info.Node);

                    // A category without an id is compared as 0.
                    if (vm.Model.Id == _initialCategoryToSelect.Id.GetValueOrDefault())
                    {
                        found = true;
                        info.Node.Selected = true;
                        info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                    }
                });

                // If the requested category is not in the tree, the first root is selected, so a
                // non-empty tree always starts with a selection.
                if (!found)
                    categoriesTreeList.Nodes[0].Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds the tree from the root categories and marks the initial category's view model
        /// as selected. The filter is then reapplied to the new data.
        /// </summary>
        private void fillGrid()
        {
            // The preserver restores the previous selection after DataSource is replaced, since
            // rebinding would otherwise drop it.
            using (new TreeListSelectionPreserver(categoriesTreeList))
            {
                // A new list controller is created on the shared ShopContext for each fill; each
                // root model is wrapped in its own view model.
                var shopCategories = new ShopCategoryInListController(AppHost.MainHost.Instance.ShopContext)
                   .GetRootCategories()
                   .Select(m => new ShopCategoryViewViewModel(m))
                   .ToList();

                categoriesTreeList.DataSource = new ShopCategoryViewViewModelCollection(shopCategories);
                // The key and parent field names are set right after DataSource and before
                // ExpandAll, so the expand acts on the hierarchy the tree builds from ID and
                // ParentID.
                categoriesTreeList.KeyFieldName = "ID";
                categoriesTreeList.ParentFieldName = "ParentID";
                // Every level is expanded, so all categories are visible after a fill.
                categoriesTreeList.ExpandAll();

                // This match uses vm.ID, while InitiallyFillLists compares vm.Model.Id; as there,
                // a category without an id is compared as 0.
                if (_initialCategoryToSelect != null)
                {
                    categoriesTreeList.Traverse(ti =>
                        {
                            var vm = (ShopCategoryViewViewModel) categoriesTreeList.GetDataRecordByNode(ti.Node);

                            if (_initialCategoryToSelect.Id.GetValueOrDefault() == vm.ID)
                            {
                                vm.IsSelected = true;
                                // Setting IsSelected on the view model alone does not repaint the
                                // node; ResetItem forces the bound tree to re-read that record.
                                vm.Owner.ResetItem(vm.Owner.IndexOf(vm));

                                ti.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                            }
                        }
                    );
                }
            }

            // The filter is reapplied after the rebind because a new DataSource shows every node
            // until FilterNodes runs again.
            applyFilter();
        }

        /// <summary>
        /// An empty or whitespace-only text turns filtering off completely; otherwise
        /// CustomRowFilter decides per node using _filter.
        /// </summary>
        private void applyFilter()
        {
            // The text is trimmed, so "  shoes " filters as "shoes", and text made only of spaces
            // counts as empty.
            var filter = filterTextBox.Text.Trim();

            if (string.IsNullOrEmpty(filter))
            {
                // ActiveFilter is cleared in both branches, so CustomRowFilter is the only rule
                // that decides which nodes are visible.
                categoriesTreeList.OptionsBehavior.EnableFiltering = false;
                categoriesTreeList.ActiveFilter.Clear();
                _filter = null;

                // Buttons[0] is the single right-hand button added in InitializeComponent, and
                // ButtonClick treats it as the clear button. It is shown only while a filter is
                // active.
                filterTextBox.Properties.Buttons[0].Visible = false;
            }
            else
            {
                categoriesTreeList.OptionsBehavior.EnableFiltering = true;
                categoriesTreeList.ActiveFilter.Clear();
                _filter = filter;

                filterTextBox.Properties.Buttons[0].Visible = true;
            }

            // FilterNodes runs in both branches, so clearing the filter also brings back the nodes
            // an earlier filter had hidden.
            categoriesTreeList.FilterNodes();
        }

        /// <summary>
        /// Handled is set in both branches, so the tree's own filtering never decides a node's
        /// visibility.
        /// </summary>
        private void CategoriesTreeList_CustomRowFilter(object sender, DevExpress.XtraTreeList.CustomRowFilterEventArgs e)
        {
            // With no filter every node is shown and the built-in filter is bypassed.
            if (string.IsNullOrEmpty(_filter))
            {
                e.Visible = true;
                e.Handled = true;
            }
            else
            {
                // The value comes from filterSearchStringColumn, which is never made visible; it
                // exists only to give FilterSearchString to this check. A null cell value gives a
                // null string here.
                var searchRelevantSTring = (e.Node[filterSearchStringColumn.FieldName])?.ToString();

                // Nodes with no search string are hidden while a filter is set. With ParentBranch
                // mode the parents of a matching node stay visible, so a match deep in the tree
                // still shows its path.
                e.Visible = !string.IsNullOrEmpty(searchRelevantSTring) && searchRelevantSTring.ContainsNoCase(_filter);

                e.Handled = true;
            }
        }

        /// <summary>
        /// Creates a root category. Nothing is stored unless the dialog returns OK.
        /// </summary>
        private void buttonNewMainCategory_Click(object sender, EventArgs e)
        {
            using (var form = new ShopCategoryEditForm())
            {
                var ic = AppHost.MainHost.Instance.ShopContext;

                // Parent id 0 creates a main (root) category.
                var cm = new ShopCategoryModel().Initialize(ic, 0);

                form.Initialize(cm);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // cm.Id is read only after Store, so the reload below uses the id the store
                    // assigned; if there is none, the id 0 is used.
                    ShopStoreHelper.ProtectStore(() => new ShopCategoryController(ic).Store(cm));

                    var cc = new ShopCategoryInListController(ic);

                    // The category is reloaded by its id after storing, because the list view
                    // model is built from the list controller's model, not from the edit model.
                    var m = cc.GetCategoryById(cm.Id.GetValueOrDefault());
                    ((ShopCategoryViewViewModelCollection)categoriesTreeList.DataSource).Add(new ShopCategoryViewViewModel(m));

                    // The new root is appended to the end of the bound collection and is not
                    // selected.
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// The new child's parent is the category of SelectedNode, which is the node under the
        /// mouse when the menu was opened through PopupMenuShowing.
        /// </summary>
        private void buttonNewChildCategory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);

            using (var form = new ShopCategoryEditForm())
            {
                var ic = AppHost.MainHost.Instance.ShopContext;

                // The parent id passed here comes from the selected node's model, so the new
                // category is created under that node.
                var cm = new ShopCategoryModel().Initialize(ic, vm.Model.Id);
                form.Initialize(cm);

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Children are ensured before the store, so the new child view model has a
                    // collection to go into even if this node had none before.
                    vm.EnsureChildrenPresent();

                    ShopStoreHelper.ProtectStore(() => new ShopCategoryController(ic).Store(cm));

                    var cc = new ShopCategoryInListController(ic);

                    var m = cc.GetCategoryById(cm.Id.GetValueOrDefault());
                    vm.Children.Add(new ShopCategoryViewViewModel(m));

                    // The node is expanded before LastNode is read, so the new child node is shown
                    // when it becomes the selection.
                    categoriesTreeList.SelectedNode.Expanded = true;
                    // The new child was appended to the end of vm.Children, so after expanding,
                    // LastNode is the node just created and becomes the selection.
                    categoriesTreeList.SelectedNode = categoriesTreeList.SelectedNode.LastNode;

                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// The form edits a full model loaded by id through ShopCategoryController, not the list
        /// model. Only the name is copied back into the tree afterwards.
        /// </summary>
        private void buttonEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);

            var ic = AppHost.MainHost.Instance.ShopContext;

            var cc = new ShopCategoryController(ic);
            var cm = cc.GetCategoryById(vm.Model.Id);

            using (var form = new ShopCategoryEditForm())
            {
                form.Initialize(cm);

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The article ids are read from the form after it closes and before storing.
                    // They are stored in the same ProtectStore call, after the category.
                    var articles = form.GetArticleIds();

                    ShopStoreHelper.ProtectStore(() =>
                    {
                        // The category is stored before its article list, inside one protected
                        // block.
                        cc.Store(cm);

                        var ac = new ShopArticleController(ic);
                        ac.SetArticlesForCategory(cm, articles);
                    });

                    // The edited values live in cm, a fresh load by id; the name is copied into
                    // vm.Model so that resetting the item shows it.
                    vm.Model.CopyNameFrom(cm, ic);
                    vm.Owner.ResetItem(vm.Owner.IndexOf(vm));
                    PerformUpdateUI();
                }
            }

        }

        private void buttonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);

            // DefaultButton is Button2, so pressing Enter answers No and nothing is deleted.
            var result = AppHost.MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text =
                        "Möchten Sie die Kategorie wirklich endgültig löschen?\r\n\r\nEnthaltene Artikel und Unterkategorien werden ebenfalls gelöscht.",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, "Kategorie löschen")
                .SetButtonText(DialogResult.No, Resources.CancelButton));

            // Any answer other than Yes leaves the category and the tree unchanged.
            if (result == DialogResult.Yes)
            {
                using (new WaitCursor(this))
                {
                    // The store delete runs before the node is removed, so if it throws the node
                    // stays in the tree.
                    new ShopCategoryController(AppHost.MainHost.Instance.ShopContext).DeleteCategoryById(vm.Model.Id);

                    // Removing the view model from its owner collection drops the node, and with
                    // it its subtree, from the tree without a full reload.
                    vm.Owner.Remove(vm);
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Button states are refreshed on every check change, including each uncheck the loop below
        /// causes.
        /// </summary>
        private void categoriesTreeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            PerformUpdateUI();

            // The flag blocks re-entry: unchecking the other nodes raises AfterCheckNode again,
            // and without the guard each of those calls would run this loop once more. Together
            // the steps keep at most one node checked, which GetSelectedCategory relies on.
            if (e.Node.Checked && !_insideAfterNodeCheck)
            {
                _insideAfterNodeCheck = true;

                categoriesTreeList.CheckedNodes
                    .Where(n => n != e.Node)
                    .ForEach(n => n.Checked = false);

                _insideAfterNodeCheck = false;
            }
        }

        /// <summary>
        /// Toggles the selected category between active and inactive, then repaints its node.
        /// </summary>
        private void buttonSetActiveInactive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);

            var ic = AppHost.MainHost.Instance.ShopContext;

            var cc = new ShopCategoryController(ic);

            // Only the id is passed, so the store works out the new state itself.
            ShopStoreHelper.ProtectStore(() => cc.ToggleActive(vm.Model.Id));

            // The store only toggles by id and returns nothing used here, so the local model is
            // flipped to match; a failed store that does not throw would leave the display out of
            // step with the stored state.
            vm.Model.IsActive = !vm.Model.IsActive;

            // ResetItem makes the tree re-read this record so NodeCellStyle repaints it in the
            // active or gray color.
            vm.Owner.ResetItem(vm.Owner.IndexOf(vm));
            PerformUpdateUI();
        }

        /// <summary>
        /// Stopping and restarting the timer debounces typing: the filter runs only after the input
        /// has paused for one timer interval.
        /// </summary>
        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            filterTimer.Stop();
            filterTimer.Start();
        }

        /// <summary>
        /// Setting Text can raise EditValueChanged and restart the timer; the Stop further down
        /// runs after that, so the restart is cancelled too.
        /// </summary>
        private void filterTextBox_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;

            // The clear button applies the empty filter right away, so a pending tick is
            // cancelled.
            filterTimer.Stop();
            // The empty string is recorded as already applied, so a later tick with empty text
            // does not filter again.
            _previousFilter = string.Empty;
            applyFilter();
        }

        /// <summary>
        /// Stopping first makes each pause in typing produce at most one tick. Example: "Ab"
        /// applied, then "ab " typed; both become "ab", so the second tick does nothing.
        /// </summary>
        private void filterTimer_Tick(object sender, EventArgs e)
        {
            filterTimer.Stop();

            var filter = filterTextBox.Text.Trim().ToLowerInvariant();
            // _previousFilter is compared in lower case, so a change that only differs in case or
            // in surrounding spaces does not refilter.
            if (_previousFilter != filter)
            {
                _previousFilter = filter;

                // Layout is suspended while nodes are hidden or shown; ResumeLayout(false) does
                // not force a layout pass right away.
                SuspendLayout();

                applyFilter();

                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Inactive categories are drawn in the skin's disabled text color, and active ones in the
        /// dialog text color, both read in the constructor.
        /// </summary>
        private void categoriesTreeList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            var vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(e.Node);
            e.Appearance.ForeColor = vm.Model.IsActive ? _normalForeColor : _grayForeColor;
        }

        /// <summary>
        /// Both the selection and the focus events refresh the button states, so either change
        /// updates which commands are enabled.
        /// </summary>
        private void categoriesTreeList_SelectionChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void categoriesTreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// The tree's own menu is not used here; contextPopupMenu is shown at the mouse position
        /// instead.
        /// </summary>
        private void categoriesTreeList_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            var hi = categoriesTreeList.CalcHitInfo(e.Point);

            // The clicked node becomes the selection first, so the menu commands act on the node
            // under the mouse; clicks on empty space show no menu.
            if (hi.Node != null)
            {
                categoriesTreeList.SelectedNode = hi.Node;
                contextPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// A single click refreshes the button states first so buttonEdit.Enabled reflects the
        /// current selection before opening the editor.
        /// </summary>
        private void categoriesTreeList_SingleClick(object sender, SingleClickEventArgs e)
        {
            PerformUpdateUI();
            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        /// <summary>
        /// Unlike PopupMenuShowing, this does not change the selection, so the menu commands act on
        /// the current SelectedNode.
        /// </summary>
        private void categoriesTreeList_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        /// <summary>
        /// e.X and e.Y are screen coordinates, so they are converted to client coordinates before
        /// the hit test.
        /// </summary>
        private void categoriesTreeList_DragEnter(object sender, DragEventArgs e)
        {
            var dxDragEventArgs = categoriesTreeList.GetDXDragEventArgs(e);

            // Only tree nodes are accepted; any other drag data is refused.
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                var p = categoriesTreeList.PointToClient(new Point(e.X, e.Y));
                var hi = categoriesTreeList.CalcHitInfo(p);

                LogCentral.Current.Info($"[D&D] - OnDragEnter - Hit type = „{hi.HitInfoType}“ ({DateTime.Now.Ticks})");

                var destinationNode = hi.Node;
                var destinationViewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(destinationNode);

                // Each selected node is checked. If all of them pass, Effect holds the last node's
                // result.
                var activeNodes = categoriesTreeList.SelectedNodes;

                foreach (var node in activeNodes)
                {
                    // Dropping a node onto one of its own descendants would create a cycle, so
                    // such a drop is refused.
                    if (ExtendedTreeListControl.IsChildNodeOf(destinationNode, node))
                    {
                        e.Effect = DragDropEffects.None;
                        break;
                    }

                    var sourceNodeViewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(node);

                    var ot = getDropOperationType(dxDragEventArgs.DragInsertPosition);
                    // With no node under the pointer the view model is null and the drop is
                    // refused. The loop stops at the first refused node, so one bad node blocks
                    // the whole drop.
                    e.Effect = destinationViewModel?.CanDropOntoMe(sourceNodeViewModel, ot) ?? DragDropEffects.None;

                    if (e.Effect == DragDropEffects.None)
                        break;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Runs on every mouse move during a drag and works out Effect again each time. It checks
        /// the dragged node from the DevExpress arguments rather than the selection.
        /// </summary>
        private void categoriesTreeList_DragOver(object sender, DragEventArgs e)
        {
            LogCentral.Current.Info($"[D&D] - /############# - OnDragOver - Entering „{e.Effect}“ ({DateTime.Now.Ticks})");

            var dxDragEventArgs = categoriesTreeList.GetDXDragEventArgs(e);
            // The operation type is computed before the data check, so every log branch can report
            // it.
            var ot = getDropOperationType(dxDragEventArgs.DragInsertPosition);

            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                var destinationNode = dxDragEventArgs.TargetNode;

                // TargetNode is null over empty space, and the drop is refused there.
                if (destinationNode == null)
                {
                    LogCentral.Current.Info($"[D&D] - OnDragOver - Drop operation type = „{ot}“, node = NULL ({DateTime.Now.Ticks})");

                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    LogCentral.Current.Info($"[D&D] - OnDragOver - Drop operation type = „{ot}“, node = „{destinationNode.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");

                    var sourceNode = dxDragEventArgs.Node;

                    if (ExtendedTreeListControl.IsChildNodeOf(destinationNode, sourceNode))
                    {
                        LogCentral.Current.Info($"[D&D] - OnDragOver - Not allowing drop (A), source node = „{sourceNode.GetDisplayText(0)}“, destination node = „{destinationNode.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");

                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        var destinationViewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(destinationNode);
                        var sourceViewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(sourceNode);

                        e.Effect = destinationViewModel.CanDropOntoMe(sourceViewModel, ot);

                        if (e.Effect == DragDropEffects.None)
                            LogCentral.Current.Info($"[D&D] - OnDragOver - Not allowing drop (B), node = „{destinationNode.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");
                    }
                }
            }
            else
            {
                LogCentral.Current.Info($"[D&D] - OnDragOver - Drop operation type = „{ot}“, NO TREELISTNODE data ({DateTime.Now.Ticks})");

                e.Effect = DragDropEffects.None;
            }

            LogCentral.Current.Info($"[D&D] - \\############# - OnDragOver - Returning with effect „{e.Effect}“ ({DateTime.Now.Ticks})");
        }

        /// <summary>
        /// The drop checks are run again here rather than relying on the Effect from DragOver.
        /// </summary>
        private void categoriesTreeList_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                var dxDragEventArgs = categoriesTreeList.GetDXDragEventArgs(e);

                var destinationNode = dxDragEventArgs.TargetNode;
                var destinationModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(destinationNode);

                var sourceNode = dxDragEventArgs.Node;
                // This stays null unless the drop passes the same checks as DragOver;
                // HandleDropOntoMe then receives null instead of the source node.
                TreeListNode newOldParentNodeForNotCopy = null;

                // Uses the same mapping from insert position to operation type as DragOver, so
                // both judge the drop alike.
                var dropOperationType = getDropOperationType(dxDragEventArgs.DragInsertPosition);

                if (sourceNode != null)
                {
                    var sourceModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(sourceNode);

                    if (!ExtendedTreeListControl.IsChildNodeOf(destinationNode, sourceNode))
                    {
                        if (destinationModel.CanDropOntoMe(sourceModel, dropOperationType) != DragDropEffects.None)
                            newOldParentNodeForNotCopy = sourceNode;
                    }
                }

                // Sorting and painting are suspended while the drop rearranges nodes, and finally
                // resumes both even if the handler throws.
                using (new WaitCursor(WaitCursorOption.Plain))
                {
                    categoriesTreeList.BeginSort();
                    categoriesTreeList.BeginUpdate();
                    try
                    {
                        // This is called even when the checks fail; the source passed is then
                        // null.
                        destinationNode.HandleDropOntoMe(newOldParentNodeForNotCopy, categoriesTreeList, dropOperationType);
                    }
                    finally
                    {
                        categoriesTreeList.EndUpdate();
                        categoriesTreeList.EndSort();
                    }
                }
            }

            // Effect is reset after the move so the tree's default handling does not act on the
            // drop a second time.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Maps DevExpress insert positions to the drop types; None counts as a drop as child. Any
        /// value not listed throws.
        /// </summary>
        private static ExtendedTreeDropOperationType getDropOperationType(DevExpress.XtraTreeList.DragInsertPosition direction)
        {
            Trace.TraceInformation($"[DRAGINSERTPOSITION] {direction}.");

            switch (direction)
            {
                case DevExpress.XtraTreeList.DragInsertPosition.None:
                case DevExpress.XtraTreeList.DragInsertPosition.AsChild:
                    return ExtendedTreeDropOperationType.AsChild;
                case DevExpress.XtraTreeList.DragInsertPosition.Before:
                    return ExtendedTreeDropOperationType.Before;
                case DevExpress.XtraTreeList.DragInsertPosition.After:
                    return ExtendedTreeDropOperationType.After;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the checked category, loaded fresh by id, or null when none is checked. Checking
        /// is kept to one node, so First is that node.
        /// </summary>
        public ShopCategoryModel GetSelectedCategory()
        {
            if (categoriesTreeList.CheckedNodes.Count <= 0)
                return null;

            var vm = (ShopCategoryViewViewModel) categoriesTreeList.GetDataRecordByNode(categoriesTreeList.CheckedNodes.First());

            var cc = new ShopCategoryController(AppHost.MainHost.Instance.ShopContext);
            return cc.GetCategoryById(vm.Model.Id);
        }

        #region IDisposable implementation

        /// <summary>
        /// components holds barManager, contextPopupMenu and filterTimer, since each is created
        /// with this.components.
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

        #region Private fields

        /// <summary>
        /// Set only in the constructor and read by NodeCellStyle; a later skin change does not
        /// update them.
        /// </summary>
        readonly Color _grayForeColor;
        readonly Color _normalForeColor;

        /// <summary>
        /// Set only by Initialize. Null means the first root is selected and no view model is
        /// marked.
        /// </summary>
        private ShopCategoryModel _initialCategoryToSelect = null;
        /// <summary>
        /// Never reset once set, so Initialize can succeed only before the first fill.
        /// </summary>
        private bool _initiallyFillListsCalled;
        private bool _selectMode = false;
        /// <summary>
        /// True only while AfterCheckNode is unchecking the other nodes.
        /// </summary>
        private bool _insideAfterNodeCheck = false;

        /// <summary>
        /// Holds the trimmed filter text, or null while filtering is off. CustomRowFilter reads it
        /// for every node.
        /// </summary>
        private string _filter = null;

        /// <summary>
        /// Holds the lower-cased, trimmed text last applied by the timer. It starts as null, so the
        /// first tick applies the filter even when the text is empty, since "" differs from null.
        /// </summary>
        string _previousFilter;

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.categoriesTreeList = new NorvoFen.Main.Shop.Categories.ShopCategoriesTreeList();
            this.nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.filterSearchStringColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.filterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            this.buttonNewChildCategory = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.contextPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonNewMainCategory = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // categoriesTreeList
            // 
            this.categoriesTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoriesTreeList.AutoCheckChilds = false;
            this.categoriesTreeList.AutoCheckParents = false;
            this.categoriesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameTreeListColumn,
            this.filterSearchStringColumn});
            this.categoriesTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.categoriesTreeList.EnableNavigationList = false;
            this.categoriesTreeList.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.categoriesTreeList.LeftPadding = 0;
            this.categoriesTreeList.Location = new System.Drawing.Point(0, 46);
            this.categoriesTreeList.Name = "categoriesTreeList";
            this.categoriesTreeList.NoItemsMessage = "Keine Elemente";
            this.categoriesTreeList.OptionsBehavior.AllowBoundCheckBoxesInVirtualMode = true;
            this.categoriesTreeList.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.categoriesTreeList.OptionsBehavior.Editable = false;
            this.categoriesTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
            this.categoriesTreeList.OptionsBehavior.ReadOnly = true;
            this.categoriesTreeList.OptionsCustomization.AllowBandMoving = false;
            this.categoriesTreeList.OptionsCustomization.AllowBandResizing = false;
            this.categoriesTreeList.OptionsCustomization.AllowChangeBandParent = true;
            this.categoriesTreeList.OptionsCustomization.AllowChangeColumnParent = true;
            this.categoriesTreeList.OptionsCustomization.AllowColumnMoving = false;
            this.categoriesTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            this.categoriesTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.categoriesTreeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
            this.categoriesTreeList.OptionsFilter.ExpandNodesOnFiltering = true;
            this.categoriesTreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.ParentBranch;
            this.categoriesTreeList.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
            this.categoriesTreeList.OptionsFind.ShowClearButton = false;
            this.categoriesTreeList.OptionsFind.ShowCloseButton = false;
            this.categoriesTreeList.OptionsFind.ShowFindButton = false;
            this.categoriesTreeList.OptionsMenu.EnableColumnMenu = false;
            this.categoriesTreeList.OptionsMenu.EnableFooterMenu = false;
            this.categoriesTreeList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.categoriesTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.categoriesTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.categoriesTreeList.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this.categoriesTreeList.OptionsView.ShowColumns = false;
            this.categoriesTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.categoriesTreeList.OptionsView.ShowHorzLines = false;
            this.categoriesTreeList.OptionsView.ShowIndicator = false;
            this.categoriesTreeList.OptionsView.ShowVertLines = false;
            this.categoriesTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.categoriesTreeList.ShowNoItemsMessage = false;
            this.categoriesTreeList.Size = new System.Drawing.Size(366, 246);
            this.categoriesTreeList.TabIndex = 1;
            this.categoriesTreeList.WantHotTrack = true;
            this.categoriesTreeList.WantHoverMenuIcon = true;
            this.categoriesTreeList.NeedShowHoverMenu += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.NeedShowHoverMenuEventArgs>(this.categoriesTreeList_NeedShowHoverMenu);
            this.categoriesTreeList.SingleClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.SingleClickEventArgs>(this.categoriesTreeList_SingleClick);
            this.categoriesTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.categoriesTreeList_NodeCellStyle);
            this.categoriesTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.categoriesTreeList_AfterCheckNode);
            this.categoriesTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.categoriesTreeList_FocusedNodeChanged);
            this.categoriesTreeList.SelectionChanged += new System.EventHandler(this.categoriesTreeList_SelectionChanged);
            this.categoriesTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.categoriesTreeList_PopupMenuShowing);
            this.categoriesTreeList.CustomRowFilter += new DevExpress.XtraTreeList.CustomRowFilterEventHandler(this.CategoriesTreeList_CustomRowFilter);
            this.categoriesTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.categoriesTreeList_DragDrop);
            this.categoriesTreeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.categoriesTreeList_DragEnter);
            this.categoriesTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.categoriesTreeList_DragOver);
            // 
            // nameTreeListColumn
            // 
            this.nameTreeListColumn.Caption = "Kategorie";
            this.nameTreeListColumn.FieldName = "Name";
            this.nameTreeListColumn.Name = "nameTreeListColumn";
            this.nameTreeListColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeListColumn.OptionsColumn.AllowFocus = false;
            this.nameTreeListColumn.OptionsColumn.AllowMove = false;
            this.nameTreeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.nameTreeListColumn.OptionsColumn.AllowSort = false;
            this.nameTreeListColumn.OptionsColumn.ReadOnly = true;
            this.nameTreeListColumn.Visible = true;
            this.nameTreeListColumn.VisibleIndex = 0;
            // 
            // filterSearchStringColumn
            // 
            this.filterSearchStringColumn.Caption = "FilterSearchString";
            this.filterSearchStringColumn.FieldName = "FilterSearchString";
            this.filterSearchStringColumn.Name = "filterSearchStringColumn";
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new System.Drawing.Point(0, 300);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.filterTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_Properties_ButtonClick);
            this.filterTextBox.Properties.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            this.filterTextBox.Size = new System.Drawing.Size(366, 30);
            this.filterTextBox.TabIndex = 2;
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // buttonNewChildCategory
            // 
            this.buttonNewChildCategory.Caption = "Neue Unterkategorie";
            this.buttonNewChildCategory.Id = 14;
            this.buttonNewChildCategory.Name = "buttonNewChildCategory";
            this.buttonNewChildCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNewChildCategory_ItemClick);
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
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonNewChildCategory,
            this.buttonEdit,
            this.buttonDelete,
            this.buttonSetActiveInactive});
            this.barManager.MaxItemId = 18;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(366, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 330);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(366, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 330);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(366, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 330);
            // 
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewChildCategory),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSetActiveInactive, true)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = "contextPopupMenu";
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // buttonNewMainCategory
            // 
            this.buttonNewMainCategory.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNewMainCategory.Appearance.Options.UseFont = true;
            this.buttonNewMainCategory.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonNewMainCategory.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonNewMainCategory.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNewMainCategory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonNewMainCategory.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNewMainCategory.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNewMainCategory.Location = new System.Drawing.Point(0, 0);
            this.buttonNewMainCategory.Name = "buttonNewMainCategory";
            this.buttonNewMainCategory.Size = new System.Drawing.Size(130, 26);
            this.buttonNewMainCategory.TabIndex = 0;
            this.buttonNewMainCategory.Text = "NEUE KATEGORIE";
            this.buttonNewMainCategory.WantDrawFocusRectangle = true;
            this.buttonNewMainCategory.Click += new System.EventHandler(this.buttonNewMainCategory_Click);
            // 
            // MainShopCategoriesControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonNewMainCategory);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.categoriesTreeList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainShopCategoriesControl";
            this.Size = new System.Drawing.Size(366, 330);
            this.Load += new System.EventHandler(this.MainShopCategoriesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Controls

        private ShopCategoriesTreeList categoriesTreeList;
        private MyButtonEdit filterTextBox;

        /// <summary>
        /// Interval is not set in InitializeComponent, so the Windows Forms default of 100 ms
        /// applies. The timer is started only from EditValueChanged.
        /// </summary>
        private Timer filterTimer;

        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// These four items appear only in contextPopupMenu; DoUpdateUI sets Enabled on three of
        /// them.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem buttonNewChildCategory;
        private DevExpress.XtraBars.BarButtonItem buttonEdit;
        private DevExpress.XtraBars.BarButtonItem buttonDelete;
        private DevExpress.XtraBars.BarButtonItem buttonSetActiveInactive;
        private MyPopupMenu contextPopupMenu;
        private MySimpleButton buttonNewMainCategory;
        /// <summary>
        /// Only the Name column is visible; filterSearchStringColumn is used only by
        /// CustomRowFilter.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn filterSearchStringColumn;

        #endregion
    }
}
