/*
 * Records what is selected in the page tree: the selection mode, the tree node, and a page ID or a
 * project folder given as an object or as an ID. Constructors either take a raw ID, read according
 * to the mode, or take a page or folder object, which must be non-empty. Page and ProjectFolder
 * are resolved on access through the current host's page manager. The folder is fetched once and
 * kept in _projectFolder, while Page is looked up again on every access.
 */
using System;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Data.Caching;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.UI.Main.PageSection
{
  public sealed class PageTreeSelectionInformation
  {
    private readonly TreeSelectionMode _mode;
    private WebProjectFolder _projectFolder;
    private readonly TreeNode _node;
    private readonly int _pageID;
    private readonly int _projectFolderID;

    public PageTreeSelectionInformation()
    {
    }

    public PageTreeSelectionInformation(TreeSelectionMode mode,
      TreeNode node)
    {
      _mode = mode;
      _node = node;
    }

    public PageTreeSelectionInformation(TreeSelectionMode mode, int id,
      TreeNode node)
    {
      _mode = mode;
      _node = node;

      // For example, mode Page with id 7 stores page ID 7, and mode ProjectFolder with id 7 stores
      // folder ID 7. None and Root ignore the id, and any other mode throws.
      switch (mode)
      {
        case TreeSelectionMode.Page:
        case TreeSelectionMode.ExternalLink:
          _pageID = id;
          break;

        case TreeSelectionMode.ProjectFolder:
          _projectFolderID = id;
          break;

        case TreeSelectionMode.None:
        case TreeSelectionMode.Root:
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    public PageTreeSelectionInformation(WebProjectFolder projectFolder,
      TreeNode node)
    {
      if (projectFolder == null || projectFolder.IsEmpty)
      {
        throw new Exception(
          "The project folder must be non-NULL and non-empty.");
      }

      _mode = TreeSelectionMode.ProjectFolder;
      _node = node;
      _projectFolder = projectFolder;
    }

    public PageTreeSelectionInformation(IWebPage page, TreeNode node)
    {
      if (page == null || page.IsEmpty)
      {
        throw new Exception("The page must be non-NULL and non-empty.");
      }

      // Only the ID is kept; the Page property fetches the page again each time.
      _pageID = page.ID;
      _mode = TreeSelectionMode.Page;
      _node = node;
    }

    public TreeSelectionMode SelectionMode
    {
      get { return _mode; }
    }

    public TreeNode Node
    {
      get { return _node; }
    }

    public int NodeSiblingCount
    {
      get
      {
        if (_node == null)
        {
          return 0;
        }
        // A top-level node has no parent, so its siblings are the tree view's root nodes.
        if (_node.Parent == null)
        {
          return _node.TreeView.Nodes.Count;
        }
        return _node.Parent.Nodes.Count;
      }
    }

    public WebProjectFolder ProjectFolder
    {
      get
      {
        if (SelectionMode != TreeSelectionMode.ProjectFolder)
        {
          throw new Exception(String.Format(
            "The selection mode must be set to 'ProjectFolder' when getting the page tree project folder but currently is '{0}'.",
            SelectionMode));
        }
        // Lazy load: a folder given only by ID, such as 5, is fetched on first access and cached,
        // so later reads skip the page manager.
        if (_projectFolder == null)
        {
          if (_projectFolderID == 0)
          {
            throw new Exception(
              "The projectFolderID must be non-zero when the projectFolder is NULL.");
          }

          _projectFolder =
            MainHost.Current.WebProject.PageManager.
              GetProjectFolderByID(_projectFolderID,
                DataCacheUsage.Default);
        }
        else if (_projectFolderID != 0 &&
          _projectFolderID != _projectFolder.ID)
        {
          // Once a folder is cached, any non-zero stored ID must match it.
          throw new Exception(
            String.Format(
              "The projectFolderID ({0}) must be the same as the projectFolder.ID ({1}) when both are specified.",
              _projectFolderID, _projectFolder.ID));
        }
        return _projectFolder;
      }
    }

    public WebPage Page
    {
      get
      {
        // The stored ID stays 0 for folder, root and none selections.
        return
          MainHost.Current.WebProject.PageManager.GetPageByID(_pageID,
            DataCacheUsage.Default);
      }
    }

    public WebPage PageOrProjectFolder
    {
      // ProjectFolder is reached only when Page gives null, and it then throws unless the mode is
      // ProjectFolder.
      get { return Page ?? (WebPage) ProjectFolder; }
    }
  }
}
