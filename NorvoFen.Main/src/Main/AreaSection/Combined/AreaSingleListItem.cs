/*
 * Wraps one page-content entity (a container, paragraph, paragraph column or article) as an item
 * of the area tree. The item is tagged with an AreaNodeType, and every rule it applies depends on
 * that tag. The tree control asks CanDropOntoMe whether a dragged item may land on, before or
 * after this one, then calls HandleDropOntoMe to move the node. Reparenting and ordering are
 * forwarded to the wrapped entity: SetAndStoreNewParent picks the move controller that matches the
 * child/parent type pair, and the order position members read, write and store the entity's own
 * IOrderPosition.
 */
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ZetaAsync;
using NorvoFen.Main.Main.AreaSection.Combined.CoreList;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Move;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Move;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Move;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using SolsaRel.Skinning.CustomTreeList.Extended;

namespace NorvoFen.Main.Main.AreaSection.Combined
{
    /// <summary>
    /// The nesting enforced here is Container above Paragraph above Column above Article, and a
    /// paragraph may also sit at the top level with no parent. The debugger display shows the node
    /// type, the wrapper ID and the entity's order position.
    /// </summary>
    [DebuggerDisplay("Type {NodeType}, ID {Entity.ID}, order position {Entity.Entity.OrderPosition}")]
    public sealed class AreaSingleListItem : IOrderPosition, IExtendedTreeHierarchy, IUniqueStringID
    {
        /// <summary>
        ///     Reference to the node.
        /// </summary>
        public TreeListNode OwningNode { get; set; }

        /// <summary>
        /// Null when the item has no owning node, or when that node's tree list is not a
        /// CoreAreaArticleListControlNew. HandleDropOntoMe dereferences it without a check.
        /// </summary>
        public CoreAreaArticleListControlNew TreeView => OwningNode?.TreeList as CoreAreaArticleListControlNew;

        public WebEntityWrapper Entity { get; set; }

        public WebArticle FirstChildArticle { get; set; }

        public AreaNodeType NodeType { get; set; }

        /// <summary>
        /// Built from the runtime type name of the wrapper object and its ID, so two items produce
        /// the same string only when both parts match. With no Entity set, the result is " - ".
        /// </summary>
        public string UniqueStringID => $"{Entity?.GetType().Name} - {Entity?.ID}";

