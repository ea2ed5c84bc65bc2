// Stand-in for DevExpress (XtraTreeList): an owner-drawn tree of nodes with columns, focus, selection, expand/collapse and custom-draw events, painted through its painter and paint helper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
	public enum HitInfoType { None, Cell, Row, RowIndent, DataCell, EmptyRow, PreviewButton, Button, StateImage, SelectImage, Indent, Empty, Column, RowIndicator, CheckBox }
	public enum TreeListMultiSelectMode { RowSelect, CellSelect }
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }
	public enum FilterMode { Default, Standard, Smart, Extended, ParentBranch, EntireBranch, Matches }
	public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }
	public class TreeListOptionsFilter { public FilterMode FilterMode { get; set; } public bool ExpandNodesOnFiltering { get; set; } public bool ShowAllValuesInCheckedFilterPopup { get; set; } = true; }
	/// <summary>
	/// None of these switches is read in this stub: the column header cannot be clicked, dragged or
	/// resized here, while the library sorts, moves, resizes and hides columns by them.
	/// </summary>
	public class TreeListOptionsCustomization { public bool AllowBandMoving { get; set; } = true; public bool AllowBandResizing { get; set; } = true; public bool AllowChangeBandParent { get; set; } public bool AllowChangeColumnParent { get; set; } public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowSort { get; set; } = true; }
	public class TreeListOptionsFind { public bool AllowIncrementalSearch { get; set; } public bool ShowClearButton { get; set; } = true; public bool ShowCloseButton { get; set; } = true; public bool ShowFindButton { get; set; } = true; }
	/// <summary>The filter conditions set on the tree (the program filters by its CustomRowFilter handler and only clears them).</summary>
	public class TreeListFilterInfoCollection : System.Collections.CollectionBase { }

	public class CustomRowFilterEventArgs : NodeEventArgs { public CustomRowFilterEventArgs(TreeListNode node) : base(node) { Visible = true; } public bool Visible { get; set; } public bool Handled { get; set; } }
	public delegate void CustomRowFilterEventHandler(object sender, CustomRowFilterEventArgs e);
	public class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(Point point, TreeListHitInfo hitInfo) { Point = point; HitInfo = hitInfo; }
		public Point Point { get; } public TreeListHitInfo HitInfo { get; } public bool Allow { get; set; } = true;
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	public class VirtualTreeGetChildNodesInfo { internal VirtualTreeGetChildNodesInfo(object node) { Node = node; } public object Node { get; } public IList Children { get; set; } }
	public class VirtualTreeGetCellValueInfo { internal VirtualTreeGetCellValueInfo(object node, TreeListColumn column, bool isCheckState) { Node = node; Column = column; IsCheckState = isCheckState; } public object Node { get; } public TreeListColumn Column { get; } public bool IsCheckState { get; } public object CellData { get; set; } }
	public class VirtualTreeSetCellValueInfo { internal VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object oldData, object newData, bool isCheckState) { Node = node; Column = column; OldCellData = oldData; NewCellData = newData; IsCheckState = isCheckState; } public object Node { get; } public TreeListColumn Column { get; } public object OldCellData { get; } public object NewCellData { get; } public bool IsCheckState { get; } public bool Cancel { get; set; } }

	public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
	public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
	{
		public CalcNodeDragImageIndexEventArgs(TreeListNode node, Point ptClient, DragEventArgs dragArgs) : base(node) { PtClient = ptClient; DragArgs = dragArgs; }
		public Point PtClient { get; }
		public DragEventArgs DragArgs { get; }
		public int ImageIndex { get; set; } = -1;
	}
	public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);
	public class GetSelectImageEventArgs : NodeEventArgs
	{
		public GetSelectImageEventArgs(TreeListNode node, bool focusedNode, int nodeImageIndex) : base(node) { FocusedNode = focusedNode; NodeImageIndex = nodeImageIndex; }
		public bool FocusedNode { get; } public int NodeImageIndex { get; set; }
	}
	public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
	public class CalcNodeHeightEventArgs : NodeEventArgs
	{
		public CalcNodeHeightEventArgs(TreeListNode node, int nodeHeight) : base(node) { NodeHeight = nodeHeight; }
		public int NodeHeight { get; set; }
	}
	public delegate void CalcNodeHeightEventHandler(object sender, CalcNodeHeightEventArgs e);
	public class BeforeDragNodeEventArgs : NodeEventArgs
	{
		public BeforeDragNodeEventArgs(TreeListNode node, IList nodes) : base(node) { Nodes = nodes == null ? new List<TreeListNode>() : nodes.Cast<TreeListNode>().ToList(); CanDrag = true; }
		public List<TreeListNode> Nodes { get; } public bool CanDrag { get; set; }
	}
	public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);
	public class BeforeExpandEventArgs : NodeEventArgs { public BeforeExpandEventArgs(TreeListNode node) : base(node) { } public bool CanExpand { get; set; } = true; }
	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
	public class BeforeCollapseEventArgs : NodeEventArgs { public BeforeCollapseEventArgs(TreeListNode node) : base(node) { } public bool CanCollapse { get; set; } = true; }
	public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
	public class BeforeFocusNodeEventArgs : EventArgs
	{
		public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
		public TreeListNode OldNode { get; } public TreeListNode Node { get; } public bool CanFocus { get; set; } = true;
	}
	public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
	public class FocusedNodeChangedEventArgs : NodeEventArgs { public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; } public TreeListNode OldNode { get; } }
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
	public class GetCustomNodeCellStyleEventArgs : EventArgs
	{
		public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) { Column = column; Node = node; Appearance = appearance; }
		public TreeListColumn Column { get; } public TreeListNode Node { get; } public AppearanceObject Appearance { get; }
	}
	public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

	public abstract class CustomDrawEventArgs : EventArgs
	{
		protected CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
		public GraphicsCache Cache { get; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public bool Handled { get; set; }
	}
	public class CustomDrawNodeEventArgs<T> : CustomDrawEventArgs where T : ObjectInfoArgs
	{
		public CustomDrawNodeEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, T objectArgs, ObjectPainter painter) : base(cache, bounds, appearance) { Node = node; ObjectArgs = objectArgs; Painter = painter; }
		public TreeListNode Node { get; }
		public T ObjectArgs { get; }
		public ObjectPainter Painter { get; }
	}
	public class OpenCloseButtonInfoArgs : ObjectInfoArgs { public bool Expanded { get; set; } public bool Opened { get { return Expanded; } } public AppearanceObject BackAppearance { get; set; } = new AppearanceObject(); }
	/// <summary>Paints a node's expand button; the skin it paints with comes from Provider.</summary>
	public class OpenCloseButtonObjectPainter : ObjectPainter
	{
		public OpenCloseButtonObjectPainter(DevExpress.Skins.ISkinProvider provider) { Provider = provider; }
		public DevExpress.Skins.ISkinProvider Provider { get; }
	}
	public class CustomDrawNodeButtonEventArgs : CustomDrawNodeEventArgs<OpenCloseButtonInfoArgs>
	{
		public CustomDrawNodeButtonEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, OpenCloseButtonInfoArgs args, ObjectPainter painter) : base(cache, bounds, appearance, node, args, painter) { }
		public bool Expanded { get { return Node.Expanded; } }
	}
	public class CustomDrawNodeCheckBoxEventArgs : CustomDrawNodeEventArgs<BaseCheckObjectInfoArgs>
	{
		public CustomDrawNodeCheckBoxEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, BaseCheckObjectInfoArgs args, ObjectPainter painter) : base(cache, bounds, appearance, node, args, painter) { }
	}
	public class CustomDrawNodeIndicatorEventArgs : CustomDrawNodeEventArgs<ObjectInfoArgs>
	{
		public CustomDrawNodeIndicatorEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, ObjectInfoArgs args, ObjectPainter painter) : base(cache, bounds, appearance, node, args, painter) { }
	}
	public class CustomDrawNodeCellEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
	{
		public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText) : base(cache, bounds, appearance, node, new StyleObjectInfoArgs(cache, bounds, appearance), null) { Column = column; CellText = cellText; }
		public TreeListColumn Column { get; } public string CellText { get; set; }
		public bool Focused { get; set; } public bool Selected { get; set; }
		internal bool FillBackground { get { return true; } }
	}
	public class CustomDrawNodeImagesEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
	{
		public CustomDrawNodeImagesEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node) : base(cache, bounds, appearance, node, new StyleObjectInfoArgs(cache, bounds, appearance), null) { SelectImageIndex = node.SelectImageIndex; StateImageIndex = node.StateImageIndex; }
		public int SelectImageIndex { get; set; } public int StateImageIndex { get; set; }
		public Rectangle SelectRect { get; set; } public Rectangle StateRect { get; set; }
	}
	public class CustomDrawNodeIndentEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
	{
		public CustomDrawNodeIndentEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node) : base(cache, bounds, appearance, node, new StyleObjectInfoArgs(cache, bounds, appearance), null) { }
	}
	public class CustomDrawEmptyAreaEventArgs : CustomDrawEventArgs { public CustomDrawEmptyAreaEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(cache, bounds, appearance) { } }
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
	public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);
	public delegate void CustomDrawNodeIndentEventHandler(object sender, CustomDrawNodeIndentEventArgs e);
	public delegate void CustomDrawEmptyAreaEventHandler(object sender, CustomDrawEmptyAreaEventArgs e);
	public delegate void CustomDrawNodeButtonEventHandler(object sender, CustomDrawNodeButtonEventArgs e);

	public class DXDragEventArgs : EventArgs
	{
		public DXDragEventArgs(DragEventArgs args, TreeListNode targetNode, DragInsertPosition position) { Args = args; TargetNode = targetNode; DragInsertPosition = position; }
		public DragEventArgs Args { get; }
		public TreeListNode TargetNode { get; }
		public DragInsertPosition DragInsertPosition { get; }
		public IDataObject Data { get { return Args.Data; } }
		/// <summary>The node being dragged.</summary>
		public TreeListNode Node { get { return Args.Data == null ? null : Args.Data.GetData(typeof(TreeListNode)) as TreeListNode; } }
		public DragDropEffects Effect { get { return Args.Effect; } set { Args.Effect = value; } }
	}

	public class TreeListHitInfo
	{
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
		public HitInfoType HitInfoType { get; internal set; }
		public Point MousePoint { get; internal set; }
		public Rectangle Bounds { get; internal set; }
	}

	public class TreeListOptionsView
	{
		public bool ShowColumns { get; set; } = true;
		/// <summary>
		/// This stub never draws a row indicator and no hit test gives RowIndicator, whatever this
		/// says; in the library a true value shows the indicator column at the left of the rows.
		/// </summary>
		public bool ShowIndicator { get; set; } = true;
		/// <summary>
		/// No grid lines are drawn in this stub whatever this and ShowVertLines say; the library
		/// draws lines between rows and between cells by them.
		/// </summary>
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public DefaultBoolean ShowHorizontalLines { get; set; }
		public DefaultBoolean ShowVerticalLines { get; set; }
		public bool ShowRoot { get; set; } = true;
		public bool ShowButtons { get; set; } = true;
		public bool ShowIndentAsRowStyle { get; set; }
		public bool RowAutoHeight { get; set; }
		public bool AllowGlyphSkinning { get; set; }
		/// <summary>
		/// The odd and even row appearances are never used in this stub; the library paints
		/// alternate rows with them when these are on.
		/// </summary>
		public bool EnableAppearanceOddRow { get; set; }
		public bool EnableAppearanceEvenRow { get; set; }
		public bool ShareLookAndFeelWithChildren { get; set; } = true;
		public bool EnableTransparentBackColor { get; set; }
		bool showCheckBoxes;
		/// <summary>Also on with the check box style Check (the newer switch).</summary>
		public bool ShowCheckBoxes { get { return showCheckBoxes || CheckBoxStyle == DefaultNodeCheckBoxStyle.Check; } set { showCheckBoxes = value; } }
		/// <summary>
		/// Not read: here the last displayed cell always stretches to the right edge and the others
		/// keep their Width, whereas the library with this on fits all columns into the tree's
		/// width.
		/// </summary>
		public bool AutoWidth { get; set; } = true;
		public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
		public DefaultBoolean ShowBandsMode { get; set; }
		public bool ShowFocusedFrame { get; set; } = true;
	}
	public class TreeListOptionsClipboard { public DefaultBoolean AllowCopy { get; set; } }
	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool ImmediateEditor { get; set; } = true;
		public bool ResizeRowValues { get; set; }
		public bool ResizeRowHeaders { get; set; }
		public DefaultBoolean AllowPixelScrolling { get; set; }
		public bool AllowFixedGroups { get; set; }
		public bool AllowExpandOnDblClick { get; set; } = true;
		/// <summary>
		/// Never read: checking a node here changes only that node, while the library with this on
		/// also checks or unchecks its children and shows a parent with mixed children as
		/// indeterminate.
		/// </summary>
		public bool AllowRecursiveNodeChecking { get; set; }
		public bool ReadOnly { get; set; }
		public bool EnableFiltering { get; set; }
		public TreeListEditorShowMode EditorShowMode { get; set; }
		public bool ResizeNodes { get; set; } = true;
		public bool AutoNodeHeight { get; set; } = true;
		public bool AllowIncrementalSearch { get; set; }
		public bool AllowBoundCheckBoxesInVirtualMode { get; set; }
	}
	public class TreeListOptionsSelection
	{
		public bool MultiSelect { get; set; }
		public TreeListMultiSelectMode MultiSelectMode { get; set; }
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		/// <summary>
		/// Never read: focused and selected rows look the same here whether or not the tree has
		/// focus, while the library paints them with the hide-selection appearance when it loses
		/// focus.
		/// </summary>
		public bool EnableAppearanceHideSelection { get; set; } = true;
		public bool InvertSelection { get; set; }
		public bool SelectNodesOnRightClick { get; set; }
	}
	public class TreeListOptionsMenu { public bool ShowAutoFilterRowItem { get; set; } = true; public bool EnableNodeMenu { get; set; } = true; public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; }
	public class TreeListOptionsDragAndDrop
	{
		DragNodesMode dragNodesMode;
		internal Control Owner { get; set; }
		/// <summary>A tree whose nodes can be dragged also takes drops, so that its drag handlers run.</summary>
		public DragNodesMode DragNodesMode { get { return dragNodesMode; } set { dragNodesMode = value; if (Owner != null) Owner.AllowDrop = value != DragNodesMode.None; } }
		/// <summary>
		/// Never read, and this stub handles no drop itself, so a dropped node stays where it was
		/// unless a handler moves it; the library moves dropped nodes by this mode.
		/// </summary>
		public DropNodesMode DropNodesMode { get; set; }
	}
	public enum DragNodesMode { None, Single, Multiple }

	public class TreeListAppearanceCollection
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject TreeLine { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
	}

	public class TreeListMultiSelection : IEnumerable<TreeListNode>
	{
		readonly List<TreeListNode> nodes = new List<TreeListNode>();
		readonly TreeList owner;
		internal TreeListMultiSelection(TreeList owner) { this.owner = owner; }
		public int Count { get { return nodes.Count; } }
		public TreeListNode this[int index] { get { return nodes[index]; } }
		public void Add(TreeListNode node) { if (node != null && !nodes.Contains(node)) { nodes.Add(node); owner.OnSelectionChangedCore(); } }
		public void Add(IEnumerable<TreeListNode> nodes) { foreach (var n in nodes) if (n != null && !this.nodes.Contains(n)) this.nodes.Add(n); owner.OnSelectionChangedCore(); }
		public void AddRemove(TreeListNode node) { if (node == null) return; if (!nodes.Remove(node)) nodes.Add(node); owner.OnSelectionChangedCore(); }
		public void Remove(TreeListNode node) { if (nodes.Remove(node)) owner.OnSelectionChangedCore(); }
		public void Clear() { if (nodes.Count == 0) return; nodes.Clear(); owner.OnSelectionChangedCore(); }
		public void Set(TreeListNode node) { nodes.Clear(); if (node != null) nodes.Add(node); owner.OnSelectionChangedCore(); }
		public bool Contains(TreeListNode node) { return nodes.Contains(node); }
		public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return nodes.GetEnumerator(); }
	}

	/// <summary>Walks all nodes depth-first.</summary>
	public class TreeListNodesIterator
	{
		readonly TreeList owner;
		internal TreeListNodesIterator(TreeList owner) { this.owner = owner; }
		public void DoOperation(TreeListOperation operation) { Walk(owner.Nodes, operation); }
		public void DoOperation(TreeListOperationDelegate operation) { Walk(owner.Nodes, new TreeListOperationAction(n => operation(n))); }
		public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes) { Walk(nodes, operation); }
		static void Walk(TreeListNodes nodes, TreeListOperation op)
		{
			foreach (var n in nodes.ToList())
			{
				if (!op.CanContinueIteration(n)) return;
				op.Execute(n);
				if (op.NeedsVisitChildren(n)) Walk(n.Nodes, op);
			}
		}
		sealed class TreeListOperationAction : TreeListOperation
		{
			readonly Action<TreeListNode> action;
			public TreeListOperationAction(Action<TreeListNode> action) { this.action = action; }
			public override void Execute(TreeListNode node) { action(node); }
		}
	}

	/// <summary>The tree: rows of nodes under a column header; click focuses, the button or double click expands.</summary>
	public class TreeList : BaseControl
	{
		TreeListViewInfo viewInfo;
		TreeListPainter painter;
		TreeListNode focusedNode, dragNode;
		Point dragStart;
		int topVisibleNodeIndex, updateCount, nextId;
		readonly VScrollBar vscroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
		readonly DevExpress.XtraTreeList.Scrolling.ScrollInfo scrollInfo = new DevExpress.XtraTreeList.Scrolling.ScrollInfo();

		public TreeList()
		{
			Nodes = new TreeListNodes(this, null);
			Columns = new TreeListColumnCollection(this);
			Selection = new TreeListMultiSelection(this);
			NodesIterator = new TreeListNodesIterator(this);
			OptionsDragAndDrop = new TreeListOptionsDragAndDrop { Owner = this };
			SetStyle(ControlStyles.Selectable, true);
			vscroll.Scroll += (s, e) => { topVisibleNodeIndex = vscroll.Value; Invalidate(); };
			Controls.Add(vscroll);
		}

		public TreeListNodes Nodes { get; }
		public TreeListColumnCollection Columns { get; }
		public TreeListMultiSelection Selection { get; }
		public TreeListNodesIterator NodesIterator { get; }
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; }
		public object SelectImageList { get; set; }
		/// <summary>
		/// Never drawn here, since only images from SelectImageList are painted; the library also
		/// paints each node's StateImageIndex image from this list.
		/// </summary>
		public object StateImageList { get; set; }
		public int RowHeight { get; set; } = -1;
		public int TreeLevelWidth { get; set; } = 18;
		/// <summary>
		/// This and ParentFieldName are only stored: nodes come from a data source here just when
		/// it implements IVirtualTreeListData, whereas the library builds the tree from a bound
		/// list's key and parent fields.
		/// </summary>
		public string KeyFieldName { get; set; }
		public TreeListState State { get; private set; }
		public string ParentFieldName { get; set; }
		object dataSource;
		/// <summary>With a data source that implements IVirtualTreeListData the nodes and cell values come from it.</summary>
		public object DataSource { get { return dataSource; } set { dataSource = value; LoadVirtualData(); } }
		public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
		public TreeListOptionsClipboard OptionsClipboard { get; } = new TreeListOptionsClipboard();
		public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
		public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
		public TreeListFilterInfoCollection ActiveFilter { get; } = new TreeListFilterInfoCollection();
		/// <summary>Shows the nodes again as the CustomRowFilter handler lets them be shown.</summary>
		public void FilterNodes() { LayoutChangedCore(); }
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public event CustomRowFilterEventHandler CustomRowFilter;
		public event PopupMenuShowingEventHandler PopupMenuShowing;

		public interface IVirtualTreeListData
		{
			void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
			void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
			void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
		}
		internal IVirtualTreeListData VirtualData { get { return dataSource as IVirtualTreeListData; } }
		/// <summary>A list of records that the tree follows: the node that it lies below (null for the roots) and the nodes made from its records, in its order.</summary>
		sealed class BoundList { public TreeListNode Parent; public readonly List<TreeListNode> Nodes = new List<TreeListNode>(); }
		readonly Dictionary<IBindingList, BoundList> boundLists = new Dictionary<IBindingList, BoundList>();
		void LoadVirtualData()
		{
			UnbindLists(null);
			var v = VirtualData;
			if (v == null) return;
			BeginUpdate();
			try { Nodes.Clear(); AddVirtualChildren(v, dataSource, null, 0); }
			finally { EndUpdate(); }
		}
		void AddVirtualChildren(IVirtualTreeListData v, object record, TreeListNode parent, int depth)
		{
			var info = new VirtualTreeGetChildNodesInfo(record);
			// A list data source holds the root records itself; each record is asked for its children.
			if (parent == null && record is IList) info.Children = (IList)record; else v.VirtualTreeGetChildNodes(info);
			if (info.Children == null || depth > 64) return;
			// A list that tells of its changes is followed: records added, removed or reset there show at once.
			var bindingList = info.Children as IBindingList;
			BoundList bound = null;
			if (bindingList != null && !boundLists.ContainsKey(bindingList)) { boundLists.Add(bindingList, bound = new BoundList { Parent = parent }); bindingList.ListChanged += BoundList_ListChanged; }
			foreach (var child in info.Children)
			{
				var node = AppendNode(null, parent, child);
				if (bound != null) bound.Nodes.Add(node);
				AddVirtualChildren(v, child, node, depth + 1);
			}
		}
		void BoundList_ListChanged(object sender, ListChangedEventArgs e)
		{
			BoundList bound;
			var v = VirtualData;
			if (v == null || !boundLists.TryGetValue((IBindingList)sender, out bound)) return;
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				var record = ((IList)sender)[e.NewIndex];
				var node = AppendNode(null, bound.Parent, record);
				var next = e.NewIndex < bound.Nodes.Count ? bound.Nodes[e.NewIndex] : null;
				if (next != null && next.Owner == node.Owner) SetNodeIndex(node, GetNodeIndex(next));
				bound.Nodes.Insert(e.NewIndex, node);
				AddVirtualChildren(v, record, node, node.Level + 1);
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex < bound.Nodes.Count)
			{
				var node = bound.Nodes[e.NewIndex];
				bound.Nodes.RemoveAt(e.NewIndex);
				UnbindLists(node);
				DeleteNode(node);
			}
			else Invalidate();
		}
		/// <summary>Stops following the lists below the node and its descendants (all lists for null).</summary>
		void UnbindLists(TreeListNode node)
		{
			foreach (var pair in boundLists.Where(p => node == null || p.Value.Parent == node || IsDescendant(p.Value.Parent, node)).ToList())
			{
				pair.Key.ListChanged -= BoundList_ListChanged;
				boundLists.Remove(pair.Key);
			}
		}
		internal object GetVirtualValue(TreeListNode node, TreeListColumn column)
		{
			var info = new VirtualTreeGetCellValueInfo(node.Tag, column, false);
			VirtualData.VirtualTreeGetCellValue(info);
			return info.CellData;
		}
		internal void SetVirtualValue(TreeListNode node, TreeListColumn column, object value)
		{
			var info = new VirtualTreeSetCellValueInfo(node.Tag, column, GetVirtualValue(node, column), value, false);
			VirtualData.VirtualTreeSetCellValue(info);
		}
		bool IsNodeVisibleByFilter(TreeListNode node)
		{
			if (CustomRowFilter == null) return true;
			var e = new CustomRowFilterEventArgs(node);
			CustomRowFilter(this, e);
			return !e.Handled || e.Visible;
		}
		/// <summary>
		/// Always null, as this stub opens no in-place editor; the library returns the editor open
		/// in the focused cell.
		/// </summary>
		public BaseEdit ActiveEditor { get { return null; } }
		protected DevExpress.LookAndFeel.UserLookAndFeel ElementsLookAndFeel { get { return LookAndFeel.ActiveLookAndFeel; } }
		public TreeListViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
		public TreeListPainter Painter { get { return painter ?? (painter = CreatePainter()); } }
		protected virtual TreeListViewInfo CreateViewInfo() { return new TreeListViewInfo(this); }
		protected virtual TreeListPainter CreatePainter() { return new TreeListPainter(); }
		internal int RowHeightCore { get { return RowHeight > 0 ? RowHeight : Font.Height + 6; } }

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event BeforeFocusNodeEventHandler BeforeFocusNode;
		public event BeforeExpandEventHandler BeforeExpand;
		public event BeforeCollapseEventHandler BeforeCollapse;
		public event NodeEventHandler AfterExpand;
		public event NodeEventHandler AfterCollapse;
		public event NodeEventHandler AfterCheckNode;
		public event EventHandler SelectionChanged;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;
		public event CustomDrawNodeIndentEventHandler CustomDrawNodeIndent;
		public event CustomDrawEmptyAreaEventHandler CustomDrawEmptyArea;
		public event CustomDrawNodeButtonEventHandler CustomDrawNodeButton;
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

		public TreeListNode FocusedNode
		{
			get { return focusedNode; }
			set
			{
				if (focusedNode == value) return;
				var before = new BeforeFocusNodeEventArgs(focusedNode, value);
				if (BeforeFocusNode != null) BeforeFocusNode(this, before);
				if (!before.CanFocus) return;
				var old = focusedNode;
				focusedNode = value;
				if (!OptionsSelection.MultiSelect || (ModifierKeys & Keys.Control) == 0) Selection.Set(value);
				if (value != null) MakeNodeVisible(value);
				Invalidate();
				if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, value));
			}
		}
		internal void OnSelectionChangedCore() { Invalidate(); if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); }

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
		{
			var node = new TreeListNode(++nextId, this) { Tag = tag, Data = nodeData };
			(parentNode == null ? Nodes : parentNode.Nodes).AddCore(node);
			LayoutChangedCore();
			return node;
		}
		public void DeleteNode(TreeListNode node) { DeleteNode(node, true); }
		/// <summary>A focus on the removed node or within it moves on to the next visible node, else the previous, else the parent (clearing all nodes leaves none).</summary>
		internal void DeleteNode(TreeListNode node, bool handOnFocus)
		{
			if (node == null) return;
			var focusLost = focusedNode == node || IsDescendant(focusedNode, node);
			TreeListNode next = null;
			if (focusLost && handOnFocus)
			{
				var v = VisibleNodes; var i = v.IndexOf(node);
				next = i < 0 ? node.ParentNode : v.Skip(i + 1).FirstOrDefault(n => !IsDescendant(n, node)) ?? (i > 0 ? v[i - 1] : node.ParentNode);
			}
			node.Owner.RemoveCore(node);
			if (focusLost) FocusedNode = next;
			Selection.Remove(node); LayoutChangedCore();
		}
		public void ClearNodes() { Nodes.Clear(); }
		static bool IsDescendant(TreeListNode n, TreeListNode ancestor) { for (var p = n == null ? null : n.ParentNode; p != null; p = p.ParentNode) if (p == ancestor) return true; return false; }
		public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.Tag; }
		public int GetNodeIndex(TreeListNode node) { return node == null ? -1 : node.Owner.IndexOf(node); }
		public void SetNodeIndex(TreeListNode node, int index) { node.Owner.Move(node, index); LayoutChangedCore(); }
		public bool MoveNode(TreeListNode node, TreeListNode newParent) { return MoveNode(node, newParent, false); }
		public bool MoveNode(TreeListNode node, TreeListNode newParent, bool moveToEnd)
		{
			if (node == null || node == newParent || IsDescendant(newParent, node)) return false;
			node.Owner.RemoveCore(node);
			(newParent == null ? Nodes : newParent.Nodes).AddCore(node);
			LayoutChangedCore();
			return true;
		}
		/// <summary>Asks for the drag image of a node; the stand-in draws no drag images, so nothing raises it.</summary>
		public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
		public event GetSelectImageEventHandler GetSelectImage;
		internal int GetSelectImageCore(TreeListNode node, bool focused, int index) { if (GetSelectImage == null) return index; var e = new GetSelectImageEventArgs(node, focused, index); GetSelectImage(this, e); return e.NodeImageIndex; }
		/// <summary>Asked for each row's height as the rows are laid out; NodeHeight comes set to RowHeight.</summary>
		public event CalcNodeHeightEventHandler CalcNodeHeight;
		internal int NodeHeightCore(TreeListNode node) { var e = new CalcNodeHeightEventArgs(node, RowHeightCore); if (CalcNodeHeight != null) CalcNodeHeight(this, e); return e.NodeHeight; }
		public event BeforeDragNodeEventHandler BeforeDragNode;
		protected virtual void RaiseBeforeDragNode(BeforeDragNodeEventArgs e) { if (BeforeDragNode != null) BeforeDragNode(this, e); }
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) LayoutChangedCore(); }
		public void BeginSort() { BeginUpdate(); }
		public void EndSort() { EndUpdate(); }
		public void RefreshNode(TreeListNode node) { Invalidate(); }
		public void RefreshDataSource() { LayoutChangedCore(); }
		/// <summary>
		/// Does nothing and reports success; the library posts the open editor's value into the
		/// cell and returns whether that worked.
		/// </summary>
		public bool PostEditor() { return true; }
		public void ExpandAll() { NodesIterator.DoOperation(n => n.ExpandedCore = true); LayoutChangedCore(); }
		public void CollapseAll() { NodesIterator.DoOperation(n => n.ExpandedCore = false); LayoutChangedCore(); }
		/// <summary>The scroll offset in pixels; the stand-in scrolls by whole rows.</summary>
		public int TopVisibleNodePixel { get { return TopVisibleNodeIndex * RowHeightCore; } set { TopVisibleNodeIndex = value / RowHeightCore; } }
		public int TopVisibleNodeIndex { get { return topVisibleNodeIndex; } set { topVisibleNodeIndex = Math.Max(0, Math.Min(value, Math.Max(0, VisibleNodes.Count - VisibleRowCount))); UpdateScroll(); Invalidate(); } }
		public TreeListNode GetNodeByVisibleIndex(int index) { var v = VisibleNodes; return index >= 0 && index < v.Count ? v[index] : null; }
		public int GetVisibleIndexByNode(TreeListNode node) { return VisibleNodes.IndexOf(node); }
		public int VisibleNodesCount { get { return VisibleNodes.Count; } }
		/// <summary>How many rows fit at the end of the list, each as high as CalcNodeHeight makes it.</summary>
		int VisibleRowCount { get { var v = VisibleNodes; int n = 0, space = ClientSize.Height - HeaderHeight; for (int i = v.Count - 1; i >= 0 && (space -= NodeHeightCore(v[i])) >= 0; i--) n++; return Math.Max(1, n); } }
		internal int HeaderHeight { get { return OptionsView.ShowColumns && Columns.Count > 0 ? RowHeightCore : 0; } }
		public void MakeNodeVisible(TreeListNode node)
		{
			for (var p = node.ParentNode; p != null; p = p.ParentNode) p.ExpandedCore = true;
			var i = VisibleNodes.IndexOf(node);
			if (i < topVisibleNodeIndex) topVisibleNodeIndex = i;
			else if (i >= topVisibleNodeIndex + VisibleRowCount) topVisibleNodeIndex = i - VisibleRowCount + 1;
			UpdateScroll(); CalcViewInfo(); Invalidate();
		}

		internal List<TreeListNode> VisibleNodes
		{
			get
			{
				var l = new List<TreeListNode>();
				Action<TreeListNodes> walk = null;
				walk = ns => { foreach (var n in ns) { if (!n.Visible || !IsNodeVisibleByFilter(n)) continue; l.Add(n); if (n.Expanded) walk(n.Nodes); } };
				walk(Nodes);
				return l;
			}
		}

		internal bool SetExpanded(TreeListNode node, bool value)
		{
			if (node.ExpandedCore == value) return true;
			if (value)
			{
				if (!RaiseBeforeExpand(node)) return false;
				var e = new BeforeExpandEventArgs(node); if (BeforeExpand != null) BeforeExpand(this, e); if (!e.CanExpand) return false;
			}
			else { var e = new BeforeCollapseEventArgs(node); if (BeforeCollapse != null) BeforeCollapse(this, e); if (!e.CanCollapse) return false; }
			OnBeforeChangeExpanded(node, value);
			node.ExpandedCore = value;
			LayoutChangedCore();
			if (value) { if (AfterExpand != null) AfterExpand(this, new NodeEventArgs(node)); }
			else if (AfterCollapse != null) AfterCollapse(this, new NodeEventArgs(node));
			return true;
		}
		protected virtual bool RaiseBeforeExpand(TreeListNode node) { return true; }
		protected virtual void OnBeforeChangeExpanded(TreeListNode node, bool newValue) { }
		internal void RaiseAfterCheckNode(TreeListNode node) { Invalidate(); if (AfterCheckNode != null) AfterCheckNode(this, new NodeEventArgs(node)); }

		protected internal virtual void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e) { if (CustomDrawNodeCell != null) CustomDrawNodeCell(this, e); }
		protected internal virtual void RaiseCustomDrawNodeImages(CustomDrawNodeImagesEventArgs e) { if (CustomDrawNodeImages != null) CustomDrawNodeImages(this, e); }
		protected internal virtual void RaiseCustomDrawNodeIndent(CustomDrawNodeIndentEventArgs e) { if (CustomDrawNodeIndent != null) CustomDrawNodeIndent(this, e); }
		protected internal virtual void RaiseCustomDrawNodeButton(CustomDrawNodeButtonEventArgs e) { if (CustomDrawNodeButton != null) CustomDrawNodeButton(this, e); }
		/// <summary>
		/// Raises nothing, so no handler can draw check boxes here and the default painter always
		/// does; the library raises its CustomDrawNodeCheckBox event at this point.
		/// </summary>
		protected internal virtual void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e) { }
		/// <summary>
		/// Raises nothing, and the painter never calls it because no indicator is drawn; the
		/// library raises CustomDrawNodeIndicator for each indicator cell.
		/// </summary>
		protected internal virtual void RaiseCustomDrawNodeIndicator(CustomDrawNodeIndicatorEventArgs e) { }
		protected internal virtual void RaiseCustomDrawEmptyArea(CustomDrawEmptyAreaEventArgs e) { if (CustomDrawEmptyArea != null) CustomDrawEmptyArea(this, e); }
		protected internal virtual AppearanceObject RaiseGetCustomNodeCellStyle(GetCustomNodeCellStyleEventArgs e) { if (NodeCellStyle != null) NodeCellStyle(this, e); return e.Appearance; }

		/// <summary>Where a drop at the drag's screen point lands: the upper quarter of a row inserts before it, the lower quarter after it, the rest makes a child.</summary>
		public DXDragEventArgs GetDXDragEventArgs(DragEventArgs e)
		{
			var hit = CalcHitInfo(PointToClient(new Point(e.X, e.Y)));
			var position = DragInsertPosition.None;
			if (hit.Node != null)
			{
				var y = hit.MousePoint.Y - hit.Bounds.Top;
				position = y < hit.Bounds.Height / 4 ? DragInsertPosition.Before : y >= hit.Bounds.Height - hit.Bounds.Height / 4 ? DragInsertPosition.After : DragInsertPosition.AsChildNode;
			}
			return new DXDragEventArgs(e, hit.Node, position);
		}

		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			var hi = new TreeListHitInfo { MousePoint = pt };
			var row = ViewInfo.RowsInfo.FirstOrDefault(r => r.Bounds.Contains(pt));
			if (row == null) { hi.HitInfoType = pt.Y < HeaderHeight ? HitInfoType.Column : HitInfoType.Empty; return hi; }
			// The column is always the first visible one, wherever the point lies; the library
			// reports the column under the point.
			hi.Node = row.Node; hi.Bounds = row.Bounds; hi.Column = Columns.FirstOrDefault(c => c.Visible);
			hi.HitInfoType = row.ButtonBounds.Contains(pt) && row.Node.HasChildren ? HitInfoType.Button : row.CheckBounds.Contains(pt) ? HitInfoType.CheckBox : row.ImageBounds.Contains(pt) ? HitInfoType.SelectImage : pt.X < row.ButtonBounds.Left ? HitInfoType.Indent : HitInfoType.Cell;
			return hi;
		}

		public TreeListNode GetNodeAt(Point pt) { return CalcHitInfo(pt).Node; }

		void LayoutChangedCore() { if (updateCount > 0) return; UpdateScroll(); Invalidate(); }
		void UpdateScroll()
		{
			var count = VisibleNodes.Count;
			vscroll.Visible = count > VisibleRowCount;
			scrollInfo.VScrollVisible = vscroll.Visible;
			if (vscroll.Visible) { vscroll.Maximum = count - 1; vscroll.LargeChange = VisibleRowCount; vscroll.Value = Math.Max(0, Math.Min(topVisibleNodeIndex, count - VisibleRowCount)); }
			else topVisibleNodeIndex = 0;
		}
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); UpdateScroll(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (updateCount > 0) return;
			using (var cache = new GraphicsCache(e.Graphics))
			{
				CalcViewInfo();
				Painter.Draw(cache, ViewInfo);
			}
		}
		/// <summary>Lays out the rows shown now, as a paint does (so the row of a node just made visible is known before it is painted).</summary>
		void CalcViewInfo() { ViewInfo.Calc(Rectangle.FromLTRB(0, 0, vscroll.Visible ? ClientSize.Width - vscroll.Width : ClientSize.Width, ClientSize.Height), topVisibleNodeIndex); }
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			var hi = CalcHitInfo(e.Location);
			if (hi.Node == null) return;
			if (hi.HitInfoType == HitInfoType.Button) { hi.Node.Expanded = !hi.Node.Expanded; return; }
			if (hi.HitInfoType == HitInfoType.CheckBox && e.Button == MouseButtons.Left) { hi.Node.Checked = !hi.Node.Checked; return; }
			// Raised here only for a right press on a row, and Allow is not read afterwards; the
			// library also raises it for the column header and other areas of the tree.
			if (e.Button == MouseButtons.Right && PopupMenuShowing != null) PopupMenuShowing(this, new PopupMenuShowingEventArgs(e.Location, hi));
			if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0) { Selection.AddRemove(hi.Node); focusedNode = hi.Node; Invalidate(); }
			else FocusedNode = hi.Node;
			if (e.Button == MouseButtons.Left && OptionsDragAndDrop.DragNodesMode != DragNodesMode.None) { dragNode = hi.Node; dragStart = e.Location; }
		}
		/// <summary>A node pressed and moved past the drag size is dragged (as data of type TreeListNode) unless BeforeDragNode says no.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var node = dragNode;
			if (node == null || e.Button != MouseButtons.Left || Math.Abs(e.X - dragStart.X) <= SystemInformation.DragSize.Width / 2 && Math.Abs(e.Y - dragStart.Y) <= SystemInformation.DragSize.Height / 2) return;
			dragNode = null;
			var before = new BeforeDragNodeEventArgs(node, OptionsDragAndDrop.DragNodesMode == DragNodesMode.Multiple ? Selection.ToList() : new List<TreeListNode> { node });
			RaiseBeforeDragNode(before);
			if (!before.CanDrag) return;
			var data = new DataObject();
			data.SetData(typeof(TreeListNode), node);
			DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Copy);
		}
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragNode = null; }
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			var hi = CalcHitInfo(e.Location);
			if (hi.Node != null && hi.HitInfoType == HitInfoType.Cell && OptionsBehavior.AllowExpandOnDblClick && hi.Node.HasChildren) hi.Node.Expanded = !hi.Node.Expanded;
		}
		protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); TopVisibleNodeIndex -= Math.Sign(e.Delta) * 3; }
		protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData); }
		/// <summary>
		/// Only the four arrow keys move focus or expand here; the library also handles keys such
		/// as Home, End, Page Up and Page Down.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			var v = VisibleNodes; var i = v.IndexOf(focusedNode);
			switch (e.KeyCode)
			{
				case Keys.Down: if (i < v.Count - 1) FocusedNode = v[i + 1]; break;
				case Keys.Up: if (i > 0) FocusedNode = v[i - 1]; break;
				case Keys.Right: if (focusedNode != null) { if (!focusedNode.Expanded && focusedNode.HasChildren) focusedNode.Expanded = true; else if (focusedNode.Nodes.Count > 0) FocusedNode = focusedNode.Nodes[0]; } break;
				case Keys.Left: if (focusedNode != null) { if (focusedNode.Expanded) focusedNode.Expanded = false; else if (focusedNode.ParentNode != null) FocusedNode = focusedNode.ParentNode; } break;
			}
		}
		protected override void WndProc(ref Message m) { base.WndProc(ref m); }
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		// Hidden until shown, as in the library; a visible index of 0 or more shows it.
		public bool Visible { get; set; }
		int visibleIndex;
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Visible = value >= 0; } }
		public int Width { get; set; } = 100;
		public int MinWidth { get; set; }
		public int AbsoluteIndex { get; internal set; }
		public bool FixedWidth { get; set; }
		public TreeList TreeList { get; internal set; }
		/// <summary>
		/// Never read: cells here are drawn as plain text and cannot be edited, whereas the library
		/// displays and edits the cell through this repository item.
		/// </summary>
		public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
		public TreeListColumnOptions OptionsColumn { get; } = new TreeListColumnOptions();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
	}
	public class TreeListColumnOptions { public bool AllowMove { get; set; } = true; public bool FixedWidth { get; set; } public bool AllowSize { get; set; } = true; public bool AllowMoveToCustomizationForm { get; set; } = true; public bool AllowEdit { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowSort { get; set; } = true; public bool AllowFocus { get; set; } = true; }
	public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
	{
		readonly TreeList owner;
		internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
		protected override void InsertItem(int index, TreeListColumn item) { item.TreeList = owner; base.InsertItem(index, item); renumber(); owner.Invalidate(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); renumber(); owner.Invalidate(); }
		// As in the library, a column's absolute index is its place in the collection, also after a removal: a node's values are read by it.
		void renumber() { for (var i = 0; i < Count; i++) this[i].AbsoluteIndex = i; }
		public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
		public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
		public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
		public TreeListColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
		public List<TreeListColumn> GetDisplayedColumns() { return this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
		public TreeListColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>A row of the tree: its cell values, children, expanded/checked/selected state.</summary>
	public class TreeListNode
	{
		internal bool ExpandedCore;
		CheckState checkState;
		internal TreeListNode(int id, TreeList treeList) { Id = id; TreeList = treeList; Nodes = new TreeListNodes(treeList, this); }
		public int Id { get; }
		public TreeList TreeList { get; }
		public TreeListNodes Nodes { get; }
		internal TreeListNodes Owner { get; set; }
		public TreeListNode ParentNode { get; internal set; }
		public object Tag { get; set; }
		internal object Data { get; set; }
		public int ImageIndex { get; set; } = -1;
		public int SelectImageIndex { get; set; } = -1;
		public int StateImageIndex { get; set; } = -1;
		public bool Visible { get; set; } = true;
		/// <summary>
		/// The setter ignores its value, so a node shows an expand button only once it has child
		/// nodes; in the library setting this to true shows the button before any children are
		/// added.
		/// </summary>
		public bool HasChildren { get { return Nodes.Count > 0; } set { } }
		public int Level { get { int l = 0; for (var p = ParentNode; p != null; p = p.ParentNode) l++; return l; } }
		public bool Expanded { get { return ExpandedCore; } set { TreeList.SetExpanded(this, value); } }
		public bool Focused { get { return TreeList.FocusedNode == this; } set { if (value) TreeList.FocusedNode = this; } }
		public bool Selected { get { return TreeList.Selection.Contains(this); } set { if (value && !TreeList.OptionsSelection.MultiSelect) TreeList.FocusedNode = this; else if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); } }
		/// <summary>With bound check boxes in virtual mode the data source holds the state (IsCheckState cell values).</summary>
		bool BoundCheck { get { return TreeList.VirtualData != null && TreeList.OptionsBehavior.AllowBoundCheckBoxesInVirtualMode; } }
		public CheckState CheckState
		{
			get { if (!BoundCheck) return checkState; var info = new VirtualTreeGetCellValueInfo(Tag, null, true); TreeList.VirtualData.VirtualTreeGetCellValue(info); return info.CellData is bool && (bool)info.CellData ? CheckState.Checked : CheckState.Unchecked; }
			set { if (BoundCheck) TreeList.VirtualData.VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(Tag, null, Checked, value == CheckState.Checked, true)); else checkState = value; TreeList.RaiseAfterCheckNode(this); }
		}
		public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
		public TreeListNode NextNode { get { var i = Owner.IndexOf(this); return i + 1 < Owner.Count ? Owner[i + 1] : null; } }
		public TreeListNode PrevNode { get { var i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; } }
		public TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }
		public TreeListNode LastNode { get { return Nodes.Count > 0 ? Nodes[Nodes.Count - 1] : null; } }
		public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
		public object GetValue(object column)
		{
			if (TreeList.VirtualData != null) return TreeList.GetVirtualValue(this, column as DevExpress.XtraTreeList.Columns.TreeListColumn ?? (column is int && (int)column < TreeList.Columns.Count ? TreeList.Columns[(int)column] : null));
			var arr = Data as object[];
			var col = column as DevExpress.XtraTreeList.Columns.TreeListColumn;
			var i = col != null ? col.AbsoluteIndex : column is int ? (int)column : 0;
			if (arr != null) return i >= 0 && i < arr.Length ? arr[i] : null;
			return i == 0 ? Data : null;
		}
		public void SetValue(object column, object value)
		{
			if (TreeList.VirtualData != null) { TreeList.SetVirtualValue(this, column as DevExpress.XtraTreeList.Columns.TreeListColumn ?? TreeList.Columns[(int)column], value); TreeList.Invalidate(); return; }
			var arr = Data as object[];
			var col = column as DevExpress.XtraTreeList.Columns.TreeListColumn;
			var i = col != null ? col.AbsoluteIndex : column is int ? (int)column : 0;
			if (arr != null && i >= 0 && i < arr.Length) arr[i] = value; else if (i == 0) Data = value;
			TreeList.Invalidate();
		}
		/// <summary>
		/// The text is Convert.ToString of the value; the library formats it through the column's
		/// editor and display settings.
		/// </summary>
		public string GetDisplayText(object column) { return Convert.ToString(GetValue(column)); }
		public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
		public void ExpandAll() { Expanded = true; foreach (var n in Nodes) n.ExpandAll(); }
	}

	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		readonly List<TreeListNode> list = new List<TreeListNode>();
		internal TreeListNodes(TreeList treeList, TreeListNode parent) { TreeList = treeList; ParentNode = parent; }
		public TreeList TreeList { get; }
		public TreeListNode ParentNode { get; }
		public int Count { get { return list.Count; } }
		public TreeListNode this[int index] { get { return list[index]; } }
		public TreeListNode FirstNode { get { return list.FirstOrDefault(); } }
		public TreeListNode LastNode { get { return list.LastOrDefault(); } }
		public TreeListNode Add(object nodeData) { return TreeList.AppendNode(nodeData, ParentNode); }
		public TreeListNode Add(object[] nodeData) { return TreeList.AppendNode(nodeData, ParentNode); }
		public void Remove(TreeListNode node) { TreeList.DeleteNode(node); }
		public void Clear() { foreach (var n in list.ToList()) TreeList.DeleteNode(n, false); }
		public int IndexOf(TreeListNode node) { return list.IndexOf(node); }
		public bool Contains(TreeListNode node) { return list.Contains(node); }
		internal void AddCore(TreeListNode node) { node.Owner = this; node.ParentNode = ParentNode; list.Add(node); }
		internal void RemoveCore(TreeListNode node) { list.Remove(node); }
		internal void Move(TreeListNode node, int index) { list.Remove(node); list.Insert(Math.Max(0, Math.Min(index, list.Count)), node); }
		public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
	public abstract class TreeListOperation
	{
		public abstract void Execute(TreeListNode node);
		public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
		public virtual bool CanContinueIteration(TreeListNode node) { return true; }
	}
	public delegate void TreeListOperationDelegate(TreeListNode node);
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	public class RowInfo : DevExpress.Utils.Drawing.GraphicsInfoArgs
	{
		public TreeListNode Node { get; internal set; }
		public Rectangle IndentBounds { get; internal set; }
		public Rectangle ButtonBounds { get; internal set; }
		public Rectangle CheckBounds { get; internal set; }
		public Rectangle ImageBounds { get; internal set; }
		public Rectangle CellBounds { get; internal set; }
		public List<CellInfo> Cells { get; } = new List<CellInfo>();
	}
	public class CellInfo { public TreeListColumn Column { get; internal set; } public Rectangle Bounds { get; internal set; } }

	public class RowsInfo : List<RowInfo>
	{
		public RowInfo this[TreeListNode node] { get { return Find(r => r.Node == node); } }
	}

	/// <summary>Layout of the visible rows (indent, button, image, cell).</summary>
	public class TreeListViewInfo
	{
		public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }
		public TreeList TreeList { get; }
		public Rectangle ClientRect { get; private set; }
		public Rectangle HeaderRect { get; private set; }
		public RowsInfo RowsInfo { get; } = new RowsInfo();
		public TreeListAppearanceCollection PaintAppearance { get { return TreeList.Appearance; } }
		public TreeListHitInfo GetHitTest(Point pt) { return TreeList.CalcHitInfo(pt); }
		internal void Calc(Rectangle client, int top)
		{
			ClientRect = client; RowsInfo.Clear();
			var tl = TreeList; var h = tl.RowHeightCore; var lw = tl.TreeLevelWidth;
			HeaderRect = new Rectangle(client.X, client.Y, client.Width, tl.HeaderHeight);
			var y = HeaderRect.Bottom;
			var nodes = tl.VisibleNodes;
			var imgSize = ImageCollection.GetImageListSize(tl.SelectImageList);
			for (int i = top; i < nodes.Count && y < client.Bottom; i++, y += h)
			{
				var n = nodes[i]; h = tl.NodeHeightCore(n);
				var indent = (n.Level + (tl.OptionsView.ShowRoot ? 1 : 0)) * lw;
				var r = new RowInfo { Node = n, Bounds = new Rectangle(client.X, y, client.Width, h) };
				r.IndentBounds = new Rectangle(client.X, y, Math.Max(0, indent - lw), h);
				r.ButtonBounds = tl.OptionsView.ShowRoot || n.Level > 0 ? new Rectangle(client.X + indent - lw, y, lw, h) : Rectangle.Empty;
				var ix = client.X + indent;
				if (tl.OptionsView.ShowCheckBoxes) { r.CheckBounds = new Rectangle(ix, y, 18, h); ix += 18; }
				r.ImageBounds = imgSize.IsEmpty ? new Rectangle(ix, y, 0, h) : new Rectangle(ix, y + (h - imgSize.Height) / 2, imgSize.Width, imgSize.Height);
				r.CellBounds = Rectangle.FromLTRB(r.ImageBounds.Right + 2, y, client.Right, y + h);
				var cols = tl.Columns.GetDisplayedColumns(); var cx = client.X;
				for (int c = 0; c < cols.Count; c++) { var right = c == cols.Count - 1 ? client.Right : cx + cols[c].Width; r.Cells.Add(new CellInfo { Column = cols[c], Bounds = Rectangle.FromLTRB(c == 0 ? r.CellBounds.Left : cx, y, right, y + h) }); cx = right; }
				RowsInfo.Add(r);
			}
		}
	}
}

