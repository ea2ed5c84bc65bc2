 /*
  * Tree list that adds several features: lazy child loading through placeholder nodes, an ordered
  * traversal that can abort or skip children, and drag-and-drop or keyboard reordering that writes
  * sibling order positions back to the node data. It also cascades check states, keeps per-node
  * bold and colour overrides, and can record an optional back and forward history. A placeholder
  * is replaced by real children when its node is expanded, searched or traversed:
  * WantRefreshDynamicChildren is raised and the placeholder removed. Selection changes raise
  * AfterSelect at once, and AfterSelectDelayed after a mouse-hover interval with no further
  * change. Node data is taken from the node's Tag, or from GetDataRecordByNode when
  * WantExtendedMode or AllowGetDataRecordByNode is set.
  */
 using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;
using JetBrains.Annotations;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended.NavigationHistory;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
	public class ExtendedTreeListControl : DevExpress.XtraTreeList.TreeList
	{
		public bool EnableNavigationList { get; set; }

		/// <summary>
		/// Records focus changes only when EnableNavigationList is set. The navigation members
		/// below throw while it is off.
		/// </summary>
		private readonly ExtendedTreeNavigationList _navigationList = new ExtendedTreeNavigationList();

		public int LeftPadding { get; set; }

		[Localizable(true)]
		public string NoItemsMessage { get; set; } = "Keine Elemente";

		public bool ShowNoItemsMessage { get; set; }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font BoldFont => _boldFont ?? (_boldFont = new Font(Font, FontStyle.Bold));

		public ExtendedTreeListControl()
		{
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode)
			{
				// With the timer set to the system mouse-hover time, AfterSelectDelayed waits that
				// long after the last selection change.
				notifyChangedTimer.Interval = SystemInformation.MouseHoverTime;

				CustomDrawEmptyArea += ExtendedTreeListControl_CustomDrawEmptyArea;

				// This switch is static on TreeListPainter, so it applies to every tree list in
				// the process, not just this one.
				DevExpress.XtraTreeList.Painter.TreeListPainter.UseNodeDragSvgImages = DevExpress.Utils.DefaultBoolean.True;

				var tResourcesHolder = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance
					.CurrentSkin.ExternalResources.TreeImageResourcesHolder;

				// The drag indicator images are replaced by the skin's three icons under the keys
				// inside, above and below.
				Painter.NodeDragSvgImages.Clear();
				Painter.NodeDragSvgImages.Add("inside", tResourcesHolder.TreeIconDragDropInside);
				Painter.NodeDragSvgImages.Add("above", tResourcesHolder.TreeIconDragDropAbove);
				Painter.NodeDragSvgImages.Add("below", tResourcesHolder.TreeIconDragDropBelow);

				CalcNodeDragImageIndex += (_, e) =>
				{
					Trace.TraceInformation($"[CalcNodeDragImageIndex]: Index = {e.ImageIndex}.");
				};

				OptionsMenu.EnableNodeMenu = false;
			}
		}

		private void ExtendedTreeListControl_CustomDrawEmptyArea(object sender, CustomDrawEmptyAreaEventArgs e)
		{
			// The message is drawn only when it is enabled, the tree has no root nodes, and the
			// text is not blank. Setting Handled stops the default empty-area drawing.
			if ((ShowNoItemsMessage) && (Nodes.Count <= 0) && (string.IsNullOrWhiteSpace(NoItemsMessage) == false))
			{
				e.Graphics.FillRectangle(
					NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedBrush(
						NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance
							.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor), e.Bounds);

				using (var format = new StringFormat()
						{
							LineAlignment = StringAlignment.Center,
							Alignment = StringAlignment.Center,
							Trimming = StringTrimming.EllipsisCharacter
						})
				{
					e.Graphics.DrawString(
						NoItemsMessage.Trim(),
						NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.Common
							.DialogSmallControlFont,
						NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedBrush(
							NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance
								.CurrentSkin.DialogElementAppearanceInfos.GrayedTextColor), e.Bounds, format);
				}

				e.Handled = true;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MyTreeListNodeList SelectedNodes
		{
			get
			{
				// Order of precedence: first the selection; otherwise an empty list in
				// multi-select mode, even if a node is focused; otherwise the focused node alone;
				// otherwise an empty list. The result is always a new list and never null.
				if (Selection.Count > 0)
				{
					var tResult = new MyTreeListNodeList(this);

					tResult.AddRange(Selection);

					return tResult;
				}

				if (OptionsSelection.MultiSelect)
					return new MyTreeListNodeList(this);

				if (FocusedNode != null)
					return new MyTreeListNodeList(this) { FocusedNode };

				return new MyTreeListNodeList(this);
			}
			set
			{
				// A null or empty value clears both selection and focus. Otherwise every node is
				// selected, and the first one is focused and scrolled into view.
				ClearSelection();

				if ((value != null) && (value.Count > 0))
				{
					Selection.Add(value);

					FocusedNode = value[0];

					MakeNodeVisible(FocusedNode);
				}
				else
				{
					FocusedNode = null;
				}
			}
		}

		public static void AddDynamicChildDummyNode(TreeListNode node)
		{
			// The placeholder marker is written as the first column's value, so the tree needs at
			// least one column.
			if (node.TreeList.Columns.Count <= 0)
				throw new Exception("No columns.");

			node.TreeList.AppendNode(new object[] { _DUMMY_NODE }, node);
		}

		public void SelectNodeIntelligent(TreeListNode node)
		{
			// Only the direct parent is expanded; EnsureVisible handles deeper ancestors. The
			// method ends by raising NeedUpdateUI.
			SelectedNode = node;

			if (node.ParentNode != null)
				node.ParentNode.Expanded = true;

			node.EnsureVisible();
			Focus();
			Select();
			UpdateUI();
		}

		public virtual void UpdateUI()
		{
			NeedUpdateUI?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler NeedUpdateUI;

		public void Traverse(TreeListNode rootNode, ExtendedTreeTraverser traverser)
		{
			Traverse(rootNode, new ExtendedTreeTraverserDelegateWrapper(traverser));
		}

		public void Traverse(ExtendedTreeTraverser traverser)
		{
			Traverse(new ExtendedTreeTraverserDelegateWrapper(traverser));
		}

		public void Traverse([NotNull] IExtendedTreeTraverser traverser, [CanBeNull] object tag = null)
		{
			// Starting at the first root node with siblings included covers the whole tree. An
			// empty tree does nothing.
			if (Nodes.Count > 0)
			{
				protectDoTraverse(Nodes[0], traverser, tag, true);
			}
		}

		public void Traverse([NotNull] TreeListNode rootNode, [NotNull] IExtendedTreeTraverser traverser, [CanBeNull] object tag = null)
		{
			// Walks rootNode and its descendants only, not its siblings.
			protectDoTraverse(rootNode, traverser, tag, false);
		}

		private void protectDoTraverse(TreeListNode treeNode, IExtendedTreeTraverser traverser, object tag, bool traverseSiblings)
		{
			// A traversal requested while another one is running, for example from inside a
			// traverser callback, is silently skipped.
			if (!_isTraversing)
			{
				_isTraversing = true;
				try
				{
					doTraverse(treeNode, traverser, tag, traverseSiblings);
				}
				finally
				{
					_isTraversing = false;
				}
			}
		}

		/// <summary>
		/// With traverseSiblings set, the node is visited first, then each following sibling. Next
		/// come the node's children, depth-first, and then each sibling's children, except for
		/// siblings that answered JumpOverChilds. Example: roots A and B with children a1 and b1
		/// are visited in the order A, B, a1, b1. Passing self false skips the node's own callback,
		/// which is how a sibling's subtree is entered after the sibling was already visited.
		/// </summary>
		private ExtendedTreeTraversalContinueType doTraverse([NotNull] TreeListNode treeNode, [NotNull] IExtendedTreeTraverser traverser, [CanBeNull] object tag, bool traverseSiblings, bool self = true)
		{
			if (treeNode != null)
			{
				var tInfo = new ExtendedTreeTraverseInfo(treeNode, tag);

				if (self)
					traverser.TraverseNode(tInfo);

				if (tInfo.TreeTraversalContinueType != ExtendedTreeTraversalContinueType.Abort)
				{
					var tSaveNode = treeNode;
					var jumpOverChilds = tInfo.TreeTraversalContinueType == ExtendedTreeTraversalContinueType.JumpOverChilds;
					var siblingsJumpingOverChilds = new HashSet<TreeListNode>();

					if (traverseSiblings)
					{
						treeNode = treeNode.NextNode;

						while (treeNode != null)
						{
							tInfo = new ExtendedTreeTraverseInfo(treeNode, tag);

							traverser.TraverseNode(tInfo);

							if (tInfo.TreeTraversalContinueType == ExtendedTreeTraversalContinueType.Abort)
								return ExtendedTreeTraversalContinueType.Abort;
							if (tInfo.TreeTraversalContinueType == ExtendedTreeTraversalContinueType.JumpOverChilds)
								siblingsJumpingOverChilds.Add(treeNode);

							treeNode = treeNode.NextNode;
						}
					}

					// Placeholder children are loaded before descending, even when this node's
					// children are then skipped.
					CheckRefreshDynamicChildren(tSaveNode);

					// Any stops at the first child subtree that aborts, and the abort is passed
					// up.
					if (!jumpOverChilds && tSaveNode.Nodes.Any(node => doTraverse(node, traverser, tag, false) == ExtendedTreeTraversalContinueType.Abort))
						return ExtendedTreeTraversalContinueType.Abort;

					if (traverseSiblings)
					{
						treeNode = tSaveNode.NextNode;

						while (treeNode != null)
						{
							if (!siblingsJumpingOverChilds.Contains(treeNode) &&
							    doTraverse(treeNode, traverser, tag, false, false) == ExtendedTreeTraversalContinueType.Abort)
								return ExtendedTreeTraversalContinueType.Abort;

							treeNode = treeNode.NextNode;
						}
					}
				}

				return ExtendedTreeTraversalContinueType.Continue;
			}

			// A null node reports Abort.
			return ExtendedTreeTraversalContinueType.Abort;
		}

		public void SelectNodePath(string[] path)
		{
			selectNodePath(path, false);
		}

		/// <summary>
		/// Each path element is matched by text, case-sensitively when coming from SelectNodePath,
		/// among the children of the previous match, starting at root level; each match is
		/// expanded. At the first miss the walk stops and the deepest match is selected. Example:
		/// the path Root, Docs, Missing selects Docs. If the first element already misses, nothing
		/// changes.
		/// </summary>
		private void selectNodePath([NotNull] ICollection<string> path, bool ignoreCase)
		{
			if ((path != null) && (path.Count > 0))
			{
				TreeListNode tNode = null;

				foreach (var tText in path)
				{
					var tFind = findChildNodeByText(tNode, tText, ignoreCase);

					if (tFind == null)
						break;

					tNode = tFind;
					tNode.Expanded = true;
				}

				if (tNode != null)
				{
					SelectedNode = tNode;
				}
			}
		}

		private TreeListNode findChildNodeByText([CanBeNull] TreeListNode parentNode, string text, bool ignoreCase)
		{
			// Lazy children are loaded before the search, so levels filled on demand can be
			// matched. A null parent searches the root nodes.
			CheckRefreshDynamicChildren(parentNode);

			return (parentNode == null ? Nodes : parentNode.Nodes).FirstOrDefault(node => string.Compare(text, node.GetNodeText(), ignoreCase) == 0);
		}

		public static bool IsChildNodeOf([CanBeNull] TreeListNode itemToCheck, [CanBeNull] TreeListNode potentiallyParentItem)
		{
			// True when potentiallyParentItem is itemToCheck itself or any ancestor of it. False
			// if either argument is null.
			if ((itemToCheck == null) || (potentiallyParentItem == null))
				return false;

			while (itemToCheck != null)
			{
				if (itemToCheck == potentiallyParentItem)
					return true;
				itemToCheck = itemToCheck.ParentNode;
			}

			return false;
		}

		public void DoDropElement(
			[NotNull] TreeListNode sourceTreeNode, [NotNull] TreeListNode destinationTreeNode, ExtendedTreeDropOperationType dropOperation,
			[CanBeNull] object userState, bool force = false)
		{
			if (sourceTreeNode == null)
				throw new ArgumentNullException(nameof(sourceTreeNode));
			if (destinationTreeNode == null)
				throw new ArgumentNullException(nameof(destinationTreeNode));

			// MovingElementWithDragAndDrop is raised before any change.
			// MovedElementWithDragAndDrop is raised only after the move and the renumbering
			// complete; sort and update are ended in finally even if a step throws.
			OnMovingElementWithDragAndDrop(new NodeEventArgs(sourceTreeNode));

			BeginSort();
			BeginUpdate();

			try
			{
				TreeListNode tAfterMoveOldParent;
				TreeListNode tAfterMoveNewParent;

				switch (dropOperation)
				{
					case ExtendedTreeDropOperationType.MoveIntoAsChild:
						tAfterMoveOldParent = sourceTreeNode.ParentNode;
						tAfterMoveNewParent = destinationTreeNode;
						if (!ReferenceEquals(tAfterMoveOldParent, tAfterMoveNewParent))
						{
							MoveNode(sourceTreeNode, tAfterMoveNewParent);
						}
						// The index is read after the move, so it counts the moved node too and
						// places it last among its new siblings.
						var tIndexForChild = tAfterMoveNewParent.Nodes.Count;
						SetNodeIndex(sourceTreeNode, tIndexForChild);
						break;
					case ExtendedTreeDropOperationType.ReorderAsSiblingBefore:
						tAfterMoveOldParent = sourceTreeNode.ParentNode;
						tAfterMoveNewParent = destinationTreeNode.ParentNode;
						if (!ReferenceEquals(tAfterMoveOldParent, tAfterMoveNewParent))
						{
							MoveNode(sourceTreeNode, tAfterMoveNewParent);
						}
						var tIndex1 = GetNodeIndex(destinationTreeNode);
						SetNodeIndex(sourceTreeNode, tIndex1);
						break;
					case ExtendedTreeDropOperationType.ReorderAsSiblingAfter:
						tAfterMoveOldParent = sourceTreeNode.ParentNode;
						tAfterMoveNewParent = destinationTreeNode.ParentNode;
						if (!ReferenceEquals(tAfterMoveOldParent, tAfterMoveNewParent))
						{
							MoveNode(sourceTreeNode, tAfterMoveNewParent);
						}
						var tIndex2 = GetNodeIndex(destinationTreeNode);
						// The index is raised by one only when the source lies behind the target.
						// Example with A, B and C at 0, 1 and 2: dropping C after A sets index 1,
						// giving A, C, B; dropping A after C sets index 2, giving B, C, A.
						if (GetNodeIndex(sourceTreeNode) > tIndex2)
						{
							tIndex2++;
						}
						SetNodeIndex(sourceTreeNode, tIndex2);
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(dropOperation));
				}

				// Within one parent, only that sibling list is renumbered. Across parents, the
				// moved item's data first gets its new parent, then both the old and the new
				// sibling lists are renumbered.
				if (ReferenceEquals(tAfterMoveOldParent, tAfterMoveNewParent))
				{
					RenumberAfterMove(safeGetFirstChildNode(this, tAfterMoveOldParent), userState, force);
				}
				else
				{
					setParentAfterMove(sourceTreeNode, tAfterMoveNewParent);
					RenumberAfterMove(safeGetFirstChildNode(this, tAfterMoveOldParent), userState, force);
					RenumberAfterMove(safeGetFirstChildNode(this, tAfterMoveNewParent), userState, force);
				}
			}
			finally
			{
				EndUpdate();
				EndSort();
			}

			OnMovedElementWithDragAndDrop(new NodeEventArgs(sourceTreeNode));
		}

		public void DoMoveElement([NotNull] TreeListNode treeNode, MoveDirection direction, [CanBeNull] object userState)
		{
			if (treeNode == null)
				throw new ArgumentNullException(nameof(treeNode));

			// A node without siblings has nowhere to move, so nothing happens and no event is
			// raised.
			if ((treeNode.ParentNode == null ? treeNode.TreeList.Nodes : treeNode.ParentNode.Nodes).Count > 1)
			{
				OnMovingElementWithDragAndDrop(new NodeEventArgs(treeNode));

				BeginSort();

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
							throw new ArgumentOutOfRangeException(nameof(direction));
					}

					// Only the moved node's own sibling list is renumbered, and without force, so
					// unchanged positions are not stored.
					RenumberAfterMove(treeNode, userState);

					treeNode.SelectNode();
				}
				finally
				{
					EndSort();
				}

				OnMovedElementWithDragAndDrop(new NodeEventArgs(treeNode));
			}
		}

		[CanBeNull]
		private static TreeListNode safeGetFirstChildNode([NotNull] TreeList treeList, [CanBeNull] TreeListNode node)
		{
			// Example: a parent whose only child was moved away yields the first root node, so the
			// root level is renumbered instead. An empty tree yields null, and RenumberAfterMove
			// then does nothing.
			return (node == null) || (node.Nodes.Count <= 0) ? (treeList.Nodes.Count <= 0 ? null : treeList.Nodes[0]) : node.Nodes[0];
		}

		private void setParentAfterMove([NotNull] TreeListNode treeNodeThatWasMoved, [CanBeNull] TreeListNode newParentNode)
		{
			// No hierarchy item on the moved node means nothing is stored. A move to root level
			// passes a null parent node, which stores null as the new parent item.
			var tHierarchyNode = treeNodeThatWasMoved?.Tag as IExtendedTreeHierarchy;
			if (tHierarchyNode == null)
			{
				if (WantExtendedMode || AllowGetDataRecordByNode)
				{
					if (treeNodeThatWasMoved != null)
						tHierarchyNode = GetDataRecordByNode(treeNodeThatWasMoved) as IExtendedTreeHierarchy;
				}
			}

			if (tHierarchyNode != null)
			{
				var tNewParentNodeParent = GetParentHierarchyItem(newParentNode);

				tHierarchyNode.SetAndStoreNewParent(tNewParentNodeParent);
			}
		}

		[CanBeNull]
		protected virtual IExtendedTreeHierarchy GetParentHierarchyItem([CanBeNull] TreeListNode newParentNode)
		{
			// A null node, as for the root level, gives null. The data record is consulted only in
			// extended mode or when AllowGetDataRecordByNode is set.
			var tItemOfNewParent = newParentNode?.Tag as IExtendedTreeHierarchy;
			if (tItemOfNewParent == null)
			{
				if (WantExtendedMode || AllowGetDataRecordByNode)
				{
					if (newParentNode != null)
						tItemOfNewParent = GetDataRecordByNode(newParentNode) as IExtendedTreeHierarchy;
				}
			}

			return tItemOfNewParent;
		}

		[DefaultValue(false)]
		public bool WantExtendedMode { get; set; }

		[DefaultValue(false)]
		public bool AllowGetDataRecordByNode { get; set; }

		public static void RenumberAfterMove([NotNull] TreeListNode treeNodeThatWasMoved, [CanBeNull] object userState, bool force = false)
		{
			if (treeNodeThatWasMoved != null)
			{
				// Numbers the whole sibling list of the given node from 0 in display order. An
				// item is updated and stored synchronously only when its position differs or force
				// is set. Example: stored positions 0, 2, 1 become 0, 1, 2, and only the last two
				// are stored. When a Tag is not an IOrderPosition, the node's tree is cast to
				// ExtendedTreeListControl, which throws for other TreeList types.
				var tNodeCollection = treeNodeThatWasMoved.ParentNode == null ? treeNodeThatWasMoved.TreeList.Nodes : treeNodeThatWasMoved.ParentNode.Nodes;

				var tIndex = 0;

				foreach (TreeListNode tTreeNodeChild in tNodeCollection)
				{
					var tOrderPosition = tTreeNodeChild.Tag as IOrderPosition;
					if (tOrderPosition == null)
					{
						if (((ExtendedTreeListControl)treeNodeThatWasMoved.TreeList).WantExtendedMode
							|| ((ExtendedTreeListControl)treeNodeThatWasMoved.TreeList).AllowGetDataRecordByNode)
							tOrderPosition = treeNodeThatWasMoved.TreeList.GetDataRecordByNode(tTreeNodeChild) as IOrderPosition;
					}

					if ((tOrderPosition != null) && ((tOrderPosition.OrderPosition != tIndex) || force))
					{
						tOrderPosition.OrderPosition = tIndex;
						tOrderPosition.StoreOrderPosition(new OrderPositionStoreInformation
						{
							AsynchronousMode = AsynchronousMode.Synchronous,
							Tag = userState
						});
					}

					tIndex++;
				}
			}
		}

		public event EventHandler<NodeEventArgs> MovedElementWithDragAndDrop;

		protected virtual void OnMovedElementWithDragAndDrop(NodeEventArgs args)
		{
			MovedElementWithDragAndDrop?.Invoke(this, args);
		}

		public event EventHandler<NodeEventArgs> MovingElementWithDragAndDrop;

		protected virtual void OnMovingElementWithDragAndDrop(NodeEventArgs args)
		{
			MovingElementWithDragAndDrop?.Invoke(this, args);
		}

		protected void NoifyFocusedNodeChanged(FocusedNodeChangedEventArgs e)
		{
			if (EnableNavigationList)
			{
				_navigationList.NotifyJumpedTo(e.Node);
			}
		}

		private readonly HashSet<TreeListNode> _boldNodes =new HashSet<TreeListNode>();

		private readonly Dictionary<TreeListNode,Color> _foreColorNodes = new Dictionary<TreeListNode, Color>();

		private void extendedTreeListControlNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			// The font is reset only when it is this control's bold font, so fonts set elsewhere
			// survive. A node without a colour entry gets Color.Empty, which leaves the default
			// fore colour.
			if (_boldNodes.Contains(e.Node))
			{
				e.Appearance.Font = BoldFont;
				}
			else if (Equals(e.Appearance.Font, BoldFont))
			{
				e.Appearance.Font = null;
				}

			e.Appearance.ForeColor = _foreColorNodes.ContainsKey(e.Node) ? _foreColorNodes[e.Node] : Color.Empty;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string[] CurrentSelectedNodePath
		{
			get
			{
				// Collects node texts from the selected node up to its root and reverses them.
				// Example: Leaf under Child under Root gives Root, Child, Leaf, the form
				// SelectNodePath accepts. Null when nothing is selected.
				if (SelectedNode == null)
					return null;

				var tResult = new List<string>();

				var tNode = SelectedNode;

				while (tNode != null)
				{
					tResult.Add(tNode.GetNodeText());

					tNode = tNode.ParentNode;
				}

				tResult.Reverse();

				return tResult.Count <= 0 ? null : tResult.ToArray();
			}
		}

		/// <summary>
		/// Set on each left double-click in WndProc and never cleared by this class, so readers
		/// reset it themselves.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WasDoubleClick { get; set; }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionCount
		{
			get
			{
				// A focused node counts as 1 even in multi-select mode, unlike SelectedNodes,
				// which returns an empty list in that case.
				var tCount = Selection.Count;

				if (tCount > 0)
				{
					return tCount;
				}

				return FocusedNode != null ? 1 : 0;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		
		public TreeListNode SelectedNode
		{
			get
			{
				if (Selection.Count > 0)
				{
					return Selection[0];
				}

				return FocusedNode;
			}
			// The setter clears the selection, then selects, focuses and reveals the value. Null
			// leaves no node focused.
			set
			{
				ClearSelection();

				if (value != null)
					value.Selected = true;

				FocusedNode = value;

				// ReSharper disable once UseNullPropagation
				if (value != null)
				{
					MakeNodeVisible(value);
				}
			}
		}

		private Font _boldFont;
		private bool _insideAfterCheckNode;
		private bool _isTraversing;

		private const int WM_LBUTTONDBLCLK = 0x0203;
		/// <summary>
		/// Column value that marks a placeholder child standing for children not yet loaded.
		/// </summary>
		private const string _DUMMY_NODE = "8f6daa3-3e1c-4a55-b53c-6ca8e68a282a";

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_LBUTTONDBLCLK)
				WasDoubleClick = true;

			base.WndProc(ref m);
		}

		protected override bool RaiseBeforeExpand(TreeListNode node)
		{
			// Lazy children are loaded before the base expand logic runs, so the real children are
			// present when the node opens.
			CheckRefreshDynamicChildren(node);
			return base.RaiseBeforeExpand(node);
		}

		protected override TreeListViewInfo CreateViewInfo()
		{
			return new MyTreeListViewInfo(this);
		}

		public bool IsDynamicChildPlaceholderNode(TreeListNode node)
		{
			// True for the placeholder itself or for a node whose first child is the placeholder,
			// compared on the column 0 display text.
			if (node == null)
				return false;
			if (node.GetDisplayText(0) == _DUMMY_NODE)
				return true;
			return (node.Nodes.Count > 0) && (node.Nodes[0] != null) && (node.Nodes[0].GetDisplayText(0) == _DUMMY_NODE);
		}

		public event EventHandler<RefreshExtendedTreeDynamicChildrenEventArgs> WantRefreshDynamicChildren;

		public void ReloadChildren(TreeListNode treeNode)
		{
			// Drops all children, adds a placeholder and loads at once, inside a single update
			// batch.
			BeginUpdate();
			try
			{
				treeNode.Nodes.Clear();
				AddDynamicChildDummyNode(treeNode);
				CheckRefreshDynamicChildren(treeNode);
			}
			finally
			{
				EndUpdate();
			}
		}

		public bool CheckRefreshDynamicChildren(TreeListNode treeNode)
		{
			if (IsDynamicChildPlaceholderNode(treeNode))
			{
				// The placeholder is captured before the event, so handlers can append real
				// children and this node is still the one removed. Returns true only when a load
				// took place.
				var tPlaceholderNodenode = treeNode.Nodes[0];

				OnRefreshDynamicChildren(new RefreshExtendedTreeDynamicChildrenEventArgs(treeNode));

				tPlaceholderNodenode.RemoveNode();

				var tAfterRefreshExtendedTreeDynamicChildrenEventArgs = new AfterRefreshExtendedTreeDynamicChildrenEventArgs(treeNode);
				OnAfterRefreshExtendedDynamicChildren(tAfterRefreshExtendedTreeDynamicChildrenEventArgs);

				return true;
			}

			return false;
		}

		protected virtual void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args)
		{
			WantRefreshDynamicChildren?.Invoke(this, args);
		}

		public event AfterRefreshExtendedTreeDynamicChildsEventHandler AfterRefreshExtendedDynamicChildren;

		protected virtual void OnAfterRefreshExtendedDynamicChildren(AfterRefreshExtendedTreeDynamicChildrenEventArgs args)
		{
			AfterRefreshExtendedDynamicChildren?.Invoke(this, args);
		}

		public void CheckAddDummyNode(TreeListNode node)
		{
			// Only childless nodes get a placeholder, so a node with real children is never marked
			// for lazy loading.
			if (node.Nodes.Count <= 0)
			{
				AddDynamicChildDummyNode(node);
			}
		}

		public void ClearSelection()
		{
			var tCount = Selection.Count + 1;

			// Ends when the selection is empty, or when deselecting the first node no longer
			// shrinks it, so the loop cannot spin forever.
			while ((Selection.Count > 0) && (tCount > Selection.Count))
			{
				Selection[0].Selected = false;
				tCount = Selection.Count;
			}
		}

		public void MoveItemUpByOne(TreeListNode item)
		{
			BeginUpdate();

			try
			{
				var tNodeCollection = item.ParentNode == null ? Nodes : item.ParentNode.Nodes;

				var tNewNodeIndex = GetNodeIndex(item) - 1;

				// Wraps around: with three siblings, moving up from 0 sets index 3 (the end), and
				// moving down from 2 sets index 0.
				SetNodeIndex(item, tNewNodeIndex < 0 ? tNodeCollection.Count : tNewNodeIndex);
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
				var tNodeCollection = item.ParentNode == null ? Nodes : item.ParentNode.Nodes;

				var tNewNodeIndex = GetNodeIndex(item) + 1;

				SetNodeIndex(item, tNewNodeIndex >= tNodeCollection.Count ? 0 : tNewNodeIndex);
			}
			finally
			{
				EndUpdate();
			}
		}

		public static bool IsNodeChildNodeOf(TreeListNode nodeToTest, TreeListNode potentialParentNode)
		{
			// True when nodeToTest is potentialParentNode or lies anywhere in its subtree. The
			// argument order is the reverse of IsChildNodeOf.
			return Equals(nodeToTest, potentialParentNode)
				|| potentialParentNode.Nodes.Any(node => IsNodeChildNodeOf(nodeToTest, node));
		}

		public void SetAllNodesDeepFlatCheck(bool check)
		{
			NodesIterator.DoOperation(new TreeListOperationDelegate(n =>
			{
				n.Checked = check;
			}));
		}

		public void SetNodeBold(TreeListNode node,bool bold)
		{
			if (bold)
			{
				_boldNodes.Add(node);
				}
			else
			{
				_boldNodes.Remove(node);
				}
		}

		public bool IsNodeBold(TreeListNode node)
		{
			return _boldNodes.Contains(node);
		}

		public Color GetNodeForeColor(TreeListNode node)
		{
			return _foreColorNodes.TryGetValue(node, out var tResult) ? tResult : Color.Empty;
		}

		public void SetNodeForeColor(TreeListNode node, Color color)
		{
			// Color.Empty removes the entry, which matches the default that GetNodeForeColor
			// returns.
			if (color == Color.Empty)
			{
				_foreColorNodes.Remove(node);
				}
			else
			{
				_foreColorNodes[node] = color;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CheckedNodeCount
		{
			get
			{
				// TotalNodeCount and CheckedNodes also walk the nodes again on every read, so each
				// read costs a full iteration.
				var tCheckCount = 0;

				NodesIterator.DoOperation(n =>
				{
					if (n.Checked)
						tCheckCount++;
				});

				return tCheckCount;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TotalNodeCount
		{
			get
			{
				var tCount = 0;

				NodesIterator.DoOperation(_ =>
				{
					tCount++;
				});

				return tCount;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MyTreeListNodeList CheckedNodes
		{
			get
			{
				var tResult = new MyTreeListNodeList(this);

				NodesIterator.DoOperation(n =>
				{
					if (n.Checked)
						tResult.Add(n);
				});

				return tResult;
			}
		}

		private void ExtendedTreeListControl_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			// Maps the focus event to BeforeSelect. A node that cannot be focused starts out
			// cancelled, and the handlers' final Cancel decides whether focus may move.
			var tArgs = new BeforeSelectEventArgs { Cancel = !e.CanFocus };

			doBeforeSelect(tArgs);

			e.CanFocus = !tArgs.Cancel;
		}

		private void extendedTreeListControlFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			doAfterSelect();
		}

		private void extendedTreeListControlSelectionChanged(object sender, EventArgs e)
		{
			// In multi-select mode, selection changes also raise AfterSelect; focus changes raise
			// it in every mode.
			if (OptionsSelection.MultiSelect)
				doAfterSelect();
		}

		private void doAfterSelect()
		{
			if (EnableNavigationList)
			{
				_navigationList.NotifyJumpedTo(SelectedNode);
			}

			OnAfterSelect(EventArgs.Empty);
		}

		private void doBeforeSelect(BeforeSelectEventArgs e)
		{
			OnBeforeSelect(e);
		}

		protected virtual void OnAfterSelect([NotNull] EventArgs args)
		{
			System.Diagnostics.Trace.WriteLine($"[######################] ExtendedTreeListControl.OnAfterSelect '{(SelectedNode?.TreeList?.Columns?.Count > 0 ? SelectedNode[0] : string.Empty)}'.");

			AfterSelect?.Invoke(this, args);

			// Restarting the timer on every call makes AfterSelectDelayed fire once, one hover
			// interval after the last of a quick series of changes.
			notifyChangedTimer.Stop();
			notifyChangedTimer.Start();
		}

		protected virtual void OnBeforeSelect([NotNull] BeforeSelectEventArgs args)
		{
			Trace.WriteLine($"[######################] ExtendedTreeListControl.OnAfterSelect '{(SelectedNode?.TreeList?.Columns?.Count > 0 ? SelectedNode[0] : string.Empty)}'.");

			BeforeSelect?.Invoke(this, args);
		}

		public event EventHandler<BeforeSelectEventArgs> BeforeSelect;

		public sealed class BeforeSelectEventArgs : EventArgs
		{
			public bool Cancel { get; set; }
		}

		private void notifyChangedTimer_Tick(object sender, EventArgs e)
		{
			// Stopped first, so the delayed event fires once per series rather than repeatedly.
			notifyChangedTimer.Stop();

			OnAfterSelectDelayed(EventArgs.Empty);
		}

		protected virtual void OnAfterSelectDelayed([NotNull] EventArgs args)
		{
			AfterSelectDelayed?.Invoke(this, args);
		}

		public event EventHandler AfterSelect;

		public event EventHandler AfterSelectDelayed;

		public void ChangeNodesCheckStates([NotNull] TreeListNode node, ExtendedNodesCheckState newStates)
		{
			if (node == null)
				throw new ArgumentNullException(nameof(node));

			// CheckAllChilds and UncheckAllChilds set the node and all its descendants. An unknown
			// value throws.
			switch (newStates)
			{
				case ExtendedNodesCheckState.CheckAllChilds:
					deepSetCheckState(node, CheckState.Checked);
					break;
				case ExtendedNodesCheckState.UncheckAllChilds:
					deepSetCheckState(node, CheckState.Unchecked);
					break;
				case ExtendedNodesCheckState.UpdateStateFromChilds:
					// Counts all descendants, not just the direct children. Any indeterminate
					// descendant makes the node Indeterminate, and checked mixed with unchecked
					// does too. Only checked ones give Checked, and none checked, including no
					// children, gives Unchecked. Example: two checked grandchildren and one
					// unchecked child give Indeterminate.
					var tCheckedChildCount = deepCountChildsWithState(node, CheckState.Checked);
					var tUncheckedChildCount = deepCountChildsWithState(node, CheckState.Unchecked);
					var tIntermediateCheckedChildCount = deepCountChildsWithState(node, CheckState.Indeterminate);

					if (tIntermediateCheckedChildCount > 0)
					{
						node.CheckState = CheckState.Indeterminate;
					}
					else if (tCheckedChildCount > 0)
					{
						node.CheckState = tUncheckedChildCount > 0 ? CheckState.Indeterminate : CheckState.Checked;
					}
					else
					{
						node.CheckState = CheckState.Unchecked;
					}

					break;
				case ExtendedNodesCheckState.UpdateParentStates:
					// Starts at the parent, so the node's own state is kept, and recomputes each
					// ancestor in turn up to the root.
					node = node.ParentNode;
					while (node != null)
					{
						ChangeNodesCheckStates(node, ExtendedNodesCheckState.UpdateStateFromChilds);
						node = node.ParentNode;
					}

					break;
				default:
					throw new Exception($"Unknown {nameof(ExtendedNodesCheckState)} enum value '{newStates}'.");
			}
		}

		private static int deepCountChildsWithState([NotNull] TreeListNode node,CheckState checkState)
		{
			return node.Nodes.Sum(cn => doGetDeepCountChildState(cn, checkState));
		}

		private static int doGetDeepCountChildState([NotNull] TreeListNode node, CheckState checkState)
		{
			var tCount = 0;

			if (node.CheckState == checkState)
				tCount++;

			tCount += node.Nodes.Sum(cn => doGetDeepCountChildState(cn, checkState));

			return tCount;
		}

		private static void deepSetCheckState([NotNull] TreeListNode node, CheckState checkState)
		{
			node.CheckState = checkState;

			foreach (TreeListNode tChild in node.Nodes)
			{
				deepSetCheckState(tChild, checkState);
			}
		}
		private void CorePageTreeControlNew_AfterCheckNode(object sender, NodeEventArgs e)
		{
			// Guards against nested handling while this handler changes check states itself.
			// Children are set before parents are recomputed, so parent states reflect the new
			// child states. Indeterminate leaves the children alone.
			if (!_insideAfterCheckNode)
			{
				_insideAfterCheckNode = true;

				try
				{
					if (AutoCheckChilds)
					{
						if (e.Node.CheckState == CheckState.Checked)
						{
							ChangeNodesCheckStates(e.Node, ExtendedNodesCheckState.CheckAllChilds);
						}
						else if (e.Node.CheckState == CheckState.Unchecked)
						{
							ChangeNodesCheckStates(e.Node, ExtendedNodesCheckState.UncheckAllChilds);
						}
					}

					if (AutoCheckParents)
					{
						ChangeNodesCheckStates(e.Node, ExtendedNodesCheckState.UpdateParentStates);
					}
				}
				finally
				{
					_insideAfterCheckNode = false;
				}
			}
		}

		public bool AutoCheckChilds { get; set; }

		public bool AutoCheckParents { get; set; }

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanNavigateForward
		{
			get
			{
				if (!EnableNavigationList)
					throw new Exception("Navigation not enabled.");

				return _navigationList.CanNavigateForward;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanNavigateBackward
		{
			get
			{
				if (!EnableNavigationList)
					throw new Exception("Navigation not enabled.");

				return _navigationList.CanNavigateBackward;
			}
		}

		public void NavigateForward()
		{
			if (!EnableNavigationList)
				throw new Exception("Navigation not enabled.");

			var tNode = _navigationList.NavigateForward();

			// When the list yields null, it keeps stepping forward and deletes the entry behind
			// each step, until a node is found or the list is empty. Ignore stays true while
			// SelectedNode changes, and that change reaches NotifyJumpedTo through doAfterSelect.
			while ((tNode == null) && !_navigationList.IsEmpty)
			{
				tNode = _navigationList.NavigateForward();
				_navigationList.DeletePrevious();
			}

			if ((tNode != null) && !_navigationList.IsEmpty)
			{
				_navigationList.Ignore = true;
				SelectedNode = tNode;
				tNode.EnsureVisible();
				_navigationList.Ignore = false;
			}
		}

		public void NavigateBackward()
		{
			if (!EnableNavigationList)
				throw new Exception("Navigation not enabled.");

			var tNode = _navigationList.NavigateBackward();

			// Same as NavigateForward in the other direction: each null step deletes the entry
			// ahead of it.
			while ((tNode == null) && !_navigationList.IsEmpty)
			{
				tNode = _navigationList.NavigateBackward();
				_navigationList.DeleteNext();
			}

			if ((tNode != null) && !_navigationList.IsEmpty)
			{
				_navigationList.Ignore = true;
				SelectedNode = tNode;
				tNode.EnsureVisible();
				_navigationList.Ignore = false;
			}
		}

		public void ClearNavigationList()
		{
			if (!EnableNavigationList)
				throw new Exception("Navigation not enabled.");

			_navigationList.ClearAll();
		}

		/// <summary>
		/// Adapts an ExtendedTreeTraverser delegate to IExtendedTreeTraverser, so every Traverse
		/// overload shares one walk.
		/// </summary>
		private class ExtendedTreeTraverserDelegateWrapper : IExtendedTreeTraverser
		{
			public ExtendedTreeTraverserDelegateWrapper(ExtendedTreeTraverser traverser)
			{
				_traverser = traverser;
			}

			public void TraverseNode(ExtendedTreeTraverseInfo traverseInfo)
			{
				_traverser(traverseInfo);
			}

			private readonly ExtendedTreeTraverser _traverser;
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Timer notifyChangedTimer;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The bold font is cleared after disposal, so BoldFont would create a new one if it
			// were read again.
			if (disposing && _boldFont != null)
			{
				_boldFont.Dispose();
				_boldFont = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the timer and subscribes the style, focus, check and selection handlers in every
		/// mode, while the constructor's skin setup runs only outside design mode.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.notifyChangedTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// notifyChangedTimer
			// 
			this.notifyChangedTimer.Tick += new System.EventHandler(this.notifyChangedTimer_Tick);
			// 
			// extendedTreeListControl
			//
			this.NodeCellStyle += this.extendedTreeListControlNodeCellStyle;
			this.BeforeFocusNode += this.ExtendedTreeListControl_BeforeFocusNode;
			this.AfterCheckNode += this.CorePageTreeControlNew_AfterCheckNode;
			this.FocusedNodeChanged += extendedTreeListControlFocusedNodeChanged;
			this.SelectionChanged += extendedTreeListControlSelectionChanged;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
