/*
 * Extends the DevExpress tree list with lazily loaded children, visitor-based traversal,
 * drag-and-drop and up/down reordering, check-state propagation, back/forward navigation history
 * and per-node styling. A node gets lazy children by receiving a placeholder child. Expanding it,
 * traversing into it, or searching it by path raises WantRefreshDynamicChildren so handlers can
 * add the real children, then removes the placeholder. Reordering renumbers IOrderPosition records
 * and reassigns IExtendedTreeHierarchy parents. Those records come from a node's Tag, or from
 * GetDataRecordByNode when WantExtendedMode or AllowGetDataRecordByNode is set. Focus and
 * selection changes raise AfterSelect at once and AfterSelectDelayed after a timer of the system
 * mouse-hover time. Bold fonts and fore colors are kept in node-keyed collections and applied in
 * NodeCellStyle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using ZetaAsync;

namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public class ExtendedTreeListControl : DevExpress.XtraTreeList.TreeList
	{
		[Localizable(true)]
		public string NoItemsMessage { get; set; } = "Keine Elemente";
		public bool EnableNavigationList { get; set; }
		public int LeftPadding { get; set; }
		public bool ShowNoItemsMessage { get; set; }
		/// <summary>
		/// History of jumped-to nodes, fed only while EnableNavigationList is true and used by the
		/// Navigate methods.
		/// </summary>
		private readonly ExtendedTreeNavigationList _navigationList = new ExtendedTreeNavigationList();
		private Font _boldFont;
		/// <summary>
		/// Node-keyed styling state read by extendedTreeListControlNodeCellStyle; nodes not present
		/// get default font and color.
		/// </summary>
		private readonly HashSet<TreeListNode> _boldNodes = new HashSet<TreeListNode>();
		private readonly Dictionary<TreeListNode, Color> _foreColorNodes = new Dictionary<TreeListNode, Color>();
		public ExtendedTreeListControl()
		{
			this.InitializeComponent();
			if (!DesignMode)
			{
				// The delayed AfterSelectDelayed event fires once selection has rested for the
				// system mouse-hover time.
				this.notifyChangedTimer.Interval = SystemInformation.MouseHoverTime;
				this.CustomDrawEmptyArea += ExtendedTreeListControl_CustomDrawEmptyArea;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font BoldFont
		{
			// Created lazily from the Font current at first access and cached, so later Font
			// changes do not affect it. Dispose releases it.
			get { return this._boldFont ?? (this._boldFont = new Font(this.Font, FontStyle.Bold)); }
		}

		private void ExtendedTreeListControl_CustomDrawEmptyArea(object sender, CustomDrawEmptyAreaEventArgs e)
		{
			// The message is drawn only when enabled, the tree has no root nodes and the message
			// is not blank. Setting Handled suppresses the default empty-area drawing.
			if (!this.ShowNoItemsMessage || this.Nodes.Count > 0 || string.IsNullOrWhiteSpace(this.NoItemsMessage)) return;
			e.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.DialogTextBoxBackgroundColor), e.Bounds);
			using (StringFormat format = new StringFormat
			                {
				                LineAlignment = StringAlignment.Center,
				                Alignment = StringAlignment.Center,
				                Trimming = StringTrimming.EllipsisCharacter
			                })
			{
				e.Graphics.DrawString(this.NoItemsMessage.Trim(), SkinHelper.DialogSmallControlFont,
				                SkinHelper.GetUntranslatedBrush(SkinHelper.GrayedTextColor),
				                e.Bounds, format);
			}
			e.Handled = true;
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MyTreeListNodeList SelectedNodes
		{
			get
			{
				// Uses the explicit selection when there is one. With multi-select and an empty
				// selection, the result is empty even if a node is focused. Otherwise it is the
				// focused node alone.
				if (this.Selection.Count > 0)
				{
					MyTreeListNodeList nodes = new MyTreeListNodeList(this);
					for (int i = 0; i < this.Selection.Count; i++)
					{
						nodes.Add(this.Selection[i]);
					}
					return nodes;
				}
				if (this.OptionsSelection.MultiSelect)
				{
					return new MyTreeListNodeList(this);
				}
				return this.FocusedNode == null
					? new MyTreeListNodeList(this)
					: new MyTreeListNodeList(this) { this.FocusedNode };
			}
			set
			{
				this.ClearSelection();
				if (value != null && value.Count > 0)
				{
					// After the selection is reset, the first node of the new list becomes focused
					// and is scrolled into view.
					this.Selection.Add(value);
					this.FocusedNode = value[0];
					this.MakeNodeVisible(this.FocusedNode);
				}
				else
				{
					this.FocusedNode = null;
				}
			}
		}

		/// <summary>
		/// Marker text stored in column 0 of a placeholder child, identifying it as a lazy-load
		/// placeholder.
		/// </summary>
		private const string _DUMMY_NODE = "8f6daa3-3e1c-4a55-b53c-6ca8e68a282a";

		public static void AddDynamicChildDummyNode(TreeListNode node)
		{
			// At least one column is required because the marker is placed in the first column.
			if (node.TreeList.Columns.Count <= 0) throw new Exception("No columns.");
			node.TreeList.AppendNode(new object[] { _DUMMY_NODE }, node);
		}

		public void SelectNodeIntelligent(TreeListNode node)
		{
			this.SelectedNode = node;
			// Only the immediate parent is expanded; EnsureVisible handles scrolling.
			if (node.ParentNode != null) node.ParentNode.Expanded = true;
			node.EnsureVisible();

			this.Focus();
			this.Select();

			this.UpdateUI();
		}

		public virtual void UpdateUI()
		{
			this.NeedUpdateUI?.Invoke(this, EventArgs.Empty);
		}
		public event EventHandler NeedUpdateUI;
		public void Traverse(TreeListNode rootNode,
			ExtendedTreeTraverser traverser)
		{
			this.Traverse(rootNode, new ExtendedTreeTraverserDelegateWrapper(traverser), null);
		}
		public void Traverse(ExtendedTreeTraverser traverser)
		{
			this.Traverse(new ExtendedTreeTraverserDelegateWrapper(traverser), null);
		}

		/// <summary>
		/// Starts at the first root with traverseSiblings true, so all roots and their subtrees are
		/// covered. An empty tree visits nothing.
		/// </summary>
		public void Traverse(IExtendedTreeTraverser traverser, object tag = null)
		{
			if (this.Nodes.Count > 0)
			{
				this.protectDoTraverse(this.Nodes[0], traverser, tag, true);
			}
		}
		public void Traverse(TreeListNode rootNode,
			IExtendedTreeTraverser traverser, object tag = null)
		{
			// Visits only rootNode and its descendants, not its siblings.
			this.protectDoTraverse(rootNode, traverser, tag, false);
		}
		private bool _isTraversing;
		private void protectDoTraverse(TreeListNode treeNode,
			IExtendedTreeTraverser traverser, object tag, bool traverseSiblings)
		{
			// A nested Traverse call, for example from inside a traverser, returns immediately
			// without visiting anything.
			if (this._isTraversing) return;
			this._isTraversing = true;
			try
			{
				this.doTraverse(treeNode, traverser, tag, traverseSiblings, true);
			}
			finally
			{
				this._isTraversing = false;
			}
		}
		/// <summary>
		/// With traverseSiblings, order is: this node, then its following siblings themselves, then
		/// this node's subtree, then each sibling's subtree. For roots A(a1) and B(b1) this gives
		/// A, B, a1, b1. If the first node's result is not Continue, neither its siblings nor its
		/// children are visited, yet Continue is returned. A null node returns Abort.
		/// </summary>
		private ExtendedTreeTraversalContinueType doTraverse(TreeListNode treeNode,
			IExtendedTreeTraverser traverser, object tag, bool traverseSiblings, bool self)
		{
			if (treeNode != null)
			{
				ExtendedTreeTraverseInfo info = new ExtendedTreeTraverseInfo(treeNode, tag);
				if (self) traverser.TraverseNode(info);
				if (info.TreeTraversalContinueType == ExtendedTreeTraversalContinueType.Continue)
				{
					TreeListNode firstNode = treeNode;
					if (traverseSiblings)
					{
						treeNode = treeNode.NextNode;
						while (treeNode != null)
						{
							info = new ExtendedTreeTraverseInfo(treeNode, tag);
							traverser.TraverseNode(info);
							if (info.TreeTraversalContinueType == ExtendedTreeTraversalContinueType.Abort)
								return ExtendedTreeTraversalContinueType.Abort;
							treeNode = treeNode.NextNode;
						}
					}
					// Children are loaded here when the node carries a placeholder. Traversing
					// therefore raises WantRefreshDynamicChildren for every lazy node it reaches.
					this.CheckRefreshDynamicChildren(firstNode);
					// Any stops at the first child subtree that reports Abort and propagates it
					// upward.
					if (firstNode.Nodes.Any(node =>
						this.doTraverse(node, traverser, tag, false, true) == ExtendedTreeTraversalContinueType.Abort))
						return ExtendedTreeTraversalContinueType.Abort;
					if (traverseSiblings)
					{
						treeNode = firstNode.NextNode;
						while (treeNode != null)
						{
							// Siblings were already passed to the traverser above, so self is
							// false here. Whether their children are visited then depends on the
							// default continue type of a fresh ExtendedTreeTraverseInfo.
							if (this.doTraverse(
								treeNode, traverser, tag, false, false) == ExtendedTreeTraversalContinueType.Abort)
								return ExtendedTreeTraversalContinueType.Abort;
							treeNode = treeNode.NextNode;
						}
					}
				}
				return ExtendedTreeTraversalContinueType.Continue;
			}
			return ExtendedTreeTraversalContinueType.Abort;
		}

		/// <summary>
		/// Matching is case-sensitive. The walk stops at the first segment with no matching child,
		/// and the deepest match is selected. For {"A","B","X"} with no X under B, A and B are
		/// expanded and B is selected.
		/// </summary>
		public void SelectNodePath(String[] path)
		{
			this.selectNodePath(path, false);
		}
		private void selectNodePath(ICollection<String> path, bool ignoreCase)
		{
			if (path == null || path.Count <= 0) return;
			TreeListNode node = null;
			foreach (string s in path)
			{
				TreeListNode childNode = this.findChildNodeByText(node, s, ignoreCase);
				if (childNode == null) break;
				node = childNode;
				node.Expanded = true;
			}
			if (node != null) this.SelectedNode = node;
		}

		private TreeListNode findChildNodeByText(TreeListNode parentNode, string text, bool ignoreCase)
		{
			// Loads lazy children first so the search sees real nodes. A null parent means the
			// root nodes are searched.
			this.CheckRefreshDynamicChildren(parentNode);
			return (parentNode == null ? this.Nodes : parentNode.Nodes)
				.FirstOrDefault(node => string.Compare(text, node.GetNodeText(), ignoreCase) == 0);
		}

		/// <summary>
		/// Walks up from itemToCheck, so a node counts as its own child. Null arguments give false.
		/// </summary>
		public static bool IsChildNodeOf(TreeListNode itemToCheck, TreeListNode potentiallyParentItem)
		{
			if (itemToCheck == null || potentiallyParentItem == null) return false;
			while (true)
			{
				if (itemToCheck == potentiallyParentItem) return true;
				itemToCheck = itemToCheck.ParentNode;
				if (itemToCheck == null) return false;
			}
		}

		public void DoDropElement(TreeListNode sourceTreeNode, TreeListNode destinationTreeNode, ExtendedTreeDropOperationType dropOperation,
			object userState, bool force = false)
		{
			if (sourceTreeNode == null) throw new ArgumentNullException(nameof(sourceTreeNode));
			if (destinationTreeNode == null) throw new ArgumentNullException(nameof(destinationTreeNode));

			// Moving/Moved events bracket the whole operation. Sorting and updates are suspended
			// until the finally block, even when an exception is thrown.
			this.OnMovingElementWithDragAndDrop(new NodeEventArgs(sourceTreeNode));
			this.BeginSort();
			this.BeginUpdate();
			try
			{
				TreeListNode oldParent;
				TreeListNode newParent;
				switch (dropOperation)
				{
					case ExtendedTreeDropOperationType.MoveIntoAsChild:
						{
							oldParent = sourceTreeNode.ParentNode;
							newParent = destinationTreeNode;
							if (oldParent != newParent) this.MoveNode(sourceTreeNode, newParent);
							// The count is taken after MoveNode, so it includes the source node;
							// the node ends up last among the new parent's children.
							int insertAtPosition = newParent.Nodes.Count;
							this.SetNodeIndex(sourceTreeNode, insertAtPosition);
						}
						break;
					case ExtendedTreeDropOperationType.ReorderAsSiblingBefore:
						{
							oldParent = sourceTreeNode.ParentNode;
							newParent = destinationTreeNode.ParentNode;
							if (oldParent != newParent) this.MoveNode(sourceTreeNode, newParent);
							int insertAtPosition = this.GetNodeIndex(destinationTreeNode);
							this.SetNodeIndex(sourceTreeNode, insertAtPosition);
						}
						break;
					case ExtendedTreeDropOperationType.ReorderAsSiblingAfter:
						{
							oldParent = sourceTreeNode.ParentNode;
							newParent = destinationTreeNode.ParentNode;
							if (oldParent != newParent) this.MoveNode(sourceTreeNode, newParent);
							int insertAtPosition = this.GetNodeIndex(destinationTreeNode);
							// The index is bumped only when the source sits after the destination.
							// Dropping A after C in [A,B,C,D] sets A to index 2, giving [B,C,A,D].
							// Dropping D after B sets D to 1+1=2, giving [A,B,D,C].
							if (this.GetNodeIndex(sourceTreeNode) > insertAtPosition) insertAtPosition++;
							this.SetNodeIndex(sourceTreeNode, insertAtPosition);
						}
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(dropOperation));
				}
				// Within one parent a single renumbering suffices. Otherwise the record's parent
				// is updated first, then both the old and the new sibling lists are renumbered. If
				// the old parent is left without children, safeGetFirstChildNode makes that call
				// renumber the roots.
				if (oldParent == newParent)
				{
					RenumberAfterMove(safeGetFirstChildNode(this, oldParent), userState, force);
				}
				else
				{
					this.setParentAfterMove(sourceTreeNode, newParent);
					RenumberAfterMove(safeGetFirstChildNode(this, oldParent), userState, force);
					RenumberAfterMove(safeGetFirstChildNode(this, newParent), userState, force);
				}
			}
			finally
			{
				this.EndUpdate();
				this.EndSort();
			}
			this.OnMovedElementWithDragAndDrop(new NodeEventArgs(sourceTreeNode));
		}

		public void DoMoveElement(TreeListNode treeNode, MoveDirection direction, object userState)
		{
			if (treeNode == null) throw new ArgumentNullException(nameof(treeNode));
			// A node with no siblings cannot move, so the method returns before raising any event.
			if ((treeNode.ParentNode == null ? treeNode.TreeList.Nodes : treeNode.ParentNode.Nodes).Count <= 1) return;
			this.OnMovingElementWithDragAndDrop(new NodeEventArgs(treeNode));
			this.BeginSort();
			try
			{
				switch (direction)
				{
					case MoveDirection.Up:
						this.MoveItemUpByOne(treeNode);
						break;
					case MoveDirection.Down:
						this.MoveItemDownByOne(treeNode);
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(direction));
				}
				// Renumbers the node's sibling list without force, so only changed positions are
				// stored.
				RenumberAfterMove(treeNode, userState);
				treeNode.SelectNode();
			}
			finally
			{
				this.EndSort();
			}
			this.OnMovedElementWithDragAndDrop(new NodeEventArgs(treeNode));
		}

		/// <summary>
		/// Returns the parent's first child; for a null or childless parent it returns the first
		/// root, or null for an empty tree.
		/// </summary>
		private static TreeListNode safeGetFirstChildNode(TreeList treeList, TreeListNode node)
		{
			if (node == null || node.Nodes.Count <= 0)
			{
				return treeList.Nodes.Count <= 0 ? null : treeList.Nodes[0];
			}
			else return node.Nodes[0];
		}

		private void setParentAfterMove(TreeListNode treeNodeThatWasMoved, TreeListNode newParentNode)
		{
			// The data record is taken from Tag first, then from GetDataRecordByNode only if one
			// of the two mode flags allows it. Without a record nothing is stored.
			IExtendedTreeHierarchy hier = treeNodeThatWasMoved?.Tag as IExtendedTreeHierarchy;
			if (hier == null)
			{
				if (this.WantExtendedMode || this.AllowGetDataRecordByNode)
				{
					if (treeNodeThatWasMoved != null) hier = this.GetDataRecordByNode(treeNodeThatWasMoved) as IExtendedTreeHierarchy;
				}
			}
			if (hier != null)
			{
				// A null newParentNode, meaning the root level, yields a null parent passed to
				// SetAndStoreNewParent.
				IExtendedTreeHierarchy parentHerarchyItem = this.GetParentHierarchyItem(newParentNode);
				hier.SetAndStoreNewParent(parentHerarchyItem);
			}
		}

		protected virtual IExtendedTreeHierarchy GetParentHierarchyItem(TreeListNode newParentNode)
		{
			IExtendedTreeHierarchy parentHerarchyItem = newParentNode?.Tag as IExtendedTreeHierarchy;
			if (parentHerarchyItem == null)
			{
				if (this.WantExtendedMode || this.AllowGetDataRecordByNode)
				{
					if (newParentNode != null) parentHerarchyItem = this.GetDataRecordByNode(newParentNode) as IExtendedTreeHierarchy;
				}
			}
			return parentHerarchyItem;
		}

		[DefaultValue(false)]
		public bool WantExtendedMode { get; set; }
		[DefaultValue(false)]
		public bool AllowGetDataRecordByNode { get; set; }

		/// <summary>
		/// Assigns 0..n-1 in display order to the given node and its siblings. Nodes without a
		/// record still consume an index. Only changed values are stored, unless force is set.
		/// Positions 5,1,2 become 0,1,2, and only the first is stored. Stores run synchronously.
		/// </summary>
		public static void RenumberAfterMove(TreeListNode treeNodeThatWasMoved, object userState, bool force = false)
		{
			if (treeNodeThatWasMoved != null)
			{
				TreeListNodes nodes = treeNodeThatWasMoved.ParentNode == null ? treeNodeThatWasMoved.TreeList.Nodes : treeNodeThatWasMoved.ParentNode.Nodes;
				int tIndex = 0;
				foreach (TreeListNode tTreeNodeChild in nodes)
				{
					IOrderPosition dataRecord = tTreeNodeChild.Tag as IOrderPosition;
					if (dataRecord == null)
					{
						// The cast to ExtendedTreeListControl runs only for nodes whose Tag is not
						// an IOrderPosition.
						if (((ExtendedTreeListControl)treeNodeThatWasMoved.TreeList).WantExtendedMode || ((ExtendedTreeListControl)treeNodeThatWasMoved.TreeList).AllowGetDataRecordByNode)
						{
							dataRecord = treeNodeThatWasMoved.TreeList.GetDataRecordByNode(tTreeNodeChild) as IOrderPosition;
						}
					}
					if (dataRecord != null && (dataRecord.OrderPosition != tIndex) | force)
					{
						dataRecord.OrderPosition = tIndex;
						dataRecord.StoreOrderPosition(new OrderPositionStoreInformation { AsynchronousMode = AsynchronousMode.Synchronous, UserValue = userState });
					}
					tIndex++;
				}
			}
		}


		public event EventHandler<NodeEventArgs> MovedElementWithDragAndDrop;
		protected virtual void OnMovedElementWithDragAndDrop(NodeEventArgs args)
		{
			this.MovedElementWithDragAndDrop?.Invoke(this, args);
		}
		public event EventHandler<NodeEventArgs> MovingElementWithDragAndDrop;
		protected virtual void OnMovingElementWithDragAndDrop(NodeEventArgs args)
		{
			this.MovingElementWithDragAndDrop?.Invoke(this, args);
		}

		protected void NoifyFocusedNodeChanged(FocusedNodeChangedEventArgs e)
		{
			// Records the newly focused node in the navigation history only while navigation is
			// enabled.
			if (!this.EnableNavigationList) return;
			this._navigationList.NotifyJumpedTo(e.Node);
		}

		private void extendedTreeListControlNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (this._boldNodes.Contains(e.Node))
			{
				e.Appearance.Font = this.BoldFont;
			}
			else
			{
				// The font is reset only if it is the cached bold font, so fonts set elsewhere are
				// left alone.
				if (Equals(e.Appearance.Font, this.BoldFont)) e.Appearance.Font = null;
			}
			// Color.Empty leaves the default color in effect for nodes without an entry.
			e.Appearance.ForeColor = this._foreColorNodes.ContainsKey(e.Node) ? this._foreColorNodes[e.Node] : Color.Empty;
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String[] CurrentSelectedNodePath
		{
			// Builds root-to-node texts in the format SelectNodePath accepts. It returns null only
			// when nothing is selected, since a selected node always contributes at least one
			// entry.
			get {
                if (this.SelectedNode == null) return null;
                List<string> result = new List<string>();
                for (TreeListNode node = this.SelectedNode; node != null; node = node.ParentNode)
                {
                    result.Add(node.GetNodeText());
                }
                result.Reverse();
                return result.Count > 0 ? result.ToArray() : null; 
            }
		}


		/// <summary>
		/// Set by WndProc on a left double-click message; nothing in this class resets it.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WasDoubleClick
		{
			get { return this._wasDoubleClick; }
			set { this._wasDoubleClick = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionCount
		{
			get
			{
				int count = this.Selection.Count;
				if (count > 0) return count;
				// The focused node counts as one selected node when the explicit selection is
				// empty.
				return this.FocusedNode != null ? 1 : 0;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TreeListNode SelectedNode
		{
			// Mirrors SelectedNodes: the first selected node, or the focused node when nothing is
			// selected.
			get { return this.Selection.Count > 0 ? this.Selection[0] : this.FocusedNode; }
			set
			{
				this.ClearSelection();
				if (value != null) value.Selected = true;
				this.FocusedNode = value;
				if (value != null) this.MakeNodeVisible(value);
			}
		}
		private const int WM_LBUTTONDBLCLK = 0x0203;
		private bool _wasDoubleClick;

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_LBUTTONDBLCLK)
			{
				this._wasDoubleClick = true;
			}
			base.WndProc(ref m);
		}

		protected override bool OnBeforeChangeExpanded(TreeListNode node, bool newVal)
		{
			if (newVal)
			{
				// Only expanding loads lazy children, and this happens before the base decides the
				// expansion.
				this.CheckRefreshDynamicChildren(node);
			}

			return base.OnBeforeChangeExpanded(node, newVal);
		}

		protected override DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo CreateViewInfo()
		{
			return new MyTreeListViewInfo(this);
		}

		public bool IsDynamicChildPlaceholderNode(TreeListNode node)
		{
			if (node == null) return false;
			// True when the node is itself a placeholder or its first child is one.
			if (node.GetDisplayText(0) == _DUMMY_NODE) return true;
			if (node.Nodes.Count > 0 && node.Nodes[0] != null && node.Nodes[0].GetDisplayText(0) == _DUMMY_NODE) return true;
			return false;
		}

		public event EventHandler<RefreshExtendedTreeDynamicChildrenEventArgs> WantRefreshDynamicChildren;

		/// <summary>
		/// Replaces all children with a placeholder and loads at once, so
		/// WantRefreshDynamicChildren handlers repopulate the node.
		/// </summary>
		public void ReloadChildren(TreeListNode treeNode)
		{
			this.BeginUpdate();
			try
			{
				treeNode.Nodes.Clear();
				AddDynamicChildDummyNode(treeNode);
				this.CheckRefreshDynamicChildren(treeNode);
			}
			finally
			{
				this.EndUpdate();
			}
		}

		public bool CheckRefreshDynamicChildren(TreeListNode treeNode)
		{
			if (this.IsDynamicChildPlaceholderNode(treeNode))
			{
				// Remove dummy node.

				TreeListNode dummyNode = treeNode.Nodes[0];
				this.OnRefreshDynamicChildren(new RefreshExtendedTreeDynamicChildrenEventArgs(treeNode));
				dummyNode.RemoveNode();

				AfterRefreshExtendedTreeDynamicChildrenEventArgs args = new AfterRefreshExtendedTreeDynamicChildrenEventArgs(treeNode);
				this.OnAfterRefreshExtendedDynamicChildren(args);
				return true;
			}
			return false;
		}

		protected virtual void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args)
		{
			this.WantRefreshDynamicChildren?.Invoke(this, args);
		}

		public event AfterRefreshExtendedTreeDynamicChildsEventHandler AfterRefreshExtendedDynamicChildren;

		protected virtual void OnAfterRefreshExtendedDynamicChildren(AfterRefreshExtendedTreeDynamicChildrenEventArgs args)
		{
			this.AfterRefreshExtendedDynamicChildren?.Invoke(this, args);
		}

		public void CheckAddDummyNode(TreeListNode node)
		{
			// Only childless nodes get a placeholder, so a node is never given a second one.
			if (node.Nodes.Count <= 0) AddDynamicChildDummyNode(node);
		}
		public void ClearSelection()
		{
			const int extraPreventDeadlockCount = 1;
			for (int preventDeadlock = this.Selection.Count + extraPreventDeadlockCount;
				this.Selection.Count > 0 && preventDeadlock > this.Selection.Count;
				preventDeadlock = this.Selection.Count)
			{
				this.Selection[0].Selected = false;
			}
		}
		public void MoveItemUpByOne(TreeListNode item)
		{
			BeginUpdate();
			try
			{
				TreeListNodes siblings = item.ParentNode == null ? this.Nodes : item.ParentNode.Nodes;
				int newIdx = this.GetNodeIndex(item) - 1;
				// Moving up from index 0 wraps to siblings.Count, i.e. the end: [A,B,C] with A
				// moved up becomes [B,C,A].
				this.SetNodeIndex(item, newIdx < 0 ? siblings.Count : newIdx);
			}
			finally
			{
				EndUpdate();
			}
		}
		public void MoveItemDownByOne(TreeListNode item)
		{
			BeginUpdate();
			try
			{
				TreeListNodes siblings = item.ParentNode == null ? this.Nodes : item.ParentNode.Nodes;
				int newIdx = this.GetNodeIndex(item) + 1;
				// Moving down from the last index wraps to 0: [A,B,C] with C moved down becomes
				// [C,A,B].
				this.SetNodeIndex(item, newIdx >= siblings.Count ? 0 : newIdx);
			}
			finally
			{
				EndUpdate();
			}
		}
		/// <summary>
		/// Makes positions strictly increasing in display order while keeping values that already
		/// increase. For 0,0,5,3 the trace gives 0, then 1 (stored), then 5, then 6 (stored). A
		/// node without a record counts as 0 and still advances the running position.
		/// </summary>
		public void EnsureItemsOrderPositionsSet(object postExecuteCallback, AsynchronousMode asynchronousMode, TreeListNode parentNode, object userState)
		{
			int lastDrawPosition = -1;
			var nodes = parentNode == null ? this.Nodes : parentNode.Nodes;
			for (int i = 0; i < nodes.Count; i++)
			{
				var currentTreeNode = nodes[i];
				var drue = currentTreeNode.Tag as IOrderPosition;
				if (drue == null)
				{
					if (this.WantExtendedMode || this.AllowGetDataRecordByNode)
					{
						drue = this.GetDataRecordByNode(currentTreeNode) as IOrderPosition;
					}
				}
				int currentDrawPosition = drue?.OrderPosition ?? 0;
				if (currentDrawPosition <= lastDrawPosition)
				{
					int wantPosition = lastDrawPosition + 1;
					if (drue != null && drue.OrderPosition != wantPosition)
					{
						drue.OrderPosition = wantPosition;
						drue.StoreOrderPosition(new OrderPositionStoreInformation { AsynchronousMode = asynchronousMode, UserValue = userState });
					}
					lastDrawPosition = wantPosition;
				}
				else
				{
					lastDrawPosition = currentDrawPosition;
				}
			}
		}

		public static bool IsNodeChildNodeOf(TreeListNode nodeToTest, TreeListNode potentialParentNode)
		{
			// Searches downward from potentialParentNode, counting equality as a match;
			// potentialParentNode must not be null.
			return nodeToTest == potentialParentNode || potentialParentNode.Nodes.Any(node => IsNodeChildNodeOf(nodeToTest, node));
		}
		public void SetAllNodesDeepFlatCheck(bool check)
		{
			this.NodesIterator.DoOperation(n =>
			{
				n.Checked = check;
			});
		}
		public void SetNodeBold(TreeListNode node, bool bold)
		{
			// Styling changes take effect when cells are next styled; no repaint is requested
			// here.
			if (bold) this._boldNodes.Add(node);
			else this._boldNodes.Remove(node);
		}
		public bool IsNodeBold(TreeListNode node)
		{
			return this._boldNodes.Contains(node);
		}
		public Color GetNodeForeColor(TreeListNode node)
		{
			Color colorNode;
			return !this._foreColorNodes.TryGetValue(node, out colorNode) ? Color.Empty : colorNode;
		}

		public void SetNodeForeColor(TreeListNode node, Color color)
		{
			// Passing Color.Empty removes the entry, restoring the default color.
			if (color != Color.Empty) this._foreColorNodes[node] = color;
			else this._foreColorNodes.Remove(node);
		}

		private void extendedTreeListControlFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			this.doAfterSelect();
		}

		private void extendedTreeListControlSelectionChanged(object sender, EventArgs e)
		{
			// Focus changes always call doAfterSelect, but selection changes do so only with
			// multi-select. The timer restart in OnAfterSelect turns several quick calls into one
			// AfterSelectDelayed.
			if (this.OptionsSelection.MultiSelect) this.doAfterSelect();
		}

		private void doAfterSelect()
		{
			if (this.EnableNavigationList) this._navigationList.NotifyJumpedTo(this.SelectedNode);
			this.OnAfterSelect(EventArgs.Empty);
		}

		protected virtual void OnAfterSelect(EventArgs args)
		{
            TreeListNode node = this.SelectedNode;
            // Logs the first column's value of the selected node, or an empty string when there is
            // no node or no columns.
            Trace.WriteLine(string.Format("[######################] ExtendedTreeListControl.OnAfterSelect '{0}'.",
                (node?.TreeList?.Columns?.Count ?? 0) > 0 ? node[0] : string.Empty));
			this.AfterSelect?.Invoke(this, args);
			// Restarting the timer postpones AfterSelectDelayed until selection has been quiet for
			// the whole interval.
			this.notifyChangedTimer.Stop();
			this.notifyChangedTimer.Start();
		}

		public event EventHandler AfterSelect;

		private void notifyChangedTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so the delayed event fires once per quiet period.
			this.notifyChangedTimer.Stop();
			this.OnAfterSelectDelayed(EventArgs.Empty);
		}
		protected virtual void OnAfterSelectDelayed(EventArgs args)
		{
			this.AfterSelectDelayed?.Invoke(this, args);
		}
		public event EventHandler AfterSelectDelayed;

		public void ChangeNodesCheckStates(TreeListNode node, ExtendedNodesCheckState newStates)
		{
			if (node == null) throw new ArgumentNullException(nameof(node));
			switch (newStates)
			{
				case ExtendedNodesCheckState.CheckAllChilds:
					deepSetCheckState(node, CheckState.Checked);
					break;
				case ExtendedNodesCheckState.UncheckAllChilds:
					deepSetCheckState(node, CheckState.Unchecked);
					break;
				case ExtendedNodesCheckState.UpdateStateFromChilds:
				{
					// Counts all descendants, not just direct children. Any indeterminate
					// descendant or a mix of checked and unchecked gives Indeterminate. Only
					// checked gives Checked, and a node with no children becomes Unchecked.
					int cntChecked = deepCountChildsWithState(node, CheckState.Checked);
					int cntUnchecked = deepCountChildsWithState(node, CheckState.Unchecked);
					int cntIndeterminate = deepCountChildsWithState(node, CheckState.Indeterminate);
					if (cntIndeterminate > 0)
					{
						node.CheckState = CheckState.Indeterminate;
					}
					else if (cntChecked > 0)
					{
						node.CheckState = cntUnchecked > 0 ? CheckState.Indeterminate : CheckState.Checked;
					}
					else
					{
						node.CheckState = CheckState.Unchecked;
					}
					break;
				}
				case ExtendedNodesCheckState.UpdateParentStates:
				{
					// Ancestors are updated bottom-up, so each parent sees its children's freshly
					// computed states.
					for (node = node.ParentNode; node != null; node = node.ParentNode)
					{
						this.ChangeNodesCheckStates(node, ExtendedNodesCheckState.UpdateStateFromChilds);
					}
					break;
				}
				default:
					throw new Exception($"Unknown {nameof(ExtendedNodesCheckState)} enum value '{newStates}'.");
			}
		}

		private static int deepCountChildsWithState(TreeListNode node, CheckState checkState)
		{
			// Sums the matching states of every node below node, excluding node itself.
			return node.Nodes.Sum(cn => doGetDeepCountChildState(cn, checkState));
		}

		private static int doGetDeepCountChildState(TreeListNode node, CheckState checkState)
		{
			int cnt = 0;
			if (node.CheckState == checkState) cnt++;
			cnt += node.Nodes.Sum(cn => doGetDeepCountChildState(cn, checkState));
			return cnt;
		}

		private static void deepSetCheckState(TreeListNode node, CheckState checkState)
		{
			node.CheckState = checkState;
			foreach (TreeListNode nd in node.Nodes) deepSetCheckState(nd, checkState);
		}
		/// <summary>
		/// Adapts an ExtendedTreeTraverser delegate to the interface that doTraverse calls.
		/// </summary>
		private class ExtendedTreeTraverserDelegateWrapper : IExtendedTreeTraverser
		{
			private readonly ExtendedTreeTraverser _traverser;
			public ExtendedTreeTraverserDelegateWrapper(ExtendedTreeTraverser traverser)
			{
				this._traverser = traverser;
			}
			public void TraverseNode(ExtendedTreeTraverseInfo traverseInfo)
			{
				this._traverser(traverseInfo);
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CheckedNodeCount
		{
			get
			{
				int checkCount = 0;
				this.NodesIterator.DoOperation(n =>
				{
					if (n.Checked) checkCount++;
					return;
				});
				return checkCount;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TotalNodeCount
		{
			get
			{
				int count = 0;
				this.NodesIterator.DoOperation(n =>
				{
					count++;
				});
				return count;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MyTreeListNodeList CheckedNodes
		{
			get
			{
				MyTreeListNodeList result = new MyTreeListNodeList(this);
				this.NodesIterator.DoOperation(n =>
				{
					if (n.Checked) result.Add(n);
				});
				return result;
			}
		}

		public bool AutoCheckChilds { get; set; }

		public bool AutoCheckParents { get; set; }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanNavigateForward
		{
			get
			{
				if (!this.EnableNavigationList) throw new Exception("Navigation not enabled.");
				return this._navigationList.CanNavigateForward;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanNavigateBackward
		{
			get
			{
				if (!this.EnableNavigationList) throw new Exception("Navigation not enabled.");
				return this._navigationList.CanNavigateBackward;
			}
		}

		public void NavigateForward()
		{
			if (!this.EnableNavigationList) throw new Exception("Navigation not enabled.");
			// While a step yields null and the history is not empty, it steps again and calls
			// DeletePrevious. Ignore is set around the selection so that the NotifyJumpedTo call
			// reached through the selection events sees it.
			TreeListNode node = this._navigationList.NavigateForward();
			while (node == null && !this._navigationList.IsEmpty)
			{
				node = this._navigationList.NavigateForward();
				this._navigationList.DeletePrevious();
			}
			if (node != null && !this._navigationList.IsEmpty)
			{
				this._navigationList.Ignore = true;
				this.SelectedNode = node;
				node.EnsureVisible();
				this._navigationList.Ignore = false;
			}
		}

		public void NavigateBackward()
		{
			if (!this.EnableNavigationList) throw new Exception("Navigation not enabled.");
			// Mirror of NavigateForward: null results are skipped by stepping back again and
			// calling DeleteNext.
			TreeListNode node = this._navigationList.NavigateBackward();
			while (node == null && !this._navigationList.IsEmpty)
			{
				node = this._navigationList.NavigateBackward();
				this._navigationList.DeleteNext();
			}
			if (node != null && !this._navigationList.IsEmpty)
			{
				this._navigationList.Ignore = true;
				this.SelectedNode = node;
				node.EnsureVisible();
				this._navigationList.Ignore = false;
			}
		}

		public void ClearNavigationList()
		{
			if (!this.EnableNavigationList) throw new Exception("Navigation not enabled.");
			this._navigationList.ClearAll();
		}

		private void CorePageTreeControlNew_AfterCheckNode(object sender, NodeEventArgs e)
		{
			// The flag stops nested runs while ChangeNodesCheckStates is changing check states. An
			// Indeterminate node leaves its children as they are.
			if (this._insideAfterCheckNode) return;
			this._insideAfterCheckNode = true;
			try
			{
				if (this.AutoCheckChilds)
				{
					if (e.Node.CheckState == CheckState.Checked)
					{
						this.ChangeNodesCheckStates(e.Node, ExtendedNodesCheckState.CheckAllChilds);
					}
					else if (e.Node.CheckState == CheckState.Unchecked)
					{
						this.ChangeNodesCheckStates(e.Node, ExtendedNodesCheckState.UncheckAllChilds);
					}
				}
				if (this.AutoCheckParents)
				{
					this.ChangeNodesCheckStates(e.Node, ExtendedNodesCheckState.UpdateParentStates);
				}
			}
			finally
			{
				this._insideAfterCheckNode = false;
			}
		}

		private bool _insideAfterCheckNode;

        #region Disposing

        protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// The bold font is created by this control, so it is disposed here and cleared in case
			// BoldFont is read again.
			if (disposing && this._boldFont != null)
			{
				this._boldFont.Dispose();
				this._boldFont = null;
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Component Designer generated code

		/// <summary>
		/// Wires styling, check, focus and selection handlers. The timer belongs to components, so
		/// Dispose releases it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.notifyChangedTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// notifyChangedTimer
			// 
			this.notifyChangedTimer.Tick += new System.EventHandler(this.notifyChangedTimer_Tick);
			// 
			// ExtendedTreeListControl
			// 
			this.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.extendedTreeListControlNodeCellStyle);
			this.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.CorePageTreeControlNew_AfterCheckNode);
			this.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.extendedTreeListControlFocusedNodeChanged);
			this.SelectionChanged += new System.EventHandler(this.extendedTreeListControlSelectionChanged);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer notifyChangedTimer;
		#endregion
	}
}