namespace DevExpress.XtraTreeList.Painter
{
	public interface ITreeListPaintHelper
	{
		void DrawNodeCell(CustomDrawNodeCellEventArgs e);
		void DrawOpenCloseButton(CustomDrawNodeButtonEventArgs e);
	}

	/// <summary>Draws cells, images and expand buttons.</summary>
	public class TreeListPaintHelper : ITreeListPaintHelper
	{
		public virtual void DrawNodeCell(CustomDrawNodeCellEventArgs e)
		{
			var a = e.Appearance;
			if (!a.BackColor.IsEmpty) e.Cache.FillRectangle(a.BackColor, e.Bounds);
			var f = a.GetStringFormat(); f.LineAlignment = StringAlignment.Center; f.FormatFlags |= StringFormatFlags.NoWrap; f.Trimming = StringTrimming.EllipsisCharacter;
			e.Cache.DrawString(e.CellText, a.Font, a.GetForeBrush(e.Cache), e.Bounds, f);
		}
		public virtual void DrawOpenCloseButton(CustomDrawNodeButtonEventArgs e)
		{
			var b = e.Bounds; var c = new Point(b.X + b.Width / 2, b.Y + b.Height / 2);
			DevExpress.Skins.GridSkins.DrawPlusMinus(e.Graphics, e.Cache.GetPen(SystemColors.ControlDarkDark), new Point(c.X - 4, c.Y - 4), e.Node.Expanded);
		}
		protected virtual void DrawNodeImageCore(CustomDrawNodeImagesEventArgs e, Rectangle bounds, Point location, object imageList, int imageIndex)
		{
			var img = ImageCollection.GetImageListImage(imageList, imageIndex);
			if (img != null) e.Cache.DrawImage(img, location);
		}
		internal void DrawNodeImage(CustomDrawNodeImagesEventArgs e, object imageList, int imageIndex) { DrawNodeImageCore(e, e.Bounds, e.Bounds.Location, imageList, imageIndex); }
	}

