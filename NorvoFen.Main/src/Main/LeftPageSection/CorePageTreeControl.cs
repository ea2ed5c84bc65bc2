/*
 * Hosts the main window's page tree, a DevExpress tree list whose nodes carry NodeTagWrapper tags
 * that hold a node type and a page or project-folder ID. Fill clears the tree and rebuilds only
 * its top level from the project's page manager, choosing a root mode from the number of project
 * folders, and deeper levels are loaded when OnRefreshDynamicChildren runs for a node. SelectPage
 * walks the stored path to a page, loading each level before it searches for the node. Drag and
 * drop, MoveTo and DoMovePage store the new parent or order on the pages and notify the main
 * form's URL lookup. Selection changes recompute a cached selection info, persist the selected
 * path and drop a temporary external-link node, and IgnoreSelectionChanges holds this back during
 * bulk rebuilds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaAsync;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.RuntimeBusinessLogic.Hierarchy;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;

namespace NorvoFen.Main.Main.LeftPageSection
{
	/// <summary>
	/// Implements IExtendedTreeTraverser so that the Traverse calls made here come back into
	/// TraverseNode for each visited node, and RecurseFindInfo is the only tag that turns that
	/// traversal into a search.
	/// </summary>
	public class CorePageTreeControl : MyMainFormTreeList, IExtendedTreeTraverser
	{
		/// <summary>
		/// Carries the popup menu chosen by a ContextPopupMenuShowNeedMenu handler; it starts as
		/// null, and a null menu means nothing is shown.
		/// </summary>
		public class ContextPopupMenuShowEventArgs : EventArgs
		{
			public PopupMenu PopupMenu { get; set; }
		}

		// Private members

		private ExtendedPageTreeSelectionInformation _cacheForSelectionInfo;
		/// <summary>
		/// Temporary root node shown while an external URL is displayed; checkAddExternalUrlNode
		/// creates it on demand and checkRemoveExternalUrlNode removes it once another node is
		/// selected.
		/// </summary>
		private TreeListNode _externalUrlNode;

		/// <summary>
		/// Header control whose Text populateRoot sets to the project title; it is kept so Refill
		/// can rebuild without a caller, which means Fill must have run before Refill.
		/// </summary>
		private Control _myWebsiteHeaderBoxPanel;

		private void dragAndDropCtor()
		{
			// Advanced mode reports before, after and as-child insert positions, which
			// getDropOperationType maps to the tree's drop operation types.
			OptionsDragAndDrop.DropNodesMode = DropNodesMode.Advanced;
		}

		/// <summary>
		/// If true (default) then dragging is possible for the tree list.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowDragAndDrop
		{
			// Dragging counts as allowed for any drag mode other than None, and setting true
			// always selects single-node dragging.
			get { return this.OptionsDragAndDrop.DragNodesMode != DragNodesMode.None; }
			set { this.OptionsDragAndDrop.DragNodesMode = value ? DragNodesMode.Single : DragNodesMode.None; }
		}

		/// <summary>
		/// Sets the first drop effect: only TreeListNode data is accepted, and each selected node
		/// is checked against the hovered node's CanDropOntoMe, with the loop ending at the first
		/// refusal so one refused node blocks the whole drag.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs e)
		{
			// The DevExpress drag arguments are read before the base handler runs so the insert
			// position relative to the hovered row is available.
			var dxDragEventArgs = this.GetDXDragEventArgs(e);
			base.OnDragEnter(e);
			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				var mousePosition = PointToClient(new Point(e.X, e.Y));
				var hitInfo = this.CalcHitInfo(mousePosition);
				LogCentral.Current.Info($"[D&D] - OnDragEnter - Hit type = „{hitInfo.HitInfoType}“ ({DateTime.Now.Ticks})");

				var node = hitInfo.Node;
				// Over empty space the hit node is null, so the tag is null and the effect below
				// falls back to DragDropEffects.None.
				var nodeTag = (node?.Tag as NodeTagWrapper);

				var selectedNodes = this.SelectedNodes;
				foreach (TreeListNode selectedNode in selectedNodes)
				{
					// When IsChildNodeOf reports a relation between the hovered node and a dragged
					// node, the drop is refused and the loop ends.
					if (IsChildNodeOf(node, selectedNode))
					{
						e.Effect = DragDropEffects.None;
						LogCentral.Current.Info($"[D&D] - OnDragEnter - Setting e.Effect to „{e.Effect}“ ({DateTime.Now.Ticks})");
						break;
					}

					var draggedTag = (NodeTagWrapper) selectedNode.Tag;
					var dropOpType = getDropOperationType(dxDragEventArgs.DragInsertPosition);
					// With several selected nodes the effect from the last node checked is kept,
					// unless a refusal ends the loop earlier.
					e.Effect = nodeTag?.CanDropOntoMe(draggedTag, dropOpType) ?? DragDropEffects.None;
					LogCentral.Current.Info($"[D&D] - OnDragEnter - Setting e.Effect to „{e.Effect}“ ({DateTime.Now.Ticks})");

					if (e.Effect == DragDropEffects.None)
					{
						break;
					}
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
				LogCentral.Current.Info($"[D&D] - OnDragEnter - Setting e.Effect to „{e.Effect}“ ({DateTime.Now.Ticks})");
			}
		}

		/// <summary>
		/// Repeats the drop check on every mouse move because the insert position, and with it the
		/// drop operation, changes as the pointer moves within and between rows.
		/// </summary>
		protected override void OnDragOver(DragEventArgs e)
		{
			var dxDragEventArgs = this.GetDXDragEventArgs(e);
			// With dragging switched off, for example while FillFromOther copies nodes, every drop
			// is refused before the base class sees the event.
			if (OptionsDragAndDrop.DragNodesMode == DragNodesMode.None)
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			base.OnDragOver(e);
			var dropOpType = getDropOperationType(dxDragEventArgs.DragInsertPosition);

			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				var mousePosition = PointToClient(new Point(e.X, e.Y));
				var node = this.CalcHitInfo(mousePosition).Node;
				if (node == null)
				{
					LogCentral.Current.Info($"[D&D] - OnDragOver - Drop operation type = „{dropOpType}“, node = NULL ({DateTime.Now.Ticks})");
					e.Effect = DragDropEffects.None;
					return;
				}

				LogCentral.Current.Info($"[D&D] - OnDragOver - Drop operation type = „{dropOpType}“, node = „{node.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");

				var selectedNodes = this.SelectedNodes;
				foreach (TreeListNode selectedNode in selectedNodes)
				{
					if (IsChildNodeOf(node, selectedNode))
					{
						e.Effect = DragDropEffects.None;
					}
					else
					{
						// Direct casts here require the hovered node and every selected node to
						// carry a NodeTagWrapper tag.
						var nodeTag = (NodeTagWrapper) node.Tag;
						var draggedNodeTag = (NodeTagWrapper) selectedNode.Tag;

						e.Effect = nodeTag.CanDropOntoMe(draggedNodeTag, dropOpType);
						if (e.Effect == DragDropEffects.None)
						{
							break;
						}
					}
				}
			}
			else
			{
				LogCentral.Current.Info($"[D&D] - OnDragOver - Drop operation type = „{dropOpType}“, NO TREELISTNODE data ({DateTime.Now.Ticks})");
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Performs the drop: only the first selected node is considered, and it is passed on only
		/// when IsChildNodeOf does not relate it to the target and the target's CanDropOntoMe
		/// accepts it; otherwise HandleDropOntoMe receives null.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				var dxDragEventArgs = this.GetDXDragEventArgs(e);
				var mousePosition = PointToClient(new Point(e.X, e.Y));
				var node = this.CalcHitInfo(mousePosition).Node;
				var nodeTag = (NodeTagWrapper) node.Tag;
				var selectedNodes = this.SelectedNodes;
				NodeTagWrapper draggedPageTag = null;

				var dropOpType = getDropOperationType(dxDragEventArgs.DragInsertPosition);

				if (selectedNodes.Count > 0)
				{
					var selectedNode = selectedNodes[0];
					var selTag = (NodeTagWrapper) selectedNode.Tag;
					if (!IsChildNodeOf(node, selectedNode))
					{
						if (nodeTag.CanDropOntoMe(selTag, dropOpType) != DragDropEffects.None)
						{
							draggedPageTag = selTag;
						}
					}
				}

				// Sorting and painting are suspended while the target node handles the drop, and
				// the finally block resumes them in reverse order even if the handler throws.
				using (new WaitCursor())
				{
					this.BeginSort();
					this.BeginUpdate();
					try
					{
						nodeTag.HandleDropOntoMe(draggedPageTag, dropOpType);
						if (draggedPageTag != null)
						{
							// The dragged node's icons are recomputed from the page reloaded by ID
							// so they reflect the page's state after the drop.
							var page = MainHost.Instance.Project.PageManager.GetPageByID(draggedPageTag.ID);
							draggedPageTag.ConnectedNode.ImageIndex = draggedPageTag.ConnectedNode.SelectImageIndex = TreeImageResourceHelper.GetImageIndex(page);
						}
					}
					finally
					{
						EndUpdate();
						EndSort();
					}
				}
			}
			// The effect is reset to None after every drop, also for data that is not a tree node.
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Maps DevExpress insert positions to drop types; None is treated like Before, so a drop
		/// with no defined position inserts ahead of the target, and any other value throws.
		/// </summary>
		private static ExtendedTreeDropOperationType getDropOperationType(DragInsertPosition direction)
		{
			Trace.TraceInformation($"[DRAGINSERTPOSITION] {direction}.");

			switch (direction)
			{
				case DragInsertPosition.None:
				case DragInsertPosition.Before:
					return ExtendedTreeDropOperationType.Before;
				case DragInsertPosition.After:
					return ExtendedTreeDropOperationType.After;
				case DragInsertPosition.AsChild:
					return ExtendedTreeDropOperationType.Within;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}


		// Initialization and disposing

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Drag-and-drop options, the image list and double-click behaviour are set only at run
		/// time, so in design mode only InitializeComponent runs.
		/// </summary>
		public CorePageTreeControl()
		{
			InitializeComponent();
			if (!DesignModeHelper.IsDesignMode)
			{
				dragAndDropCtor();

				SelectImageList = TreeImageResourceHelper.MainImageList;
				// Double-click no longer expands or collapses a node.
				OptionsBehavior.AllowExpandOnDblClick = false;
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			// Hit-testing uses the current cursor position converted to client coordinates; a
			// double-click on the row indent area returns before the base handler, so no
			// MouseDoubleClick is raised for it.
			var th = CalcHitInfo(PointToClient(Cursor.Position));
			if (th.HitInfoType == HitInfoType.RowIndent)
				return;

			base.OnMouseDoubleClick(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			// The same indent check as in OnMouseDoubleClick, applied to the plain DoubleClick
			// event.
			var th = CalcHitInfo(PointToClient(Cursor.Position));
			if (th.HitInfoType == HitInfoType.RowIndent)
				return;

			base.OnDoubleClick(e);
		}


		// Public members

		/// <summary>
		/// If true, then selection changes will be ignored.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IgnoreSelectionChanges { get; set; }

		/// <summary>
		/// If true, currently selected item is a web page.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsPageSelected
		{
			// Casts the selected node's tag directly, so this requires every node to carry a
			// NodeTagWrapper.
			get { return (SelectedNode != null && ((NodeTagWrapper)SelectedNode.Tag).NodeType == TreeSelectionMode.Page); }
		}

		/// <summary>
		/// If true, currently selected item is a web project folder.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsProjectFolderSelected
		{
			get { return (SelectedNode != null && ((NodeTagWrapper)SelectedNode.Tag).NodeType == TreeSelectionMode.ProjectFolder); }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebPage SelectedPage
		{
			// A page node loads its page by ID, a project-folder node returns the folder itself,
			// which is a WebPage, and any other node type, such as the external link, yields null.
			get
			{
				if (IsPageSelected)
				{
					return MainHost.Instance.Project.PageManager.GetPageByID(((NodeTagWrapper)SelectedNode.Tag).ID);
				}
				if (IsProjectFolderSelected)
				{
					return SelectedProjectFolder;
				}
				return null;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebProjectFolder SelectedProjectFolder
		{
			get
			{
				if (IsProjectFolderSelected)
				{
					return MainHost.Instance.Project.PageManager.GetProjectFolderByID(((NodeTagWrapper)SelectedNode.Tag).ID);
				}
				return null;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ExtendedPageTreeSelectionInformation SelectionInfo
		{
			// Computed from the current selection on first use and cached; handleAfterSelect
			// recalculates it on each handled selection change and SelectExternalUrl replaces it
			// directly.
			get
			{
				if (_cacheForSelectionInfo == null)
				{
					CalculateSelectionInfo();
				}
				return _cacheForSelectionInfo;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedPageID
		{
			// Returns 0 when nothing is selected or the tag is not a NodeTagWrapper, and
			// SelectPage treats 0 and negative IDs as having no target.
			get
			{
				TreeListNode selectedNode = SelectedNode;
				NodeTagWrapper w = (selectedNode?.Tag as NodeTagWrapper);
				if (w == null)
				{
					return 0;
				}

				return w.ID;
			}
		}

		/// <summary>
		/// Set by populateRoot: Simplified when there is exactly one project folder and its pages
		/// are the roots, otherwise one root per folder; SelectPage, GetParentHierarchyItem and
		/// collapse handling all branch on it.
		/// </summary>
		internal TreeRootMode RootMode { get; private set; }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSimpleMode { private get; set; }

		/// <summary>
		/// Chooses whether handleAfterSelect runs on the immediate AfterSelect or on the delayed
		/// variant; exactly one of the two overrides calls it for a given setting.
		/// </summary>
		public bool UseDelayedAfterSelect { get; set; }

		void IExtendedTreeTraverser.TraverseNode(ExtendedTreeTraverseInfo traverseInfo)
		{
			// With a RecurseFindInfo tag the traversal stops at the first node whose ID matches
			// and records it, otherwise it goes on into children; any other tag stops the
			// traversal at once.
			var f = traverseInfo.Tag as RecurseFindInfo;
			if (f != null)
			{
				var w = (NodeTagWrapper)traverseInfo.Node.Tag;
				// A node without a wrapper tag counts as ID 0, which never matches since
				// SelectPage only searches for positive IDs.
				int itemID = w?.ID ?? 0;

				if (f.PageID == itemID)
				{
					f.FoundItem = traverseInfo.Node;
					traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Stop;
				}
				else
				{
					traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.TraverseChilds;
				}
			}
			else
			{
				traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Stop;
			}
		}

		/// <summary>
		/// Search state passed through Traverse; FoundItem stays null when no node has the
		/// requested PageID.
		/// </summary>
		private sealed class RecurseFindInfo
		{
			public int PageID { get; set; }
			public TreeListNode FoundItem { get; set; }
		}

		/// <summary>
		/// Moves a page under a new parent node, possibly in another tree: parent, order position
		/// and project-folder ID are stored first and the tree is updated afterwards. A null target
		/// parent means the first project folder. Returns true only when the page exists and is not
		/// empty, and the URL lookup is refilled whenever the child check passes.
		/// </summary>
		public bool MoveTo(TreeListNode sourceNode, TreeListNode targetParentNode, TreeList targetTree)
		{
			if (sourceNode == null)
			{
				throw new ArgumentNullException("sourceNode");
			}

			var project = MainHost.Instance.Project;
			var page = project.PageManager.GetPageByID(((NodeTagWrapper)sourceNode.Tag).ID);

			var targetPage = targetParentNode == null ? project.PageManager.GetFirstProjectFolder(PageActiveMode.IncludeInactivePages, PageVisibleMode.IncludeInvisiblePages) : project.PageManager.GetPageByID(((NodeTagWrapper)targetParentNode.Tag).ID);
			var success = false;
			if (!IsChildNodeOf(targetParentNode, sourceNode))
			{
				if (page != null && !page.IsEmpty)
				{
					page.ParentPage = targetPage;
					// The page goes after its new siblings: if the largest child position under
					// the target is 4, the moved page gets 5.
					page.OrderPosition = project.PageManager.GetMaxChildPosition(targetPage) + 1;
					// The project-folder ID is the target itself when the target is a folder,
					// otherwise the target's own ProjectFolderID, and 0 with no target; moving
					// under a page whose ProjectFolderID is 5 gives 5.
					page.ProjectFolderID = (targetPage != null && targetPage.IsProjectFolder) ? targetPage.ID : (targetPage?.ProjectFolderID ?? 0);
					page.Store();

					// A true result from CheckRefreshDynamicChildren takes the branch that removes
					// the source node instead of moving it; the page was stored under its new
					// parent beforehand, so a child list reloaded from storage can already show it
					// there.
					var okM = !CheckRefreshDynamicChildren(targetParentNode);
					if (okM)
					{
						sourceNode.MoveNodeToNewParent(targetParentNode);
						sourceNode.ImageIndex =
							TreeImageResourceHelper.GetImageIndex(page);
						sourceNode.EnsureVisible();
						((ExtendedTreeListControl)targetTree).SelectedNode = sourceNode;
					}
					else
					{
						sourceNode.RemoveNode();

						targetParentNode.EnsureVisible();
						((ExtendedTreeListControl)targetTree).SelectedNode = targetParentNode;
						if (targetParentNode != null)
						{
							targetParentNode.Expanded = true;
						}
					}

					success = true;
				}

				((MainForm) MainHost.Instance.ApplicationContext.MainForm).PageUrlLookup.Refill();

			}

			return success;
		}

		public void Clear()
		{
			// Selection handling is suppressed while nodes are removed, and the flag is reset in
			// finally even if clearing throws.
			IgnoreSelectionChanges = true;
			try
			{
				Nodes.Clear();
			}
			finally
			{
				IgnoreSelectionChanges = false;
			}
		}

		public void Refill()
		{
			Fill(_myWebsiteHeaderBoxPanel);
		}

		/// <summary>
		/// Rebuilds the tree with selection handling suppressed, then selects a first page and
		/// calls OnAfterSelectDelayed once, so state that depends on the selection is worked out
		/// for the final selection only.
		/// </summary>
		public void Fill(Control myWebsiteHeaderBoxPanel)
		{
			_myWebsiteHeaderBoxPanel = myWebsiteHeaderBoxPanel;

			IgnoreSelectionChanges = true;
			try
			{
				Nodes.Clear();
				populateRoot();
			}
			finally
			{
				IgnoreSelectionChanges = false;
			}

			selectFirstPage();

			OnAfterSelectDelayed(EventArgs.Empty);
		}

		/// <summary>
		/// Looks at most two levels below the first root for a page node, where a null tag counts
		/// as a page. Example: folder, folder, page selects the page; folder, folder, folder falls
		/// back to the root; folder with a childless folder selects that folder.
		/// </summary>
		private void selectFirstPage()
		{
			if (Nodes.Count > 0)
			{
				var root = Nodes[0];

				var tag = (NodeTagWrapper) root.Tag;
				if (tag == null || tag.NodeType == TreeSelectionMode.Page)
				{
					// select the root node (aka a page node)
					SelectedNode = root;
				}
				else
				{
					if (root.Nodes.Count > 0)
					{
						var child = root.Nodes[0];
						var childTag = (NodeTagWrapper) child.Tag;
						if (childTag == null || childTag.NodeType == TreeSelectionMode.Page)
						{
							// select the child node (aka a page node)
							SelectedNode = child;
						}
						else
						{
							if (child.Nodes.Count > 0)
							{
								var child2 = child.Nodes[0];
								var child2Tag = (NodeTagWrapper) child2.Tag;

								if (child2Tag == null || child2Tag.NodeType == TreeSelectionMode.Page)
								{
									// select the child2 node (aka a page node)
									SelectedNode = child2;
								}
								else
								{
									SelectedNode = root;
								}
							}
							else
							{
								SelectedNode = child;
							}
						}
					}
					else
					{
						SelectedNode = root;
					}
				}
			}
		}

		/// <summary>
		/// When set, returns true for page IDs that must be left out; FillFromOther and
		/// OnRefreshDynamicChildren consult it.
		/// </summary>
		public event OmittableNodeInsertCheckerEvent OmittableNodeInsertChecker;

		/// <summary>
		/// Fills the tree from another page tree control.
		/// </summary>
		public void FillFromOther(CorePageTreeControl other, bool expandRootChilds)
		{
			// Dragging is turned off while nodes are copied, so OnDragOver refuses drops into the
			// tree being built, and the previous setting is restored at the end.
			var alloDnD = AllowDragAndDrop;

			AllowDragAndDrop = false;
			IgnoreSelectionChanges = true;
			try
			{
				Nodes.Clear();

				foreach (TreeListNode root in other.Nodes)
				{
					// A root is cloned unless the checker omits its ID; roots without a tag are
					// always cloned.
					if (OmittableNodeInsertChecker == null || root.Tag == null || !OmittableNodeInsertChecker(((NodeTagWrapper)root.Tag).ID))
					{
						var ourNode = TreeListNodeExtensionMethods.CloneInsertNode(other, root, this);
						if (OmittableNodeInsertChecker != null)
						{
							// The checker has only looked at the root so far, so the clone's
							// descendants are pruned recursively.
							doCheckFillFromOther(ourNode);
						}
					}
				}
				// Every root is expanded, and with expandRootChilds their direct children are
				// expanded too.
				foreach (TreeListNode node in Nodes)
				{
					node.Expanded = true;
					if (expandRootChilds)
					{
						foreach (TreeListNode childNode in node.Nodes)
						{
							childNode.Expanded = true;
						}
					}
				}
			}
			finally
			{
				IgnoreSelectionChanges = false;
			}

			AllowDragAndDrop = alloDnD;
		}

		/// <summary>
		/// Returns true when this node itself must be omitted; otherwise it checks each child
		/// recursively and removes those returning true. The children are collected into a list
		/// first so the collection is not changed while it is enumerated, and children of an
		/// omitted child are never visited.
		/// </summary>
		private bool doCheckFillFromOther(TreeListNode node)
		{
			var hasPage = node.Tag != null;
			if (hasPage)
			{
				if (OmittableNodeInsertChecker != null && OmittableNodeInsertChecker(((NodeTagWrapper)node.Tag).ID))
				{
					return true;
				}
			}

			var removedBecauseInvalid = node.Nodes.Where(doCheckFillFromOther).ToList();
			foreach (var child in removedBecauseInvalid)
			{
				child.RemoveNode();
			}

			return false;
		}

		public void SelectExternalUrl(string url)
		{
			// URLs starting with about:blank, javascript: or devtools: leave the tree unchanged;
			// any other URL shows and selects the shared external node.
			if (! url.StartsWith("about:blank") && !url.StartsWith("javascript:") && !url.StartsWith("devtools:"))
			{
				checkAddExternalUrlNode();

				SelectedNode = _externalUrlNode;
				_externalUrlNode.EnsureVisible();

				// The cache is set after SelectedNode so it replaces whatever selection info the
				// after-select handling calculated for the external node.
				_cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(TreeSelectionMode.ExternalLink, _externalUrlNode);
			}
		}

		// Private methods

		private void checkAddExternalUrlNode()
		{
			if (null == _externalUrlNode)
			{
                // The node is created at root level with a fixed ID, and ConnectedNode is set
                // afterwards because the node does not exist yet while its tag is being built.
                _externalUrlNode = this.CreateNewNode(null, "Externe Seite", TreeImageResourceHelper.IndexOfKey(TreeImageResourceHelper.MainImageList, "page-url"),
                    new NodeTagWrapper { NodeType = TreeSelectionMode.ExternalLink , ID = 99999999 });
                ((NodeTagWrapper)_externalUrlNode.Tag).ConnectedNode = _externalUrlNode;
            }
		}

		private void checkRemoveExternalUrlNode()
		{
			// Acts only on a live control outside bulk rebuilds, and only when the external node
			// is no longer the selection, so the node stays while the user remains on the external
			// page.
			if (! IsDisposed && IsHandleCreated && ! IgnoreSelectionChanges)
			{
				if (_externalUrlNode != null && _externalUrlNode != SelectedNode)
				{
					Application.DoEvents();
					Application.DoEvents();
					Application.DoEvents();

					_externalUrlNode.RemoveNode();
					_externalUrlNode = null;
				}
			}
		}

		public void ForceSelectionChangedCurrentSelection()
		{
		}

		/// <summary>
		/// Selects a page by ID, returning false for IDs of 0 or less, for the current selection
		/// and for an unloaded project. Each level of the page's path is found under the previous
		/// one and its children loaded, so the target node exists before selectPageByIDHelper
		/// searches from the deepest node found; the external node is checked for removal on every
		/// exit.
		/// </summary>
		public bool SelectPage(PageSelectInformation information)
		{
			if (information.PageID <= 0 || information.PageID == SelectedPageID)
			{
				checkRemoveExternalUrlNode();

				return false;
			}

			if (!MainHost.Instance.Project.IsLoaded)
			{
				return false;
			}

			try
			{
				var pages = MainHost.Instance.Project.PageManager.GetPathToRootPagesIgnoreProjectFolders(information.PageID);
				if (pages != null)
				{
					TreeListNode lastParentNode = null;
					// In Simplified mode the first path entry is skipped, matching a tree whose
					// roots are the pages below the single project folder.
					var startIndex = RootMode == TreeRootMode.Simplified ? 1 : 0;
					for (var i = startIndex; i < pages.Count; i++)
					{
						var page = pages[i];
						// A null hint, on the first level or after a level that was not found,
						// makes GetNodeByPage search the whole tree.
						var treeNode = GetNodeByPage(page, lastParentNode);
						CheckRefreshDynamicChildren(treeNode);
						lastParentNode = treeNode;
					}

					// If no path entry was processed, the search starts at the first root, which
					// requires at least one root node.
					if (lastParentNode == null)
						lastParentNode = Nodes[0];

					return selectPageByIDHelper(information, lastParentNode);
				}

				return false;
			}
			finally
			{
				IgnoreSelectionChanges = false;

				checkRemoveExternalUrlNode();
			}
		}

		public void UpdateChildPage(WebPage page)
		{
			// Searches from the selected node first, then the whole tree; pages without a node are
			// ignored.
			var node = GetNodeByPage(page, SelectedNode) ?? GetNodeByPage(page, null);
			if (node != null)
			{
				UpdateChildPage(node, page);
			}
		}

		public void UpdateChildPage(TreeListNode treeNode, WebPage page)
		{
			// Caption and icons are updated from the page first, and a node whose tag ID differs
			// from the page ID then raises ZpMainException.
			treeNode[0] = makePageName(page);
			treeNode.ImageIndex = treeNode.SelectImageIndex = TreeImageResourceHelper.GetImageIndex(page);

			if (((NodeTagWrapper)treeNode.Tag).ID != page.ID)
			{
				throw new ZpMainException(string.Format("The tree node page ID ({0}) must be the same as the page ID ({1}) to update.", ((NodeTagWrapper)treeNode.Tag).ID, page.ID));
			}
		}

		public TreeListNode InsertChildPage(TreeListNode parentTreeNode, IWebPage page)
		{
			// The tag's node type follows the page type, the tag is linked back to the new node,
			// and the URL lookup is told about the new page ID; adding a dummy child for loading
			// children is left to the caller.
			var newNode = this.CreateNewNode(parentTreeNode, makePageName(page), new NodeTagWrapper
			                                                                      {
			                                                                          NodeType = page.Type == PageType.ProjectFolder ? TreeSelectionMode.ProjectFolder : TreeSelectionMode.Page, ID = page.ID
			                                                                      });
			((NodeTagWrapper)newNode.Tag).ConnectedNode = newNode;
			newNode.ImageIndex = newNode.SelectImageIndex = TreeImageResourceHelper.GetImageIndex(page);
			((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageUrlLookup.NotifyNewPageAdded(page.ID);
			return newNode;
		}

		private static string makePageName(IWebPage page)
		{
			// Folders always show their name; pages use the global pageTree.nameFormat attribute
			// as a template and show the plain name when it is empty.
			if (page.Type == PageType.ProjectFolder)
			{
				return page.Name;
			}
			else
			{
				var nameProperty = page.WebProject.AttributeManager.GetGlobalAttribute("pageTree.nameFormat", "", true, true);
				if (String.IsNullOrEmpty(nameProperty))
				{
					return page.Name;
				}
				else
				{
					// The full page is loaded by ID so the placeholders can read its fields, and
					// the null-safe accessors give empty text when the page is not found.
					var fullPage = page.WebProject.PageManager.GetPageByID(page.ID);

					var result = nameProperty;
					// Example: the format "{ID} - {Title}" for page 12 titled Home yields "12 -
					// Home".
					result = checkReplacePageNamePlaceholder(result, "{Name}", delegate { return fullPage?.Name ?? String.Empty; });
					result = checkReplacePageNamePlaceholder(result, "{ID}", delegate { return fullPage?.ID.ToString(CultureInfo.InvariantCulture); });
					result = checkReplacePageNamePlaceholder(result, "{Title}", delegate { return fullPage?.Title ?? String.Empty; });
					result = checkReplacePageNamePlaceholder(result, "{NameOrTitle}", delegate { return fullPage?.TitleOrName ?? String.Empty; });
					result = checkReplacePageNamePlaceholder(result, "{FileName}", delegate { return fullPage?.FileName ?? String.Empty; });
					// The complete path joins the page's virtual folder path with its undecorated
					// output file name for the current layout.
					result = checkReplacePageNamePlaceholder(result, "{CompletePath}",
					    delegate
					    {
                            var layout = MainHost.Instance.Project.GetLayout(false);
					        var fileName = WebPageManager.GetUndecoratedPageOutputFileName(fullPage, layout, false);
					        var virtualPath = MainHost.Instance.Project.PageManager.GetVirtualPageFolderPath(fullPage?.ProjectFolder, fullPage?.RootFolderName  ?? String.Empty, fullPage?.FolderName ?? String.Empty);
					        return ZlpPathHelper.CombineVirtual(virtualPath, fileName);
					    });
					return result;
				}
			}
		}

		private delegate String GetPageValue();

		/// <summary>
		/// The value delegate runs only when the placeholder occurs, so the complete path is worked
		/// out only when the format uses it, and Replace changes every occurrence.
		/// </summary>
		private static string checkReplacePageNamePlaceholder(String result, String name, GetPageValue getPageValue)
		{
			if (result.Contains(name))
			{
				return result.Replace(name, getPageValue());
			}
			else
			{
				return result;
			}
		}

		public TreeListNode GetNodeByPage(WebPage page, TreeListNode hintParentNode = null)
		{
			// A null or empty page maps to the first root node, which requires a non-empty tree.
			if (page == null || page.IsEmpty)
			{
				return Nodes[0];
			}
			else
			{
				// The traversal covers the whole tree or starts from the hint node, and the result
				// is null when no node has the ID.
				var rfi = new RecurseFindInfo { PageID = page.ID };
				if (hintParentNode == null)
				{
					Traverse(this, rfi);
				}
				else
				{
					Traverse(hintParentNode, this, rfi);
				}

				return rfi.FoundItem;
			}
		}

		/// <summary>
		/// Removes only the tree node; the page itself is not changed here.
		/// </summary>
		public void RemoveSelectedNode()
		{
			TreeListNode nd = SelectedNode;
			if (null == nd)
			{
				return;
			}

			nd.RemoveNode();
		}

		private void CalculateSelectionInfo()
		{
			// No selection gives mode None with no node; otherwise the mode and ID come from the
			// node's tag, which must be a NodeTagWrapper.
			var treeNode = SelectedNode;
			if (null == treeNode)
			{
				_cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(TreeSelectionMode.None, null);
			}
			else
			{
				NodeTagWrapper wrap = (NodeTagWrapper)(treeNode.Tag);
                _cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(wrap.NodeType, wrap.ID, treeNode);
			}
		}

        /// <summary>
        /// Builds only the top level: one root per project folder, or the single folder's pages as
        /// roots. Every node whose item has children gets a dummy child from
        /// AddDynamicChildDummyNode, and OnRefreshDynamicChildren loads the real children later.
        /// </summary>
        private void populateRoot()
        {
            AllowDragAndDrop = true;
            var project = MainHost.Instance.Project;

            var allProjectFolders = project.PageManager.GetAllVisualPageInfoProjectFolders();
            // Example: one folder gives Simplified; zero or three folders give
            // SimplifiedMultipleProjectFolders, with no roots or three folder roots.
            RootMode = allProjectFolders.Count == 1 ? TreeRootMode.Simplified : TreeRootMode.SimplifiedMultipleProjectFolders;

            switch (RootMode)
            {
                case TreeRootMode.SimplifiedMultipleProjectFolders:
                    
                    _myWebsiteHeaderBoxPanel.Text = project.SettingsGeneral.Title;
                    foreach (var projectFolder in allProjectFolders)
                    {
                        var projectFolderNode = this.CreateNewNode(null, projectFolder.Name, TreeImageResourceHelper.IndexOfKey(TreeImageResourceHelper.MainImageList, "root"),
                            new NodeTagWrapper
                            {
                                NodeType = TreeSelectionMode.ProjectFolder,
                                ID = projectFolder.ID
                            });
                        ((NodeTagWrapper)projectFolderNode.Tag).ConnectedNode = projectFolderNode;

                        if (projectFolder.HasChildPages) AddDynamicChildDummyNode(projectFolderNode);
                    }
                    break;
                case TreeRootMode.Simplified:
                    _myWebsiteHeaderBoxPanel.Text = project.SettingsGeneral.Title;
                    if (allProjectFolders.Count > 0)
                    {
                        var projectFolder = allProjectFolders[0];
                        var pages = MainHost.Instance.Project.PageManager.GetVisualPageInfosByParentID(projectFolder.ID);

                        foreach (var page in pages)
                        {
                            var treeNode = this.CreateNewNode(null, makePageName(page), TreeImageResourceHelper.GetImageIndex(page),
                                new NodeTagWrapper
                                {
                                    NodeType = TreeSelectionMode.Page,
                                    ID = page.ID
                                });
                            ((NodeTagWrapper)treeNode.Tag).ConnectedNode = treeNode;

                            var w = page;
                            if (w!=null && w.HasChildPages)
                            {
                                AddDynamicChildDummyNode(treeNode);
                            }
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            //select first node and expand if possible
            if (Nodes.Count > 0)
            {
                var fn = Nodes[0];
                var tag = (NodeTagWrapper)fn.Tag;

                // The first root is expanded; a folder root passes the selection on to its first
                // child, which is expanded as well, while a page root or a childless folder is
                // selected itself.
                fn.Expanded = true;

                TreeListNode sn;
                if (tag.NodeType == TreeSelectionMode.ProjectFolder && fn.Nodes.Count > 0)
                {
                    var innerFn = fn.Nodes[0];
                    innerFn.Expanded = true;
                    sn = innerFn;
                }
                else
                {
                    sn = fn;
                }
                SelectedNode = sn;
            }

            OptionsView.ShowRoot = RootMode == TreeRootMode.Simplified
                                       ? true
                                       : RootMode == TreeRootMode.SimplifiedMultipleProjectFolders ? true : false;
        }



		private void protectDoubleClickOnNode(BeforeExpandEventArgs e)
		{
		}

		private void protectDoubleClickOnNode(BeforeCollapseEventArgs e)
		{
		}

		/// <summary>
		/// Returns 0 for a null node or a node whose tag is null.
		/// </summary>
		internal int GetPageIDForNode(TreeListNode node)
		{
			var wrap = (NodeTagWrapper)(node?.Tag);
			return wrap?.ID ?? 0;
		}

		/// <summary>
		/// Loads the children of args.Node after the base handling: its child pages are read by the
		/// node's tag ID and inserted unless the omit checker rejects them, and each one with
		/// children gets its own dummy child.
		/// </summary>
		protected override void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args)
		{
			base.OnRefreshDynamicChildren(args);

			var pages = MainHost.Instance.Project.PageManager.GetVisualPageInfosByParentID(((NodeTagWrapper)args.Node.Tag).ID);
			foreach (var page in pages)
			{
				if (OmittableNodeInsertChecker == null || (!OmittableNodeInsertChecker(page.ID)))
				{
					var newTreeNode = InsertChildPage(args.Node, page);
					var w = page;
					if (w != null && w.HasChildPages)
					{
						AddDynamicChildDummyNode(newTreeNode);
					}
				}
			}
		}

		/// <summary>
		/// Depth-first search along the sibling chain that starts at node: each node is compared,
		/// then its first child's chain is searched, then the next sibling follows. It stops at a
		/// null node or a node without a wrapper tag, and on a match focuses the control, selects
		/// the node and shows the locus effect when asked and visible.
		/// </summary>
		private bool selectPageByIDHelper(PageSelectInformation information, TreeListNode node)
		{
			while (true)
			{
				var tagObj = (node?.Tag as NodeTagWrapper);
				if (tagObj == null)
				{
					break;
				}

				int wrapID = tagObj.ID;
				if (information.PageID == wrapID)
				{
					Focus();
					SelectedNode = node;

					if (information.ShowLocusEffect && Visible)
					{
						DoShowLocusEffect(node);
					}

					return true;
				}
				else
				{
					if (node.Nodes.Count > 0)
					{
						if (selectPageByIDHelper(information, node.Nodes[0]))
							return true;
					}
					node = node.NextNode;
				}
			}
			return false;
		}

	    /// <summary>
	    /// Shows the locus effect at the centre of the node's row in screen coordinates. Example:
	    /// row bounds at 10,40 with width 200 and height 20 give client point 110,50, and the
	    /// node's row must have view info.
	    /// </summary>
	    public static void DoShowLocusEffect(TreeListNode treeNode)
	    {
	        var rect = treeNode.TreeList.ViewInfo.RowsInfo[treeNode].Bounds;
	        Point point = new Point(rect.Left + rect.Width/2, rect.Top + rect.Height/2);
	        point = treeNode.TreeList.PointToScreen(point);

	        LocusEffectsHelper.ShowLocusEffect(treeNode.TreeList.FindForm(), point, LocusEffectsHelper.TreeListLocusEffect);
	    }

	    /// <summary>
	    /// Moves a node one place among its siblings and stores the new order, only when there are
	    /// at least two siblings and within an edit access check for the page.
	    /// </summary>
	    public void DoMovePage(TreeListNode treeNode, MoveDirection direction)
		{
			if (treeNode == null)
			{
				throw new ArgumentNullException("treeNode", "The tree node to move is NULL but must be non-NULL.");
			}

			var nodesCollection = treeNode.ParentNode == null ? treeNode.TreeList.Nodes : treeNode.ParentNode.Nodes;
			if (nodesCollection.Count > 1)
			{
				// Do editing the page node.

				var pageID = ((NodeTagWrapper)treeNode.Tag).ID;
				var page = MainHost.Instance.Project.PageManager.GetPageByID(pageID);
				using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, page))
				{
					// Move the tree node.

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

					// Get all nodes in the new order.

					var updatedPages = new List<WebPage>();
					// Example: siblings A 0, B 1, C 2 and C moved up give A, C, B; A keeps 0, C
					// becomes 1 and B becomes 2, so C and B are stored and the moved list holds C
					// twice plus B.
					var moved = new List<int>() { pageID }; //because even if no updates are needed for the page, we need to call this.

					int pos = 0;
					foreach (TreeListNode n in nodesCollection)
					{
						var nWP = MainHost.Instance.Project.PageManager.GetPageByID(((NodeTagWrapper)n.Tag).ID);
						if (nWP != null && nWP.OrderPosition != pos)
						{
							nWP.OrderPosition = pos;
							updatedPages.Add(nWP);
							moved.Add(nWP.ID);
						}

						pos++;
					}

					// And render them in that order.

					pos = 0;
					// Pages are stored asynchronously in tree order, and only the last carries the
					// callback that runs the build command for the moved page on the UI thread;
					// with no updated pages nothing is stored and no build runs.
					foreach (var wp in updatedPages)
					{
						if (pos == updatedPages.Count - 1) // last one
						{
							wp.StoreOrderPosition(new OrderPositionStoreInformation
							{
								PostExecuteCallback = new ThreadQueuePostExecuteCallback(p => FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Async, () => UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("page", page)))),
								AsynchronousMode = AsynchronousMode.Async,
								StoreInformation = StoreInformation.All
							});
						}
						else
						{
							wp.StoreOrderPosition(new OrderPositionStoreInformation
							{
								AsynchronousMode = AsynchronousMode.Async,
								StoreInformation = StoreInformation.All
							});
						}

						pos++;
					}

					((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageUrlLookup.NotifyPageMoved(moved.ToArray());

				    
					// Reselect moved node.

					((ExtendedTreeListControl)treeNode.TreeList).SelectedNode = treeNode;
				}
			}
		}

		public void StoreCurrentPageSelection()
		{
			// Stores the current node path under a key prefixed with the control's Name, so each
			// tree keeps its own entry; nothing is stored during bulk changes or without a path.
			if (! IgnoreSelectionChanges)
			{
				var p = CurrentSelectedNodePath;
				if (p != null)
				{
					MainHost.Instance.Project.SettingsDynamicUser.SerializeValue(Name + ".PageTreeUserControl.SelectedNodePath", p);
				}
			}
		}


		// Events

		private void CorePageTreeControlNew_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			protectDoubleClickOnNode(e);
		}

		private void CorePageTreeControlNew_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
		{
			protectDoubleClickOnNode(e);

			// Once collapsing is allowed, project-folder nodes stay collapsible in both root modes
			// populateRoot sets, any other mode throws, and other node types keep the previous
			// answer.
			if (! e.CanCollapse)
				return;

			var st = ((NodeTagWrapper)e.Node.Tag).NodeType;
			e.CanCollapse = st == TreeSelectionMode.ProjectFolder
			                   ? RootMode == TreeRootMode.Simplified ||
			                     RootMode == TreeRootMode.SimplifiedMultipleProjectFolders
			                         ? true
			                         : throw new ArgumentOutOfRangeException(string.Format("RootMode: „{0}“.", RootMode))
			                   : e.CanCollapse;


		}

		protected override void OnAfterSelectDelayed(EventArgs args)
		{
			// handleAfterSelect runs here only in delayed mode; Fill calls this method right after
			// rebuilding so the final selection gets handled.
			if (UseDelayedAfterSelect)
			{
				handleAfterSelect();
			}
			base.OnAfterSelectDelayed(args);
		}

		private void handleAfterSelect()
		{
			// The selection cache is refreshed before the simple-mode check, so SelectionInfo
			// stays current in simple mode too; otherwise the path is stored and a
			// no-longer-selected external node is removed.
			CalculateSelectionInfo();
			if (IsSimpleMode)
			{
				return;
			}

			StoreCurrentPageSelection();

			checkRemoveExternalUrlNode();
		}

		protected override void OnAfterSelect(EventArgs args)
		{
			if (! UseDelayedAfterSelect)
			{
				handleAfterSelect();
			}
			base.OnAfterSelect(args);
		}

		private void CorePageTreeControlNew_MouseUp(object sender, MouseEventArgs e)
		{
			var myTreeList = (TreeList) sender;
			// A right click without modifier keys in the regular state first moves the selection
			// to the node under the pointer for button, cell, indent and image hits, then asks
			// subscribers for a menu; with no subscriber or no menu nothing is shown.
			if (e.Button == MouseButtons.Right && ModifierKeys == Keys.None && myTreeList.State == TreeListState.Regular)
			{
				var loc = myTreeList.PointToClient(MousePosition);
				var hitInfo = myTreeList.CalcHitInfo(loc);

				switch (hitInfo.HitInfoType)
				{
					case HitInfoType.Button:
					case HitInfoType.Cell:
					case HitInfoType.RowIndent:
					case HitInfoType.StateImage:
					case HitInfoType.SelectImage:
					{
						if (hitInfo.Node != null)
						{
							SelectedNode = hitInfo.Node;
						}
					}
					break;
				}

				var popupMenu = getContextPopupMenuToShow();
				if (popupMenu == null)
				{
					return;
				}

				popupMenu.ShowPopup(MousePosition);
			}
		}

		public event EventHandler<ContextPopupMenuShowEventArgs> ContextPopupMenuShowNeedMenu;

		private PopupMenu getContextPopupMenuToShow()
		{
			// Raises the event synchronously with one shared argument object, so with several
			// handlers the last one to set PopupMenu decides.
			var eh = ContextPopupMenuShowNeedMenu;
			if (eh == null)
			{
				return null;
			}

			var e = new ContextPopupMenuShowEventArgs();
			eh(this, e);
			return e.PopupMenu;
		}

		private void CorePageTreeControlNew_KeyDown(object sender, KeyEventArgs e)
		{
			// Left collapses an expanded node or else moves focus to its parent; Right expands a
			// collapsed node or else moves focus to the first child. Only expanding and collapsing
			// mark the key as handled.
			TreeListNode node = FocusedNode;
			if (node != null)
			{
				switch (e.KeyData)
				{
					case Keys.Left:
						{
							if (node.Expanded)
							{
								node.Expanded = false;
								e.Handled = true;
							}
							else
							{
								var parentNode = node.ParentNode;
								if (parentNode != null)
								{
									FocusedNode = parentNode;
								}
							}
						}
						break;
					case Keys.Right:
						{
							if (node.Expanded)
							{
								if (node.HasChildren)
								{
									FocusedNode = node.Nodes[0];
								}
							}
							else
							{
								node.Expanded = true;
								e.Handled = true;
							}
						}
						break;
				}
			}
		}

		protected override IExtendedTreeHierarchy GetParentHierarchyItem(TreeListNode newParentNode)
		{
			// A null new parent means the top level: in Simplified mode the roots sit below the
			// first project folder, which is wrapped as their hierarchy parent, and in the other
			// mode the top level has no parent, so null is returned.
			if (newParentNode == null)
			{
				if (RootMode == TreeRootMode.Simplified)
				{
					var firstProjectFolder = MainHost.Instance.Project.PageManager.GetFirstProjectFolder(PageActiveMode.IncludeInactivePages, PageVisibleMode.IncludeInvisiblePages);
					return new ExtendedTreeHierarchyWrapper(firstProjectFolder);
				}
				return null;
			}
			else
			{
				return base.GetParentHierarchyItem(newParentNode);
			}
		}

		/// <summary>
		/// Adapts an IHierarchy to IExtendedTreeHierarchy by forwarding every member; the parent
		/// handed to SetAndStoreNewParent must also implement IHierarchy, or the cast throws.
		/// </summary>
		private sealed class ExtendedTreeHierarchyWrapper : IExtendedTreeHierarchy, IHierarchy
		{
			private readonly IHierarchy _hierarchy;

			public ExtendedTreeHierarchyWrapper(IHierarchy hierarchy)
			{
				_hierarchy = hierarchy;
			}

			void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent)
			{
				_hierarchy.SetAndStoreNewParent((IHierarchy)parent);
			}

			int IHierarchy.HierarchyItemID { get { return _hierarchy.HierarchyItemID; } }
			string IHierarchy.HierarchyItemTypeName { get { return _hierarchy.HierarchyItemTypeName; } }

			IHierarchy IHierarchy.ParentHierarchyItem { get { return _hierarchy.ParentHierarchyItem; } }
			IHierarchy[] IHierarchy.ChildHierarchyItems { get { return _hierarchy.ChildHierarchyItems; } }
			string IHierarchy.ParentHierarchyIDs { get { return _hierarchy.ParentHierarchyIDs; } }
			int IHierarchy.ParentHierarchyItemID { get { return _hierarchy.ParentHierarchyItemID; } }

			void IHierarchy.RecalculateParentHierarchyIDs()
			{
				_hierarchy.RecalculateParentHierarchyIDs();
			}

			void IHierarchy.SetAndStoreNewParent(IHierarchy parent)
			{
				_hierarchy.SetAndStoreNewParent(parent);
			}
		}

		// Other

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the expand, collapse, key and mouse handlers, and runs from the constructor in
		/// design mode too.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// CorePageTreeControlNew
			// 
			this.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.CorePageTreeControlNew_BeforeExpand);
			this.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.CorePageTreeControlNew_BeforeCollapse);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CorePageTreeControlNew_KeyDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CorePageTreeControlNew_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
