/*
 * Shows a website project's pages and project folders in a DevExpress tree list, loads child pages
 * only when a node is expanded, and writes moves, reorders and deletions back to the page manager.
 * Fill builds the top level in one of three root modes and then picks the first selection. Later
 * calls such as SelectPage, MoveTo, DoMovePage and the drag-and-drop overrides all rely on every
 * node carrying a NodeTagWrapper that holds the page ID and the node kind. The
 * _ignoreSelectionChanges flag stays set while the tree is rebuilt, so that selection events fired
 * during the rebuild neither save the selected path nor remove the temporary external-URL node.
 * Each selection change refreshes a cached selection-info object that SelectionInfo returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Windows.Sorting;
using SolsaRel.General.ExtendedTree;
using SolsaRel.Specialized.MainForm.CustomTree;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.UI.Main.AreaSection.General;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.UI.Main.PageSection
{
  /// <summary>
  /// Provides a page tree control using the new DevExpress library tree control.
  /// </summary>
  public class CorePageTreeControlNew : MyMainFormTreeList, IExtendedTreeTraverser
  {
    #region Nested Types

    /// <summary>
    /// Search state handed through Traverse to TraverseNode: the page ID to look for goes in, and
    /// the matching node, if any, comes back.
    /// </summary>
    private class RecurseFindInfo
    {
      public int PageID { get; set; }
      /// <summary>
      /// Stays null when no node with PageID was reached.
      /// </summary>
      public TreeListNode FoundItem { get; set; }
    }

    #endregion

    #region Fields

    private IContainer components;
    /// <summary>
    /// Image keys are assigned by position in InitializeComponent, so calculateImageIndex turns a
    /// key such as "page-url" into index 4.
    /// </summary>
    private ImageList pagesImageList;

    /// <summary>
    /// Temporary top-level node shown while an external URL is displayed. It is created lazily by
    /// checkAddExternalUrlNode and set back to null when checkRemoveExternalUrlNode removes it.
    /// </summary>
    private TreeListNode _externalUrlNode;
    /// <summary>
    /// Written only by populateRoot, so it describes the layout built by the most recent Fill.
    /// </summary>
    private TreeRootMode _rootMode;

    /// <summary>
    /// While true, StoreCurrentPageSelection and checkRemoveExternalUrlNode do nothing. Clear, Fill
    /// and FillFromOther set it around node rebuilding, and SelectPage resets it to false in its
    /// finally block.
    /// </summary>
    private bool _ignoreSelectionChanges;
    /// <summary>
    /// Filled by CalculateSelectionInfo on every handled selection change, and overwritten by
    /// SelectExternalUrl; a null value makes SelectionInfo compute it on demand.
    /// </summary>
    private ExtendedPageTreeSelectionInformation _cacheForSelectionInfo;

    /// <summary>
    /// Panel whose Text populateRoot sets to a header: the website title in the single-folder mode,
    /// otherwise a resource string. It must be passed to Fill before populateRoot runs.
    /// </summary>
    private Control _myWebsiteHeaderBoxPanel;

    #endregion

    #region Destructor

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the managed component container is disposed here; base.Dispose still runs in both the
      // disposing and the finalizer paths.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Loads the image strip from resources, names its eight images "root" through "page-hidden" by
    /// index, and wires the expand, collapse, drag-image, key and mouse handlers. The image names
    /// must stay in step with the keys used by GetImageKey and getImageKey.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (CorePageTreeControlNew));
      pagesImageList = new ImageList(components);
      ((ISupportInitialize) (this)).BeginInit();
      SuspendLayout();
      // 
      // pagesImageList
      // 
      pagesImageList.ImageStream = ((ImageListStreamer) (resources.GetObject("pagesImageList.ImageStream")));
      pagesImageList.TransparentColor = System.Drawing.Color.Transparent;
      pagesImageList.Images.SetKeyName(0, "root");
      pagesImageList.Images.SetKeyName(1, "page-invisible");
      pagesImageList.Images.SetKeyName(2, "page-active");
      pagesImageList.Images.SetKeyName(3, "page-inactive");
      pagesImageList.Images.SetKeyName(4, "page-url");
      pagesImageList.Images.SetKeyName(5, "project-folder-active");
      pagesImageList.Images.SetKeyName(6, "project-folder-inactive");
      pagesImageList.Images.SetKeyName(7, "page-hidden");
      // 
      // CorePageTreeControlNew
      // 
      SelectImageList = pagesImageList;
      BeforeExpand += CorePageTreeControlNew_BeforeExpand;
      BeforeCollapse += CorePageTreeControlNew_BeforeCollapse;
      CalcNodeDragImageIndex += treeView_CalcNodeDragImageIndex;
      KeyDown += CorePageTreeControlNew_KeyDown;
      MouseUp += CorePageTreeControlNew_MouseUp;
      ((ISupportInitialize) (this)).EndInit();
      ResumeLayout(false);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CorePageTreeControlNew"/> class.
    /// </summary>
    public CorePageTreeControlNew()
    {
      // All event wiring happens here, so the handlers are active from construction on, before any
      // Fill.
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Moves the page behind sourceNode under the page behind targetParentNode, stores it, and then
    /// updates the tree. A null target means the top level, which maps to the first project folder.
    /// The page is appended after its new siblings rather than inserted at the drop position.
    /// </summary>
    public void MoveTo(TreeListNode sourceNode, TreeListNode targetParentNode, TreeList targetTree)
    {
      if (sourceNode == null)
      {
        throw new ArgumentNullException("sourceNode");
      }

      // The page manager of the current project resolves both nodes' tag IDs to pages.
      WebProject webProject = MainHost.Current.WebProject;

      WebPage sourcePage = webProject.PageManager.GetPageByID(((NodeTagWrapper) (sourceNode.Tag)).ID);
      // A null target parent is treated as the top level and is stored under the first project
      // folder, matching GetParentHierarchyItem in the single-folder mode.
      WebPage targetParentPage = targetParentNode == null
                                   ? webProject.PageManager.GetFirstProjectFolder(PageRetrieveActiveMode.None,
                                                                                  PageRetrieveVisibilityMode.InvisibleCallOnly)
                                   : webProject.PageManager.GetPageByID(((NodeTagWrapper) (targetParentNode.Tag)).ID);

      // Prevents putting a page under its own descendant. This return also skips the PageUrlLookup
      // refill at the end.
      if (ExtendedTreeListControl.IsChildNodeOf(targetParentNode, sourceNode))
      {
        // can not move directly to own child
        return;
      }

      // Only a real page is moved and stored. For a missing or empty page the tree is left
      // unchanged, but the URL lookup is still refilled.
      if ((sourcePage != null) && (!sourcePage.IsEmpty))
      {
        // Update the page realm and position.
        sourcePage.ParentPage = targetParentPage;
        // Appends the page as the last child: when the highest existing child position under the
        // target is 4, the moved page gets 5.
        sourcePage.OrderPosition = webProject.PageManager.GetHighestChildPagePosition(targetParentPage) + 1;
        sourcePage.Store(OutputInformation.All);

        // Do the tree node moving.
        bool moved = !CheckRefreshDynamicChildren(targetParentNode);

        // The code treats a true result from CheckRefreshDynamicChildren as meaning the target's
        // children were just loaded from the backend and already include the moved page. The old
        // node is then removed instead of moved, so the page is not shown twice.
        if (moved)
        {
          sourceNode.MoveNodeToNewParent(targetParentNode);

          string pageImageKey;
          Color? pageTextColor;
          // The icon is recomputed because the node's state can map to a different image under its
          // new parent. Only ImageIndex is updated here; the text color is left as it was.
          GetImageKey(sourcePage, out pageImageKey, out pageTextColor);
          sourceNode.ImageIndex = calculateImageIndex(pageImageKey);
          
          // Scrolls the moved node into view and selects it in the target tree, which may be a
          // different control from this one.
          sourceNode.EnsureVisible();
          ((ExtendedTreeListControl) targetTree).SelectedNode = sourceNode;                  
        }
        else
        {
          // Remove the moved node but select the target.
          sourceNode.RemoveNode();
          targetParentNode.EnsureVisible();
          ((ExtendedTreeListControl) targetTree).SelectedNode = targetParentNode;

          // After the target's children have been reloaded, it is expanded so that the moved page,
          // now one of its fresh children, is visible.
          if (targetParentNode != null)
          {
            targetParentNode.Expanded = true;
          }
        }

        // Top-level pages are bold only in the single-folder mode, where they stand in for the
        // hidden project folder. The same rule is applied in InsertChildPage and OnDragDrop.
        SetNodeBold(sourceNode, ((sourceNode.ParentNode) == null) && (RootMode == TreeRootMode.SimplifiedOneProjectFolder));
      }

      ((MainForm) MainHost.Current.ApplicationContext.MainForm).PageUrlLookup.Refill();
    }

    /// <summary>
    /// Clears the tree control.
    /// </summary>
    public void Clear()
    {
      // Suppresses selection persistence and external-node removal while Nodes.Clear changes the
      // selection; the finally block restores the flag even if clearing throws.
      _ignoreSelectionChanges = true;

      try
      {
        Nodes.Clear();
      }
      finally
      {
        _ignoreSelectionChanges = false;
      }
    }

    /// <summary>
    /// Fills the tree from the backend.
    /// </summary>
    public void Fill(Control myWebsiteHeaderBoxPanel)
    {
      // Stored before populateRoot runs, because populateRoot writes the header text into this
      // panel.
      _myWebsiteHeaderBoxPanel = myWebsiteHeaderBoxPanel;

      _ignoreSelectionChanges = true;

      try
      {
        Nodes.Clear();

        // Builds the top-level nodes and sets a provisional selection while selection changes are
        // still being ignored.
        populateRoot();
      }
      finally
      {
        _ignoreSelectionChanges = false;
      }

      // Runs after the flag is cleared, so this selection counts as a real one and can be stored
      // through the selection handlers.
      selectFirstPage();

      // Raised explicitly so that, when UseDelayedAfterSelect is true, handleAfterSelect runs once
      // for the freshly filled tree.
      OnAfterSelectDelayed(EventArgs.Empty);
    }

    /// <summary>
    /// Selects the first page found within three levels along the first-child chain, and falls back
    /// to a non-page node when no page is found. Example: a Root node whose first child is a folder
    /// whose first child is a page selects that page. If the folder has no children, the folder
    /// itself is selected.
    /// </summary>
    private void selectFirstPage()
    {
      // Select the first wanted node.
      if (Nodes.Count > 0)
      {
        TreeListNode firstRootNode = Nodes[0];

        // First try the root node.
        var firstRootNodeTag = (NodeTagWrapper) (firstRootNode.Tag);

        // A node without a tag counts as selectable, the same as a page.
        if ((firstRootNodeTag == null) || (firstRootNodeTag.NodeType == TreeSelectionMode.Page))
        {
          SelectedNode = firstRootNode;
          return;
        }

        if (firstRootNode.Nodes.Count > 0)
        {
          // Then try the first root node's child.
          TreeListNode firstChildNode = firstRootNode.Nodes[0];

          var firstChildNodeTag = (NodeTagWrapper) (firstChildNode.Tag);

          if ((firstChildNodeTag == null) || (firstChildNodeTag.NodeType == TreeSelectionMode.Page))
          {
            SelectedNode = firstChildNode;
            return;
          }

          // When the first child is not a page but has children, one more level is tried; if that
          // grandchild is not a page either, the root is selected instead.
          if (firstChildNode.Nodes.Count > 0)
          {
            // Then try the first root node's child's child.
            TreeListNode firstChildChildNode = firstChildNode.Nodes[0];

            var firstChildChildNodeTag = (NodeTagWrapper) (firstChildChildNode.Tag);

            if ((firstChildChildNodeTag == null) || (firstChildChildNodeTag.NodeType == TreeSelectionMode.Page))
            {
              SelectedNode = firstChildChildNode;
              return;
            }

            // Neither the first child nor the grandchild is a page, so the selection goes back to
            // the first root node.
            SelectedNode = firstRootNode;
          }
          else
          {
            SelectedNode = firstChildNode;
          }
        }
        else
        {
          SelectedNode = firstRootNode;
        }
      }
    }

    /// <summary>
    /// A subscriber returning true for a page ID keeps that page out of the tree, both in
    /// FillFromOther and when children are loaded on expansion. With several subscribers, the
    /// return value of the last one decides, as for any multicast delegate.
    /// </summary>
    public event OmittableNodeInsertCheckerEvent OmittableNodeInsertChecker;

    /// <summary>
    /// Copies the other tree's root nodes, with their bold and color state, into this tree and
    /// leaves out pages rejected by OmittableNodeInsertChecker at any depth. All copied roots are
    /// then expanded, and their direct children too when expandRootChilds is true. Dragging is
    /// turned off for the copy.
    /// </summary>
    public void FillFromOther(CorePageTreeControlNew other, bool expandRootChilds)
    {
      AllowDragAndDrop = false;

      _ignoreSelectionChanges = true;

      try
      {
        Nodes.Clear();

        // Root nodes whose Tag is null are always copied, because the checker needs a page ID.
        foreach (TreeListNode otherRootNode in other.Nodes)
        {
          if ((OmittableNodeInsertChecker == null) ||
              (otherRootNode.Tag == null) ||
              (!(OmittableNodeInsertChecker((otherRootNode.Tag as NodeTagWrapper).ID))))
          {
            // The other tree clones the node into this tree with no parent, which makes it a root
            // here.
            TreeListNode treeNode = other.CloneInsertNode(otherRootNode, this, null);

            // Bold and fore color are copied separately from the clone.
            SetNodeBold(treeNode, other.IsNodeBold(otherRootNode));
            SetNodeForeColor(treeNode, other.GetNodeForeColor(otherRootNode));

            // Subtrees are pruned only when a checker exists. The root itself already passed the
            // check, so the return value is not needed here.
            if (OmittableNodeInsertChecker != null)
            {
              doCheckFillFromOther(treeNode);
            }
          }
        }

        // The loop variable walks this tree's new roots, not the other tree's nodes.
        foreach (TreeListNode otherRootNode in Nodes)
        {
          otherRootNode.Expanded = true;

          if (expandRootChilds)
          {
            foreach (TreeListNode treeNode in otherRootNode.Nodes)
            {
              treeNode.Expanded = true;
            }
          }
        }
      }
      finally
      {
        _ignoreSelectionChanges = false;
      }

      AllowDragAndDrop = false;
    }

    /// <summary>
    /// Returns true when the node itself is rejected by the checker, so that its parent removes it.
    /// Otherwise the node's children are checked recursively and the rejected ones are removed.
    /// </summary>
    private bool doCheckFillFromOther(TreeListNode node)
    {
      // Untagged nodes are never rejected, but their children are still checked.
      if ((node.Tag != null) &&
          (OmittableNodeInsertChecker((node.Tag as NodeTagWrapper).ID)))
      {
        return true;
      }

      // Removals are collected first because removing nodes while enumerating node.Nodes would
      // change the collection being enumerated.
      var nodesToDelete = new System.Collections.Generic.List<TreeListNode>();

      foreach (TreeListNode treeNode in node.Nodes)
      {
        if (doCheckFillFromOther(treeNode))
        {
          nodesToDelete.Add(treeNode);
        }
      }

      foreach (TreeListNode treeNode in nodesToDelete)
      {
        treeNode.RemoveNode();
      }

      // The node itself stays; only its rejected descendants were removed.
      return false;
    }

    /// <summary>
    /// Marks the tree as showing an external URL by selecting a temporary "External page" node.
    /// URLs starting with "about:blank" or "javascript:" are ignored, so such navigations neither
    /// add nor select the node.
    /// </summary>
    public void SelectExternalUrl(string url)
    {
      if (url.StartsWith("about:blank") || url.StartsWith("javascript:"))
      {
        return;
      }

      // Creates the node only if it does not exist yet, so repeated calls reuse one node.
      checkAddExternalUrlNode();

      SelectedNode = _externalUrlNode;

      _externalUrlNode.EnsureVisible();

      // Written after selecting, so it replaces the info that the selection handlers computed from
      // the node tag with an ExternalLink entry tied to the node.
      _cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(TreeSelectionMode.ExternalLink, _externalUrlNode);
    }

    private void checkAddExternalUrlNode()
    {
      // The node is added at the top level with the "page-url" image and blue text, and its tag
      // points back to it through ConnectedNode.
      if (_externalUrlNode == null)
      {
        _externalUrlNode = this.CreateNewNode(null, Properties.Resources.CorePageTreeControl_checkAddExternalUrlNode_External_page, calculateImageIndex("page-url"), new NodeTagWrapper
                                                                                                                                                                {
                                                                                                                                                                  NodeType = TreeSelectionMode.ExternalLink,
                                                                                                                                                                  ID = 99999999
                                                                                                                                                                });

        (_externalUrlNode.Tag as NodeTagWrapper).ConnectedNode = _externalUrlNode;

        SetNodeForeColor(_externalUrlNode, System.Drawing.Color.Blue);
      }
    }

    /// <summary>
    /// Removes the external-URL node once the selection has moved elsewhere.
    /// </summary>
    private void checkRemoveExternalUrlNode()
    {
      // The node is removed only when the control is alive with a handle, selection changes are
      // not being ignored, the node exists and it is not the selected node.
      if ((!IsDisposed) && (IsHandleCreated) && (!_ignoreSelectionChanges) && (_externalUrlNode != null) && (_externalUrlNode != SelectedNode))
      {
        Application.DoEvents();
        Application.DoEvents();
        Application.DoEvents();

        _externalUrlNode.RemoveNode();
        // Cleared so that the next SelectExternalUrl creates a new node.
        _externalUrlNode = null;
      }
    }

    /// <summary>
    /// Selects the page with the given ID, loading the nodes along its path on the way. It returns
    /// false when the ID is not positive, is already selected, has no path, or is not found below
    /// the deepest path node.
    /// </summary>
    public bool SelectPage(PageSelectInformation information)
    {
      // An ID of 0 or less, or the ID already selected, causes no selection change; the external
      // node is still cleaned up if the selection has moved away from it.
      if ((information.PageID <= 0) || (information.PageID == SelectedPageID))
      {
        checkRemoveExternalUrlNode();

        return false;
      }

      try
      {
        // The pages from the top down to the requested page, used to expand the tree level by
        // level.
        System.Collections.Generic.IList<WebPage> webPages = MainHost.Current.WebProject.PageManager.GetPathToRootPagesIgnoreProjectFolders(information.PageID);

        if (webPages != null)
        {
          TreeListNode parentNode = null;

          int startIndex;

          switch (RootMode)
          {
            // In this mode the single project folder has no node of its own (populateRoot puts its
            // children at the top level), so its path entry is skipped.
            case TreeRootMode.SimplifiedOneProjectFolder:
              // The first item is a project folder, so we need to skip it.
              startIndex = 1;
              break;

            case TreeRootMode.SimplifiedMultipleProjectFolders:
              startIndex = 0;
              break;

            case TreeRootMode.Normal:
              startIndex = 0;
              break;

            default:
              throw new ArgumentOutOfRangeException();
          }

          // Each step looks up the node for the next path page under the previous node, starting
          // at the top level. Its children are then loaded so that the next lookup can find the
          // following level.
          for (int i = startIndex; i < webPages.Count; i++)
          {
            WebPage webPage = webPages[i];

            TreeListNode subNode = GetNodeByItem(parentNode, webPage);

            CheckRefreshDynamicChildren(subNode);

            parentNode = subNode;
          }

          // If no path node was found, the search starts from the first top-level node.
          if (parentNode == null)
          {
            // Fallback.
            parentNode = Nodes[0];
          }

          // Searches from the deepest node reached: that node, its descendants and the siblings
          // after it.
          return selectPageByIDHelper(information, parentNode);
        }

        return false;
      }
      finally
      {
        // Resets the flag to false whatever its value was before the call, then removes the
        // external node if it is no longer selected.
        _ignoreSelectionChanges = false;

        checkRemoveExternalUrlNode();
      }
    }

    /// <summary>
    /// Refreshes an existing node's text, icon and color from the page. When the page has no text
    /// color, Color.Empty is used to clear any earlier color. Throws when the node's tag belongs to
    /// a different page ID.
    /// </summary>
    public TreeListNode UpdateChildPage(TreeListNode treeNode, WebPage page)
    {
      // General.
      treeNode[0] = makePageName(page);

      string pageImageKey;
      Color? pageTextColor;
      GetImageKey(page, out pageImageKey, out pageTextColor);

      // The same image is used for the normal and the selected state.
      treeNode.ImageIndex = treeNode.SelectImageIndex = calculateImageIndex(pageImageKey);

      SetNodeForeColor(treeNode, pageTextColor.HasValue ? pageTextColor.Value : Color.Empty);

      if ((treeNode.Tag as NodeTagWrapper).ID != page.ID)
      {
        throw new Exception(string.Format("The tree node page ID ({0}) must be the same as the page ID ({1}) to update.", (treeNode.Tag as NodeTagWrapper).ID, page.ID));
      }
      
      return treeNode;
    }

    /// <summary>
    /// Creates a child node for the page under parentTreeNode (null means top level), sets its tag,
    /// icon, color and bold state, and tells the main form's URL lookup about the new page ID. It
    /// does not add a dummy child; OnRefreshDynamicChildren does that for pages that have children.
    /// </summary>
    public TreeListNode InsertChildPage(TreeListNode parentTreeNode, IWebPage page)
    {
      // Project folders get the ProjectFolder node kind; every other page type becomes Page.
      TreeListNode treeNode = this.CreateNewNode(parentTreeNode, makePageName(page), new NodeTagWrapper
                                                                                        {
                                                                                          NodeType = page.Type == PageType.ProjectFolder ? TreeSelectionMode.ProjectFolder : TreeSelectionMode.Page,
                                                                                          ID = page.ID
                                                                                        });

      (treeNode.Tag as NodeTagWrapper).ConnectedNode = treeNode;

      string imageKey;
      Color? pageTextColor;
      GetImageKey(page, out imageKey, out pageTextColor);
      treeNode.ImageIndex = treeNode.SelectImageIndex = calculateImageIndex(imageKey);

      // A color is set only when the page has one; a new node has no earlier color to clear.
      if (pageTextColor.HasValue)
      {
        SetNodeForeColor(treeNode, pageTextColor.Value);
      }

      SetNodeBold(treeNode, ((parentTreeNode == null) && (RootMode == TreeRootMode.SimplifiedOneProjectFolder)));

      ((MainForm) MainHost.Current.ApplicationContext.MainForm).PageUrlLookup.NotifyNewPageAdded(page.ID);

      return treeNode;
    }

    /// <summary>
    /// Builds node text from the project's global "pageTree.nameFormat" attribute. Project folders
    /// and projects without a format use the plain page name. Example: the format "{ID} - {Name}"
    /// for page 42 named "Home" gives "42 - Home".
    /// </summary>
    private static string makePageName(IWebPage page)
    {
      if (page.Type == PageType.ProjectFolder)
      {
        // Old default.
        return page.Name;
      }

      // Read anew for every node, so a changed format takes effect on the next insert or update.
      string nameFormat = page.WebProject.AttributeManager.LookupGlobalAttributeValue("pageTree.nameFormat");

      if (string.IsNullOrEmpty(nameFormat))
      {
        // Old default.
        return page.Name;
      }

      #region Replacements

      #region Setup

      string result = nameFormat;

      // The full page is loaded because the placeholders need properties beyond what the IWebPage
      // passed in is used for here.
      WebPage fullPage = page.WebProject.PageManager.GetPageByID(page.ID);

      #endregion

      #region {Name}

      // Each placeholder's value is computed only when the format contains it. "{Name}" does not
      // match inside "{NameOrTitle}" because the closing brace differs, so the two do not
      // interfere.
      result = checkReplacePageNamePlaceholder(
        result,
        "{Name}",
        delegate
          {
            return fullPage.Name;
          });

      #endregion

      #region {ID}

      result = checkReplacePageNamePlaceholder(
        result,
        "{ID}",
        delegate
          {
            return fullPage.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
          });

      #endregion

      #region {Title}

      result = checkReplacePageNamePlaceholder(
        result,
        "{Title}",
        delegate
          {
            return fullPage.Title;
          });

      #endregion

      #region {NameOrTitle}

      result = checkReplacePageNamePlaceholder(
        result,
        "{NameOrTitle}",
        delegate
          {
            return fullPage.NameOrTitle;
          });

      #endregion

      #region {FileName}

      result = checkReplacePageNamePlaceholder(
        result,
        "{FileName}",
        delegate
          {
            return fullPage.FileName;
          });

      #endregion

      #region {CompletePath}

      // The most expensive placeholder: it builds the page's virtual folder path and combines it
      // with the undecorated output file name for the primary template project.
      result = checkReplacePageNamePlaceholder(
        result,
        "{CompletePath}",
        delegate
          {
            TemplateProject primaryTemplateProject = MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateProject;                        

            string undecoratedPageFileName = MainHost.Current.WebProject.PageManager.GetUndecoratedPageOutputFileName(fullPage, primaryTemplateProject);                        

            string pageFolderPath = MainHost.Current.WebProject.PageManager.GetVirtualPageFolderPath(fullPage.ProjectFolder, fullPage.RootFolderName, fullPage.FolderName);

            // Joins folder and file as a virtual path through PathHelper.CombineVirtual.
            return PathHelper.CombineVirtual(pageFolderPath, undecoratedPageFileName);
          });

      #endregion

      #endregion

      return result;
    }

    private delegate string GetPageValue();

    /// <summary>
    /// Replaces every occurrence of name and calls getPageValue only when result contains it, so
    /// values that are not needed are never computed.
    /// </summary>
    private static string checkReplacePageNamePlaceholder(string result, string name, GetPageValue getPageValue)
    {
      return !(result.Contains(name)) ? result : result.Replace(name, getPageValue());
    }

    /// <summary>
    /// Project folders are looked up as pages, which works because a WebProjectFolder can be cast
    /// to WebPage here.
    /// </summary>
    public TreeListNode GetNodeByItem(TreeListNode hintParentNode, WebProjectFolder item)
    {
      return GetNodeByItem(hintParentNode, (WebPage) item);
    }

    /// <summary>
    /// Finds the node for a page by walking nodes through TraverseNode. A null or empty page maps
    /// to the first top-level node.
    /// </summary>
    public TreeListNode GetNodeByItem(TreeListNode hintParentNode, WebPage page)
    {
      if ((page == null) || (page.IsEmpty))
      {
        return Nodes[0];
      }

      // The page ID to match travels as the traversal tag; the match is read back from FoundItem.
      var tag = new RecurseFindInfo { PageID = page.ID };

      // Without a hint the search starts at the tree itself; with a hint it starts at that node.
      // Because TraverseNode asks to skip the children of nodes that do not match, a lookup stays
      // at the level where it starts, which is why SelectPage walks the path one level at a time.
      if (hintParentNode == null)
      {
        Traverse(this, tag);
      }
      else
      {
        Traverse(hintParentNode, this, tag);
      }

      // Null when no node at the searched level matched.
      return tag.FoundItem;
    }

    /// <summary>
    /// Deletes the given tree node.
    /// </summary>
    /// <param name="selectedNode">The selected node.</param>
    public void Delete(TreeListNode selectedNode)
    {
      // Deletes the backend page first; the node is removed only if that call returns normally.
      WebPage selectedPage = MainHost.Current.WebProject.PageManager.GetPageByID(((NodeTagWrapper) (selectedNode.Tag)).ID);

      selectedPage.Delete(OutputInformation.All);

      selectedNode.RemoveNode();
    }

    /// <summary>
    /// Calculates the selection info.
    /// </summary>
    public void CalculateSelectionInfo()
    {
      // No selection gives a None entry. Otherwise the tag's kind, ID and the node itself are
      // cached.
      var selectedNode = SelectedNode;

      if (selectedNode == null)
      {
        _cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(TreeSelectionMode.None, null);
        return;
      }

      var nodeTag = ((NodeTagWrapper)(selectedNode.Tag));

      _cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(nodeTag.NodeType, nodeTag.ID, selectedNode);
    }

    /// <summary>
    /// Gets or sets whether to ignore selection changes.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool IgnoreSelectionChanges
    {
      get
      {
        return (_ignoreSelectionChanges);
      }

      set
      {
        _ignoreSelectionChanges = value;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is page selected.
    /// </summary>
    /// <value><c>true</c> if this instance is page selected; otherwise, <c>false</c>.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsPageSelected
    {
      get
      {
        // Every node is expected to carry a NodeTagWrapper tag; the cast fails for any other tag
        // type.
        return ((SelectedNode != null) && ((((NodeTagWrapper) (SelectedNode.Tag)).NodeType == TreeSelectionMode.Page)));
      }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is project folder selected.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is project folder selected; otherwise, <c>false</c>.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsProjectFolderSelected
    {
      get
      {
        return ((SelectedNode != null) && ((((NodeTagWrapper) (SelectedNode.Tag)).NodeType ==
                                            TreeSelectionMode.ProjectFolder)));
      }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is root selected.
    /// </summary>
    /// <value><c>true</c> if this instance is root selected; otherwise, <c>false</c>.</value>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool IsRootSelected
    {
      get
      {
        return ((SelectedNode != null) && ((((NodeTagWrapper) (SelectedNode.Tag)).NodeType == TreeSelectionMode.Root)));
      }
    }

    /// <summary>
    /// Gets the selected page.
    /// </summary>
    /// <value>The selected page.</value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public WebPage SelectedPage
    {
      // For a project folder the folder object is returned, so callers get a WebPage for both
      // pages and folders.
      get
      {
        if (IsPageSelected)
        {
          return MainHost.Current.WebProject.PageManager.GetPageByID(((NodeTagWrapper) (SelectedNode.Tag)).ID);
        }

        if (IsProjectFolderSelected)
        {
          return SelectedProjectFolder;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the selected project folder.
    /// </summary>
    /// <value>The selected project folder.</value>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebProjectFolder SelectedProjectFolder
    {
      get
      {
        if (IsProjectFolderSelected)
        {
          return MainHost.Current.WebProject.PageManager.GetProjectFolderByID(((NodeTagWrapper) (SelectedNode.Tag)).ID);
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the selection info.
    /// </summary>
    /// <value>The selection info.</value>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExtendedPageTreeSelectionInformation SelectionInfo
    {
      get
      {
        // Computed lazily only while nothing is cached yet; after that, the cache is refreshed on
        // every handled selection change.
        if (_cacheForSelectionInfo == null)
        {
          // Refill.
          CalculateSelectionInfo();
        }

        return _cacheForSelectionInfo;
      }
    }

    /// <summary>
    /// Gets the ID of the selected page (only of pages).
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int SelectedPageID
    {
      get
      {
        var treeNode = SelectedNode;

        // Returns the tag ID of whatever node is selected, folders and the root included (the
        // artificial root has ID 0), and 0 when nothing is selected.
        return treeNode == null ? 0 : ((NodeTagWrapper) (treeNode.Tag)).ID;
      }
    }

    /// <summary>
    /// Gets or sets the name of the need navigate to anchor.
    /// </summary>
    /// <value>The name of the need navigate to anchor.</value>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public string NeedNavigateToAnchorName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether drag and drop operations are allowed.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool AllowDragAndDrop
    {
      get
      {
        // Maps directly to the DevExpress drag option, which populateRoot turns on and
        // FillFromOther turns off.
        return OptionsBehavior.DragNodes;
      }
      set
      {
        OptionsBehavior.DragNodes = value;
      }
    }    

    /// <summary>
    /// Builds the top level for the current project and decides the root mode from the
    /// simplified-tree setting and the number of project folders. It also sets the header text, a
    /// first selection and whether root lines are shown.
    /// </summary>
    private void populateRoot()
    {
      OptionsBehavior.DragNodes = true;

      WebProject webProject = MainHost.Current.WebProject;

      // Project folders as lightweight page infos; their count chooses between the single-folder
      // and the multiple-folder simplified layout.
      System.Collections.Generic.List<IWebPage> projectFolders = webProject.PageManager.GetAllVisualPageInfoProjectFolders();

      TreeListNode rootNode;

      // The simplified layout applies only when it is switched on and at least one project folder
      // exists; otherwise Normal mode adds an artificial root.
      if ((webProject.SettingsGeneral.UseSimplifiedMainTree) && (projectFolders.Count > 0))
      {
        _rootMode = projectFolders.Count == 1 ? TreeRootMode.SimplifiedOneProjectFolder : TreeRootMode.SimplifiedMultipleProjectFolders;

        // We do not need a virtual and artificial root in this case.
        rootNode = null;
      }
      else
      {
        _rootMode = TreeRootMode.Normal;

        // The artificial root shows the website title, uses kind Root and ID 0, and cannot be
        // collapsed (see CorePageTreeControlNew_BeforeCollapse).
        rootNode = this.CreateNewNode(null,
          webProject.SettingsGeneral.Title,
          calculateImageIndex("root"), new NodeTagWrapper
                                         {
                                           NodeType = TreeSelectionMode.Root,
                                           ID = 0
                                         });

        (rootNode.Tag as NodeTagWrapper).ConnectedNode = rootNode;
      }

      // Both layouts show one node per project folder, either under the artificial root (Normal)
      // or at the top level (multiple folders).
      if ((RootMode == TreeRootMode.SimplifiedMultipleProjectFolders) || (RootMode == TreeRootMode.Normal))
      {
        _myWebsiteHeaderBoxPanel.Text = Properties.Resources.CorePageTreeControlNew_populateRoot_My_website;

        foreach (VisualPageInfo projectFolder in projectFolders)
        {
          // With a single folder the node is labelled with the website title instead of the folder
          // name. Top-level folders use the "root" image, and folders under the artificial root
          // use the active or inactive folder image.
          TreeListNode treeNode = this.CreateNewNode(rootNode, projectFolders.Count == 1 ? webProject.SettingsGeneral.Title : projectFolder.Name, calculateImageIndex(rootNode == null ? "root" : getImageKey(projectFolder)),
            new NodeTagWrapper
              {
                NodeType = TreeSelectionMode.ProjectFolder,
                ID = projectFolder.ID
              });

          (treeNode.Tag as NodeTagWrapper).ConnectedNode = treeNode;

          // Folder nodes are bold only when they sit under the artificial root.
          if (rootNode != null)
          {
            SetNodeBold(treeNode, true);
          }

          // A dummy child makes the expand button appear without loading the children; they are
          // loaded by OnRefreshDynamicChildren when the node is expanded.
          if (projectFolder.HasChildPages)
          {
            ExtendedTreeListControl.AddDynamicChildDummyNode(treeNode);
          }
        }
      }
      else if (RootMode == TreeRootMode.SimplifiedOneProjectFolder)
      {
        // The single project folder gets no node; its child pages become the top-level nodes, and
        // the header shows the website title.
        _myWebsiteHeaderBoxPanel.Text = webProject.SettingsGeneral.Title;

        if (projectFolders.Count > 0)
        {
          IWebPage projectFolder = projectFolders[0];

          // We can cut the single project folder (they redundantly exist for being able to reorder main pages).
          System.Collections.Generic.IEnumerable<IWebPage> childPages = MainHost.Current.WebProject.PageManager.GetVisualPageInfosByParentID(projectFolder.ID);

          foreach (IWebPage item in childPages)
          {
            string imageKey;
            Color? pageTextColor;
            GetImageKey(item, out imageKey, out pageTextColor);

            // These children are created directly as Page nodes, not through InsertChildPage, so
            // the URL lookup is not notified and every one of them is bold.
            TreeListNode treeNode = this.CreateNewNode(null, makePageName(item), calculateImageIndex(imageKey),
              new NodeTagWrapper
                {
                  NodeType = TreeSelectionMode.Page,
                  ID = item.ID
                });

            (treeNode.Tag as NodeTagWrapper).ConnectedNode = treeNode;

            SetNodeForeColor(treeNode, pageTextColor.HasValue ? pageTextColor.Value : Color.Empty);
            SetNodeBold(treeNode, true);

            if (item.HasChildPages)
            {
              ExtendedTreeListControl.AddDynamicChildDummyNode(treeNode);
            }
          }
        }
      }
      else
      {
        throw new ArgumentOutOfRangeException();
      }

      // Expands the first top-level node and picks a provisional selection; when called from Fill,
      // selectFirstPage replaces it afterwards.
      if (Nodes.Count > 0)
      {
        var rootNode2 = Nodes[0];
        var rootNodeType = (rootNode2.Tag as NodeTagWrapper).NodeType;

        rootNode2.Expanded = true;

        // Probably we need to open a secondary child node.
        if ((rootNodeType == TreeSelectionMode.Root) && ((rootNode2.Nodes.Count > 0)))
        {
          // With the artificial root, the first project folder's first child is selected and
          // expanded if the folder has one, otherwise the folder itself.
          var childRootNode = rootNode2.Nodes[0];
          var childRootSubNodes = childRootNode.Nodes;

          TreeListNode nodeForSelect;

          if (childRootSubNodes.Count > 0)
          {
            nodeForSelect = childRootSubNodes[0];
            nodeForSelect.Expanded = true;
          }
          else
          {
            nodeForSelect = childRootNode;
          }

          SelectedNode = nodeForSelect;
        }
        else if ((rootNodeType == TreeSelectionMode.ProjectFolder) && ((rootNode2.Nodes.Count > 0)))
        {
          // For a top-level project folder, its first child is expanded and selected.
          var firstProjectFolder = rootNode2.Nodes[0];
          firstProjectFolder.Expanded = true;
          SelectedNode = firstProjectFolder;
        }
        else
        {
          SelectedNode = rootNode2;
        }
      }

      // Root lines are hidden only in Normal mode, where the top node is the artificial root.
      switch (RootMode)
      {
        case TreeRootMode.SimplifiedOneProjectFolder:
          OptionsView.ShowRoot = true;
          break;

        case TreeRootMode.SimplifiedMultipleProjectFolders:
          // Show root as we have a main/virtual root (for websites a website name).
          OptionsView.ShowRoot = true;
          break;

        case TreeRootMode.Normal:
          // We have a dummy/virtual root that we do not want to show.
          OptionsView.ShowRoot = false;
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Returns the position of the key in the image list, or -1 when the key does not exist.
    /// </summary>
    private int calculateImageIndex(string imageKey)
    {
      return pagesImageList.Images.IndexOfKey(imageKey);
    }

    /// <summary>
    /// Chooses the active or inactive folder image; it throws for any page that is not a project
    /// folder.
    /// </summary>
    private static string getImageKey(IWebPage projectFolder)
    {
      if (projectFolder.Type != PageType.ProjectFolder)
      {
        throw new ArgumentOutOfRangeException("projectFolder");
      }

      return !projectFolder.IsActive ? "project-folder-inactive" : "project-folder-active";
    }

    /// <summary>
    /// Decides a page's icon key and text color. For example, an active, visible page with a URL
    /// gets "page-url" and blue, and an inactive page gets "page-inactive" and red whatever its
    /// visibility. Project folders get a folder key and no color.
    /// </summary>
    public static void GetImageKey(IWebPage page, out string imageKey, out Color? textColor)
    {
      if (page.Type == PageType.ProjectFolder)
      {
        imageKey = getImageKey(page);
        textColor = null;
      }
      else
      {
        // Subpages
        if (page.HideInTree)
        {
          // Being hidden in the tree takes priority over the active and visible states.
          imageKey = "page-hidden";
          textColor = System.Drawing.Color.Silver;
        }
        else if (page.IsActive)
        {
          // For active pages, being invisible takes priority over having a URL: "page-invisible"
          // with gray.
          if (page.IsVisible)
          {
            if (page.HasUrl)
            {
              imageKey = "page-url";
              textColor = System.Drawing.Color.Blue;
            }
            else
            {
              imageKey = "page-active";
              textColor = null;
            }
          }
          else
          {
            imageKey = "page-invisible";
            textColor = System.Drawing.Color.Gray;
          }
        }
        else
        {
          imageKey = "page-inactive";
          textColor = System.Drawing.Color.Red;
        }
      }
    }

    /// <summary>
    /// Cancels the one expand that follows a double click and clears the flag, so later expands
    /// work again.
    /// </summary>
    private void protectDoubleClickOnNode(BeforeExpandEventArgs e)
    {
      if (WasDoubleClick)
      {
        e.CanExpand = false;
        WasDoubleClick = false;
      }
    }

    /// <summary>
    /// Same as the expand overload, but it cancels a collapse.
    /// </summary>
    private void protectDoubleClickOnNode(BeforeCollapseEventArgs e)
    {
      if (WasDoubleClick)
      {
        e.CanCollapse = false;
        WasDoubleClick = false;
      }
    }

    internal TreeRootMode RootMode
    {
      get { return _rootMode; }
    }    

    internal int GetPageIDForNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
    {
      return ((NodeTagWrapper) (node.Tag)).ID;
    }

    /// <summary>
    /// Loads a node's children from the page manager using the node's tag ID as parent ID, leaves
    /// out pages rejected by OmittableNodeInsertChecker, and gives each child that has children its
    /// own dummy node, so the tree loads one level per expansion.
    /// </summary>
    protected override void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args)
    {
      base.OnRefreshDynamicChildren(args);

      System.Collections.Generic.IEnumerable<IWebPage> childPages = MainHost.Current.WebProject.PageManager.GetVisualPageInfosByParentID(((NodeTagWrapper) (args.Node.Tag)).ID);

      foreach (IWebPage page in childPages)
      {
        if ((OmittableNodeInsertChecker == null) || (!(OmittableNodeInsertChecker(page.ID))))
        {
          var newNode = InsertChildPage(args.Node, page);

          if (page.HasChildPages)
          {
            ExtendedTreeListControl.AddDynamicChildDummyNode(newNode);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets whether the page tree control is used in simple mode.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool IsSimpleMode { get; set; }
    
    /// <summary>
    /// Helps selecting a page by its ID.
    /// </summary>
    /// <returns><c>true</c> if the node has been found; otherwise, <c>false</c>.</returns>
    private bool selectPageByIDHelper(PageSelectInformation information, TreeListNode node)
    {
      // Walks the siblings starting at node and descends depth-first through each node's first
      // child. It stops at the first node whose tag ID matches and at any node without a
      // NodeTagWrapper tag.
      while ((node != null) && (node.Tag is NodeTagWrapper))
      {
        NodeTagWrapper nodeTag = (NodeTagWrapper)(node.Tag);

        int pageID = nodeTag.ID;

        // On a match the control takes focus, selects the node, stores the requested anchor name
        // for later navigation and, if asked, shows the locus effect.
        if (information.PageID == pageID)
        {
          Focus();

          SelectedNode = node;

          NeedNavigateToAnchorName = information.AnchorName;

          if (information.ShowLocusEffect)
          {
            doShowLocusEffect(node);
          }

          return true;
        }

        if ((node.Nodes.Count > 0) && (selectPageByIDHelper(information, node.Nodes[0])))
        {
          return true;
        }

        // Moves to the next sibling; the recursive call above already covered this node's
        // children.
        node = node.NextNode;
      }

      return false;
    }

    /// <summary>
    /// Shows the locus effect at the centre of the node's row on screen. Example: row bounds at
    /// Left 10, Width 200, Top 40, Height 18 give the client point (110, 49), which is then
    /// converted to screen coordinates.
    /// </summary>
    private void doShowLocusEffect(TreeListNode treeNode)
    {
      // The row's bounds come from the tree's view info, which needs the node to be shown as a
      // row.
      Rectangle bounds = ((GraphicsInfoArgs) ViewInfo.RowsInfo[treeNode]).Bounds;

      Point point = new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);

      point = treeNode.TreeList.PointToScreen(point);

      LocusEffectsHelper.ShowLocusEffect(FindForm(), point, LocusEffectsHelper.TreeListLocusEffect);
    }

    /// <summary>
    /// Traversal callback used by GetNodeByItem. A match stops the whole traversal; a non-match
    /// asks to skip that node's children. Any other kind of tag stops the traversal at once.
    /// </summary>
    public void TraverseNode(ExtendedTreeTraverseInfo traverseInfo)
    {
      if (traverseInfo.Tag is RecurseFindInfo)
      {
        var recurseInfo = traverseInfo.Tag as RecurseFindInfo;

        NodeTagWrapper tag = (traverseInfo.Node.Tag == null)
                               ? null
                               : (traverseInfo.Node.Tag as NodeTagWrapper);

        // Nodes without a NodeTagWrapper count as ID 0.
        int pageId = tag == null ? 0 : tag.ID;

        if (recurseInfo.PageID == pageId)
        {
          recurseInfo.FoundItem = traverseInfo.Node;
          traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.IgnoreAllFutureNodes;
        }
        else
        {
          traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.IgnoreChildNodes;
        }
      }
      else
      {
        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.IgnoreAllFutureNodes;
      }
    }    

    /// <summary>
    /// Moves a node one place up or down among its siblings, renumbers all siblings 0 to n-1 in
    /// tree order, and stores only the changed positions. Nothing happens when the node has no
    /// siblings.
    /// </summary>
    public void DoMovePage(TreeListNode treeNode, MoveDirection direction)
    {
      if (treeNode == null)
      {
        throw new ArgumentNullException("treeNode", "The tree node to move is NULL but must be non-NULL.");
      }

      // Top-level nodes take their siblings from the tree's own node collection.
      TreeListNodes nodes = treeNode.ParentNode == null ? treeNode.TreeList.Nodes : treeNode.ParentNode.Nodes;

      if (nodes.Count > 1)
      {
        int pageID = (treeNode.Tag as NodeTagWrapper).ID;

        WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(pageID);

        // The edit access check is done for the moved page; its result is disposed in the finally
        // block.
        var entryTicket = MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, page);

        try
        {
          switch (direction)
          {
            case MoveDirection.Up:
              MoveItemUpByOne(treeNode);
              break;

            case MoveDirection.Down:
              MoveItemDownByOne(treeNode);
              break;

            default:
              throw new ArgumentOutOfRangeException("direction");
          }

          // Save the new order back to the pages.
          var pagesByNewOrder = new System.Collections.Generic.List<WebPage>();
          var changedPageIDs = new System.Collections.Generic.List<int> {pageID};
          int index = 0;

          // Example: siblings A(0), B(1), C(2) with C moved up give the order A, C, B. A keeps 0,
          // C gets 1 and B gets 2, so the page list is [C, B] and the changed IDs are [C, C, B],
          // because the moved page's ID was added first.
          foreach (TreeListNode listNode in nodes)
          {
            WebPage p = MainHost.Current.WebProject.PageManager.GetPageByID((listNode.Tag as NodeTagWrapper).ID);

            // Only pages whose stored position differs are changed and queued for saving.
            if (p.OrderPosition != index)
            {
              p.OrderPosition = index;
              pagesByNewOrder.Add(p);

              changedPageIDs.Add(p.ID);
            }

            index++;
          }

          // Save the parent and/or children.
          index = 0;

          // Each changed position is stored asynchronously on the thread pool. Only the last store
          // gets a callback, so the page is generated once, after that store.
          foreach (WebPage treeListNode in pagesByNewOrder)
          {
            if (index == pagesByNewOrder.Count - 1)
            {
              treeListNode.StoreOrderPosition(
                MainHost.Current.ThreadPoolManager,
                new ThreadQueuePostExecuteCallback(
                  delegate
                    {
                      // The callback comes from the thread pool, so it is marshalled to this
                      // control's UI thread before the GenerateCurrentPage command runs for the
                      // moved page.
                      FormHelper.SyncBeginInvoke(
                        this,
                        new MethodInvoker(
                          delegate
                            {
                              var commandArgs = new UICommandArgs();
                              commandArgs.Values["page"] = page;
                              UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage, commandArgs);
                            }));
                    }),
                AsynchronousMode.Asynchronous,
                OutputInformation.All);
            }
            else
            {
              // The other stores run without a callback. When no position changed at all, no store
              // is made and the page is not generated.
              treeListNode.StoreOrderPosition(MainHost.Current.ThreadPoolManager, null, AsynchronousMode.Asynchronous, OutputInformation.All);
            }

            index++;
          }

          ((MainForm) MainHost.Current.ApplicationContext.MainForm).PageUrlLookup.NotifyPageMoved(changedPageIDs.ToArray());

          ((ExtendedTreeListControl) treeNode.TreeList).SelectedNode = treeNode;
        }
        finally
        {
          // The access-check result is released whether the move succeeds or throws.
          if (entryTicket != null)
          {
            entryTicket.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// Saves the selected node's path in the project's dynamic user settings under a key built from
    /// this control's Name. Nothing is saved while selection changes are ignored or when there is
    /// no path.
    /// </summary>
    public void StoreCurrentPageSelection()
    {
      if (_ignoreSelectionChanges)
      {
        return;
      }

      string[] nodePath = CurrentSelectedNodePath;

      if (nodePath != null)
      {
        // Using Name in the key keeps the saved selections of several tree instances apart.
        PersistanceHelper.SerializeValue(MainHost.Current.WebProject.SettingsDynamicUser, Name + ".PageTreeUserControl.SelectedNodePath", nodePath);
      }
    }

    #endregion Methods

    #region Event Handlers

    private void CorePageTreeControlNew_BeforeExpand(object sender, BeforeExpandEventArgs e)
    {
      protectDoubleClickOnNode(e);
    }

    /// <summary>
    /// Double-click protection applies to collapsing only when the configuration says a double
    /// click opens properties; it always applies to expanding.
    /// </summary>
    private void CorePageTreeControlNew_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
    {
      if (MainHost.Current.RuntimeBaseConfiguration.DoubleClickOnPageTreeOpensProperties)
      {
        protectDoubleClickOnNode(e);
      }

      // Decides by node kind whether the node may collapse; Page nodes are left as they are.
      TreeSelectionMode rootNodeType = ((NodeTagWrapper) (e.Node.Tag)).NodeType;

      switch (rootNodeType)
      {
        case TreeSelectionMode.Root:
          switch (RootMode)
          {
            // The artificial root, which exists only in Normal mode, is kept open.
            case TreeRootMode.Normal:
              // The root shall never ever be collapsed (because it is a dummy node that has no dynamic content itself).
              e.CanCollapse = false;
              break;

            // A Root node in any other mode throws, because populateRoot creates Root nodes only
            // in Normal mode.
            default:
              throw new ArgumentOutOfRangeException(string.Format("RootNode: '{0}'.", RootMode));
          }
          break;

        case TreeSelectionMode.ProjectFolder:
          switch (RootMode)
          {
            case TreeRootMode.SimplifiedOneProjectFolder:
              // This is actually a page, so we can collapse.
              e.CanCollapse = true;
              break;

            case TreeRootMode.SimplifiedMultipleProjectFolders:
              // This is a project folder so we can collapse.
              e.CanCollapse = true;
              break;

            case TreeRootMode.Normal:
              // This is a project folder so we can collapse.
              e.CanCollapse = true;
              break;

            default:
              throw new ArgumentOutOfRangeException(string.Format("RootNode: '{0}'.", RootMode));
          }
          break;
      }
    }

    /// <summary>
    /// Gets or sets whether to use the delayed after select handling.
    /// </summary>
    /// <value><c>true</c> if the delayed handling should be used; otherwise, <c>false</c>.</value>
    public bool UseDelayedAfterSelect { get; set; }

    /// <summary>
    /// Exactly one of this method and OnAfterSelect runs handleAfterSelect, depending on
    /// UseDelayedAfterSelect.
    /// </summary>
    protected override void OnAfterSelectDelayed(EventArgs args)
    {
      if (UseDelayedAfterSelect)
      {
        handleAfterSelect();
      }

      base.OnAfterSelectDelayed(args);
    }

    /// <summary>
    /// Refreshes the selection cache, and outside simple mode also saves the selection and removes
    /// a stale external-URL node.
    /// </summary>
    private void handleAfterSelect()
    {
      // Updating selection info cache.
      CalculateSelectionInfo();

      if (!(IsSimpleMode))
      {
        // Store current selection.
        StoreCurrentPageSelection();

        // Remove any external URL nodes.
        checkRemoveExternalUrlNode();
      }
    }

    protected override void OnAfterSelect(EventArgs args)
    {
      if (!(UseDelayedAfterSelect))
      {
        handleAfterSelect();
      }

      base.OnAfterSelect(args);
    }

    /// <summary>
    /// A plain right click selects the row under the cursor, when the click lands on a row part,
    /// and then shows the menu a subscriber provides. Clicks with Shift, Ctrl or another modifier,
    /// and clicks while the tree is not in its regular state, are left to other handling.
    /// </summary>
    private void CorePageTreeControlNew_MouseUp(object sender, MouseEventArgs e)
    {
      var treeList = (TreeList)(sender);

      // Shift or control key shall be passed along for the main form handling.
      if ((e.Button == MouseButtons.Right) && ((int)(Control.ModifierKeys)) == 0 && treeList.State == TreeListState.Regular)
      {
        var screenPoint = treeList.PointToClient(Control.MousePosition);
        var hitInfo = treeList.CalcHitInfo(screenPoint);

        // Only hits on the row, its button, its images or a cell change the selection; clicks on
        // empty space still get the menu for the current selection.
        switch (hitInfo.HitInfoType)
        {
          case HitInfoType.Row:
          case HitInfoType.Button:
          case HitInfoType.StateImage:
          case HitInfoType.SelectImage:
          case HitInfoType.Cell:
            // Select the node if possible.            
            if (hitInfo.Node != null)
            {
              SelectedNode = hitInfo.Node;
            }
            break;
        }

        // Get popup menu to show if any.
        var popupMenuToShow = getContextPopupMenuToShow();

        // Show the context menu if we should.
        if (popupMenuToShow != null)
        {
          popupMenuToShow.ShowPopup(Control.MousePosition);
        }
      }
    }

    /// <summary>
    /// Subscribers put the menu to show into PopupMenu; leaving it null shows nothing.
    /// </summary>
    public class ContextPopupMenuShowEventArgs : EventArgs
    {
      public PopupMenu PopupMenu { get; set; }
    }

    /// <summary>
    /// Raised on every plain right click to ask for the context menu.
    /// </summary>
    public event EventHandler<ContextPopupMenuShowEventArgs> ContextPopupMenuShowNeedMenu;

    private PopupMenu getContextPopupMenuToShow()
    {
      // Copies the delegate to a local so that an unsubscribe between the check and the call
      // cannot leave it null.
      var showHandler = ContextPopupMenuShowNeedMenu;

      if (showHandler == null)
      {
        return null;
      }

      var showArgs = new ContextPopupMenuShowEventArgs();
      // All subscribers share one args object, so the last one to set PopupMenu wins.
      showHandler(this, showArgs);

      return showArgs.PopupMenu;
    }

    private void CorePageTreeControlNew_KeyDown(object sender, KeyEventArgs e)
    {
      TreeListNode focusedNode = FocusedNode;

      if (focusedNode == null)
      {
        return;
      }

      // Left collapses an expanded node and marks the key as handled; on a collapsed node it moves
      // focus to the parent and leaves the key unhandled.
      if (e.KeyData == Keys.Left)
      {
        if (focusedNode.Expanded)
        {
          focusedNode.Expanded = false;
          e.Handled = true;
        }
        else
        {
          TreeListNode parentNode = focusedNode.ParentNode;
          if (parentNode != null)
          {
            FocusedNode = parentNode;
          }
        }
      }
      else if (e.KeyData == Keys.Right)
      {
        // Right on an expanded node moves focus to its first child and leaves the key unhandled;
        // on a collapsed node it expands it and marks the key as handled, so default handling does
        // not move focus as well.
        if (focusedNode.Expanded)
        {
          // If the node is expanded, select the first child node:
          if (focusedNode.HasChildren)
          {
            FocusedNode = focusedNode.Nodes[0];
          }
        }
        else
        {
          // If the node isn't expanded, expand it and avoid calling the down arrow logic
          focusedNode.Expanded = true;
          e.Handled = true;
        }
      }
    }    

    /// <summary>
    /// Decides the drag effect when a drag enters: only TreeListNode data dragged onto a node can
    /// be accepted.
    /// </summary>
    protected override void OnDragEnter(DragEventArgs e)
    {
      base.OnDragEnter(e);

      if (e.Data.GetDataPresent(typeof(TreeListNode)))
      {
        var pt = PointToClient(new Point(e.X, e.Y));
        var hitInfo = CalcHitInfo(pt);
        Trace.WriteLine(string.Format("[D&D] - OnDragEnter - Hit type = '{0}' ({1})", hitInfo.HitInfoType, DateTime.Now.Ticks));

        var targetNode = hitInfo.Node;

        if (targetNode == null)
        {
          e.Effect = DragDropEffects.None;
          return;
        }
        var targetNodeTag = (NodeTagWrapper)(targetNode.Tag);

        var sourceNodes = SelectedNodes;

        // Every selected node must pass: a drop is refused as soon as the target lies under one of
        // the dragged nodes, or the target's tag refuses one of them. The effect that remains
        // comes from the last source node checked.
        foreach (TreeListNode sourceNode in sourceNodes)
        {
          if (ExtendedTreeListControl.IsChildNodeOf(targetNode, sourceNode))
          {
            e.Effect = DragDropEffects.None;
            return;
          }

          var sourceNodeTag = (NodeTagWrapper)(sourceNode.Tag);

          var dropOperationType = getDropOperationType();

          e.Effect = targetNodeTag.CanDropOntoMe(sourceNodeTag, dropOperationType);

          if (e.Effect == DragDropEffects.None)
          {
            return;
          }
        }
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }    

    /// <summary>
    /// Repeats the OnDragEnter checks for the node under the cursor at every move and logs each
    /// decision through Trace.
    /// </summary>
    protected override void OnDragOver(DragEventArgs e)
    {
      base.OnDragOver(e);

      // The drop type comes from the tree's current insert indicator (above, below or on the
      // node).
      var dropOperationType = getDropOperationType();

      if (e.Data.GetDataPresent(typeof(TreeListNode)))
      {
        var pt = PointToClient(new Point(e.X, e.Y));
        var hitInfo = CalcHitInfo(pt);

        var targetNode = hitInfo.Node;

        // We show D&D cursor to regardless any operation:
        // We give back immediate feedback without regarding opening any tree nodes etc. (because this blocks the D&D visual experience).

        if (targetNode == null)
        {
          Trace.WriteLine(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', node = NULL ({1})", dropOperationType, DateTime.Now.Ticks));

          e.Effect = DragDropEffects.None;

          return;
        }

        Trace.WriteLine(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', node = '{1}' ({2})", dropOperationType, targetNode.GetDisplayText(0), DateTime.Now.Ticks));

        var targetNodeTag = (NodeTagWrapper)(targetNode.Tag);

        var sourceNodes = SelectedNodes;

        // No nodes are expanded here, so the feedback stays quick while dragging.
        foreach (TreeListNode sourceNode in sourceNodes)
        {          
          if (ExtendedTreeListControl.IsChildNodeOf(targetNode, sourceNode))
          {
            e.Effect = DragDropEffects.None;

            return;
          }

          var sourceNodeTag = (NodeTagWrapper)(sourceNode.Tag);

          e.Effect = targetNodeTag.CanDropOntoMe(sourceNodeTag, dropOperationType);

          if (e.Effect == DragDropEffects.None)
          {
            return;
          }
        }
      }
      else
      {
        Trace.WriteLine(string.Format("[D&D] - OnDragOver - Drop operation type = '{0}', NO TREELISTNODE data ({1})", dropOperationType, DateTime.Now.Ticks));
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Performs the drop through the target node's tag. Only the first selected node is checked and
    /// passed on, even though several can be dragged.
    /// </summary>
    protected override void OnDragDrop(DragEventArgs e)
    {      
      if (e.Data.GetDataPresent(typeof(TreeListNode)))
      {
        var pt = PointToClient(new Point(e.X, e.Y));
        var hitInfo = CalcHitInfo(pt);

        var targetNode = hitInfo.Node;
        var targetNodeTag = (NodeTagWrapper)(targetNode.Tag);

        // We do support multi selection dragging.
        var sourceNodes = SelectedNodes;

        NodeTagWrapper sourceNodeTag = null;

        var dropOperationType = getDropOperationType();

        // sourceNodeTag stays null when nothing is selected, when the target lies under the
        // source, or when the target refuses it. HandleDropOntoMe is then still called, with null.
        if (sourceNodes.Count > 0)
        {
          var sourceNode = sourceNodes[0];

          // The targetNodeTag is taken from the target node
          var tempSourceNodeTag = (NodeTagWrapper)(sourceNode.Tag);

          // We do not support self child drops.
          if ((!(ExtendedTreeListControl.IsChildNodeOf(targetNode, sourceNode))) && (targetNodeTag.CanDropOntoMe(tempSourceNodeTag, dropOperationType) != DragDropEffects.None))
          {
            sourceNodeTag = tempSourceNodeTag;
          }
        }

        // Sorting and painting are suspended while the drop runs, with a wait cursor shown, and
        // resumed in the finally block even if the drop throws.
        using (new WaitCursor(WaitCursorOption.WhileInScope))
        {
          BeginSort();
          BeginUpdate();
          try
          {
            targetNodeTag.HandleDropOntoMe(sourceNodeTag, dropOperationType);

            if (sourceNodeTag != null)
            {
              // Applies the bold rule again because the moved node may now be at or away from the
              // top level.
              SetNodeBold(sourceNodeTag.ConnectedNode, (sourceNodeTag.ConnectedNode.ParentNode == null) && (RootMode == TreeRootMode.SimplifiedOneProjectFolder));
            }
          }
          finally
          {
            EndUpdate();
            EndSort();
          }
        }
      }
      // The effect is set to None when the handler finishes, whether or not anything was dropped.
      e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// Gives the backend parent for a node moved to the top level. In the single-folder mode that
    /// is the first project folder, wrapped for the tree; in the other modes there is no parent
    /// (null). Moves under a real node use the base lookup.
    /// </summary>
    protected override IExtendedTreeHierarchy GetParentHierarchyItem(TreeListNode newParentNode)
    {
      if (newParentNode == null)
      {
        if (RootMode == TreeRootMode.SimplifiedOneProjectFolder)
        {
          return new ExtendedTreeHierarchyWrapper(MainHost.Current.WebProject.PageManager.GetFirstProjectFolder(PageRetrieveActiveMode.None, PageRetrieveVisibilityMode.InvisibleCallOnly));
        }
        return null;
      }

      return base.GetParentHierarchyItem(newParentNode);
    }    

    /// <summary>
    /// Lets a backend hierarchy item be used where the tree needs an IExtendedTreeHierarchy; every
    /// member forwards to the wrapped item.
    /// </summary>
    private class ExtendedTreeHierarchyWrapper : IExtendedTreeHierarchy, NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy
    {
      #region ExtendedTreeHierarchyWrapper - Main

      private readonly NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy _hierarchy;

      public ExtendedTreeHierarchyWrapper(NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy hierarchy)
      {
        _hierarchy = hierarchy;
      }

      #endregion

      #region IExtendedTreeHierarchy Members

      /// <summary>
      /// The new parent is cast to IHierarchy, so it must implement both interfaces, as this
      /// wrapper does.
      /// </summary>
      void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent)
      {
        _hierarchy.SetAndStoreNewParent((NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy) parent);
      }

      #endregion

      #region IHierarchy Members


      int NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.HierarchyItemID
      {
        get { return _hierarchy.HierarchyItemID; }
      }

      string NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.HierarchyItemTypeName
      {
        get { return _hierarchy.HierarchyItemTypeName; }
      }

      NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.ParentHierarchyItem
      {
        get { return _hierarchy.ParentHierarchyItem; }
      }

      NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy[] NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.ChildHierarchyItems
      {
        get { return _hierarchy.ChildHierarchyItems; }
      }

      string NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.ParentHierarchyIDs
      {
        get { return _hierarchy.ParentHierarchyIDs; }
      }

      int NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.ParentHierarchyItemID
      {
        get { return _hierarchy.ParentHierarchyItemID; }
      }

      void NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.RecalculateParentHierarchyIDs()
      {
        _hierarchy.RecalculateParentHierarchyIDs();
      }

      void NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy.SetAndStoreNewParent(NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy parent)
      {
        _hierarchy.SetAndStoreNewParent(parent);
      }

      #endregion
    }

    /// <summary>
    /// Turns the tree's insert indicator into the drop type handed to the node tags; any other
    /// direction throws.
    /// </summary>
    private ExtendedTreeDropOperationType getDropOperationType()
    {
      var dragDirection = getDragInsertDirection();

      ExtendedTreeDropOperationType dropOperationType;

      switch (dragDirection)
      {
        case DragInsertDirection.Top:
          dropOperationType = ExtendedTreeDropOperationType.Top;
          break;

        case DragInsertDirection.Bottom:
          dropOperationType = ExtendedTreeDropOperationType.Bottom;
          break;

        case DragInsertDirection.OnNode:
          dropOperationType = ExtendedTreeDropOperationType.On;
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }

      return dropOperationType;
    }

    /// <summary>
    /// Reads the current insert direction of the drag from non-public DevExpress fields through
    /// reflection: first the handler's "fStateData", then its drag info's "dragInsertDirection".
    /// </summary>
    private DragInsertDirection getDragInsertDirection()
    {
      var treeListHandlerType = typeof(TreeListHandler);
      // If a field with this name does not exist, GetField returns null and the following GetValue
      // call throws a NullReferenceException.
      var asField = treeListHandlerType.GetField("fStateData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
      var value = asField.GetValue(Handler);
      var stateData = (StateData)(value);

      var dragInfoType = typeof(DragScrollInfo);
      // The same lookup, applied to the drag scroll info held by the state data.
      asField = dragInfoType.GetField("dragInsertDirection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
      value = asField.GetValue(stateData.DragInfo);
      return (DragInsertDirection)(value);
    }

    private void treeView_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
    {
    }

    #endregion Event Handlers
  }
}