	/// <summary>Draws the tree: header, rows (each through the custom-draw events first), empty area.</summary>
	public class TreeListPainter
	{
		ITreeListPaintHelper helper;
		public static DefaultBoolean UseNodeDragSvgImages { get; set; }
		public Dictionary<string, DevExpress.Utils.Svg.SvgImage> NodeDragSvgImages { get; } = new Dictionary<string, DevExpress.Utils.Svg.SvgImage>();
		public ITreeListPaintHelper PaintHelper { get { return helper ?? (helper = CreatePaintHelper()); } }
		public virtual ITreeListPaintHelper CreatePaintHelper() { return new TreeListPaintHelper(); }
		public virtual void Draw(GraphicsCache cache, DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo vi)
		{
			var tl = vi.TreeList;
			var back = tl.Appearance.Empty.BackColor.IsEmpty ? SystemColors.Window : tl.Appearance.Empty.BackColor;
			cache.FillRectangle(back, vi.ClientRect);
			if (vi.HeaderRect.Height > 0)
			{
				cache.FillRectangle(SystemColors.Control, vi.HeaderRect);
				int x = vi.HeaderRect.X;
				foreach (var c in tl.Columns.GetDisplayedColumns()) { cache.DrawString(c.Caption, tl.Font, SystemBrushes.ControlText, new Rectangle(x + 4, vi.HeaderRect.Y, c.Width, vi.HeaderRect.Height), new StringFormat { LineAlignment = StringAlignment.Center }); x += c.Width; }
			}
			var col = tl.Columns.GetDisplayedColumns().FirstOrDefault();
			foreach (var r in vi.RowsInfo)
			{
				var n = r.Node;
				var appearance = new AppearanceObject(tl.Appearance.Row);
				if (appearance.Font == AppearanceObject.DefaultFont && !tl.Appearance.Row.Options.UseFont) appearance.Font = tl.Font;
				var focused = n.Focused; var selected = n.Selected;
				if (focused && tl.OptionsSelection.EnableAppearanceFocusedRow) { appearance.BackColor = tl.Appearance.FocusedRow.Options.UseBackColor ? tl.Appearance.FocusedRow.BackColor : SystemColors.Highlight; appearance.ForeColor = tl.Appearance.FocusedRow.Options.UseForeColor ? tl.Appearance.FocusedRow.ForeColor : SystemColors.HighlightText; }
				else if (selected) { appearance.BackColor = tl.Appearance.SelectedRow.Options.UseBackColor ? tl.Appearance.SelectedRow.BackColor : Color.FromArgb(80, SystemColors.Highlight); }
				var rowAppearance = appearance;
				appearance = tl.RaiseGetCustomNodeCellStyle(new GetCustomNodeCellStyleEventArgs(col, n, new AppearanceObject(rowAppearance))) ?? appearance;

				var indent = new CustomDrawNodeIndentEventArgs(cache, r.IndentBounds, appearance, n);
				tl.RaiseCustomDrawNodeIndent(indent);
				if (!r.ButtonBounds.IsEmpty && n.HasChildren && tl.OptionsView.ShowButtons)
				{
					// The button is as large as the skin's picture, in the middle of its place in the row.
					var bb = RectangleHelper.GetCenterBounds(r.ButtonBounds, DevExpress.Skins.GridSkins.GetSkin(tl.LookAndFeel.ActiveLookAndFeel)[DevExpress.Skins.GridSkins.SkinPlusMinus].Image.GetImageBounds(0).Size);
					var be = new CustomDrawNodeButtonEventArgs(cache, bb, appearance, n, new OpenCloseButtonInfoArgs { Cache = cache, Bounds = bb, Expanded = n.Expanded }, new OpenCloseButtonObjectPainter(tl.LookAndFeel.ActiveLookAndFeel));
					tl.RaiseCustomDrawNodeButton(be);
					if (!be.Handled) PaintHelper.DrawOpenCloseButton(be);
				}
				if (!r.CheckBounds.IsEmpty)
				{
					var ce0 = new CustomDrawNodeCheckBoxEventArgs(cache, r.CheckBounds, appearance, n, new BaseCheckObjectInfoArgs(appearance) { Cache = cache, Bounds = r.CheckBounds, CheckState = n.CheckState }, new BaseCheckObjectPainter());
					tl.RaiseCustomDrawNodeCheckBox(ce0);
					if (!ce0.Handled) ce0.Painter.DrawObject(ce0.ObjectArgs);
				}
				var ie = new CustomDrawNodeImagesEventArgs(cache, r.ImageBounds, appearance, n) { SelectRect = r.ImageBounds };
				tl.RaiseCustomDrawNodeImages(ie);
				if (!ie.Handled && tl.SelectImageList != null)
				{
					var ph = PaintHelper as TreeListPaintHelper;
					var idx = tl.GetSelectImageCore(n, focused, focused && n.SelectImageIndex >= 0 ? n.SelectImageIndex : n.ImageIndex);
					if (ph != null) ph.DrawNodeImage(ie, tl.SelectImageList, idx);
				}
				// Each displayed column's cell, with the style the tree gives that cell.
				foreach (var cell in r.Cells)
				{
					var cellAppearance = cell.Column == col ? appearance : tl.RaiseGetCustomNodeCellStyle(new GetCustomNodeCellStyleEventArgs(cell.Column, n, new AppearanceObject(rowAppearance)));
					var ce = new CustomDrawNodeCellEventArgs(cache, cell.Bounds, cellAppearance, n, cell.Column, n.GetDisplayText(cell.Column)) { Focused = focused, Selected = selected };
					tl.RaiseCustomDrawNodeCell(ce);
					if (!ce.Handled) PaintHelper.DrawNodeCell(ce);
				}
				// The frame always goes round the whole cell area of the row, whatever
				// FocusRectStyle is other than None; with CellFocus the library frames only the
				// focused cell.
				if (focused && tl.Focused && tl.OptionsView.FocusRectStyle != DrawFocusRectStyle.None) XPaint.Graphics.DrawFocusRectangle(cache.Graphics, r.CellBounds, appearance.ForeColor, appearance.BackColor);
			}
			var last = vi.RowsInfo.Count == 0 ? vi.HeaderRect.Bottom : vi.RowsInfo[vi.RowsInfo.Count - 1].Bounds.Bottom;
			if (last < vi.ClientRect.Bottom) tl.RaiseCustomDrawEmptyArea(new CustomDrawEmptyAreaEventArgs(cache, Rectangle.FromLTRB(vi.ClientRect.Left, last, vi.ClientRect.Right, vi.ClientRect.Bottom), tl.Appearance.Empty));
		}
	}
}

namespace DevExpress.XtraTreeList.Scrolling
{
	/// <summary>Which scroll bars of a tree list show.</summary>
	public class ScrollInfo
	{
		public bool VScrollVisible { get; internal set; }
		/// <summary>
		/// Never set, so it stays false: this stub has no horizontal scroll bar, while the library
		/// shows one when the columns are wider than the tree.
		/// </summary>
		public bool HScrollVisible { get; internal set; }
	}
}
