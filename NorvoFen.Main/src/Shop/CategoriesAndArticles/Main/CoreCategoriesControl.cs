/*
 * Shows the shop's category hierarchy in a DevExpress tree with a synthetic filter row as the
 * first root, and lets the user create, edit, delete, toggle and move categories through a popup
 * menu and drag and drop. The host calls Initialize and then NotifyFormShown, which loads root
 * categories through ShopCategoryInListController, wraps them in ShopCategoryViewViewModel objects
 * and selects a starting node. Menu actions open ShopCategoryEditForm or call
 * ShopCategoryController, then patch the bound view model collection in place instead of
 * rebuilding the tree. Selection changes and completed actions end in PerformUpdateUI, whose
 * DoUpdateUI step enables the menu buttons. Focus changes raise SelectedCategoryChanged, and the
 * sort items only raise NeedSortArticles for a listener to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Shop.Categories;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using EltaTor.Logging;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main {
    /// <summary>
    /// User control that holds the tree, a bar manager and a popup menu. InitializeComponent
    /// creates all of them and subscribes the handlers below, and every handler maps tree nodes
    /// back to their view models through GetDataRecordByNode.
    /// </summary>
    public class CoreCategoriesControl : DevExpressXtraUserControlBase {
        /// <summary>
        /// The constructor creates this enabler with the context menu and hover icon handlers. The
        /// Load handler then assigns a new enabler, attached with false and with no handlers
        /// subscribed.
        /// </summary>
        private MainPageTreeEnabler _treeEnabler;
        /// <summary>
        /// Set by Initialize and read once by NotifyFormShown to choose the starting node. When it
        /// is null, the first real category is selected instead.
        /// </summary>
        private ShopCategoryModel _initialCategoryToSelect;
        /// <summary>
        /// Only NotifyFormShown sets this. The Load handler also calls InitiallyFillLists but
        /// leaves the flag false, so Initialize still succeeds after Load.
        /// </summary>
        private bool _initiallyFillListsCalled;
        private bool _selectMode;
        private MyMainFormTreeList categoriesTreeList;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private MyPopupMenu popupMenu;
        private BarButtonItem buttonNewChildCategory;
        private BarButtonItem buttonEdit;
        private BarButtonItem buttonDelete;
        private BarButtonItem buttonSetActiveInactive;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn filterSearchStringColumn;
        private BarSubItem buttonSortArticles;
        private BarButtonItem buttonSortArticlesByNameAsc;
        private BarButtonItem buttonSortArticlesByNameDesc;
        private BarButtonItem buttonSortArticlesByNoAsc;
        private BarButtonItem buttonSortArticlesByNoDesc;
        private BarButtonItem buttonSortArticlesByPriceAsc;
        private BarButtonItem buttonSortArticlesByPriceDesc;
        /// <summary>
        /// Holds the node icons that categoriesTreeList_GetSelectImage looks up by key.
        /// </summary>
        private SvgImageCollection treeImageCollection;
        /// <summary>
        /// Owns the components created with it in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        public CoreCategoriesControl() {
            InitializeComponent();
            // In design mode the constructor stops after the designer layout, so no popup helper
            // or tree enabler is created.
            if (DesignModeHelper.IsDesignMode)
                return;
            // The helper is created for popupMenu and is not kept in a field.
            new PopupMenuCloseHelper(popupMenu);
            setEnableMainPageTree();
        }
        /// <summary>
        /// Builds the enabler, subscribes its context menu and hover icon events, and attaches it
        /// to the tree. AllowGetDataRecordByNode is turned on because the handlers in this class
        /// read each node's ShopCategoryViewViewModel through GetDataRecordByNode.
        /// </summary>
        private void setEnableMainPageTree() {
            _treeEnabler = new MainPageTreeEnabler();
            _treeEnabler.NeedShowContextMenu += pageTreeEnabler_NeedShowContextMenu;
            _treeEnabler.WantShowHoverIcon += pageTreeEnabler_WantShowHoverIcon;
            _treeEnabler.Attach(categoriesTreeList, true);
            categoriesTreeList.AllowGetDataRecordByNode = true;
        }
        private void pageTreeEnabler_NeedShowContextMenu(object sender,
            MainPageTreeEnablerNeedShowContextMenuEventArgs e) {
            // The context menu is not shown for the filter node, matching the check in
            // popupMenu_BeforePopup.
            if(popupMenu == null || e == null || IsFilterNodeSelected)
                return;

            // The menu opens at the screen point the enabler supplies. popupMenu_BeforePopup still
            // runs afterwards and can cancel it.
            popupMenu.ShowPopup(e.ContextMenuScreenLocation);
        }
        /// <summary>
        /// Fixed at true, so the AllowCrud check in popupMenu_BeforePopup never cancels the menu
        /// and only the filter node check does.
        /// </summary>
        [DefaultValue(true)]
        private bool AllowCrud => true;
        /// <summary>
        /// These are false whenever no node is selected, because SelectedCategory is then null.
        /// </summary>
        public bool CanNewArticle => SelectedCategory != null;
        public bool CanImportArticles => SelectedCategory != null;
        public bool CanEditCategory => SelectedCategory != null;
        /// <summary>
        /// Always true, because a root category needs no selected parent.
        /// </summary>
        public bool CanNewCategory => true;
        public bool CanDeleteCategory => SelectedCategory != null;
        /// <summary>
        /// Raised by the focused node handler, after the buttons have been refreshed.
        /// </summary>
        public event EventHandler SelectedCategoryChanged;
        /// <summary>
        /// Checks the selected node through the view model flag. With nothing selected, the result
        /// is false.
        /// </summary>
        public bool IsFilterNodeSelected => isFilterNode(categoriesTreeList.SelectedNode);
        /// <summary>
        /// Unlike IsFilterNode, this asks the view model's IsFilterNode flag, and a null node is
        /// never a filter node.
        /// </summary>
        private bool isFilterNode(DevExpress.XtraTreeList.Nodes.TreeListNode node) {
            if(node == null)
                return false;
            // The null-conditional below makes a node without a record count as a normal node.
            ShopCategoryViewViewModel viewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(node);
            return viewModel?.IsFilterNode == true;
        }
        public ShopCategoryModel SelectedCategory {
            get {
                if(categoriesTreeList.SelectedNode == null)
                    return null;
                ShopCategoryViewViewModel selectedNodeModel =
                    (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);
                // Each read loads a fresh model from the controller, so callers get a new
                // instance, not the one the tree shows. The filter node has no model, so its id
                // falls back to 0.
                return new ShopCategoryController(MainHost.Instance.ShopContext).GetCategoryById(selectedNodeModel?.Model?.Id ?? default(int));
            }
        }
        private void notifySelectedCategoryChanged() {
            SelectedCategoryChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Runs when the control loads, separately from NotifyFormShown. It fills the lists and
        /// controls and then refreshes the buttons once.
        /// </summary>
        private void CoreCategoriesControl_Load(object sender, EventArgs e) {
            if(DesignModeHelper.IsDesignMode==false) {
                if(DesignModeHelper.IsDesignMode == false) {
                    // From here on, _treeEnabler refers to this second enabler. It is attached
                    // with false and has none of the constructor's handlers subscribed.
                    _treeEnabler = new MainPageTreeEnabler();
                    _treeEnabler.Attach(categoriesTreeList, false);
                }
                InitiallyFillLists();
                FillItemToControls();
                // A null argument is passed here, as in every other refresh call in this control.
                PerformUpdateUI(null);
            }
        }
        /// <summary>
        /// Nothing runs in design mode, while the host is exiting, or when the update controller
        /// skips this information. Editing needs exactly one selected node. Sorting also needs that
        /// node not to be the filter node.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if(!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);
                // These three buttons only need some selection. Their handlers act on SelectedNode
                // alone, so with several nodes selected only that one node is affected.
                buttonNewChildCategory.Enabled = categoriesTreeList.SelectionCount > 0;
                buttonDelete.Enabled = categoriesTreeList.SelectionCount > 0;
                buttonSetActiveInactive.Enabled = categoriesTreeList.SelectionCount > 0;
                buttonEdit.Enabled = categoriesTreeList.SelectionCount == 1;
                // The sort submenu is hidden instead of disabled, so it disappears from the popup
                // for the filter node and for multi-selection.
                buttonSortArticles.SetVisible(categoriesTreeList.SelectionCount == 1 && !IsFilterNodeSelected);
            }
        }
        /// <summary>
        /// This must be called before NotifyFormShown. After that the lists are already filled and
        /// this throws.
        /// </summary>
        public void Initialize(ShopCategoryModel initialCategoryToSelect, bool selectMode) {
            if(_initiallyFillListsCalled)
                throw new ZpMainException("Zu spät initialisiert.");
            _initialCategoryToSelect = initialCategoryToSelect;
            _selectMode = selectMode;
        }
        /// <summary>
        /// The flag is set first so a late Initialize call fails. The tree is filled before
        /// selecting, because selection searches the filled nodes.
        /// </summary>
        public void NotifyFormShown() {
            _initiallyFillListsCalled = true;
            InitiallyFillLists();
            fillGrid();
            // Passing true makes sure the first real category is selected when no initial category
            // was given or it is not found.
            selectNodeByContent(_initialCategoryToSelect, true);
        }
        /// <summary>
        /// Walks every node, skips the filter row, and stops at the first node whose model id
        /// matches. For example, with an initial id 7 stored under root A, the walk visits the
        /// filter row (skipped), then A, then the child with id 7, selects it and stops. Index 1 is
        /// the fallback because index 0 is always the filter row.
        /// </summary>
        private void selectNodeByContent(ShopCategoryModel categoryToSelect, bool selectFirstNodeIfNone) {
            if(categoryToSelect != null && categoriesTreeList.Nodes.Any()) {
                bool found = false;
                categoriesTreeList.Traverse((info) => {
                    if(IsFilterNode(info.Node))
                        return;
                    ShopCategoryViewViewModel model = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(info.Node);
                    // A category whose Id is null is compared as 0.
                    if(model.Model.Id == categoryToSelect.Id.GetValueOrDefault()) {
                        info.Node.Selected = true;
                        found = true;
                        info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.GoingToStopImmediately;
                    }
                });
                if(selectFirstNodeIfNone && !found) {
                    // Reached when the id matched no node anywhere in the tree.
                    categoriesTreeList.Nodes[1].Selected = true;
                }
            }
            else {
                if(selectFirstNodeIfNone) {
                    // When only the filter row exists (Count is 1), nothing gets selected.
                    if(categoriesTreeList.Nodes.Count > 1) {
                        categoriesTreeList.Nodes[1].Selected = true;
                    }
                }
            }
            // EnsureVisible scrolls the chosen node into view. With no selection there is nothing
            // to reveal.
            if(categoriesTreeList.SelectedNode == null)
                return;
            categoriesTreeList.SelectedNode.EnsureVisible();
        }
        private void fillGrid() {
            // The preserver restores the selection after the data source is replaced. Key and
            // parent field names link the flat list into a tree, and ExpandAll shows every level.
            using(new TreeListSelectionPreserver(categoriesTreeList)) {
                // The tree is rebuilt from the root categories each time fillGrid runs, so earlier
                // in-place changes are replaced by freshly loaded data.
                List<ShopCategoryViewViewModel> list = new ShopCategoryInListController(MainHost.Instance.ShopContext).GetRootCategories().Select(m => new ShopCategoryViewViewModel(m)).ToList();
                // The view model built from null stands for the filter row, which has no category
                // model.
                var filterNodeViewModel = new ShopCategoryViewViewModel(null);
                // The filter node is inserted at index 0 so that it is always the first root.
                // IsFilterNode depends on that position: for roots A and B the tree shows filter,
                // A, B, and Nodes[1] is A.
                list.Insert(0, filterNodeViewModel);
                // PerformNewRootCategory later casts DataSource back to this collection type when
                // it adds new roots.
                categoriesTreeList.DataSource = new ShopCategoryViewViewModelCollection(list);
                categoriesTreeList.KeyFieldName = "ID";
                categoriesTreeList.ParentFieldName = "ParentID";
                categoriesTreeList.ExpandAll();
            }

            applyFilter();
            // The shop context's in-memory cache is cleared only after the tree has been rebuilt
            // from it.
            MainHost.Instance.ShopContext.InMemCache.Clear();
        }
        private void applyFilter() {
        }
        /// <summary>
        /// The menu buttons forward to the Perform methods, which are also public.
        /// </summary>
        private void buttonNewChildCategory_ItemClick(object sender, ItemClickEventArgs e) {
            PerformNewChildCategory();
        }
        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e) {
            PerformEditCategory();
        }
        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e) {
            PerformDeleteCategory();
        }
        private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e) {
            // Example: for a category whose IsActive is true, the toggle is stored, the local flag
            // becomes false, and GetSelectImage then picks the inactive icon for that row.
            ShopCategoryViewViewModel vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);
            var ctx = MainHost.Instance.ShopContext;
            ShopCategoryController controller = new ShopCategoryController(ctx);
            // The toggle is stored first. The local flag is then flipped to match without
            // reloading, and ResetItem redraws that row so its active or inactive icon changes.
            ShopStoreHelper.ProtectStore(() => controller.ToggleActive(vm.Model.Id));
            vm.Model.IsActive = !vm.Model.IsActive;
            vm.Owner.ResetItem(vm.Owner.IndexOf(vm));
            PerformUpdateUI(null);
        }
        /// <summary>
        /// Both selection changes and focus changes refresh the buttons. Only focus changes also
        /// raise SelectedCategoryChanged.
        /// </summary>
        private void categoriesTreeList_SelectionChanged(object sender, EventArgs e) {
            PerformUpdateUI(null);
        }
        private void categoriesTreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
            PerformUpdateUI(null);
            notifySelectedCategoryChanged();
        }
        /// <summary>
        /// This checks position, not data: only the first root node counts as the filter node. It
        /// stays correct only while fillGrid inserts the filter view model at index 0 and nothing
        /// is added before it. No node (nothing hit) is no filter node.
        /// </summary>
        private bool IsFilterNode(DevExpress.XtraTreeList.Nodes.TreeListNode node) {
            return node != null && node.ParentNode == null && node.PrevNode == null;
        }
        /// <summary>
        /// DragEnter checks every selected node. If any of them is the filter node or an ancestor
        /// of the target, the drop is refused. Otherwise the verdict of the last node checked is
        /// kept, and the loop stops at the first refusal.
        /// </summary>
        private void categoriesTreeList_DragEnter(object sender, DragEventArgs e) {
            var dragEventArgs = categoriesTreeList.GetDXDragEventArgs(e);
            if(e.Data.GetDataPresent(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode))) {
                // The drag coordinates arrive in screen space and are converted to client
                // coordinates before the hit test.
                Point downPoint = this.PointToClient(new Point(e.X, e.Y));
                var hitInfo = categoriesTreeList.CalcHitInfo(downPoint);
                LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - OnDragEnter - Hit type = „{hitInfo.HitInfoType}“ ({DateTime.Now.Ticks})");
                var destinationNode = hitInfo.Node;
                // destinationModel may be null when nothing is hit, which is why CanDropOntoMe is
                // called through ?. and falls back to None.
                var destinationModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(destinationNode);
                if(IsFilterNode(destinationNode)==true) {
                    e.Effect = DragDropEffects.None;
                }
                else {
                    var selectedNodes = categoriesTreeList.SelectedNodes;
                    foreach(DevExpress.XtraTreeList.Nodes.TreeListNode sourceNode in selectedNodes) {
                        if(IsFilterNode(sourceNode) == true) {
                            e.Effect = DragDropEffects.None;
                            break;
                        }
                        if(ExtendedTreeListControl.IsChildNodeOf(destinationNode, sourceNode)) {
                            e.Effect = DragDropEffects.None;
                            break;
                        }
                        else {
                            var sourceModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(sourceNode);
                            // The operation is derived from the DevExpress insert position of this
                            // event through getDropOperationType.
                            var operation = getDropOperationType(dragEventArgs.DragInsertPosition);
                            e.Effect = destinationModel?.CanDropOntoMe(sourceModel, operation) ?? DragDropEffects.None;
                            if(e.Effect == DragDropEffects.None) {
                                break;
                            }
                        }
                    }
                }
            }
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// DragOver checks only the dragged node from the DevExpress event arguments, not the whole
        /// selection. Every branch sets an effect, so no value carries over from an earlier call.
        /// </summary>
        private void categoriesTreeList_DragOver(object sender, DragEventArgs e) {
            LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - /############# - OnDragOver - Entering „{e.Effect}“ ({DateTime.Now.Ticks})");
            var dragEventArgs = categoriesTreeList.GetDXDragEventArgs(e);
            // The operation type is computed once, before the data check, and is included in each
            // log line below.
            var type = getDropOperationType(dragEventArgs.DragInsertPosition);
            if(e.Data.GetDataPresent(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode))) {
                // TargetNode is the row DevExpress resolves under the pointer. Null means no row
                // is hovered and the drop is refused.
                var destinationNode = dragEventArgs.TargetNode;
                if(destinationNode == null) {
                    LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - OnDragOver - Drop operation type = „{type}“, node = NULL ({DateTime.Now.Ticks})");
                    e.Effect = DragDropEffects.None;
                }
                else if(IsFilterNode(destinationNode)==true) {
                    LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - OnDragOver - Drop operation type = „{type}“, node = FILTER NODE ({DateTime.Now.Ticks})");
                    e.Effect = DragDropEffects.None;
                }
                else {
                    LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - OnDragOver - Drop operation type = „{type}“, node = „{destinationNode.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");
                    var sourceNode = dragEventArgs.Node;
                    // Dropping a node onto one of its own descendants is refused, because that
                    // would place the node inside its own subtree.
                    if(ExtendedTreeListControl.IsChildNodeOf(destinationNode, sourceNode)) {
                        LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - OnDragOver - Not allowing drop (A), source node = „{sourceNode.GetDisplayText(0)}“, destination node = „{destinationNode.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");
                        e.Effect = DragDropEffects.None;
                    }
                    else {
                        var destinationModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(destinationNode);
                        var sourceModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(sourceNode);
                        // The target model decides the effect for this operation type. None
                        // refuses the drop and is logged below.
                        e.Effect = destinationModel.CanDropOntoMe(sourceModel, type);
                        if(e.Effect == DragDropEffects.None) {
                            LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - OnDragOver - Not allowing drop (B), node = „{destinationNode.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");
                        }
                    }
                }
            }
            else {
                LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - OnDragOver - Drop operation type = „{type}“, NO TREELISTNODE data ({DateTime.Now.Ticks})");
                e.Effect = DragDropEffects.None;
            }
            LogCentral.Current.Info($"[D&D Shop-Cat-Tree] - \\############# - OnDragOver - Returning with effect „{e.Effect}“ ({DateTime.Now.Ticks})");
        }
        private void categoriesTreeList_DragDrop(object sender, DragEventArgs e) {
            if(e.Data.GetDataPresent(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode))) {
                // The checks from DragOver are repeated here on this event's own target and source
                // nodes.
                var dxEvent = categoriesTreeList.GetDXDragEventArgs(e);
                var destinationNode = dxEvent.TargetNode;
                var destinationModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(destinationNode);
                var sourceNode = dxEvent.Node;
                // Drops from or onto the filter node are ignored, and only the effect reset below
                // runs.
                if(IsFilterNode(sourceNode) == false && IsFilterNode(destinationNode)==false) {
                    DevExpress.XtraTreeList.Nodes.TreeListNode realDestinationNode = null;
                    var operation = getDropOperationType(dxEvent.DragInsertPosition);
                    // realDestinationNode stays null when there is no source node, when the target
                    // lies below the source, or when the target model refuses the drop.
                    // HandleDropOntoMe still gets called with that null.
                    if(sourceNode != null) {
                        var sourceModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(sourceNode);
                        if(!ExtendedTreeListControl.IsChildNodeOf(destinationNode, sourceNode) &&
                            destinationModel.CanDropOntoMe(sourceModel, operation) != DragDropEffects.None) {
                            // When the drop is allowed, the dragged node is stored here, and
                            // HandleDropOntoMe receives it as its first argument.
                            realDestinationNode = sourceNode;
                        }
                    }
                    // Sorting and updating are suspended so the tree redraws once after the move.
                    // The finally block ends them in reverse order, so the tree is restored even
                    // if HandleDropOntoMe throws.
                    using(new WaitCursor(WaitCursorOption.ShortSleep)) {
                        categoriesTreeList.BeginSort();
                        categoriesTreeList.BeginUpdate();
                        try {
                            destinationNode.HandleDropOntoMe(realDestinationNode, categoriesTreeList, operation);
                        }
                        finally {
                            categoriesTreeList.EndUpdate();
                            categoriesTreeList.EndSort();
                        }
                    }
                }
            }

            // The effect is reset after every drop, handled or not. The node is only moved by
            // HandleDropOntoMe above, so the tree list does not apply its own drop on top of it.
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// DevExpress positions map to this tree's operations: After becomes Into, Before becomes
        /// Above, and None or AsChild become Insert. Any other value throws.
        /// </summary>
        private static ExtendedTreeDropOperationType getDropOperationType(DevExpress.XtraTreeList.DragInsertPosition direction) {
            // Every mapped position is traced before the switch, including the ones that throw.
            Trace.TraceInformation($"[DRAGINSERTPOSITION] {direction}.");
            switch(direction) {
            case DevExpress.XtraTreeList.DragInsertPosition.None:
            case DevExpress.XtraTreeList.DragInsertPosition.AsChild:
                return ExtendedTreeDropOperationType.Insert;
            case DevExpress.XtraTreeList.DragInsertPosition.After:
                return ExtendedTreeDropOperationType.Into;
            case DevExpress.XtraTreeList.DragInsertPosition.Before:
                return ExtendedTreeDropOperationType.Above;
            default:
                throw new ArgumentOutOfRangeException();
            }
        }
        public void PerformNewChildCategory() {
            // The selected node's view model becomes the parent. buttonNewChildCategory is enabled
            // only when a node is selected.
            ShopCategoryViewViewModel vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);
            using(var form = new ShopCategoryEditForm()) {
                var ctx = MainHost.Instance.ShopContext;
                // The new model is initialised with the selected category's id as its parent.
                var model = new ShopCategoryModel().Initialize(ctx, vm.Model.Id);
                form.Initialize(model);
                // Nothing is created or stored unless the dialog returns OK.
                if (form.ShowDialog(this) == DialogResult.OK) {
                    // Children are made present before Add so the new view model has a list to
                    // join.
                    vm.EnsureChildrenPresent();
                    // Storing comes before GetCategoryById because the lookup uses the id set by
                    // Store. A missing id falls back to 0.
                    ShopStoreHelper.ProtectStore(() => new ShopCategoryController(ctx).Store(model));
                    ShopCategoryInListController innerController = new ShopCategoryInListController(ctx);
                    // The stored category is reloaded through the list controller, the same
                    // controller fillGrid uses, so the new node gets the same kind of model as the
                    // loaded ones.
                    var innerModel = innerController.GetCategoryById(model.Id ?? default(int));
                    vm.Children.Add(new ShopCategoryViewViewModel(innerModel));
                    var sn = categoriesTreeList.SelectedNode;
                    // The parent is expanded before the new child is selected, so the child's row
                    // is visible.
                    sn.Expanded = true;
                    // The new child is added last, so LastNode of the expanded parent is the node
                    // to select.
                    categoriesTreeList.SelectedNode = sn.LastNode;
                    PerformUpdateUI(null);
                }
            }
        }
        /// <summary>
        /// A new root is appended to the bound collection, so it appears after the filter row and
        /// after the existing roots. This keeps the filter row at index 0, which IsFilterNode
        /// relies on, and no selection is needed, which matches CanNewCategory.
        /// </summary>
        public void PerformNewRootCategory() {
            using(var form = new ShopCategoryEditForm()) {
                var ctx = MainHost.Instance.ShopContext;
                // Root categories are initialised with parent id 0.
                var model = new ShopCategoryModel().Initialize(ctx, 0);
                form.Initialize(model);
                if(form.ShowDialog(this) == DialogResult.OK) {
                    ShopStoreHelper.ProtectStore(() => new ShopCategoryController(ctx).Store(model));
                    ShopCategoryInListController innerController = new ShopCategoryInListController(ctx);
                    var innerModel = innerController.GetCategoryById(model.Id ?? default(int));
                    ((ShopCategoryViewViewModelCollection)categoriesTreeList.DataSource).Add(new ShopCategoryViewViewModel(innerModel));
                    PerformUpdateUI(null);
                }
            }
        }
        public void PerformEditCategory() {
            ShopCategoryViewViewModel vm = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);
            var ctx = MainHost.Instance.ShopContext;
            var controller = new ShopCategoryController(ctx);
            // A fresh copy is loaded for the dialog, so cancelling it leaves the tree's view model
            // unchanged.
            var model = controller.GetCategoryById(vm.Model.Id);
            using(var form = new ShopCategoryEditForm()) {
                form.Initialize(model);
                if(form.ShowDialog(this) == DialogResult.OK) {
                    // The edited name is copied into the view model shown in the tree. The store
                    // then saves both the category and its article assignment inside one
                    // ProtectStore call.
                    vm.Model.CopyNameFrom(model, ctx);
                    // The article ids chosen in the dialog are read before the protected store
                    // runs.
                    var articles = form.GetArticleIds();
                    ShopStoreHelper.ProtectStore(() => {
                        controller.Store(model);
                        var artController = new ShopArticleController(ctx);
                        artController.SetArticlesForCategory(model, articles);
                    });
                    // ResetItem redraws the row so that the copied name shows.
                    vm.Owner.ResetItem(vm.Owner.IndexOf(vm));
                    PerformUpdateUI(null);
                }
            }
        }
        public void PerformDeleteCategory() {
            // The view model is taken before the dialog opens, so the deleted category is the one
            // that was selected when the menu was used.
            var selectedNodeViewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(categoriesTreeList.SelectedNode);
            // The No button is the default, so pressing Enter keeps the category.
            var result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                Owner = this,
                Text = $"Möchten Sie die Kategorie wirklich endgültig löschen?\r\n\r\nEnthaltene Artikel und Unterkategorien werden ebenfalls gelöscht.",
                Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, "Kategorie löschen")
              .SetButtonText(DialogResult.No, Resources.CancelButton));
            if(result == DialogResult.Yes) {
                using(new WaitCursor(this)) {
                    new ShopCategoryController(MainHost.Instance.ShopContext).DeleteCategoryById(selectedNodeViewModel.Model.Id);
                    // Only the deleted node's view model is removed from its owner. Its child
                    // nodes leave the tree with it.
                    selectedNodeViewModel.Owner.Remove(selectedNodeViewModel);
                    PerformUpdateUI(null);
                }
            }
        }
        private void CoreCategoriesControl_MouseUp(object sender, MouseEventArgs e) {
            DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)sender;
            // Only a plain right click on an idle tree opens the menu. Clicking on a row moves the
            // selection to that row first, so the menu acts on it.
            if(e.Button==MouseButtons.Right && Control.ModifierKeys == 0 && tree.State == DevExpress.XtraTreeList.TreeListState.Regular) {
                // MousePosition is in screen coordinates. It is converted to tree coordinates for
                // the hit test, while the popup is shown at the screen point.
                Point downPoint = tree.PointToClient(MousePosition);
                var hitInfo = tree.CalcHitInfo(downPoint);
                switch(hitInfo.HitInfoType) {
                case DevExpress.XtraTreeList.HitInfoType.Cell:
                case DevExpress.XtraTreeList.HitInfoType.Row:
                case DevExpress.XtraTreeList.HitInfoType.RowIndent:
                case DevExpress.XtraTreeList.HitInfoType.SelectImage:
                case DevExpress.XtraTreeList.HitInfoType.StateImage: {
                    if(hitInfo.Node != null) {
                        categoriesTreeList.SelectedNode = hitInfo.Node;
                    }
                    break;
                }
                }
                // The menu opens even when the click hits empty space. popupMenu_BeforePopup then
                // decides whether it is cancelled.
                popupMenu.ShowPopup(MousePosition);
            }
        }
        /// <summary>
        /// The menu is cancelled for the filter node. Buttons are refreshed before the menu shows,
        /// so their enabled state matches the current selection.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, CancelEventArgs e) {
            if(AllowCrud == false || IsFilterNodeSelected)
                e.Cancel = true;
            PerformUpdateUI(null);
        }
        /// <summary>
        /// The filter node always gets the filter image. Other nodes show normal or inactive
        /// according to IsActive, which buttonSetActiveInactive flips.
        /// </summary>
        private void categoriesTreeList_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e) {
            if(IsFilterNode(e.Node)==true) {
                e.NodeImageIndex = TreeImageResourceHelper.IndexOfKey(treeImageCollection, "filter");
            }
            else { 
                var viewModel = (ShopCategoryViewViewModel)categoriesTreeList.GetDataRecordByNode(e.Node);
                e.NodeImageIndex = TreeImageResourceHelper.IndexOfKey(treeImageCollection, viewModel.Model.IsActive ? "normal" : "inactive");
            }
        }
        /// <summary>
        /// Each sort item only raises NeedSortArticles with a field and a direction. No sorting
        /// happens in this control.
        /// </summary>
        private void buttonSortArticlesByNameAsc_ItemClick(object sender, ItemClickEventArgs e) {
            notifyNeedSortArticles(SortArticleType.Name, true);
        }
        private void buttonSortArticlesByNameDesc_ItemClick(object sender, ItemClickEventArgs e) {
            notifyNeedSortArticles(SortArticleType.Name, false);
        }
        private void buttonSortArticlesByNoAsc_ItemClick(object sender, ItemClickEventArgs e) {
            notifyNeedSortArticles(SortArticleType.No, true);
        }
        private void buttonSortArticlesByNoDesc_ItemClick(object sender, ItemClickEventArgs e) {
            notifyNeedSortArticles(SortArticleType.No, false);
        }
        private void buttonSortArticlesByPriceAsc_ItemClick(object sender, ItemClickEventArgs e) {
            notifyNeedSortArticles(SortArticleType.Price, true);
        }
        private void buttonSortArticlesByPriceDesc_ItemClick(object sender, ItemClickEventArgs e) {
            notifyNeedSortArticles(SortArticleType.Price, false);
        }
        private void notifyNeedSortArticles(SortArticleType type, bool asc) {
            NeedSortArticles?.Invoke(this, new NeedSortArticlesEventArgs(type, asc));
        }
        /// <summary>
        /// Handlers receive the sort field and true for ascending or false for descending.
        /// </summary>
        public event EventHandler<NeedSortArticlesEventArgs> NeedSortArticles;
        /// <summary>
        /// The hover menu icon is hidden on the filter node, since the menu is cancelled there
        /// anyway.
        /// </summary>
        private void categoriesTreeList_WantShowHoverMenuIcon(object sender, WantShowHoverMenuIconEventArgs e) {
            e.Show = !isFilterNode(e.Node);
        }
        /// <summary>
        /// The enabler's hover icon follows the same rule, using the view model flag.
        /// </summary>
        private void pageTreeEnabler_WantShowHoverIcon(object sender, MainPageTreeEnablerWantShowHoverIconEventArgs e) {
            e.Show = !isFilterNode(e.Node);
        }
        /// <summary>
        /// Disposing the container also disposes the tree, the bar manager, the popup menu and the
        /// image collection, because all of them were created with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: it builds a tree with a visible name column and a hidden filter search
        /// column, the popup menu of bar items with item ids 14 to 24 under MaxItemId 25, and the
        /// node icons. It also subscribes every handler above. BeginInit and EndInit bracket the
        /// setup so the components apply their settings together.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CoreCategoriesControl));
            categoriesTreeList = new MyMainFormTreeList(components);
            nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            filterSearchStringColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            buttonNewChildCategory = new BarButtonItem();
            buttonEdit = new BarButtonItem();
            buttonDelete = new BarButtonItem();
            buttonSetActiveInactive = new BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonSortArticles = new BarSubItem();
            buttonSortArticlesByNameAsc = new BarButtonItem();
            buttonSortArticlesByNameDesc = new BarButtonItem();
            buttonSortArticlesByNoAsc = new BarButtonItem();
            buttonSortArticlesByNoDesc = new BarButtonItem();
            buttonSortArticlesByPriceAsc = new BarButtonItem();
            buttonSortArticlesByPriceDesc = new BarButtonItem();
            popupMenu = new MyPopupMenu(components);
            treeImageCollection = new SvgImageCollection(components);
            ((ISupportInitialize)categoriesTreeList).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)popupMenu).BeginInit();
            ((ISupportInitialize)treeImageCollection).BeginInit();
            SuspendLayout();
            // categoriesTreeList
            categoriesTreeList.AutoCheckChilds = false;
            categoriesTreeList.AutoCheckParents = false;
            categoriesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { nameTreeListColumn, filterSearchStringColumn });
            categoriesTreeList.Dock = DockStyle.Fill;
            categoriesTreeList.EnableNavigationList = false;
            categoriesTreeList.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            categoriesTreeList.LeftPadding = 0;
            categoriesTreeList.Location = new Point(0, 0);
            categoriesTreeList.Name = "categoriesTreeList";
            categoriesTreeList.NoItemsMessage = "Keine Elemente";
            categoriesTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            categoriesTreeList.OptionsBehavior.Editable = false;
            categoriesTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
            categoriesTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            categoriesTreeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
            categoriesTreeList.OptionsFind.AllowIncrementalSearch = true;
            categoriesTreeList.SelectImageList = treeImageCollection;
            categoriesTreeList.ShowNoItemsMessage = false;
            categoriesTreeList.Size = new Size(366, 330);
            categoriesTreeList.TabIndex = 1;
            categoriesTreeList.WantShowHoverMenuIcon += categoriesTreeList_WantShowHoverMenuIcon;
            categoriesTreeList.GetSelectImage += categoriesTreeList_GetSelectImage;
            categoriesTreeList.FocusedNodeChanged += categoriesTreeList_FocusedNodeChanged;
            categoriesTreeList.SelectionChanged += categoriesTreeList_SelectionChanged;
            categoriesTreeList.DragDrop += categoriesTreeList_DragDrop;
            categoriesTreeList.DragEnter += categoriesTreeList_DragEnter;
            categoriesTreeList.DragOver += categoriesTreeList_DragOver;
            categoriesTreeList.MouseUp += CoreCategoriesControl_MouseUp;
            // nameTreeListColumn
            nameTreeListColumn.Caption = "Kategorie";
            nameTreeListColumn.FieldName = "Name";
            nameTreeListColumn.MinWidth = 34;
            nameTreeListColumn.Name = "nameTreeListColumn";
            nameTreeListColumn.Visible = true;
            nameTreeListColumn.VisibleIndex = 0;
            // filterSearchStringColumn
            filterSearchStringColumn.Caption = "FilterSearchString";
            filterSearchStringColumn.FieldName = "FilterSearchString";
            filterSearchStringColumn.Name = "filterSearchStringColumn";
            // buttonNewChildCategory
            buttonNewChildCategory.Caption = "Neue Unterkategorie";
            buttonNewChildCategory.Id = 14;
            buttonNewChildCategory.Name = "buttonNewChildCategory";
            buttonNewChildCategory.ItemClick += buttonNewChildCategory_ItemClick;
            // buttonEdit
            buttonEdit.Caption = "Bearbeiten";
            buttonEdit.Id = 15;
            buttonEdit.Name = "buttonEdit";
            buttonEdit.ItemClick += buttonEdit_ItemClick;
            // buttonDelete
            buttonDelete.Caption = "Löschen";
            buttonDelete.Id = 16;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.ItemClick += buttonDelete_ItemClick;
            // buttonSetActiveInactive
            buttonSetActiveInactive.Caption = "Aktiv/inaktiv setzen";
            buttonSetActiveInactive.Id = 17;
            buttonSetActiveInactive.Name = "buttonSetActiveInactive";
            buttonSetActiveInactive.ItemClick += buttonSetActiveInactive_ItemClick;
            // barManager
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] {
                buttonNewChildCategory,
                buttonEdit,
                buttonDelete,
                buttonSetActiveInactive,
                buttonSortArticles,
                buttonSortArticlesByNameAsc,
                buttonSortArticlesByNameDesc,
                buttonSortArticlesByNoAsc,
                buttonSortArticlesByNoDesc,
                buttonSortArticlesByPriceAsc,
                buttonSortArticlesByPriceDesc });
            barManager.MaxItemId = 25;
            // barDockControlTop
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(366, 0);
            // barDockControlBottom
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 330);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(366, 0);
            // barDockControlLeft
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 330);
            // barDockControlRight
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(366, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 330);
            // buttonSortArticles
            buttonSortArticles.Caption = "Artikel sortieren    ";
            buttonSortArticles.Id = 18;
            buttonSortArticles.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(buttonSortArticlesByNameAsc),
                new LinkPersistInfo(buttonSortArticlesByNameDesc),
                new LinkPersistInfo(buttonSortArticlesByNoAsc, true),
                new LinkPersistInfo(buttonSortArticlesByNoDesc),
                new LinkPersistInfo(buttonSortArticlesByPriceAsc, true),
                new LinkPersistInfo(buttonSortArticlesByPriceDesc) });
            buttonSortArticles.Name = "buttonSortArticles";
            // buttonSortArticlesByNameAsc
            buttonSortArticlesByNameAsc.Caption = "Nach Name aufsteigend";
            buttonSortArticlesByNameAsc.Id = 19;
            buttonSortArticlesByNameAsc.Name = "buttonSortArticlesByNameAsc";
            buttonSortArticlesByNameAsc.ItemClick += buttonSortArticlesByNameAsc_ItemClick;
            // buttonSortArticlesByNameDesc
            buttonSortArticlesByNameDesc.Caption = "Nach Name absteigend";
            buttonSortArticlesByNameDesc.Id = 20;
            buttonSortArticlesByNameDesc.Name = "buttonSortArticlesByNameDesc";
            buttonSortArticlesByNameDesc.ItemClick += buttonSortArticlesByNameDesc_ItemClick;
            // buttonSortArticlesByNoAsc
            buttonSortArticlesByNoAsc.Caption = "Nach Nr. aufsteigend";
            buttonSortArticlesByNoAsc.Id = 21;
            buttonSortArticlesByNoAsc.Name = "buttonSortArticlesByNoAsc";
            buttonSortArticlesByNoAsc.ItemClick += buttonSortArticlesByNoAsc_ItemClick;
            // buttonSortArticlesByNoDesc
            buttonSortArticlesByNoDesc.Caption = "Nach Nr. absteigend";
            buttonSortArticlesByNoDesc.Id = 22;
            buttonSortArticlesByNoDesc.Name = "buttonSortArticlesByNoDesc";
            buttonSortArticlesByNoDesc.ItemClick += buttonSortArticlesByNoDesc_ItemClick;
            // buttonSortArticlesByPriceAsc
            buttonSortArticlesByPriceAsc.Caption = "Nach Preis aufsteigend";
            buttonSortArticlesByPriceAsc.Id = 23;
            buttonSortArticlesByPriceAsc.Name = "buttonSortArticlesByPriceAsc";
            buttonSortArticlesByPriceAsc.ItemClick += buttonSortArticlesByPriceAsc_ItemClick;
            // buttonSortArticlesByPriceDesc
            buttonSortArticlesByPriceDesc.Caption = "Nach Preis absteigend";
            buttonSortArticlesByPriceDesc.Id = 24;
            buttonSortArticlesByPriceDesc.Name = "buttonSortArticlesByPriceDesc";
            buttonSortArticlesByPriceDesc.ItemClick += buttonSortArticlesByPriceDesc_ItemClick;
            // popupMenu
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(buttonNewChildCategory),
                new LinkPersistInfo(buttonEdit),
                new LinkPersistInfo(buttonDelete),
                new LinkPersistInfo(buttonSetActiveInactive, true),
                new LinkPersistInfo(buttonSortArticles, true) });
            popupMenu.Manager = barManager;
            popupMenu.Name = "popupMenu";
            popupMenu.BeforePopup += popupMenu_BeforePopup;
            // treeImageCollection
            treeImageCollection.Add("normal", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("treeImageCollection.normal"));
            treeImageCollection.Add("inactive", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("treeImageCollection.inactive"));
            treeImageCollection.Add("find", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("treeImageCollection.find"));
            // CoreCategoriesControl
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(categoriesTreeList);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "CoreCategoriesControl";
            Size = new Size(366, 330);
            Load += CoreCategoriesControl_Load;
            ((ISupportInitialize)categoriesTreeList).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)popupMenu).EndInit();
            ((ISupportInitialize)treeImageCollection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