        /// <summary>
        ///     Sets and stores a new parent to the entity.
        /// </summary>
        /// <param name="parent">The parent to set.</param>
        void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent)
        {
            // The parent must be another AreaSingleListItem or null, or this cast throws
            // InvalidCastException. A null parent is treated as type None below, meaning the top
            // level.
            var actualParent = (AreaSingleListItem)parent;

            AreaNodeType parentType = actualParent?.NodeType ?? AreaNodeType.None;

            // Only these child/parent pairs are accepted: a paragraph under nothing or under a
            // container, a column under a paragraph, and an article under a column. Every other
            // pair throws ArgumentOutOfRangeException before anything is stored, as does any
            // attempt to reparent a container or an untyped node.
            switch (NodeType)
            {
                case AreaNodeType.None:
                case AreaNodeType.Container:
                    throw new ArgumentOutOfRangeException();

                case AreaNodeType.Paragraph:
                    switch (parentType)
                    {
                        case AreaNodeType.Paragraph:
                        case AreaNodeType.Column:
                        case AreaNodeType.Article:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.None:
                            // A paragraph dropped at the top level goes to the overload that takes
                            // no container argument.
                            ParagraphMoveController.SetAndStoreNewParent((WebParagraph)Entity.Entity);
                            break;
                        case AreaNodeType.Container:
                            // actualParent is non-null here, because parentType is Container only
                            // when a parent was supplied.
                            ParagraphMoveController.SetAndStoreNewParent((WebParagraph)Entity.Entity, (WebContainer)actualParent?.Entity.Entity);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                case AreaNodeType.Column:
                    switch (parentType)
                    {
                        case AreaNodeType.None:
                        case AreaNodeType.Container:
                        case AreaNodeType.Column:
                        case AreaNodeType.Article:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Paragraph:
                            ParagraphColumnMoveController.SetAndStoreNewParent((WebParagraphColumn)Entity.Entity, (WebParagraph)actualParent?.Entity.Entity);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                case AreaNodeType.Article:
                    switch (parentType)
                    {
                        case AreaNodeType.None:
                        case AreaNodeType.Container:
                        case AreaNodeType.Paragraph:
                        case AreaNodeType.Article:
                            throw new ArgumentOutOfRangeException();

                        case AreaNodeType.Column:
                            ArticleMoveController.SetAndStoreNewParent((WebArticle)Entity.Entity, (WebParagraphColumn)actualParent?.Entity.Entity);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        ///     Gets or sets the order position of the underlying entity.
        /// </summary>
        int IOrderPosition.OrderPosition
        {
            // An untyped node reports position 0. Every typed node reads the wrapped entity, which
            // must implement IOrderPosition or the cast throws.
            get
            {
                switch (NodeType)
                {
                    case AreaNodeType.None:
                        return 0;

                    case AreaNodeType.Container:
                    case AreaNodeType.Paragraph:
                    case AreaNodeType.Column:
                    case AreaNodeType.Article:
                        var op = (IOrderPosition)Entity.Entity;
                        return op.OrderPosition;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            // Assignments to an untyped node are silently ignored, so code that sorts a mixed list
            // can set positions on every item without guarding for None.
            set
            {
                switch (NodeType)
                {
                    case AreaNodeType.Container:
                    case AreaNodeType.Paragraph:
                    case AreaNodeType.Column:
                    case AreaNodeType.Article:
                        var op = (IOrderPosition)Entity.Entity;
                        op.OrderPosition = value;
                        break;

                    case AreaNodeType.None:
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Unlike the property, this forwards without checking NodeType. Entity and its inner
        /// entity must therefore be set and must implement IOrderPosition.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
        {
            var op = (IOrderPosition)Entity.Entity;
            op.StoreOrderPosition(information);
        }

        /// <summary>
        /// Returns Move when sourceTih may be dropped relative to this item and None when it may
        /// not. Dropping onto an item accepts only its direct child type: a paragraph onto a
        /// container, a column onto a paragraph, an article onto a column. Nothing may be dropped
        /// onto an article or an untyped node. Dropping before or after accepts only a sibling of
        /// the same type. Example: dragging a column before another column returns Move, but
        /// dragging it onto that column returns None. A null source returns None.
        /// </summary>
        public DragDropEffects CanDropOntoMe(AreaSingleListItem sourceTih, ExtendedTreeDropOperationType op)
        {
            if (sourceTih == null)
                return DragDropEffects.None;

            AreaSingleListItem th = this;

            switch (op)
            {
                case ExtendedTreeDropOperationType.OpDrop:
                    switch (th.NodeType)
                    {
                        case AreaNodeType.None:
                            return DragDropEffects.None;

                        case AreaNodeType.Container:
                            switch (sourceTih.NodeType)
                            {
                                case AreaNodeType.Paragraph:
                                    return DragDropEffects.Move;

                                case AreaNodeType.None:
                                case AreaNodeType.Container:
                                case AreaNodeType.Column:
                                case AreaNodeType.Article:
                                    return DragDropEffects.None;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        case AreaNodeType.Paragraph:
                            switch (sourceTih.NodeType)
                            {
                                case AreaNodeType.Column:
                                    return DragDropEffects.Move;

                                case AreaNodeType.None:
                                case AreaNodeType.Container:
                                case AreaNodeType.Paragraph:
                                case AreaNodeType.Article:
                                    return DragDropEffects.None;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        case AreaNodeType.Column:
                            switch (sourceTih.NodeType)
                            {
                                case AreaNodeType.Article:
                                    return DragDropEffects.Move;

                                case AreaNodeType.None:
                                case AreaNodeType.Container:
                                case AreaNodeType.Paragraph:
                                case AreaNodeType.Column:
                                    return DragDropEffects.None;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        // Articles are leaves, so nothing can be dropped onto them as a child.
                        case AreaNodeType.Article:
                            return DragDropEffects.None;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                case ExtendedTreeDropOperationType.OpDropBefore:
                case ExtendedTreeDropOperationType.OpDropAfter:
                    switch (th.NodeType)
                    {
                        case AreaNodeType.None:
                            return DragDropEffects.None;

                        case AreaNodeType.Container:
                            switch (sourceTih.NodeType)
                            {
                                case AreaNodeType.Container:
                                    return DragDropEffects.Move;

                                case AreaNodeType.None:
                                case AreaNodeType.Paragraph:
                                case AreaNodeType.Column:
                                case AreaNodeType.Article:
                                    return DragDropEffects.None;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        case AreaNodeType.Paragraph:
                            switch (sourceTih.NodeType)
                            {
                                case AreaNodeType.Paragraph:
                                    return DragDropEffects.Move;

                                case AreaNodeType.None:
                                case AreaNodeType.Container:
                                case AreaNodeType.Column:
                                case AreaNodeType.Article:
                                    return DragDropEffects.None;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        case AreaNodeType.Column:
                            switch (sourceTih.NodeType)
                            {
                                case AreaNodeType.Column:
                                    return DragDropEffects.Move;

                                case AreaNodeType.None:
                                case AreaNodeType.Container:
                                case AreaNodeType.Paragraph:
                                case AreaNodeType.Article:
                                    return DragDropEffects.None;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        case AreaNodeType.Article:
                            switch (sourceTih.NodeType)
                            {
                                case AreaNodeType.Article:
                                    return DragDropEffects.Move;

                                case AreaNodeType.None:
                                case AreaNodeType.Container:
                                case AreaNodeType.Paragraph:
                                case AreaNodeType.Column:
                                    return DragDropEffects.None;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                // Only drop-onto, drop-before and drop-after are handled; any other operation
                // throws with the parameter name.
                default:
                    throw new ArgumentOutOfRangeException(nameof(op));
            }
        }

        /// <summary>
        /// Carries out a drop that CanDropOntoMe has already allowed. The tree view moves the
        /// source node relative to this node, then runs its check for empty containers, paragraphs
        /// and columns. When that check returns true, the AreaArticleListUserControl two Parent
        /// levels above the tree view is refilled.
        /// </summary>
        public void HandleDropOntoMe(AreaSingleListItem sourceTih, ExtendedTreeDropOperationType op)
        {
            var areaTreeView = TreeView;

            areaTreeView.DoDropElement(sourceTih.OwningNode, OwningNode, op);

            if (areaTreeView.CheckDeleteEmptyContainersAndParagraphsAndColumns())
                ((AreaArticleListUserControl)areaTreeView.Parent.Parent).Refill();
        }
    }
}
