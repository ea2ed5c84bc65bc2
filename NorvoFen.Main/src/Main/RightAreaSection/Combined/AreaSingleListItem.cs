/*
 * Wraps one page-content object (a container, paragraph, column or article) as the data item of a
 * tree node. Outside code sets OwningNode, Entity and NodeType, and NodeType picks the branch in
 * every switch below. Drag and drop runs in two steps: CanDropOntoMe first decides from the two
 * node types whether a drop is allowed, and HandleDropOntoMe then hands the move to the owning
 * tree control and cleans up afterwards. The explicit interface members pass parent changes to the
 * matching move controller, and order-position reads, writes and storage to the wrapped entity.
 * The hierarchy enforced is container, then paragraph, then column, then article, and a paragraph
 * may also sit at the root.
 */
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.Main.Main.ContentOperations.Article.Move;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Move;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Move;
using NorvoFen.Main.Main.RightAreaSection.Combined.CoreList;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Combined {
    /// <summary>
    /// Wraps one page-content entity as a node in the area tree so it can be ordered, reparented
    /// and used as a drag-and-drop target.
    /// </summary>
    [DebuggerDisplay("Type {NodeType}, ID {Entity.ID}, order position {Entity.Entity.OrderPosition}")]
    public sealed class AreaSingleListItem : IOrderPosition, IExtendedTreeHierarchy, IUniqueStringID {
        /// <summary>
        /// Is null when OwningNode is null or when the node's tree list is some other control type.
        /// </summary>
        private CoreAreaArticleListControlNew TreeView => this.OwningNode?.TreeList as CoreAreaArticleListControlNew;

        /// <summary>
        /// HandleDropOntoMe reads this property on both the target and the source item, so it must
        /// be set on both before a drop.
        /// </summary>
        public TreeListNode OwningNode { get; set; }
        /// <summary>
        /// The inner Entity is cast to a concrete type chosen by NodeType, so the two must agree: a
        /// Paragraph node must wrap a WebParagraph, or the cast throws InvalidCastException.
        /// </summary>
        public WebEntityWrapper Entity { get; set; }
        /// <summary>
        /// Is null when Entity is null or when the inner entity does not implement
        /// ISymlinkableEntity, so the three flags below then all report false.
        /// </summary>
        public ISymlinkableEntity SymlinkableEntity => this.Entity?.Entity as ISymlinkableEntity;
        public bool IsSymlink => this.SymlinkableEntity?.IsSymlink ?? false;
        public bool IsTarget => this.SymlinkableEntity?.IsTarget ?? false;
        /// <summary>
        /// Unlike the two flags above, this calls a method, so it is worked out again on every
        /// read.
        /// </summary>
        public bool IsImplicitSymlink => this.SymlinkableEntity?.IsImplicitSymlink() ?? false;
        public WebArticle FirstChildArticle { get; set; }



        /// <summary>
        /// Drives every switch in this class, and a value outside the five named cases makes each
        /// of them throw ArgumentOutOfRangeException.
        /// </summary>
        public AreaNodeType NodeType {
            get;
            set;
        }


        /// <summary>
        /// Combines the wrapper's type name and ID; with a null entity both parts are empty.
        /// </summary>
        public string UniqueStringID => string.Format("{0} - {1}", this.Entity?.GetType().Name, this.Entity?.ID);

        /// <summary>
        /// Stores a new parent after a drop. Only three pairs are accepted: a paragraph under a
        /// container or the root, a column under a paragraph, and an article under a column. Every
        /// other pair throws, so this must stay in step with CanDropOntoMe.
        /// </summary>
        void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent) {
            // A direct cast, so a null parent passes through but any other IExtendedTreeHierarchy
            // implementation throws InvalidCastException.
            AreaSingleListItem parentTih = (AreaSingleListItem)parent;
            // A null parent means the node sits at the tree root, which is mapped to None.
            AreaNodeType parentNodeType = parentTih?.NodeType ?? AreaNodeType.None;

            // Example: an Article node dropped under a Column node finds parentNodeType Column and
            // hands ArticleMoveController the WebArticle together with the column's
            // WebParagraphColumn.
            switch (this.NodeType) {
                // None and Container nodes can never be given a new parent, whatever the parent
                // is.
                case AreaNodeType.None:
                    throw new ArgumentOutOfRangeException();

                case AreaNodeType.Container:
                    throw new ArgumentOutOfRangeException();

                case AreaNodeType.Paragraph:
                    switch (parentNodeType) {
                        case AreaNodeType.None:
                            // A paragraph at the root is stored with no container.
                            ParagraphMoveController.SetAndStoreNewParent((WebParagraph)this.Entity.Entity, null);
                            break;

                        case AreaNodeType.Paragraph:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Container:
                            ParagraphMoveController.SetAndStoreNewParent((WebParagraph)this.Entity.Entity, (WebContainer)parentTih?.Entity.Entity);
                            break;

                        case AreaNodeType.Column:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Article:
                            throw new ArgumentOutOfRangeException();

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                case AreaNodeType.Column:
                    switch (parentNodeType) {
                        case AreaNodeType.None:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Container:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Paragraph:
                            // The column is stored under the WebParagraph wrapped by the parent
                            // node.
                            ParagraphColumnMoveController.SetAndStoreNewParent((WebParagraphColumn)this.Entity.Entity, (WebParagraph)parentTih?.Entity.Entity);
                            break;

                        case AreaNodeType.Column:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Article:
                            throw new ArgumentOutOfRangeException();

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                case AreaNodeType.Article:
                    switch (parentNodeType) {
                        case AreaNodeType.None:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Container:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Paragraph:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Column:
                            ArticleMoveController.SetAndStoreNewParent((WebArticle)this.Entity.Entity, (WebParagraphColumn)parentTih?.Entity.Entity);
                            break;
                        case AreaNodeType.Article:
                            throw new ArgumentOutOfRangeException();

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Reads the order position from the wrapped entity; a None node reports 0 without touching
        /// the entity.
        /// </summary>
        int IOrderPosition.OrderPosition {
            // Container nodes take part in ordering too, so the entity of every node except None
            // must implement IOrderPosition, and a null Entity throws NullReferenceException.
            get {
                switch (this.NodeType) {
                    case AreaNodeType.None:
                        return 0;

                    case AreaNodeType.Container:
                    case AreaNodeType.Paragraph:
                    case AreaNodeType.Column:
                    case AreaNodeType.Article:
                        IOrderPosition orderPos = (IOrderPosition)this.Entity.Entity;
                        return orderPos.OrderPosition;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // As in the getter, a None node carries no order-capable entity and is left alone.
            set {
                switch (this.NodeType) {
                    case AreaNodeType.None:
                        return;

                    case AreaNodeType.Container:
                    case AreaNodeType.Paragraph:
                    case AreaNodeType.Column:
                    case AreaNodeType.Article:
                        IOrderPosition orderPos = (IOrderPosition)this.Entity.Entity;
                        orderPos.OrderPosition = value;
                        return;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Delegates storage to the entity; this requires Entity and its inner entity to be set and
        /// to implement IOrderPosition.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information) {
            // There is no NodeType check here, unlike the OrderPosition property, so even a None
            // node casts its entity and throws if the entity is missing or cannot be ordered.
            IOrderPosition orderPos = (IOrderPosition)this.Entity.Entity;
            orderPos.StoreOrderPosition(information);
        }















        /// <summary>
        /// Decides whether sourceTih may be dropped on this node. As a child: a paragraph into a
        /// container, a column into a paragraph, an article into a column. As a sibling, only nodes
        /// of the same type, except None. Every allowed drop is a move.
        /// </summary>
        public DragDropEffects CanDropOntoMe(AreaSingleListItem sourceTih, ExtendedTreeDropOperationType op) {
            // A null source is refused rather than making the type checks below throw.
            if (sourceTih == null) {
                return DragDropEffects.None;
            }

            // Symlinks, explicit or implicit, can never be dragged anywhere.
            if (sourceTih.IsSymlink || sourceTih.IsImplicitSymlink) {
                // Only the dragged node is checked here, so a target that is itself a symlink can
                // still accept a drop.
                return DragDropEffects.None;
            }

            // Any operation other than the three handled here throws, with "op" as the parameter
            // name.
            switch (op) {
                // Articles and None nodes never accept children.
                case ExtendedTreeDropOperationType.AsAdoptedChild: {
                        // Example: a Column dropped as a child onto a Paragraph returns Move,
                        // while the same Column dropped as a child onto another Column returns
                        // None.
                        switch (this.NodeType) {
                            case AreaNodeType.None:
                                return DragDropEffects.None;

                            case AreaNodeType.Container:
                                switch (sourceTih.NodeType) {
                                    case AreaNodeType.None:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Container:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Paragraph:
                                        return DragDropEffects.Move;

                                    case AreaNodeType.Column:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Article:
                                        return DragDropEffects.None;

                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                            case AreaNodeType.Paragraph:
                                switch (sourceTih.NodeType) {
                                    case AreaNodeType.None:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Container:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Paragraph:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Column:
                                        return DragDropEffects.Move;

                                    case AreaNodeType.Article:
                                        return DragDropEffects.None;

                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                            case AreaNodeType.Column:
                                switch (sourceTih.NodeType) {
                                    case AreaNodeType.None:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Container:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Paragraph:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Column:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Article:
                                        return DragDropEffects.Move;

                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                            case AreaNodeType.Article:
                                return DragDropEffects.None;

                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }


                // Both sibling kinds follow the same rules; only the position the tree control
                // chooses differs.
                case ExtendedTreeDropOperationType.AsSibbling:
                // The sibling rules compare only the two node types and never the parents, so an
                // article can be dropped next to an article that sits under a different column.
                case ExtendedTreeDropOperationType.AsLastSibbling: {
                        switch (this.NodeType) {
                            case AreaNodeType.None:
                                return DragDropEffects.None;

                            // Containers can be reordered among themselves but are never
                            // reparented, which matches SetAndStoreNewParent throwing for
                            // containers.
                            case AreaNodeType.Container:
                                switch (sourceTih.NodeType) {
                                    case AreaNodeType.None:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Container:
                                        return DragDropEffects.Move;

                                    case AreaNodeType.Paragraph:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Column:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Article:
                                        return DragDropEffects.None;

                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                            case AreaNodeType.Paragraph:
                                switch (sourceTih.NodeType) {
                                    case AreaNodeType.None:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Container:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Paragraph:
                                        return DragDropEffects.Move;

                                    case AreaNodeType.Column:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Article:
                                        return DragDropEffects.None;

                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                            case AreaNodeType.Column:
                                switch (sourceTih.NodeType) {
                                    case AreaNodeType.None:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Container:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Paragraph:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Column:
                                        return DragDropEffects.Move;

                                    case AreaNodeType.Article:
                                        return DragDropEffects.None;

                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                            // Articles accept only other articles as siblings.
                            case AreaNodeType.Article:
                                switch (sourceTih.NodeType) {
                                    case AreaNodeType.None:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Container:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Paragraph:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Column:
                                        return DragDropEffects.None;

                                    case AreaNodeType.Article:
                                        return DragDropEffects.Move;

                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }

                default:
                    throw new ArgumentOutOfRangeException("op");
            }
        }

        /// <summary>
        /// Performs the move through the owning tree and stores all changes, then clears
        /// containers, paragraphs and columns the move left empty.
        /// </summary>
        public void HandleDropOntoMe(AreaSingleListItem sourceTih, ExtendedTreeDropOperationType op) {
            // Requires this node to belong to a CoreAreaArticleListControlNew; otherwise treeView
            // is null and the next line throws.
            CoreAreaArticleListControlNew treeView = this.TreeView;
            // The drop is carried out by this node's tree, using the owning nodes of both items,
            // and the source item's own tree control is never looked up.
            treeView.DoDropElement(sourceTih.OwningNode, this.OwningNode, op, StoreInformation.All, false);

            // Refills the whole list when anything empty was removed, so the tree matches the
            // stored data. This assumes the tree's parent is an AreaArticleListUserControl, or the
            // cast throws.
            if (treeView.CheckDeleteEmptyContainersAndParagraphsAndColumns()) {
                ((AreaArticleListUserControl)treeView.Parent).Refill(null, true);
            }
        }
    }
}
