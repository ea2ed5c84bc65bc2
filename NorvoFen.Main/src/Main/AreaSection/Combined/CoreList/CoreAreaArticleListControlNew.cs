/*
 * Shows one page area's content as a DevExpress tree list with four levels: containers,
 * paragraphs, paragraph columns and articles. Each node's Tag holds an AreaSingleListItem that
 * wraps the entity and points back to its node. Refill rebuilds the whole tree from a WebPage and
 * then restores scroll position, selection and focus by matching entity type and ID. The drag
 * handlers ask the hovered item's CanDropOntoMe whether a drop is allowed and pass the actual drop
 * to its HandleDropOntoMe. ReflectVisualTreeToDatabase writes the on-screen order back as order
 * positions, and a calculator chosen for each item sets row heights and draws cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using SolsaRel.Skinning.CustomTreeList.Normal;
using SolsaRel.General;
using EltaTor.WinForms.Common;
using SolsaRel;
using SolsaRel.Skinning.CustomTreeList.Extended;


namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{
    /// <summary>
    /// Implements IActualCalculatorOwner, so the calculator chooser built in the constructor
    /// receives this control and can reach the members in the IActualCalculatorOwner region.
    /// </summary>
    public class CoreAreaArticleListControlNew : MyTreeList, IActualCalculatorOwner
    {
        /// <summary>
        /// Hidden from the designer, the property grid and IntelliSense, and never written into
        /// designer code, so it can only be set at run time.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDelayedAfterSelect { get; set; }

        /// <summary>
        /// Hidden and unserialized in the same way as the flag above, so it is a run-time-only
        /// setting.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IgnoreSelectionChanges { get; set; }

        

        /// <summary>
        /// Created in the constructor only outside design mode; for each item it returns the
        /// calculator that supplies the row height and draws the cell.
        /// </summary>
        private readonly ActualCalculatorChooser _calculator;

        /// <summary>
        /// Dispose releases this only when it has been set.
        /// </summary>
        private IContainer components;
       

        #region Drag and drop stuff

        /// <summary>
        /// Built over this tree in the constructor, and only outside design mode.
        /// </summary>
        private readonly TreeListViewStateByUniqueString _treeListViewState;

        private void configureDragAndDrop()
        {
            // Lets the user drag every selected node at once; RaiseBeforeDragNode then uses
            // isDraggableSelection to limit which multi-node selections may start a drag.
            OptionsDragAndDrop.DragNodesMode = DragNodesMode.Multiple;
        }

       

        /// <summary>
        /// A single node can always be dragged. Several nodes can be dragged only if each one has
        /// the same parent node as the first node and its item's Entity has the same runtime type
        /// as the first item's. For example, two nodes under the same column pass the parent check,
        /// but nodes under two different columns fail on the second node.
        /// </summary>
        private static bool isDraggableSelection(ICollection<TreeListNode> nodes)
        {
            if (nodes.Count < 0)
                return false;

            if (nodes.Count == 1)
                return true;

            var nodesHere = nodes;

            var firstNode = nodesHere.First();
            // Tag is cast directly, so every node must carry an AreaSingleListItem; Refill gives
            // one to each node it creates.
            var firstItem = (AreaSingleListItem)firstNode.Tag;
            var firstItemType = firstItem.Entity.GetType();
            var firstParent = firstNode.ParentNode;

            // The first node is the reference, so only the remaining nodes are compared with it.
            foreach (var node in nodesHere.Skip(1))
            {
                if (node.ParentNode != firstParent)
                    return false;

                var item = (AreaSingleListItem)node.Tag;
                if (item.Entity.GetType() != firstItemType)
                    return false;
            }

            return true;
        }

        protected override void RaiseBeforeDragNode(BeforeDragNodeEventArgs e)
        {
            base.RaiseBeforeDragNode(e);

            // Set after the base call, so this selection rule overrides whatever the base handler
            // decided.
            e.CanDrag = isDraggableSelection(e.Nodes);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            // Read before the base call; its DragInsertPosition decides the drop operation type
            // used for each selected node below.
            var de = this.GetDXDragEventArgs(e);

            base.OnDragEnter(e);
            // Only drags that carry TreeListNode data can be dropped; every other kind of data
            // gets DragDropEffects.None.
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                Point cp = PointToClient(new Point(e.X, e.Y));
                TreeListHitInfo hi = CalcHitInfo(cp);

                Trace.WriteLine( string.Format( "[D&D] - OnDragEnter - Hit type = '{0}' ({1})", hi.HitInfoType, DateTime.Now.Ticks ));

                var hoverNode = hi.Node;
                var hoverNodeItem = (AreaSingleListItem)hoverNode?.Tag;

                // Each selected node must be accepted by the hovered item. The loop stops at the
                // first refusal, so a drop that passes keeps the effect returned for the last
                // selected node.
                foreach (var filteredSelectedNode in SelectedNodes)
                {
                    // As soon as IsChildNodeOf holds between the hovered node and any selected
                    // node, the whole drag is refused.
                    if (ExtendedTreeListControl.IsChildNodeOf(hoverNode, filteredSelectedNode))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    var draggedItem = (AreaSingleListItem)filteredSelectedNode.Tag;

                    var dropOpType = getDropOperationType(de.DragInsertPosition);

                    // When no node is under the pointer, hoverNodeItem is null and the ?? gives
                    // None, which ends the loop.
                    e.Effect = hoverNodeItem?.CanDropOntoMe(draggedItem, dropOpType) ?? DragDropEffects.None;
                    if (e.Effect == DragDropEffects.None)
                        return;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }


        protected override void OnDragOver(DragEventArgs e)
        {
            // Unlike OnDragEnter, this runs repeatedly while the pointer moves, so it re-checks
            // the target each time and logs each pass.
            var de = this.GetDXDragEventArgs(e);

            base.OnDragOver(e);

            var dropOpType = getDropOperationType(de.DragInsertPosition);

            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                Point cp = PointToClient(new Point(e.X, e.Y));
                TreeListHitInfo hi = CalcHitInfo(cp);

                var hoverNode = hi.Node;

                // With no row under the pointer (for example, empty space below the last node)
                // nothing can be dropped.
                if (hoverNode == null)
                {
                    Trace.WriteLine( string.Format( "[D&D] - OnDragOver - Drop operation type = '{0}', node = NULL ({1})", dropOpType, DateTime.Now.Ticks ));
                    e.Effect = DragDropEffects.None;
                    return;
                }

                Trace.WriteLine( string.Format( "[D&D] - OnDragOver - Drop operation type = '{0}', node = '{1}' ({2})", dropOpType, hoverNode.GetDisplayText(0), DateTime.Now.Ticks ));

                foreach (var filteredSelectedNode in SelectedNodes)
                {

                    if (ExtendedTreeListControl.IsChildNodeOf(hoverNode, filteredSelectedNode))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        var hoverItem = (AreaSingleListItem)hoverNode.Tag;

                        var draggedItem = (AreaSingleListItem)filteredSelectedNode.Tag;

                        // The effect shown is the hovered item's own answer for this dragged item
                        // and operation type; the first None ends the check.
                        e.Effect = hoverItem.CanDropOntoMe(draggedItem, dropOpType);
                        if (e.Effect == DragDropEffects.None)
                            return;
                    }
                }
            }
            else
            {
                Trace.WriteLine( string.Format( "[D&D] - OnDragOver - Drop operation type = '{0}', NO TREELISTNODE data ({1})", dropOpType, DateTime.Now.Ticks ));
                e.Effect = DragDropEffects.None;
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            
            // Only the first selected node is checked against the hovered item. If it passes, its
            // item is what HandleDropOntoMe receives; otherwise HandleDropOntoMe receives null.
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                var de = this.GetDXDragEventArgs(e);

                Point cp = PointToClient(new Point(e.X, e.Y));
                TreeListHitInfo hi = CalcHitInfo(cp);

                var hoverNode = hi.Node;
                var hoverItem = (AreaSingleListItem)hoverNode.Tag;

                var draggedNodes = SelectedNodes;
                AreaSingleListItem newParentItem = null;
                var dropOpType = getDropOperationType(de.DragInsertPosition);


                if (draggedNodes.Count > 0)
                {
                    TreeListNode draggedNode = draggedNodes[0];
                    var draggedItem = (AreaSingleListItem)draggedNode.Tag;
                    {
                        if ( ExtendedTreeListControl.IsChildNodeOf(hoverNode, draggedNode) == false &&
                             hoverItem.CanDropOntoMe(draggedItem, dropOpType) != DragDropEffects.None)
                        {
                            newParentItem = draggedItem;
                        }
                    }
                }

                // Sorting and updates are suspended around the drop so the tree reorders and
                // repaints once. The finally block ends both, in reverse order, even if
                // HandleDropOntoMe throws.
                using (new WaitCursor(WaitCursorOption.TreeList))
                {
                    BeginSort();
                    BeginUpdate();
                    try
                    {
                        hoverItem.HandleDropOntoMe(newParentItem, dropOpType);
                    }
                    finally
                    {
                        EndUpdate();
                        EndSort();
                    }
                }
            }
            // The effect is reset after every drop, including when no TreeListNode data was
            // present.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Maps the DevExpress insert position to the tree's own operation type: None and AsChild
        /// become OntoNode, After becomes IntoNode, and Before becomes BeforeIntoNode. For example,
        /// After yields IntoNode. Any other value throws ArgumentOutOfRangeException, and each call
        /// is logged.
        /// </summary>
        private static ExtendedTreeDropOperationType getDropOperationType(DragInsertPosition direction)
        {
            Trace.TraceInformation(string.Format("[DRAGINSERTPOSITION] {0}.", direction));
            switch (direction)
            {
                case DragInsertPosition.None:
                case DragInsertPosition.AsChild:
                    return ExtendedTreeDropOperationType.OntoNode;
                case DragInsertPosition.After:
                    return ExtendedTreeDropOperationType.IntoNode;
                case DragInsertPosition.Before:
                    return ExtendedTreeDropOperationType.BeforeIntoNode;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        public CoreAreaArticleListControlNew()
        {
            // Runs first so the options and event wiring from InitializeComponent are in place
            // before the run-time setup below.
            InitializeComponent();

            // The column, key field, calculator and drag setup are skipped on the design surface.
            if (DesignModeHelper.IsDesignMode == false)
            {
                _treeListViewState = new TreeListViewStateByUniqueString(Tree);

                // Any existing columns are replaced by a single column; Refill passes each
                // entity's ID as that column's only value.
                Columns.Clear();
                TreeListColumn listColumn = new TreeListColumn()
                                                {
                                                    Caption = @"Items",
                                                    VisibleIndex = 0
                                                };

                Columns.Add(listColumn);
                KeyFieldName = "UniqueStringID";

                _calculator = new ActualCalculatorChooser(this);

                OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
                // Double-clicking a node does not expand or collapse it; the tree is expanded in
                // code by Refill instead.
                OptionsBehavior.AllowExpandOnDblClick = false;

                configureDragAndDrop();
            }
        }

        /// <summary>
        /// Set by Refill to the area whose containers are currently shown.
        /// </summary>
        public PageTemplateAreaInfo AreaInfo { get; private set; }

        /// <summary>
        /// Walks three Parent levels up. It yields null if any level is missing and throws
        /// InvalidCastException if the third ancestor is some other type.
        /// </summary>
        public CombinedAreaListsUserControl CombinedAreaListsUserControl => (CombinedAreaListsUserControl)Parent?.Parent?.Parent;

        public int SelectedItemCount => SelectionCount;

        /// <summary>
        /// Null when no node is selected or when the Tag is not an AreaSingleListItem.
        /// </summary>
        public AreaSingleListItem SelectedItem => SelectedNode?.Tag as AreaSingleListItem;

        /// <summary>
        /// Builds a new list on each read. Tags are cast directly, so every selected node must
        /// carry an AreaSingleListItem.
        /// </summary>
        public IEnumerable<AreaSingleListItem> SelectedItems
        {
            get
            {
                List<AreaSingleListItem> ret = new List<AreaSingleListItem>();
                foreach (var s in SelectedNodes)
                {
                    ret.Add((AreaSingleListItem)s.Tag);
                }

                return ret;
            }
            
        }

        public bool HasItems => Nodes.Count > 0;

        /// <summary>
        /// Rebuilds the tree in a fixed order: capture the view state, clear the nodes, recreate
        /// the four levels from parentPage.GetContainers(areaInfo.Name), expand each container, and
        /// finally restore selection or hand it to alternativeSelectAction. Redraw and idle command
        /// routing stay paused throughout.
        /// </summary>
        public void Refill(PageTemplateAreaInfo areaInfo, WebPage parentPage, Action<MyTreeList> alternativeSelectAction, bool pushPop)
        {
            using (new ControlRedrawPauser(this, true))
            {
                using (new UICommandRoutingIdlePauser())
                {
                    // Captured before Nodes.Clear, because clearing the nodes discards the current
                    // scroll position.
                    int tvn = TopVisibleNodePixel;

                    AreaSingleListItem foc = FocusedNode?.Tag as AreaSingleListItem;
                    // The selection is saved as entity wrappers rather than nodes, because
                    // Nodes.Clear discards the nodes; it is matched again after the rebuild by
                    // entity type and ID.
                    List<WebEntityWrapper> sel = SelectedItems.Select(i => i.Entity).ToList();

                    AreaInfo = areaInfo;

                    BeginUpdate();

                    Nodes.Clear();



                    var containers = parentPage.GetContainers(areaInfo.Name);
                    foreach (var c in containers)
                    {
                        {
                            var d = new AreaSingleListItem
                            {
                                Entity = new WebEntityWrapper
                                {
                                    Entity = c,
                                    ID = c.ID
                                },
                                NodeType = AreaNodeType.Container,
                                FirstChildArticle = c.GetFirstArticle()
                            };

                            // A null parent creates a root node. The object array holds the value
                            // for the single column, and OwningNode is set right after so each
                            // item can find its node.
                            var node = this.CreateNewNode(null, new object[] { c.ID }, d);
                            d.OwningNode = node;

                            var paras = c.Paragraphs;
                            foreach (var p in paras)
                            {
                                {

                                    var dd = new AreaSingleListItem
                                    {
                                        Entity = new WebEntityWrapper
                                        {
                                            Entity = p,
                                            ID = p.ID
                                        },
                                        NodeType = AreaNodeType.Paragraph,
                                        FirstChildArticle = p.GetFirstArticle()
                                    };

                                    var node2 = this.CreateNewNode(node, new object[] { p.ID }, dd);
                                    dd.OwningNode = node2;

                                    var columns = p.Columns;
                                    foreach (var col in columns)
                                    {
                                        {

                                            var d4 = new AreaSingleListItem
                                            {
                                                Entity = new WebEntityWrapper
                                                {
                                                    Entity = col,
                                                    ID = col.ID
                                                },
                                                NodeType = AreaNodeType.Column,
                                                FirstChildArticle = col.GetFirstArticle()
                                            };

                                            var node4 = this.CreateNewNode(node2, new object[] { col.ID }, d4);
                                            d4.OwningNode = node4;

                                            var articles = col.GetArticles();
                                            foreach (var a in articles)
                                            {
                                                {
                                                    var d5 = new AreaSingleListItem
                                                    {
                                                        Entity = new WebEntityWrapper
                                                        {
                                                            Entity = a,
                                                            ID = a.ID
                                                        },
                                                        NodeType = AreaNodeType.Article,
                                                        FirstChildArticle = a
                                                    };

                                                    var node5 = this.CreateNewNode(node4, new object[] { a.ID }, d5);
                                                    d5.OwningNode = node5;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Expands every level under each container, so after a rebuild all
                            // paragraphs, columns and articles are visible.
                            node.ExpandAll();
                        }
                    }

                    if (alternativeSelectAction == null)
                    {
                        // The scroll position is restored before reselecting, so selecting nodes
                        // does not undo it.
                        TopVisibleNodePixel = tvn;

                        if (sel.Any())
                        {
                            var nodesToSelect = new List<TreeListNode>();
                            TreeListNode newFoc = null;
                            int foundCount = 0;
                            Traverse(traverseInfo =>
                            {
                                AreaSingleListItem item = (AreaSingleListItem)traverseInfo.Node.Tag;
                                // A match needs both the same runtime entity type and the same ID.
                                // For example, a paragraph with ID 7 does not match an article
                                // with ID 7.
                                if (sel.Any(s => s.Entity.GetType() == item.Entity.Entity.GetType() && s.ID == item.Entity.ID))
                                {
                                    nodesToSelect.Add(traverseInfo.Node);
                                    foundCount++;
                                }

                                if (foc != null && item.Entity.Entity.GetType() == foc.Entity.Entity.GetType() && item.Entity.ID == foc.Entity.ID)
                                {
                                    newFoc = traverseInfo.Node;
                                }

                                // Stops the traversal early. For example, if two items were
                                // selected, the traversal aborts once both are found and the
                                // focused item is also found (or nothing was focused). If a
                                // selected entity no longer exists, foundCount never reaches the
                                // count and the whole tree is walked.
                                if (foundCount >= sel.Count)
                                {
                                    if (foc == null || newFoc != null)
                                    { 
                                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Abort;
                                    }
                                }
                            });

                            // The selection is replaced entirely. FocusedNode becomes null if the
                            // previously focused entity is gone.
                            Selection.Clear();
                            Selection.Add(nodesToSelect);
                            FocusedNode = newFoc;
                        }
                    }
                    else
                    {
                        alternativeSelectAction(this);
                    }

                    // Ends the update batch started before Nodes.Clear, so the rebuilt tree
                    // repaints once.
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// First collects the entities of every node by type into four lists, so the traversal
        /// finishes before anything is deleted. Then, in order, it checks article columns, columns,
        /// paragraphs and containers, calling the deletion and hierarchy controllers. Returns true
        /// if any call reported a deletion.
        /// </summary>
        public bool CheckDeleteEmptyContainersAndParagraphsAndColumns()
        {
            bool anythingDeleted = false;
            var articles = new List<NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle>();
            var paras = new List<WebParagraph>();
            var cols = new List<WebParagraphColumn>();
            var containers = new List<WebContainer>();
            Traverse(traverseInfo =>
            {
                AreaSingleListItem item = (AreaSingleListItem)traverseInfo.Node.Tag;
                switch (item.NodeType)
                {
                    case AreaNodeType.Article:
                        articles.Add(((NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle)item.Entity.Entity));
                        break;
                    case AreaNodeType.Paragraph:
                        paras.Add(((WebParagraph)item.Entity.Entity));
                        break;
                    case AreaNodeType.Container:
                        containers.Add(((WebContainer)item.Entity.Entity));
                        break;
                    case AreaNodeType.Column:
                        cols.Add(((WebParagraphColumn)item.Entity.Entity));
                        break;
                    default:
                        break;
                }
            });

            articles.ForEach(a =>
            {
                // For an article, the column checked is the one that owns the article, not the
                // article itself.
                var col = a.ParagraphColumn;
                var deleted = ParagraphColumnDeletionController.CheckDeleteEmptyColumn(col);
                if (deleted)
                    anythingDeleted = true;
            });

            cols.ForEach(a =>
            {
                var col = a;
                // The paragraph is read before the column's deletion check runs; EnsureHierachy is
                // then called on it either way.
                var para = a.Paragraph;
                var deleted = ParagraphColumnDeletionController.CheckDeleteEmptyColumn(col);
                if (deleted)
                    anythingDeleted = true;

                var hierarchyDeleted = ParagraphSanityController.EnsureHierachy(para);
                if (hierarchyDeleted)
                    anythingDeleted = true;
            });

            paras.ForEach(a =>
            {
                var para = a;
                var deleted = ParagraphDeletionController.CheckDeleteEmptyParagraph(para);
                if (deleted)
                    anythingDeleted = true;

                var hierarchyDeleted = ParagraphSanityController.EnsureHierachy(para);
                if (hierarchyDeleted)
                    anythingDeleted = true;
            });

            containers.ForEach(a =>
            {
                var container = a;
                var deleted = ContainerDeletionController.CheckDeleteEmptyContainer(container);
                if (deleted)
                    anythingDeleted = true;

                var hierarchyDeleted = ParagraphSanityController.EnsureHierachy(container);
                if (hierarchyDeleted)
                    anythingDeleted = true;
            });

            return anythingDeleted;
        }

        #region IActualCalculatorOwner

        /// <summary>
        /// The calculator owner is this control itself.
        /// </summary>
        public MyTreeList Tree => this;

        public bool IsRssEnabled { get; set; }

        /// <summary>
        /// Removes all nodes; AreaInfo and selection-related properties are left as they are.
        /// </summary>
        public void Clear()
        {
            Nodes.Clear();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// AutoNodeHeight is off, so this handler decides row heights. A RowHeight of zero or less
        /// leaves the tree's default height, for example a calculator reporting 0.
        /// </summary>
        private void CoreAreaArticleListControlNew_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
        {
            AreaSingleListItem area = (AreaSingleListItem)e.Node.Tag;

            ActualBaseCalculator calculatorByURLPart = _calculator.CheckGetCalculator(area);

            int calculatedHeight = calculatorByURLPart.RowHeight;

            if (calculatedHeight > 0)
            {
                e.NodeHeight = calculatedHeight;
            }
        }

        private void CoreAreaArticleListControlNew_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            AreaSingleListItem area = (AreaSingleListItem)e.Node.Tag;

            ActualBaseCalculator calculatorByURLPart = _calculator.CheckGetCalculator(area);
            // Handled is set only when the calculator drew the cell itself; otherwise default
            // drawing still runs.
            if (calculatorByURLPart.Draw(e, area))
            {
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Walks the four levels in display order and gives each entity a zero-based position that
        /// restarts under every parent, storing it right away. For example, a container's three
        /// paragraphs get 0, 1 and 2, and the next container's paragraphs start again at 0. The
        /// casts assume the shape Refill builds: roots are containers, then paragraphs, columns and
        /// articles.
        /// </summary>
        public void ReflectVisualTreeToDatabase()
        {
            int pos = 0;
            foreach (TreeListNode containerNode in Nodes)
            {
                {
                    AreaSingleListItem areaContainer = (AreaSingleListItem)containerNode.Tag;
                    WebContainer wcol = (WebContainer)areaContainer.Entity.Entity;
                    wcol.OrderPosition = pos;
                    wcol.StoreOrderPosition(new ZetaAsync.OrderPositionStoreInformation());

                    pos++;
                    int ppos = 0;
                    foreach (TreeListNode paraNode in containerNode.Nodes)
                    {
                        {
                            AreaSingleListItem areaParagraph = (AreaSingleListItem) paraNode.Tag;
                            WebParagraph wpar = (WebParagraph) areaParagraph.Entity.Entity;
                            wpar.OrderPosition = ppos;
                            wpar.StoreOrderPosition( new ZetaAsync.OrderPositionStoreInformation());
                            ppos++;
                        
                            int cpos = 0;
                            foreach (TreeListNode columnNode in paraNode.Nodes)
                            {
                                {
                                    AreaSingleListItem areaColumn = (AreaSingleListItem) columnNode.Tag;
                                    WebParagraphColumn wcol2 = (WebParagraphColumn) areaColumn.Entity.Entity;
                                    wcol2.OrderPosition = cpos;
                                    wcol2.StoreOrderPosition(new ZetaAsync.OrderPositionStoreInformation());
                                    cpos++;

                                    int apos = 0;
                                    foreach (TreeListNode articleNode in columnNode.Nodes)
                                    {
                                        AreaSingleListItem areaArticle = (AreaSingleListItem) articleNode.Tag;
                                        NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle article = (NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle )areaArticle.Entity.Entity;
                                        article.OrderPosition = apos;
                                        // Articles use the parameterless StoreOrderPosition
                                        // overload, while the other levels pass a new
                                        // OrderPositionStoreInformation.
                                        article.StoreOrderPosition();
                                        apos++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void SelectFirstItem()
        {
            // On an empty tree nothing is selected or focused.
            if (Nodes.Count > 0)
            {
                TreeListNode node1 = Nodes.First();
                node1.Selected = true;
                FocusedNode = node1;
            }
        }




        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called from Dispose and only if it was set, then
            // always lets the base class release the tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes the tree read-only with multi-select, selection on right-click, and no headers,
        /// grid lines or indicator. Turning AutoNodeHeight off lets the CalcNodeHeight handler
        /// wired here control row heights.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // Tree
            // 
            this.OptionsBehavior.AutoNodeHeight = false;
            this.OptionsBehavior.Editable = false;
            this.OptionsBehavior.ImmediateEditor = false;
            this.OptionsBehavior.ReadOnly = true;
            this.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsSelection.MultiSelect = true;
            this.OptionsSelection.SelectNodesOnRightClick = true;
            this.OptionsView.ShowColumns = false;
            this.OptionsView.ShowHorzLines = false;
            this.OptionsView.ShowIndicator = false;
            this.OptionsView.ShowVertLines = false;
            this.CalcNodeHeight += new DevExpress.XtraTreeList.CalcNodeHeightEventHandler(this.CoreAreaArticleListControlNew_CalcNodeHeight);
            this.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.CoreAreaArticleListControlNew_CustomDrawNodeCell);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }



    }
}
