/*
 * Describes the current page tree selection: its kind, the selected node, and a page or project
 * folder ID depending on that kind. The page and folder objects are fetched from the current
 * project by ID only when asked for, and the folder is cached after its first lookup.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.PageSection
{
    #region ExtendedPageTreeSelectionInformation

    /// <summary>
    /// This class does NOT hold a reference to the tree handler because the node itself holds a reference back to the root node
    /// which in turn holds the reference to the tree-handler which holds a reference to this instance.
    /// This would lead into a .NET ghost allocation.
    /// </summary>
    public sealed class ExtendedPageTreeSelectionInformation
    {
        #region Fields
        
        readonly int _projectFolderID;
        WebProjectFolder _projectFolder;

        #endregion

        /// <summary>
        /// Leaves both IDs at zero, so Page resolves ID 0 and ProjectFolder throws even in
        /// ProjectFolder mode.
        /// </summary>
        public ExtendedPageTreeSelectionInformation(TreeSelectionMode mode, TreeListNode node)
        {
            SelectionMode = mode;
            Node = node;
        }

        public ExtendedPageTreeSelectionInformation(TreeSelectionMode mode, int id, TreeListNode node)
        {
            SelectionMode = mode;
            Node = node;

            // ExternalLink stores its ID in PageID just like Page; None and Root carry no ID, and
            // any other mode throws.
            switch (mode)
            {
                case TreeSelectionMode.Page:
                case TreeSelectionMode.ExternalLink:
                    PageID = id;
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

        public TreeSelectionMode SelectionMode { get; }

        private TreeListNode Node { get; }

        /// <summary>
        /// Counts the node together with its siblings: the children of its parent, or the tree's
        /// top-level nodes for a root-level node, or 0 when there is no node.
        /// </summary>
        public int NodeSiblingCount => Node?.ParentNode?.Nodes.Count ?? Node?.TreeList?.Nodes.Count ?? 0;

        /// <summary>
        /// Throws unless the mode is ProjectFolder; otherwise looks the folder up once by ID and on
        /// later calls checks that the cached folder still has that ID.
        /// </summary>
        public WebProjectFolder ProjectFolder
        {
            get
            {
                if (SelectionMode != TreeSelectionMode.ProjectFolder)
                {
                    throw new ZpMainException($"The selection mode must be set to 'ProjectFolder' when getting the page tree project folder but currently is '{SelectionMode}'.");
                }
                if (_projectFolder == null)
                {
                    if (_projectFolderID == 0)
                    {
                        throw new ZpMainException("The projectFolderID must be non-zero when the projectFolder is NULL.");
                    }
                    _projectFolder = MainHost.Instance.WebProject.PageManager.GetProjectFolderByID(_projectFolderID);
                }
                else if (_projectFolderID != _projectFolder.ID)
                {
                    throw new ZpMainException($"The projectFolderID ({_projectFolderID}) must be the same as the projectFolder.ID ({_projectFolder.ID}) when both are specified.");
                }
                return _projectFolder;
            }
        }

        /// <summary>
        /// Resolved on every access, so it reflects the project as it is at that moment.
        /// </summary>
        public WebPage Page => MainHost.Instance.WebProject.PageManager.GetPageByID(PageID);

        public int PageID { get; }
    }

    #endregion
}
