/*
 * Wraps one page-tree node so the tree control can treat it as an ordered, hierarchical item. The
 * hierarchy members look the page up by ID and forward to it. Order positions are set into a local
 * field and only written to the page by StoreOrderPosition, so callers set OrderPosition first and
 * then store it. CanDropOntoMe decides which drag-drop effects each pair of node types allows, and
 * HandleDropOntoMe passes an accepted drop to the tree control using both wrappers' connected
 * nodes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZetaAsync;
using NorvoFen.Main.AppHost;
using SolsaRel.Skinning.CustomTreeList.Extended;
using SolsaRel.Skinning.CustomTreeList.Normal;
using NorvoFen.RuntimeBusinessLogic.Hierarchy;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.Main.PageSection
{
  //internant class
  internal class NodeTagWrapper : IOrderPosition, IHierarchy, IExtendedTreeHierarchy
  {
    /// <summary>
    /// Every hierarchy and order-position call that needs the page resolves it from this ID, so it
    /// must match an existing page for those calls to work.
    /// </summary>
    public int ID { get; set; }                     // PropertyID
    public TreeSelectionMode NodeType { get; set; } // speichere hier die Ursprungsinformation. Dies ist wichtig beim Einfügen von Nodes.
    /// <summary>
    /// HandleDropOntoMe reaches the tree control through this node, so a wrapper used as a drop
    /// target needs a non-null node here.
    /// </summary>
    public TreeListNode ConnectedNode { get; set; } // speichere hier die zutreffende Node. kann null sein ! 

    //privates feld
    private int _orderPosition;

    #region Mapping als IExtendedTreeHierarchy -> IHierarchy

    // 'delegations'
    void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent)
    {
      ((IHierarchy)this).SetAndStoreNewParent((IHierarchy)parent);
    }

    #endregion Mapping als IExtendedTreeHierarchy -> IHierarchy

    #region Mapping auf IHierarchy -> zugehöriger Seite

    // 'delegations'
    int IHierarchy.HierarchyItemID { get { return ((IHierarchy)this.checkGetPage()).HierarchyItemID; } }
    /// <summary>
    /// Each member here fetches the page again instead of caching it, so it always reflects the
    /// page the page manager currently returns for this ID.
    /// </summary>
    string IHierarchy.HierarchyItemTypeName { get { return ((IHierarchy)this.checkGetPage()).HierarchyItemTypeName; } }
    IHierarchy IHierarchy.ParentHierarchyItem { get { return ((IHierarchy)this.checkGetPage()).ParentHierarchyItem; } }
    IHierarchy[] IHierarchy.ChildHierarchyItems { get { return ((IHierarchy)this.checkGetPage()).ChildHierarchyItems; } }
    string IHierarchy.ParentHierarchyIDs { get { return ((IHierarchy)this.checkGetPage()).ParentHierarchyIDs; } }
    int IHierarchy.ParentHierarchyItemID { get { return ((IHierarchy)this.checkGetPage()).ParentHierarchyItemID; } }
    void IHierarchy.RecalculateParentHierarchyIDs() { ((IHierarchy)this.checkGetPage()).RecalculateParentHierarchyIDs(); }
    /// <summary>
    /// The IExtendedTreeHierarchy version casts its parent to IHierarchy and ends here, so that
    /// parent must also implement IHierarchy or the cast throws.
    /// </summary>
    void IHierarchy.SetAndStoreNewParent(IHierarchy parent) { ((IHierarchy)this.checkGetPage()).SetAndStoreNewParent(parent); }

    #endregion Mapping auf IHierarchy -> zugehöriger Seite

    #region Mapping auf IOrderPosition

    int IOrderPosition.OrderPosition
    {
      // Root, None and ExternalLink always read 0, while ProjectFolder and Page read the page's
      // stored value. A value that was set but not yet stored is not read back here.
      get
      {
        switch (this.NodeType)
        {
          case TreeSelectionMode.None:
          case TreeSelectionMode.Root:
          case TreeSelectionMode.ExternalLink:
            return 0;
          case TreeSelectionMode.ProjectFolder:
          case TreeSelectionMode.Page:
            return this.checkGetPage().OrderPosition;
          default:
            throw new ArgumentOutOfRangeException();
        }
      }
      // The setter only caches the value for every known node type. An enum value outside the
      // listed cases throws.
      set
      {
        switch (this.NodeType)
        {
          case TreeSelectionMode.None:
          case TreeSelectionMode.Root:
          case TreeSelectionMode.ProjectFolder:
          case TreeSelectionMode.Page:
          case TreeSelectionMode.ExternalLink:
            this._orderPosition = value;
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
      }
    }
    /// <summary>
    /// Example: after OrderPosition is set to 3, this call copies 3 onto the page and then has the
    /// page persist it. If the setter was never called, the cached 0 is written instead.
    /// </summary>
    void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
    {
      var page = this.checkGetPage();
      page.OrderPosition = this._orderPosition;
      ((IOrderPosition)page).StoreOrderPosition(information);
    }

    #endregion Mapping auf IOrderPosition

    /// <summary>
    /// Drop rules. With MoveAfter, Root accepts a ProjectFolder, a ProjectFolder accepts a Page,
    /// and a Page accepts a Page. With CopyInto or MoveInto, only a Page accepts a Page. Every
    /// other pairing gives None, and a null source also gives None.
    /// </summary>
    public DragDropEffects CanDropOntoMe(NodeTagWrapper sourceTih, ExtendedTreeDropOperationType op)
    {
      // check arguments
      if (sourceTih == null)
        return DragDropEffects.None;

      // switch TreeDropOperationType
      switch (op)
      {
        //
        // FALL MoveAfter
        //
        case ExtendedTreeDropOperationType.MoveAfter:
          // switch this-> type of WebTreeNode
          switch (this.NodeType)
          {
            case TreeSelectionMode.None:
            case TreeSelectionMode.ExternalLink:
              return DragDropEffects.None;
            case TreeSelectionMode.Root:
              // switch other drop element type of WebTreeNode
              switch (sourceTih.NodeType)
              {
                case TreeSelectionMode.ProjectFolder:
                  return DragDropEffects.Move;
                case TreeSelectionMode.None:
                case TreeSelectionMode.Root:
                case TreeSelectionMode.Page:
                case TreeSelectionMode.ExternalLink:
                  return DragDropEffects.None;
                default:
                  throw new ArgumentOutOfRangeException();
              }
            case TreeSelectionMode.ProjectFolder:
              switch (sourceTih.NodeType)
              {
                case TreeSelectionMode.Page:
                  return DragDropEffects.Move;
                case TreeSelectionMode.None:
                case TreeSelectionMode.Root:
                case TreeSelectionMode.ProjectFolder:
                case TreeSelectionMode.ExternalLink:
                  return DragDropEffects.None;
                default:
                  throw new ArgumentOutOfRangeException();
              }
            case TreeSelectionMode.Page:
              switch (sourceTih.NodeType)
              {
                case TreeSelectionMode.Page:
                  return DragDropEffects.Move;
                case TreeSelectionMode.None:
                case TreeSelectionMode.Root:
                case TreeSelectionMode.ProjectFolder:
                case TreeSelectionMode.ExternalLink:
                  return DragDropEffects.None;
                default:
                  throw new ArgumentOutOfRangeException();
              }
            default:
              throw new ArgumentOutOfRangeException();
          }
        //
        // FALL CopyInto, MoveInto
        //
        case ExtendedTreeDropOperationType.CopyInto:
        case ExtendedTreeDropOperationType.MoveInto:
          // switch this-> type of WebTreeNode
          switch (this.NodeType)
          {
            case TreeSelectionMode.None:
            case TreeSelectionMode.Root:
            case TreeSelectionMode.ProjectFolder:
            case TreeSelectionMode.ExternalLink:
              return DragDropEffects.None;
            // CopyInto also answers Move here, so the returned effect does not tell a copy apart
            // from a move.
            case TreeSelectionMode.Page:
              switch (sourceTih.NodeType)
              {
                case TreeSelectionMode.Page:
                  return DragDropEffects.Move;
                case TreeSelectionMode.None:
                case TreeSelectionMode.Root:
                case TreeSelectionMode.ProjectFolder:
                case TreeSelectionMode.ExternalLink:
                  return DragDropEffects.None;
                default:
                  throw new ArgumentOutOfRangeException();
              }
            default:
              throw new ArgumentOutOfRangeException();
          }
        default:
          throw new ArgumentOutOfRangeException(nameof(op));
      }
    }
    /// <summary>
    /// This method does not call CanDropOntoMe again. It forwards the source and target nodes, the
    /// operation, StoreInformation.All and false straight to DoDropElement.
    /// </summary>
    public void HandleDropOntoMe(NodeTagWrapper sourceTih, ExtendedTreeDropOperationType op)
    {
      ((ExtendedTreeListControl)this.TreeView)
        .DoDropElement(sourceTih.ConnectedNode, this.ConnectedNode, op, StoreInformation.All, false);
    }

    // privat
    private MyTreeList TreeView => (MyTreeList)this.ConnectedNode?.TreeList;
    /// <summary>
    /// The page is looked up through the application host's current web project on every call, so
    /// the result follows whichever project is loaded at that moment.
    /// </summary>
    private IWebPage checkGetPage()
    {
      return MainHost.Instance.WebProject.PageManager.GetVisualPageInfoByID(this.ID);
    }
  }
}
