/*
 * Records what is selected in the page tree: a selection mode, the tree node, and a page ID or a
 * project folder ID and object. The constructors set these values. A folder object can be passed
 * in directly, or it is fetched by ID and cached the first time ProjectFolder is read. Page
 * fetches by ID on every read. PageOrProjectFolder prefers the page and falls back to the folder.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Zeta.EnterpriseLibrary.Data.Caching;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.UI.Main.PageSection
{
	public sealed class ExtendedPageTreeSelectionInformation
	{
		private readonly TreeSelectionMode _mode;
		/// <summary>
		/// This is the only mutable field; ProjectFolder fills it on its first read when it was not
		/// passed in.
		/// </summary>
		private WebProjectFolder _projectFolder;
		private readonly TreeListNode _node;
		private readonly int _pageID;
		private readonly int _projectFolderID;

		public ExtendedPageTreeSelectionInformation()
		{
		}

		public ExtendedPageTreeSelectionInformation(TreeSelectionMode mode, TreeListNode node)
		{
			_mode = mode;
			_node = node;
		}

		public ExtendedPageTreeSelectionInformation(TreeSelectionMode mode, int id, TreeListNode node)
		{
			_mode = mode;
			_node = node;
			
			// External links keep their ID in _pageID like pages. None and Root leave both IDs at
			// zero, and any other enum value throws.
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
					// None-Value und Root-Value ignorieren
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public ExtendedPageTreeSelectionInformation(WebProjectFolder projectFolder, TreeListNode node)
		{
			if (projectFolder == null || projectFolder.IsEmpty)
			{
				throw new Exception("The project folder must be non-NULL and non-empty.");
			}

			_mode = TreeSelectionMode.ProjectFolder;
			_node = node;
			
			_projectFolder = projectFolder;
			_projectFolderID = projectFolder.ID;
		}

		/// <summary>
		/// This constructor keeps only the page's ID and not the object, so Page queries it again.
		/// </summary>
		public ExtendedPageTreeSelectionInformation(IWebPage page, TreeListNode node)
        {
			if (page == null || EmptyHelper.IsNullOrEmpty(page))
			{
				throw new Exception("The page must be non-NULL and non-empty.");
			}

			_pageID = page.ID;

			_mode = TreeSelectionMode.Page;
			_node = node;
        }

		public TreeSelectionMode SelectionMode
		{
			get { return _mode; }
		}

		public TreeListNode Node
		{
			get { return _node; }
		}

		/// <summary>
		/// Counts the node together with its siblings: its parent's children, or the tree list's
		/// root nodes when it has no parent. The count is 0 when there is no node or no tree list.
		/// </summary>
		public int NodeSiblingCount
		{
			get
			{
				if (_node == null)
				{
					return 0;
				}
				if (_node.ParentNode == null)
				{
					if (_node.TreeList != null)
					{
						return _node.TreeList.Nodes.Count;
					}
					return 0;
				}
				return _node.ParentNode.Nodes.Count;
			}
		}

		public WebProjectFolder ProjectFolder
		{
			get
			{
				if (SelectionMode != TreeSelectionMode.ProjectFolder)
				{
					throw new Exception(string.Format("The selection mode must be set to 'ProjectFolder' when getting the page tree project folder but currently is '{0}'.", SelectionMode));
				}

				if (_projectFolder == null)
				{
					// A zero ID means none was given. For example, the (mode, node) constructor in
					// ProjectFolder mode leaves both the ID and the object unset, so this throws.
					if (_projectFolderID == 0)
					{
						throw new Exception("The projectFolderID must be non-zero when the projectFolder is NULL.");
					}
					_projectFolder = MainHost.Current.WebProject.PageManager.GetProjectFolderByID(_projectFolderID, DataCacheUsage.NoCache);
				}
				else
				{
					// When both the folder object and its ID are held, they must agree.
					if (_projectFolderID != _projectFolder.ID)
					{
						throw new Exception(string.Format("The projectFolderID ({0}) must be the same as the projectFolder.ID ({1}) when both are specified.", _projectFolderID, _projectFolder.ID));
					}
				}

				return _projectFolder;
			}
		}

		public WebPage Page
		{
			// Not cached: each read queries the page manager with NoCache, using _pageID, which is
			// 0 outside Page and ExternalLink selections.
			get { return MainHost.Current.WebProject.PageManager.GetPageByID(_pageID, DataCacheUsage.NoCache); }
		}

		public WebPage PageOrProjectFolder
		{
			// If Page is null, this falls back to ProjectFolder, which throws unless the mode is
			// ProjectFolder.
			get { return Page ?? (WebPage)ProjectFolder; }
		}
	}
}
