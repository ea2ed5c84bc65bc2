/*
 * Records what is selected in the page tree: the selection mode, the tree node, and the ID of the
 * selected page or project folder. Page looks up a WebPage on every access. ProjectFolder looks up
 * its folder once, caches it and checks it against the stored ID. NodeSiblingCount counts the
 * nodes on the selected node's level.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.LeftPageSection
{
    /// <summary>
    /// Describes the current selection in the page tree.
    /// </summary>
    public sealed class ExtendedPageTreeSelectionInformation
    {
        private readonly int _projectFolderID;
        private WebProjectFolder _projectFolder;

        /// <summary>
        /// Leaves PageID and the folder ID at 0. As a result, ProjectFolder throws for such an
        /// instance even in ProjectFolder mode, and Page looks up page ID 0.
        /// </summary>
        public ExtendedPageTreeSelectionInformation(
            TreeSelectionMode mode,
            TreeListNode node)
        {
            SelectionMode = mode;
            Node = node;
        }

        public ExtendedPageTreeSelectionInformation(
            TreeSelectionMode mode,
            int id,
            TreeListNode node)
        {
            SelectionMode = mode;
            Node = node;

            // The ID is stored according to the mode: pages and external links keep it as PageID,
            // project folders as the folder ID, and None ignores it. Any other mode value throws
            // ArgumentOutOfRangeException.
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
                    break;

                default:
                    throw new ArgumentOutOfRangeException ();
            }
        }

        public TreeSelectionMode SelectionMode { get; }
        private TreeListNode Node { get; }

        /// <summary>
        /// Counts the selected node together with its siblings: the parent's children, or the
        /// tree's top-level nodes for a node without a parent. The result is 0 when there is no
        /// node, or when a node without a parent belongs to no tree. Example: a node with two
        /// siblings gives 3.
        /// </summary>
        public int NodeSiblingCount
        {
            get
            {
                if (Node == null)
                {
                    return 0;
                }

                if (Node.ParentNode == null)
                {
                    return Node.TreeList == null ? 0 : Node.TreeList.Nodes.Count;
                }

                return Node.ParentNode.Nodes.Count;
            }
        }

        public WebProjectFolder ProjectFolder
        {
            get
            {
                // Valid only in ProjectFolder mode; any other mode throws.
                if (SelectionMode != TreeSelectionMode.ProjectFolder)
                {
                    throw new ZpMainException(
                        string.Format (
                            "The selection mode must be set to 'ProjectFolder' when getting the page tree project folder but currently is „{0}“.",

                            SelectionMode
                        )
                    );
                }

                // Loads the folder on first access and throws if the stored folder ID is 0. If
                // GetProjectFolderByID returns null, the field stays null and the next access
                // looks the folder up again. Once the folder is cached, its ID must match the
                // stored ID, or the getter throws.
                if (_projectFolder == null)
                {
                    if (_projectFolderID == 0)
                    {
                        throw new ZpMainException("The projectFolderID must be non-zero when the projectFolder is NULL.");
                    }

                    _projectFolder = MainHost.Instance.Project.PageManager.GetProjectFolderByID (_projectFolderID);
                }
                else
                {
                    if (_projectFolderID != _projectFolder.ID)
                    {
                        throw new ZpMainException(
                            string.Format (
                                "The projectFolderID ({0}) must be the same as the projectFolder.ID ({1}) when both are specified.",

                                _projectFolderID,
                                _projectFolder.ID));
                    }
                }

                return _projectFolder;
            }
        }

        /// <summary>
        /// Looked up anew on every access. In ProjectFolder and None mode, PageID is 0.
        /// </summary>
        public WebPage Page => MainHost.Instance.Project.PageManager.GetPageByID (PageID);
        public int PageID { get; }
    }
}
