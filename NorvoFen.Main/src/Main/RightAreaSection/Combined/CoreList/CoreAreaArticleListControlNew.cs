/*
 * Shows the content of one page area as a read-only, multi-select DevExpress tree of containers,
 * paragraphs, columns and articles, with each node's Tag holding an AreaSingleListItem that wraps
 * the entity. Refill rebuilds the whole tree from a WebPage and then restores scroll position,
 * selection and focus by matching entity type and ID, unless the caller supplies its own selection
 * action. Dragging is gated in RaiseBeforeDragNode; DragEnter and DragOver ask the target item's
 * CanDropOntoMe about each selected item, and DragDrop hands the first selected item to the
 * target's HandleDropOntoMe. Row height and cell painting are delegated to a calculator chosen per
 * item by the ActualCalculatorChooser built in the constructor.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{
    using DevExpress.XtraTreeList.Columns;
    using System.Diagnostics;
    using System.Linq;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;

    /// <summary>
    /// Implements IActualCalculatorOwner; the chooser is handed this instance, and Tree returns the
    /// control itself.
    /// </summary>
    public class CoreAreaArticleListControlNew : MyTreeList, IActualCalculatorOwner
    {
        /// <summary>
        /// Returns an ActualBaseCalculator per item for both row height and cell drawing; it is
        /// assigned only outside design mode, while the two handlers that use it are wired in
        /// InitializeComponent either way.
        /// </summary>
        private readonly ActualCalculatorChooser _calculator;

        /// <summary>
        /// Hidden from the designer, property grid and code serialization, so it can only be set
        /// from code at runtime.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IgnoreSelectionChanges { get; set; }

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CoreAreaArticleListControlNew()
        {
            // Runs before the design-mode check, so the options and the height and draw handlers
            // are applied in the designer as well.
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Constructed with this tree as its only argument; the instance is not stored in
                // any field here.
                new TreeListViewStateByUniqueString(this);

                // Any designer columns are replaced by one column; headers are hidden in
                // InitializeComponent, and OnDragOver reads node text from this column at index 0.
                Columns.Clear();
                TreeListColumn col1 = new TreeListColumn
                {
                    Caption = "Items",
                    VisibleIndex = 0,
                };
                Columns.Add(col1);

                KeyFieldName = "UniqueStringID";

                // Must exist before the first CalcNodeHeight or CustomDrawNodeCell event, because
                // both handlers call it without a null check.
                _calculator = new ActualCalculatorChooser(this);

                OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
                // Double-clicking a node no longer toggles its expansion.
                OptionsBehavior.AllowExpandOnDblClick = false;

                configureDragAndDrop();
            }
        }

        /// <summary>
        /// Multiple mode drags every selected node together, which is why isDraggableSelection and
        /// the drop handlers look at the whole selection rather than one node.
        /// </summary>
        private void configureDragAndDrop()
        {
            OptionsDragAndDrop.DragNodesMode = DragNodesMode.Multiple;
        }

        /// <summary>
        /// Returns false for an empty selection; a single node is draggable unless its item is an
        /// implicit symlink. For several nodes the loop returns false at the first mismatch, so two
        /// articles under the same column are draggable, but not if either is a symlink or if one
        /// sits under another column.
        /// </summary>
        private static Boolean isDraggableSelection(ICollection<TreeListNode> nodes)
        {
            switch (nodes.Count)
            {
                case 0:
                    return false;
                case 1:
                    // The cast assumes every node's Tag is an AreaSingleListItem, as Refill
                    // creates them; any other Tag throws here.
                    AreaSingleListItem onlyItem = (AreaSingleListItem)nodes.First().Tag;
                    return !onlyItem.IsImplicitSymlink;
                default:
                    // All selected nodes must be items of the same parent and derived from the same type.
                    ICollection <TreeListNode> selectedClone = nodes;
                    TreeListNode firstNode = selectedClone.First();

                    AreaSingleListItem firstItem = (AreaSingleListItem)firstNode.Tag;
                    // The first node is checked separately because the loop below starts at the
                    // second node.
                    if (firstItem.IsImplicitSymlink) return false;
                    Type t = firstItem.Entity.GetType();
                    TreeListNode parent = firstNode.ParentNode;

                    // The first node supplies the parent and type that every other node is
                    // compared against.
                    foreach (TreeListNode currNode in selectedClone.Skip(1))
                    {
                        if (currNode.ParentNode != parent) return false;

                        AreaSingleListItem currItem = (AreaSingleListItem)currNode.Tag;

                        if (currItem.Entity.GetType() != t) return false;
                        if (currItem.IsImplicitSymlink) return false;
                    }
                    return true;
            }
        }

        protected override void RaiseBeforeDragNode(DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {
            // The base raise runs first and CanDrag is assigned afterwards, so this selection rule
            // overrides whatever the base or any handler decided.
            base.RaiseBeforeDragNode(e);

            // Allow dragging only if selection has the same type.
            e.CanDrag = isDraggableSelection(e.Nodes);
        }

        #region Testing

        protected override void OnDragEnter(DragEventArgs e)
        {
            // Fetched before the base call; its DragInsertPosition decides the drop operation type
            // for every selected node below.
            DXDragEventArgs dxe = this.GetDXDragEventArgs(e);

            base.OnDragEnter(e);

            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                // DragEventArgs carries screen coordinates, so they are converted to client
                // coordinates before the hit test.
                Point p = this.PointToClient(new Point(e.X, e.Y));
                TreeListHitInfo hit = this.CalcHitInfo(p);

                LogCentral.Current.Info($"[D&D] - OnDragEnter - Hit type = „{hit.HitInfoType}“ ({DateTime.Now.Ticks})");

                TreeListNode targetNode = hit.Node;

                // A drop position with no node yields a null target, and the null-conditional
                // below then turns the effect into None.
                AreaSingleListItem targetItem = (AreaSingleListItem)targetNode?.Tag;

                MyTreeListNodeList selectedNodes = this.SelectedNodes;

                foreach (TreeListNode selectedNode in selectedNodes)
                {
                    // When IsChildNodeOf reports the target under a selected node, the effect is
                    // None and the loop ends at once.
                    if (ExtendedTreeListControl.IsChildNodeOf(targetNode, selectedNode))
                    {
                        e.Effect = DragDropEffects.None;
                        break;
                    }

                    AreaSingleListItem selectedItem = (AreaSingleListItem)selectedNode.Tag;

                    ExtendedTreeDropOperationType operationType = getDropOperationType(dxe.DragInsertPosition);
                    // The effect left after the loop comes from the last selected item checked;
                    // the loop stops at the first item the target refuses.
                    e.Effect = targetItem?.CanDropOntoMe(selectedItem, operationType) ??
                               DragDropEffects.None;

                    if (e.Effect == DragDropEffects.None)
                    {
                        break; // Leave the loop.
                    }
                }
            }
            else
            {
                // Data that is not a TreeListNode, such as files dragged from outside, is never
                // accepted.
                e.Effect = DragDropEffects.None;
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            DXDragEventArgs dxe = this.GetDXDragEventArgs(e);

            base.OnDragOver(e);

            // Computed before the data check so that every branch can log it.
            ExtendedTreeDropOperationType opType = getDropOperationType(dxe.DragInsertPosition);

            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                Point p = this.PointToClient(new Point(e.X, e.Y));
                TreeListHitInfo hit = this.CalcHitInfo(p);

                TreeListNode targetNode = hit.Node;
                if (targetNode == null)
                {
                    LogCentral.Current.Info(
                        $"[D&D] - OnDragOver - Drop operation type = „{opType}“, node = NULL ({DateTime.Now.Ticks})");
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    LogCentral.Current.Info(
                        $"[D&D] - OnDragOver - Drop operation type = „{opType}“, node = „{targetNode.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");

                    MyTreeListNodeList selectedNodes = this.SelectedNodes;
                    // Repeats the DragEnter check on every mouse move, because the target node and
                    // insert position change as the pointer moves; the loop stops only when
                    // CanDropOntoMe returns None.
                    foreach (TreeListNode selectedNode in selectedNodes)
                    {
                        if (ExtendedTreeListControl.IsChildNodeOf(targetNode, selectedNode))
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else
                        {
                            // The Tag casts assume nodes built by Refill.
                            AreaSingleListItem dest = (AreaSingleListItem)targetNode.Tag;
                            AreaSingleListItem src = (AreaSingleListItem)selectedNode.Tag;
                            e.Effect = dest.CanDropOntoMe(src, opType);
                            if (e.Effect == DragDropEffects.None)
                            {
                                break; // Leave loop.
                            }
                        }
                    }
                }

            }
            else
            {
                LogCentral.Current.Info(
                    $"[D&D] - OnDragOver - Drop operation type = „{opType}“, NO TREELISTNODE data ({DateTime.Now.Ticks})");
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only the first selected node is checked and passed on; if it lies above the target or
        /// the target refuses it, sourceSingleListItem stays null and HandleDropOntoMe still runs
        /// with null.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                DXDragEventArgs dxe = this.GetDXDragEventArgs(e);

                Point p = this.PointToClient(new Point(e.X, e.Y));
                TreeListHitInfo hit = this.CalcHitInfo(p);
                TreeListNode targetNode = hit.Node;

                AreaSingleListItem sl = (AreaSingleListItem)targetNode.Tag;

                MyTreeListNodeList selectedNodes = SelectedNodes;

                AreaSingleListItem sourceSingleListItem = null;

                // Uses the same mapping as DragEnter and DragOver, so the operation executed
                // matches the one that was checked during the drag.
                ExtendedTreeDropOperationType dropOperationType = getDropOperationType(dxe.DragInsertPosition);

                if (selectedNodes.Count > 0)
                {
                    TreeListNode sourceNode = selectedNodes[0];

                    AreaSingleListItem alw = (AreaSingleListItem)sourceNode.Tag;
                    if (!ExtendedTreeListControl.IsChildNodeOf(targetNode, sourceNode))
                    {
                        if ((sl.CanDropOntoMe(alw, dropOperationType) != DragDropEffects.None))
                        {
                            sourceSingleListItem = alw;
                        }
                    }
                }

                // The wait cursor is shown only for the duration of the handler call.
                using (new WaitCursor(WaitCursorOption.NormalCrosshair))
                {
                    // Sorting and updates are suspended while the handler changes the data, and
                    // the finally block ends them in reverse order so an exception in
                    // HandleDropOntoMe does not leave the tree locked.
                    this.BeginSort();
                    this.BeginUpdate();

                    try
                    {
                        sl.HandleDropOntoMe(sourceSingleListItem, dropOperationType);
                    }
                    finally
                    {
                        this.EndUpdate();
                        this.EndSort();
                    }
                }
            }

            // Set on every path, after the drop has been handled or skipped.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// None and AsChild both map to ModifyContent, Before to Insert and After to
        /// ModifyHierarchy; any other value throws ArgumentOutOfRangeException. Each call writes a
        /// trace line.
        /// </summary>
        private static ExtendedTreeDropOperationType getDropOperationType(DragInsertPosition direction)
        {
            Trace.TraceInformation($"[DRAGINSERTPOSITION] {direction}.");
            switch (direction)
            {
                case DragInsertPosition.None:
                case DragInsertPosition.AsChild:
                    return ExtendedTreeDropOperationType.ModifyContent;
                case DragInsertPosition.Before:
                    return ExtendedTreeDropOperationType.Insert;
                case DragInsertPosition.After:
                    return ExtendedTreeDropOperationType.ModifyHierarchy;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region Refill area articles

        /// <summary>
        /// Only Refill assigns it, before the nodes are rebuilt.
        /// </summary>
        public PageTemplateAreaInfo AreaInfo
        {
            get;
            private set;
        }

        public CombinedAreaListsUserControl CombinedAreaListsUserControl
        {
            // The grandparent control is cast directly: null when either parent is missing, and an
            // InvalidCastException when the grandparent is another type.
            get { return (CombinedAreaListsUserControl)this.Parent?.Parent; }
        }

        public int SelectedItemCount
        {
            get
            {
                return SelectionCount;
            }
        }

        public AreaSingleListItem SelectedItem
        {
            get
            {
                // Null when no node is selected or its Tag is not an AreaSingleListItem.
                return SelectedNode?.Tag as AreaSingleListItem;
            }
        }

        public IEnumerable<AreaSingleListItem> SelectedItems
        {
            get
            {
                // A new list is built on every call, so the result is a snapshot that stays valid
                // after the nodes are cleared, which Refill depends on.
                List<AreaSingleListItem> l = new List<AreaSingleListItem>();
                foreach (TreeListNode selectedNode in SelectedNodes)
                {
                    l.Add((AreaSingleListItem)selectedNode.Tag);
                }
                return l;
            }
        }

        public bool HasItems
        {
            get { return Nodes.Count > 0; }
        }

        /// <summary>
        /// Rebuilds a four-level tree of containers, their paragraphs, each paragraph's columns and
        /// each column's articles. Redraw and UI command routing stay paused for the whole rebuild,
        /// and every container is expanded fully after its subtree is built.
        /// </summary>
        public void Refill(PageTemplateAreaInfo areaInfo, WebPage parentPage, Action <MyTreeList> alternativeSelectAction, Boolean pushPop)
        {
            using (new ControlRedrawPauser(this, true, null, null))
            {
                // This should re-select everything after a refill.
                using (new UICommandRoutingIdlePauser())
                {
                    if (pushPop)
                    {
                    }

                    int topPxy = TopVisibleNodePixel;
                    AreaSingleListItem foc = FocusedNode?.Tag as AreaSingleListItem;
                    // Entity wrappers are captured rather than nodes, because Nodes.Clear below
                    // destroys the nodes; matching later uses the wrapped entity's type and ID.
                    List<WebEntityWrapper> sel = SelectedItems.Select(i => i.Entity).ToList();

                    AreaInfo = areaInfo;

                    BeginUpdate();

                    Nodes.Clear();

                    // Containers are looked up by the area's name in the given page.
                    WebContainerCollection containers = parentPage.GetContainers(areaInfo.Name);

                    foreach (WebContainer container in containers)
                    {
                        AreaSingleListItem node = new AreaSingleListItem
                        {
                            Entity = new WebEntityWrapper()
                            {
                                Entity = container,
                                ID = container.ID,
                            },
                            NodeType = AreaNodeType.Container,
                            FirstChildArticle = container.GetFirstArticle()
                        };

                        // A null parent makes the container a top-level node; OwningNode links
                        // each item back to the node created for it.
                        TreeListNode parent = CreateNewNode(null, container.ID, node);
                        node.OwningNode = parent;


                        WebParagraphCollection paragraphs = container.Paragraphs;
                        foreach (WebParagraph paragraph in paragraphs)
                        {
                            {
                                AreaSingleListItem node2 = new AreaSingleListItem
                                                               {
                                                                   Entity = new WebEntityWrapper()
                                                                   {
                                                                       Entity = paragraph,
                                                                       ID = paragraph.ID,
                                                                   },
                                                                   NodeType = AreaNodeType.Paragraph,
                                                                   FirstChildArticle = paragraph.GetFirstArticle()
                                                               };

                                TreeListNode parent2 = CreateNewNode(parent, paragraph.ID, node2);
                                node2.OwningNode = parent2;

                                WebParagraphColumnCollection columns = paragraph.Columns;
                                foreach (WebParagraphColumn column in columns)
                                {
                                    AreaSingleListItem node3 = new AreaSingleListItem
                                    {
                                        Entity = new WebEntityWrapper()
                                        {
                                            Entity = column,
                                            ID = column.ID,
                                        },
                                        NodeType = AreaNodeType.Column,
                                        FirstChildArticle = column.GetFirstArticle()
                                    };

                                    TreeListNode parent3 = CreateNewNode(parent2, column.ID, node3);
                                    node3.OwningNode = parent3;

                                    // ArticleActiveMode.All is passed, so articles are listed
                                    // whatever their active mode.
                                    List<WebArticle> articles = column.GetArticles(ArticleActiveMode.All);

                                    foreach (WebArticle article in articles)
                                    {
                                        AreaSingleListItem node4 = new AreaSingleListItem
                                        {
                                            Entity = new WebEntityWrapper()
                                            {
                                                Entity = article,
                                                ID = article.ID,
                                            },
                                            NodeType = AreaNodeType.Article,
                                            FirstChildArticle = article
                                        };

                                        TreeListNode parent4 = CreateNewNode(parent3, article.ID, node4);
                                        node4.OwningNode = parent4;
                                    }
                                }
                            }
                        }
                        // Called after the whole subtree exists, so all four levels of this
                        // container are expanded.
                        parent.ExpandAll();
                    }

                    if (alternativeSelectAction == null)
                    {
                        // The scroll offset is restored even when nothing was selected before.
                        TopVisibleNodePixel = topPxy;

                        if (sel.Any())
                        {
                            List<TreeListNode> nodesToSelect = new List<TreeListNode>();
                            TreeListNode newFoc = null;
                            int foundCount = 0;
                            // Matches need both the wrapped entity's type and its ID, so an
                            // article and a paragraph that share ID 7 stay apart. With two
                            // selected entities, one of them focused, NoMoreRecursion is set once
                            // the second match is counted and the focused node has been found.
                            Traverse(traverseInfo =>
                            {
                                AreaSingleListItem item = (AreaSingleListItem)traverseInfo.Node.Tag;
                                if (sel.Any(s => s.Entity.GetType() == item.Entity.Entity.GetType() &&
                                                 s.ID == item.Entity.ID))
                                {
                                    nodesToSelect.Add(traverseInfo.Node);
                                    ++foundCount;
                                }

                                if (foc != null)
                                {
                                    if (item.Entity.Entity.GetType() == foc.Entity.Entity.GetType() &&
                                        item.Entity.ID == foc.Entity.ID)
                                    {
                                        newFoc = traverseInfo.Node;
                                    }
                                }

                                if (foundCount >= sel.Count && (foc == null || newFoc != null))
                                {
                                    traverseInfo.TreeTraversalContinueType =
                                        ExtendedTreeTraversalContinueType.NoMoreRecursion;
                                }
                            });


                            // Replaces the previous selection entirely; newFoc stays null when the
                            // focused entity no longer exists in the rebuilt tree.
                            Selection.Clear();
                            Selection.Add(nodesToSelect);
                            FocusedNode = newFoc;
                        }
                    }
                    else
                    {
                        // The caller takes over selection completely; the saved scroll offset,
                        // selection and focus are not applied in this branch.
                        alternativeSelectAction(this);
                    }

                    if (pushPop)
                    {
                    }

                    // Matches the BeginUpdate made before Nodes.Clear and runs while both pausers
                    // are still active.
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Alert! Delete heavily without the possibility of Undo!!!
        /// </summary>
        public bool CheckDeleteEmptyContainersAndParagraphsAndColumns()
        {
            // A clone of StoreInformation.All is passed to every EnsureHierachy call below.
            StoreInformation si = StoreInformation.All.Clone();

            bool anythingDeleted = false;

            List<WebArticle> articles = new List<WebArticle>();
            List<WebParagraph> paras = new List<WebParagraph>();
            List<WebParagraphColumn> cols = new List<WebParagraphColumn>();
            List<WebContainer> containers = new List<WebContainer>();

            // All entities are gathered from the tree first and only deleted afterwards, so the
            // deletions never run while the tree is being traversed.
            Traverse(traverseInfo =>
            {
                AreaSingleListItem item = (AreaSingleListItem)traverseInfo.Node.Tag;

                switch (item.NodeType)
                {
                    case AreaNodeType.Article:
                        articles.Add((WebArticle)item.Entity.Entity);
                        break;
                    case AreaNodeType.Paragraph:
                        paras.Add((WebParagraph)item.Entity.Entity);
                        break;
                    case AreaNodeType.Container:
                        containers.Add((WebContainer)item.Entity.Entity);
                        break;
                    case AreaNodeType.Column:
                        cols.Add((WebParagraphColumn)item.Entity.Entity);
                        break;
                }
            });

            // The passes run from the lowest level upward: columns of the collected articles, then
            // the columns themselves, then paragraphs, then containers. The tree nodes are not
            // rebuilt here; Refill does that.
            articles.ForEach(a =>
            {
                WebParagraphColumn parColumn = a.ParagraphColumn;

                if (ParagraphColumnDeletionController.CheckDeleteEmptyColumn(parColumn)) anythingDeleted = true;
            });
            cols.ForEach(a =>
            {
                WebParagraphColumn column = a;
                WebParagraph para = a.Paragraph;

                if (ParagraphColumnDeletionController.CheckDeleteEmptyColumn(column)) anythingDeleted = true;
                if (ParagraphSanityController.EnsureHierachy(si, para)) anythingDeleted = true;

            });
            paras.ForEach(a =>
            {
                WebParagraph para = a;

                if (ParagraphDeletionController.CheckDeleteEmptyParagraph(para)) anythingDeleted = true;
                if (ParagraphSanityController.EnsureHierachy(si, para)) anythingDeleted = true;
            });
            containers.ForEach(a =>
            {
                WebContainer container = a;

                if (ContainerDeletionController.CheckDeleteEmptyContainer(container)) anythingDeleted = true;
                if (ParagraphSanityController.EnsureHierachy(si, container)) anythingDeleted = true;
            });

            // True when at least one deletion or EnsureHierachy call returned true.
            return anythingDeleted;
        }

        #endregion

        public MyTreeList Tree
        {
            get
            {
                return this;
            }
        }

        public bool IsRssEnabled { get; set; }

        public void Clear()
        {
            // Removes only the nodes; AreaInfo keeps the value set by the last Refill.
            Nodes.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // OptionsBehavior
            // 
            OptionsBehavior.AutoNodeHeight = false;
            OptionsBehavior.Editable = false;
            OptionsBehavior.ImmediateEditor = false;
            OptionsBehavior.ReadOnly = true;
            // 
            // OptionsClipboard
            // 
            OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            // 
            // OptionsSelection
            // 
            OptionsSelection.EnableAppearanceFocusedCell = false;
            OptionsSelection.MultiSelect = true;
            OptionsSelection.SelectNodesOnRightClick = true;
            // 
            // OptionsView
            // 
            OptionsView.ShowColumns = false;
            OptionsView.ShowHorzLines = false;
            OptionsView.ShowIndicator = false;
            OptionsView.ShowVertLines = false;
            CalcNodeHeight += new DevExpress.XtraTreeList.CalcNodeHeightEventHandler(this.CoreAreaArticleListControlNew_CalcNodeHeight);
            CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.CoreAreaArticleListControlNew_CustomDrawNodeCell);
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// A calculator RowHeight of zero or less leaves the tree's default height; a height of 40,
        /// for example, is applied as is.
        /// </summary>
        private void CoreAreaArticleListControlNew_CalcNodeHeight(object sender, DevExpress.XtraTreeList.CalcNodeHeightEventArgs e)
        {
            AreaSingleListItem item = (AreaSingleListItem)e.Node.Tag;

            ActualBaseCalculator calc = _calculator.CheckGetCalculator(item);
            int nh = calc.RowHeight;

            if (nh > 0) e.NodeHeight = nh;
        }

        private void CoreAreaArticleListControlNew_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            AreaSingleListItem item = (AreaSingleListItem)e.Node.Tag;
            ActualBaseCalculator calc = _calculator.CheckGetCalculator(item);

            // When Draw returns true the default painting is skipped; otherwise DevExpress paints
            // the cell itself.
            if (calc.Draw(e, item)) e.Handled = true;
        }

        /// <summary>
        /// Picks the first top-level node, which Refill always builds as a container, and makes it
        /// visible, selected and focused; the existing selection is not cleared here.
        /// </summary>
        public void SelectFirstItem()
        {
            if (Nodes.Count > 0)
            {
                TreeListNode node = Nodes.First();

                node.EnsureVisible();
                node.Selected = true;
                this.FocusedNode = node;
            }
        }

        /// <summary>
        /// Select the element with the appropriate ID.
        /// </summary>
        internal bool SelectElementByID(SelectInfo selectInfo)
        {
            TreeListNode node = null;

            Traverse(traverseInfo =>
            {
                AreaSingleListItem item = (AreaSingleListItem)traverseInfo.Node.Tag;

                if (item.NodeType == selectInfo.Type && item.Entity.ID == selectInfo.ID)
                {
                    node = traverseInfo.Node;
                    traverseInfo.TreeTraversalContinueType =
                        ExtendedTreeTraversalContinueType.NoMoreRecursion;
                }
                else
                {
                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Normal;
                }
            });

            // Returns false without changing the selection or focus when no node matches.
            if (node == null) return false;

            node.EnsureVisible();
            node.Selected = true;

            this.FocusedNode = node;

            // The locus effect is drawn only when the caller requests it.
            if (selectInfo.ShowLocusEffect)
            {
                CorePageTreeControl.DoShowLocusEffect(node);
            }
            return true;
        }
    }
}
