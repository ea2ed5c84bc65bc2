/*
 * Describes what is selected in the page tree as a selection mode, a Windows Forms tree node and
 * either a page ID, a project folder ID or a project folder object. Pages are looked up again on
 * every access. A project folder is loaded lazily from its ID and then cached. PageOrProjectFolder
 * combines both lookups.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using System.Windows.Forms;
using EltaTor.Logging;
using EltaTor.WinForms.Core.Transfer.Other;

namespace NorvoFen.Main.Main.PageSection
{
	public sealed class PageTreeSelectionInformation
	{
		readonly TreeSelectionMode _mode;
		readonly TreeNode _node;
		readonly int _pageID;
		readonly int _projectFolderID;
		/// <summary>
		/// Not readonly because the ProjectFolder getter fills it in from the ID on first access.
		/// </summary>
		WebProjectFolder _projectFolder;


		/// <summary>
		/// Leaves the mode at its default value, the node at null and both IDs at 0.
		/// </summary>
		public PageTreeSelectionInformation()
		{
		}

		public PageTreeSelectionInformation(
			TreeSelectionMode mode,
			TreeNode node)
		{
			_mode = mode;
			_node = node;
		}

		public PageTreeSelectionInformation(
			TreeSelectionMode mode,
			int id,
			TreeNode node)
		{
			_mode = mode;
			_node = node;

			// Page and ExternalLink both store the ID as a page ID. None and Root keep no ID, and
			// any other mode value throws.
			switch(mode)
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

		/// <summary>
		/// Sets the folder object directly and leaves the folder ID at 0, which skips the ID
		/// consistency check in ProjectFolder.
		/// </summary>
		public PageTreeSelectionInformation(
			WebProjectFolder projectFolder,
			TreeNode node)
		{
			if(projectFolder == null || projectFolder.IsEmpty)
				throw new Exception("The project folder must be non-NULL and non-empty.");

			_mode = TreeSelectionMode.ProjectFolder;
			_node = node;
			_projectFolder = projectFolder;
		}

		/// <summary>
		/// Keeps only the page's ID, so Page looks the page up again rather than holding this
		/// instance.
		/// </summary>
		public PageTreeSelectionInformation(
			IWebPage page,
			TreeNode node)
		{
			if(page == null || page.IsEmpty)
				throw new Exception("The page must be non-NULL and non-empty.");

			_pageID = page.ID;
			_mode = TreeSelectionMode.Page;
			_node = node;
		}

		public TreeSelectionMode SelectionMode
		{
			get
			{
				return _mode;
			}
		}

		public TreeNode Node
		{
			get
			{
				return _node;
			}
		}

		/// <summary>
		/// Counts the node itself along with its siblings. A child whose parent has 3 nodes gives
		/// 3, and a null node gives 0.
		/// </summary>
		public int NodeSiblingCount
		{
			get
			{
				if(_node == null)
				{
					return 0;
				}

				// A top-level node has no parent, so the tree view's root node collection is
				// counted instead.
				if(_node.Parent == null)
				{
					return _node.TreeView.Nodes.Count;
				}
				else
				{
					return _node.Parent.Nodes.Count;
				}
			}
		}

		/// <summary>
		/// Throws unless the mode is ProjectFolder. It then either loads the folder from the stored
		/// ID and caches it, or, when both object and ID are set, requires them to match.
		/// </summary>
		public WebProjectFolder ProjectFolder
		{
			get
			{
				if(SelectionMode != TreeSelectionMode.ProjectFolder)
				{
					throw new Exception(string.Format(
						"The selection mode must be set to 'ProjectFolder' when getting the page tree project folder but currently is '{0}'.",
						SelectionMode));
				}

				// A folder object given directly takes precedence; the ID is used only when no
				// object is present.
				if(_projectFolder == null)
				{
					if(_projectFolderID == 0)
					{
						throw new Exception("The projectFolderID must be non-zero when the projectFolder is NULL.");
					}

					_projectFolder = MainHost.Instance.WebProject.PageManager.GetProjectFolderByID(_projectFolderID);
				}
				else if( _projectFolderID != 0 )
				{
					// For example, ID 5 with a cached folder whose ID is 5 passes, while ID 5 with
					// folder ID 7 throws.
					if(_projectFolderID != _projectFolder.ID)
					{
						throw new Exception(string.Format(
							"The projectFolderID ({0}) must be the same as the projectFolder.ID ({1}) when both are specified.",
							_projectFolderID,
							_projectFolder.ID));
					}
				}

				return _projectFolder;
			}
		}

		/// <summary>
		/// Looks the page up by ID on every access and caches nothing. For folder, None and Root
		/// selections the ID is usually 0.
		/// </summary>
		public WebPage Page
		{
			get
			{
				return MainHost.Instance.WebProject.PageManager.GetPageByID(_pageID);
			}
		}

		/// <summary>
		/// Tries the page lookup first and falls back to the project folder. The assignment
		/// compiles because WebProjectFolder can be stored in a WebPage variable.
		/// </summary>
		public WebPage PageOrProjectFolder
		{
			get
			{
				var page = Page;
				if(page == null)
				{
					// Reached whenever the page lookup returns null. This throws unless the
					// selection mode is ProjectFolder.
					page = ProjectFolder;
				}
				return page;
			}
		}
	}
}
