/*
 * Represents one entry of the main page tree and works out which drag-and-drop moves the tree
 * allows. NodeTagWrapper links a tree list node to a page by ID and node type. Every hierarchy
 * call looks the page up again by that ID in the current project's page manager and forwards to
 * it. Order positions are kept in a field by the setter and written to the page only when
 * StoreOrderPosition is called, so a caller must set before storing. PageSelectInformation only
 * carries values.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.Main.Main.LeftPageSection.Operations.Import;
using NorvoFen.Main.Main.LeftPageSection.Operations.MoveUpDown;
using NorvoFen.Main.Main.LeftPageSection.Operations.Paste;
using NorvoFen.RuntimeBusinessLogic.Hierarchy;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
namespace NorvoFen.Main.Main.LeftPageSection
{
    /// <summary>
    /// Sits on a tree list node; ID and NodeType identify the page, and ConnectedNode points back
    /// to the node that holds this wrapper.
    /// </summary>
    internal class NodeTagWrapper : IOrderPosition, IHierarchy, IExtendedTreeHierarchy {
         /// <summary>
         /// Written only by the OrderPosition setter and read only by StoreOrderPosition; the
         /// getter never returns it.
         /// </summary>
         private int _orderPosition;

         public int ID { get; set; }

         public TreeSelectionMode NodeType { get; set; }

         public object Tag { get; set; }

         public TreeListNode ConnectedNode { get; set; }

        /// <summary>
        /// Null when ConnectedNode is null; otherwise the cast throws if the node belongs to a tree
        /// list that is not a MyTreeList.
        /// </summary>
        private MyTreeList TreeView
        {
            get { return (MyTreeList)ConnectedNode?.TreeList; }
        }

        #region IExtendedTreeHierarchy: Methods

        /// <summary>
        /// Forwards to the IHierarchy version; a parent that does not implement IHierarchy makes
        /// the cast throw InvalidCastException, while null passes through as null.
        /// </summary>
        void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent) {
            ((IHierarchy)this).SetAndStoreNewParent((IHierarchy)parent);
        }

        #endregion

        #region IHierarchy: Properties

        /// <summary>
        /// This and each IHierarchy member below resolve the page through checkGetPage on every
        /// access, so they reflect the project's current state rather than a cached copy.
        /// </summary>
        int IHierarchy.HierarchyItemID {
            get { return ((IHierarchy)this.checkGetPage()).HierarchyItemID; }
        }

        string IHierarchy.HierarchyItemTypeName {
            get { return ((IHierarchy)this.checkGetPage()).HierarchyItemTypeName; }
        }

        IHierarchy IHierarchy.ParentHierarchyItem {
            get { return ((IHierarchy)this.checkGetPage()).ParentHierarchyItem; }
        }

        IHierarchy[] IHierarchy.ChildHierarchyItems {
            get { return ((IHierarchy)this.checkGetPage()).ChildHierarchyItems; }
        }

        string IHierarchy.ParentHierarchyIDs {
            get { return ((IHierarchy)this.checkGetPage()).ParentHierarchyIDs; }
        }

        int IHierarchy.ParentHierarchyItemID {
            get { return ((IHierarchy)this.checkGetPage()).ParentHierarchyItemID; }
        }

        #endregion

        #region IHierarchy: Methods

        void IHierarchy.RecalculateParentHierarchyIDs() {
            ((IHierarchy)this.checkGetPage()).RecalculateParentHierarchyIDs();
        }

        void IHierarchy.SetAndStoreNewParent(IHierarchy parent) {
            ((IHierarchy)this.checkGetPage()).SetAndStoreNewParent(parent);
        }

        #endregion

        #region IOrderPosition

        /// <summary>
        /// Example: an ExternalLink or None node reports 0, while a Page or ProjectFolder node
        /// reports the looked-up page's OrderPosition; an unknown mode throws.
        /// </summary>
        int IOrderPosition.OrderPosition {
            get {
                switch (this.NodeType) {
                    case TreeSelectionMode.None:
                    case TreeSelectionMode.ExternalLink:
                        return 0;

                    case TreeSelectionMode.ProjectFolder:
                    case TreeSelectionMode.Page:
                        return this.checkGetPage().OrderPosition;

                    default: throw new ArgumentOutOfRangeException();
                }
            }
            // Accepts the value for all four known modes, even those whose getter returns 0, and
            // only keeps it in _orderPosition; nothing reaches the page yet.
            set {
                switch (this.NodeType) {
                    case TreeSelectionMode.None:
                    case TreeSelectionMode.ProjectFolder:
                    case TreeSelectionMode.Page:
                    case TreeSelectionMode.ExternalLink: _orderPosition = value; break;

                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Example: after setting OrderPosition to 5, this call sets page.OrderPosition to 5 and
        /// then lets the page store itself with the given information.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information) {
            var page = this.checkGetPage();
            page.OrderPosition = this._orderPosition;
            ((IOrderPosition)page).StoreOrderPosition(information);
        }

        #endregion

        /// <summary>
        /// Only a Page source can ever be moved; every other source type gets None, and a null
        /// source returns None before any switch.
        /// </summary>
        public DragDropEffects CanDropOntoMe(NodeTagWrapper sourceTih, ExtendedTreeDropOperationType op) {
            if (sourceTih == null) return DragDropEffects.None;

            switch (op) {
                // Dropping into or before a target works only on a ProjectFolder or Page target.
                case ExtendedTreeDropOperationType.IntoBefore:
                    switch (this.NodeType) {
                        case TreeSelectionMode.None:
                        case TreeSelectionMode.ExternalLink:
                            return DragDropEffects.None;

                        case TreeSelectionMode.ProjectFolder:
                            switch (sourceTih.NodeType) {
                                case TreeSelectionMode.Page:
                                    return DragDropEffects.Move;

                                case TreeSelectionMode.None:
                                case TreeSelectionMode.ProjectFolder:
                                case TreeSelectionMode.ExternalLink:
                                    return DragDropEffects.None;

                                default: throw new ArgumentOutOfRangeException();
                            }

                        case TreeSelectionMode.Page:
                            switch (sourceTih.NodeType) {
                                case TreeSelectionMode.Page:
                                    return DragDropEffects.Move;

                                case TreeSelectionMode.None:
                                case TreeSelectionMode.ProjectFolder:
                                case TreeSelectionMode.ExternalLink:
                                    return DragDropEffects.None;

                                default: throw new ArgumentOutOfRangeException();
                            }

                        default: throw new ArgumentOutOfRangeException();
                    }

                // Before and After need a Page target, so a page can never be placed beside a
                // project folder.
                case ExtendedTreeDropOperationType.After:
                case ExtendedTreeDropOperationType.Before:
                    switch (this.NodeType) {
                        case TreeSelectionMode.None:
                        case TreeSelectionMode.ProjectFolder:
                        case TreeSelectionMode.ExternalLink:
                            return DragDropEffects.None;

                        case TreeSelectionMode.Page:
                            switch (sourceTih.NodeType) {
                                case TreeSelectionMode.Page:
                                    return DragDropEffects.Move;

                                case TreeSelectionMode.None:
                                case TreeSelectionMode.ProjectFolder:
                                case TreeSelectionMode.ExternalLink:
                                    return DragDropEffects.None;

                                default: throw new ArgumentOutOfRangeException();
                            }

                        default: throw new ArgumentOutOfRangeException();
                    }

                default:
                    throw new ArgumentOutOfRangeException("op");
            }
        }

        /// <summary>
        /// Passes the source and target nodes, the drop type, StoreInformation.All and false
        /// straight to the tree's DoDropElement.
        /// </summary>
        public void HandleDropOntoMe(NodeTagWrapper sourceTih, ExtendedTreeDropOperationType op) {
            this.TreeView.DoDropElement(sourceTih.ConnectedNode, this.ConnectedNode, op, StoreInformation.All, false);
        }

        /// <summary>
        /// Does a fresh lookup through the global host's current project on every call, using only
        /// ID.
        /// </summary>
        private IWebPage checkGetPage() {
            return AppHost.MainHost.Instance.Project.PageManager.GetVisualPageInfoByID(this.ID);
        }
    }

    /// <summary>
    /// Holds the values describing a page selection: page ID, anchor name, whether to show the
    /// locus effect, and the source of the selection.
    /// </summary>
    public class PageSelectInformation
    {
        public int PageID { get; set; }
        public string AnchorName { get; set; }
        public bool ShowLocusEffect { get; set; }
        public PageSelectSource Source { get; set; }
    }
}
