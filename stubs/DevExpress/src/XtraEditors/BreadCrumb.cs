// Stand-in for DevExpress (BreadCrumbEdit): a path editor shown as clickable nodes, or as text in Edit mode; the popups list history and child nodes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	public enum BreadCrumbMode { Select, Edit }

	public class BreadCrumbNode
	{
		public BreadCrumbNode() { ChildNodes = new BreadCrumbNodeCollection(this); }
		public BreadCrumbNode(string caption, object value) : this() { Caption = caption; Value = value; }
		public BreadCrumbNode(string caption, object value, bool populateOnDemand) : this(caption, value) { PopulateOnDemand = populateOnDemand; }
		public string Caption { get; set; }
		public object Value { get; set; }
		public object Tag { get; set; }
		public bool PopulateOnDemand { get; set; }
		public bool Persistent { get; set; }
		public BreadCrumbNode ParentNode { get; internal set; }
		public string Path { get { var parts = new List<string>(); for (var n = this; n != null && n.ParentNode != null; n = n.ParentNode) parts.Insert(0, n.Caption); return string.Join("\\", parts); } }
		public BreadCrumbNodeCollection ChildNodes { get; }
		public override string ToString() { return Caption; }
	}
	public class BreadCrumbNodeCollection : Collection<BreadCrumbNode>
	{
		readonly BreadCrumbNode owner;
		public BreadCrumbNodeCollection(BreadCrumbNode owner) { this.owner = owner; }
		protected override void InsertItem(int index, BreadCrumbNode item) { item.ParentNode = owner; base.InsertItem(index, item); }
		public void AddRange(BreadCrumbNode[] nodes) { foreach (var n in nodes) Add(n); }
		public BreadCrumbNode FindNode(string caption) { return this.FirstOrDefault(n => string.Equals(n.Caption, caption, StringComparison.OrdinalIgnoreCase)); }
	}
	public class BreadCrumbHistoryItem
	{
		public BreadCrumbHistoryItem(string path) { Path = path; }
		public string Path { get; }
		public override string ToString() { return Path; }
	}
	public class BreadCrumbHistory : Collection<BreadCrumbHistoryItem>
	{
		public void Add(string path) { if (!this.Any(h => h.Path == path)) Insert(0, new BreadCrumbHistoryItem(path)); }
	}

	public class BreadCrumbNewNodeAddingEventArgs : EventArgs
	{
		public BreadCrumbNewNodeAddingEventArgs(BreadCrumbNode node) { Node = node; }
		public BreadCrumbNode Node { get; }
		public bool Cancel { get; set; }
	}
	public delegate void BreadCrumbNewNodeAddingEventHandler(object sender, BreadCrumbNewNodeAddingEventArgs e);
	public class BreadCrumbQueryChildNodesEventArgs : EventArgs
	{
		public BreadCrumbQueryChildNodesEventArgs(BreadCrumbNode node) { Node = node; }
		public BreadCrumbNode Node { get; }
	}
	public delegate void BreadCrumbQueryChildNodesEventHandler(object sender, BreadCrumbQueryChildNodesEventArgs e);
	public enum BreadCrumbValidatePathResult { Cancel, CreateNodes, Valid }
	public class BreadCrumbValidatePathEventArgs : EventArgs
	{
		public BreadCrumbValidatePathEventArgs(string path) { Path = path; }
		public string Path { get; }
		public BreadCrumbValidatePathResult ValidationResult { get; set; } = BreadCrumbValidatePathResult.Valid;
	}
	public delegate void BreadCrumbValidatePathEventHandler(object sender, BreadCrumbValidatePathEventArgs e);

	/// <summary>Keys of a bread crumb edit: Enter accepts the typed path.</summary>
	public class BreadCrumbEditHandler
	{
		public BreadCrumbEditHandler(BreadCrumbEdit owner) { Owner = owner; }
		public BreadCrumbEdit Owner { get; }
		protected virtual void OnEnterKeyDown() { Owner.AcceptPath(Owner.MaskBox.Text); }
		internal void ProcessKey(KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { OnEnterKeyDown(); e.Handled = true; } }
	}

	public class BreadCrumbEdit : PopupBaseEdit
	{
		BreadCrumbEditHandler handler;
		BreadCrumbNode root;
		BreadCrumbNodePopupForm nodePopup;
		public BreadCrumbEdit() { MaskBox.KeyDown += (s, e) => Handler.ProcessKey(e); }
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemBreadCrumbEdit(); }
		public override string EditorTypeName { get { return "BreadCrumbEdit"; } }
		public new RepositoryItemBreadCrumbEdit Properties { get { return (RepositoryItemBreadCrumbEdit)base.Properties; } }
		public new BreadCrumbEditViewInfo ViewInfo { get { return (BreadCrumbEditViewInfo)base.ViewInfo; } }
		internal BreadCrumbEditHandler Handler { get { return handler ?? (handler = CreateHandler()); } }
		protected virtual BreadCrumbEditHandler CreateHandler() { return new BreadCrumbEditHandler(this); }
		protected virtual BreadCrumbNode CreateDefaultRootNode() { return new BreadCrumbNode(string.Empty, null); }
		protected virtual BreadCrumbNodePopupForm CreateBreadCrumbNodePopupFormInstance() { return new BreadCrumbNodePopupForm(this); }
		protected override PopupBaseForm CreatePopupForm() { return new BreadCrumbPopupForm(this); }
		public BreadCrumbNode Root { get { if (root == null) { root = CreateDefaultRootNode(); foreach (var n in Properties.Nodes) root.ChildNodes.Add(n); } return root; } }
		public string Path { get { return Convert.ToString(EditValue); } set { AcceptPath(value); } }
		internal override bool HasTextBox { get { return Properties.BreadCrumbMode == BreadCrumbMode.Edit; } }
		protected override void UpdateInnerLayout() { base.UpdateInnerLayout(); MaskBox.Visible = Properties.BreadCrumbMode == BreadCrumbMode.Edit; }
		protected override void OnLoaded() { base.OnLoaded(); }

		internal void AcceptPath(string path)
		{
			var e = new BreadCrumbValidatePathEventArgs(path);
			Properties.RaiseValidatePath(e);
			if (e.ValidationResult == BreadCrumbValidatePathResult.Cancel) return;
			EditValue = path;
			Properties.History.Add(path);
			Properties.BreadCrumbMode = BreadCrumbMode.Select;
			LayoutChanged();
		}

		internal IEnumerable<BreadCrumbNode> GetPathNodes()
		{
			var node = Root;
			foreach (var part in (Path ?? string.Empty).Split(new[] { Properties.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
			{
				// In this stub, QueryChildNodes is raised for any node that has no children yet,
				// and PopulateOnDemand is never read. In DevExpress, the event serves nodes marked
				// PopulateOnDemand.
				if (node.ChildNodes.Count == 0) Properties.RaiseQueryChildNodes(new BreadCrumbQueryChildNodesEventArgs(node));
				var next = node.ChildNodes.FindNode(part);
				if (next == null) { next = new BreadCrumbNode(part, part); var a = new BreadCrumbNewNodeAddingEventArgs(next); Properties.RaiseNewNodeAdding(a); if (a.Cancel) yield break; node.ChildNodes.Add(next); }
				yield return next;
				node = next;
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (Properties.BreadCrumbMode == BreadCrumbMode.Edit) return;
			var hit = ViewInfo.NodeInfos.FirstOrDefault(n => n.Bounds.Contains(e.Location));
			if (hit == null) { Properties.BreadCrumbMode = BreadCrumbMode.Edit; MaskBox.Text = Path; LayoutChanged(); MaskBox.Focus(); return; }
			var idx = ViewInfo.NodeInfos.IndexOf(hit);
			if (e.X > hit.Bounds.Right - 12)
			{
				// As in path resolution, the child-node popup asks for children whenever the node
				// has none, not only when its PopulateOnDemand flag is set.
				if (hit.Node.ChildNodes.Count == 0) Properties.RaiseQueryChildNodes(new BreadCrumbQueryChildNodesEventArgs(hit.Node));
				if (nodePopup == null || nodePopup.IsDisposed) nodePopup = CreateBreadCrumbNodePopupFormInstance();
				nodePopup.ShowFor(hit.Node, PointToScreen(new Point(hit.Bounds.Right - 12, Height)));
			}
			else AcceptPath(string.Join(Properties.PathSeparator.ToString(), ViewInfo.NodeInfos.Take(idx + 1).Select(n => n.Node.Caption)));
		}
		internal void SelectChild(BreadCrumbNode child)
		{
			var parts = new List<string>();
			for (var n = child; n != null && n != Root; n = n.ParentNode) parts.Insert(0, n.Caption);
			AcceptPath(string.Join(Properties.PathSeparator.ToString(), parts));
		}
	}
}

namespace DevExpress.XtraEditors.Popup
{
	public class BreadCrumbPopupFormBase : PopupBaseForm
	{
		PopupListBox listBox;
		public BreadCrumbPopupFormBase(BreadCrumbEdit owner) : base(owner) { }
		public new BreadCrumbEdit OwnerEdit { get { return (BreadCrumbEdit)base.OwnerEdit; } }
		public PopupListBox ListBox { get { if (listBox == null) { listBox = CreateListBox(); listBox.Dock = DockStyle.Fill; Controls.Add(listBox); listBox.MouseClick += (s, e) => OnItemClick(listBox.SelectedItem); } return listBox; } }
		protected virtual PopupListBox CreateListBox() { return new PopupListBox(this); }
		protected virtual void OnItemClick(object item) { }
		protected override Size CalcFormSize() { return new Size(Math.Max(150, OwnerEdit.Width / 2), Math.Max(1, Math.Min(8, ListBox.ItemCount)) * ListBox.ItemHeightCore + 4); }
	}
	/// <summary>The history drop-down.</summary>
	public class BreadCrumbPopupForm : BreadCrumbPopupFormBase
	{
		public BreadCrumbPopupForm(BreadCrumbEdit owner) : base(owner) { }
		protected override PopupListBox CreateListBox() { return new BreadCrumbPopupListBox(this); }
		public override object ResultValue { get { return ListBox.SelectedItem == null ? OwnerEdit.EditValue : ListBox.SelectedItem.ToString(); } }
		public override void ShowPopupForm() { ListBox.Items.Clear(); foreach (var h in OwnerEdit.Properties.History) ListBox.Items.Add(h); base.ShowPopupForm(); }
		protected override void OnItemClick(object item) { if (item != null) OwnerEdit.ClosePopupCore(true); }
	}
	/// <summary>The child-node drop-down of one node.</summary>
	public class BreadCrumbNodePopupForm : BreadCrumbPopupFormBase
	{
		public BreadCrumbNodePopupForm(BreadCrumbEdit owner) : base(owner) { }
		protected override PopupListBox CreateListBox() { return new BreadCrumbNodePopupListBox(this); }
		internal void ShowFor(BreadCrumbNode node, Point screen)
		{
			ListBox.Items.Clear();
			foreach (var c in node.ChildNodes) ListBox.Items.Add(c);
			Location = screen; Size = CalcFormSize();
			Show(OwnerEdit.FindForm());
		}
		protected override void OnItemClick(object item) { var n = item as BreadCrumbNode; Hide(); if (n != null) OwnerEdit.SelectChild(n); }
		protected override void OnDeactivate(EventArgs e) { Hide(); }
	}
	public class BreadCrumbPopupListBox : PopupListBox
	{
		public BreadCrumbPopupListBox(BreadCrumbPopupFormBase ownerForm) : base(ownerForm) { }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new BreadCrumbPopupListBoxViewInfo(this); }
	}
	public class BreadCrumbNodePopupListBox : BreadCrumbPopupListBox
	{
		public BreadCrumbNodePopupListBox(BreadCrumbNodePopupForm popupForm) : base(popupForm) { }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new BreadCrumbNodePopupListBoxViewInfo(this); }
		protected override BaseControlPainter CreatePainter() { return new BreadCrumbNodePopupListBoxPainter(); }
	}
	public class BreadCrumbPopupListBoxViewInfo : PopupListBoxViewInfo
	{
		public BreadCrumbPopupListBoxViewInfo(BreadCrumbPopupListBox owner) : base(owner) { }
		protected override BaseListBoxItemPainter CreateItemPainter() { return new BreadCrumbPopupSkinItemPainter(LookAndFeel.ActiveLookAndFeel); }
	}
	public class BreadCrumbNodePopupListBoxViewInfo : PopupListBoxViewInfo
	{
		public BreadCrumbNodePopupListBoxViewInfo(BreadCrumbPopupListBox owner) : base(owner) { }
		protected override BaseListBoxItemPainter CreateItemPainter() { return new BreadCrumbNodePopupSkinItemPainter(LookAndFeel.ActiveLookAndFeel); }
	}
	public class BreadCrumbPopupItemPainter : ListBoxItemPainter { }
	public class BreadCrumbPopupSkinItemPainter : ListBoxSkinItemPainter { public BreadCrumbPopupSkinItemPainter() { } public BreadCrumbPopupSkinItemPainter(DevExpress.Skins.ISkinProvider provider) : base(provider) { } }
	public class BreadCrumbNodePopupItemPainter : ListBoxItemPainter { }
	public class BreadCrumbNodePopupSkinItemPainter : ListBoxSkinItemPainter { public BreadCrumbNodePopupSkinItemPainter() { } public BreadCrumbNodePopupSkinItemPainter(DevExpress.Skins.ISkinProvider provider) : base(provider) { } }
	public class BreadCrumbNodePopupListBoxPainter : BaseListBoxPainter { }
}
