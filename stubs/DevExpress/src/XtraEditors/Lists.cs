// Stand-in for DevExpress (XtraEditors list boxes): owner-painted lists with selection, hot tracking, DrawItem and keyboard/mouse handling.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;
using ItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	public class ListBoxDrawItemEventArgs : EventArgs
	{
		public ListBoxDrawItemEventArgs(GraphicsCache cache, ListBoxItemObjectInfoArgs info) { Cache = cache; Info = info; }
		internal ListBoxItemObjectInfoArgs Info { get; }
		public GraphicsCache Cache { get; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public AppearanceObject Appearance { get { return Info.PaintAppearance; } }
		public Rectangle Bounds { get { return Info.Bounds; } }
		public int Index { get { return Info.Index; } }
		public object Item { get { return Info.Item; } }
		public DrawItemState State { get { return Info.ItemState; } }
		public bool Handled { get; set; }
		public void DefaultDraw() { Info.ViewInfo.ItemPainter.DrawObject(Info); Handled = true; }
	}
	public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

	public class MeasureItemEventArgs2 : MeasureItemEventArgs { public MeasureItemEventArgs2(Graphics g, int index, int height) : base(g, index, height) { } }

	public class ListBoxItemCollection : List<object>
	{
		internal event EventHandler Changed;
		public new int Add(object item) { base.Add(item); Raise(); return Count - 1; }
		public new void AddRange(IEnumerable<object> items) { base.AddRange(items); Raise(); }
		public void AddRange(object[] items) { base.AddRange(items); Raise(); }
		public new void Clear() { base.Clear(); Raise(); }
		public new void Remove(object item) { base.Remove(item); Raise(); }
		public new void RemoveAt(int index) { base.RemoveAt(index); Raise(); }
		public new void Insert(int index, object item) { base.Insert(index, item); Raise(); }
		/// <summary>
		/// BeginUpdate does nothing in this stub, so every Add, Remove, Insert or Clear still
		/// raises Changed at once, whereas in DevExpress it holds change notifications until
		/// EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { Raise(); }
		void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	/// <summary>A scrolling, owner-painted list.</summary>
	public abstract class BaseListBoxControl : BaseStyleControl
	{
		/// <summary>Whether the focused item gets a focus rectangle (a drawing setting the stand-in keeps).</summary>
		public bool ShowFocusRect { get; set; } = true;
		/// <summary>Whether a cut-off item text shows whole in a tip (a setting the stand-in keeps).</summary>
		public DefaultBoolean ShowToolTipForTrimmedText { get; set; } = DefaultBoolean.Default;
		ListBoxControlHandler handler;
		int selectedIndex = -1, topIndex, itemHeight;
		readonly List<int> selected = new List<int>();
		readonly VScrollBar vscroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };

		protected BaseListBoxControl()
		{
			SetStyle(ControlStyles.Selectable, true);
			vscroll.Scroll += (s, e) => { topIndex = vscroll.Value; Invalidate(); };
			Controls.Add(vscroll);
		}

		protected abstract IList ItemsCore { get; }
		public int ItemCount { get { return ItemsCore.Count; } }
		public virtual object GetItem(int index) { return index >= 0 && index < ItemsCore.Count ? ItemsCore[index] : null; }
		public virtual string GetItemText(int index) { var o = GetItem(index); return DisplayMember == null || o == null ? Convert.ToString(o) : Convert.ToString(TypeDescriptor.GetProperties(o)[DisplayMember]?.GetValue(o)); }
		/// <summary>
		/// GetItemValue returns the item itself, and the stub has no ValueMember, so SelectedValue
		/// also equals SelectedItem; in DevExpress a ValueMember picks the value field of a bound
		/// item.
		/// </summary>
		public object GetItemValue(int index) { return GetItem(index); }
		public string DisplayMember { get; set; }
		public SelectionMode SelectionMode { get; set; } = SelectionMode.One;
		public bool HotTrackItems { get; set; }
		public HotTrackSelectMode HotTrackSelectMode { get; set; } = HotTrackSelectMode.SelectItemOnClick;
		/// <summary>
		/// ItemAutoHeight and ColumnWidth are only stored and never read by this stub's code,
		/// whereas DevExpress uses them for item heights and multi-column layout.
		/// </summary>
		public bool ItemAutoHeight { get; set; }
		public virtual int ColumnWidth { get; set; }
		public virtual int ItemHeight { get { return itemHeight; } set { itemHeight = value; LayoutChanged(); } }
		internal int ItemHeightCore { get { var h = ItemHeight; return h > 0 ? h : Appearance.Font.Height + 4; } }
		public int TopIndex { get { return topIndex; } set { topIndex = Math.Max(0, Math.Min(value, Math.Max(0, ItemCount - VisibleCount))); UpdateScroll(); Invalidate(); } }
		int VisibleCount { get { return Math.Max(1, ClientSize.Height / ItemHeightCore); } }
		internal BaseListBoxViewInfo ViewInfoCore { get { return (BaseListBoxViewInfo)ViewInfo; } }
		public new BaseListBoxViewInfo GetViewInfo() { return ViewInfoCore; }
		protected ListBoxControlHandler Handler { get { return handler ?? (handler = CreateHandler()); } }
		protected virtual ListBoxControlHandler CreateHandler() { return new ListBoxControlHandler(this); }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new BaseListBoxViewInfo(this); }
		protected override BaseControlPainter CreatePainter() { return new BaseListBoxPainter(); }

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;
		public event ListBoxDrawItemEventHandler DrawItem;
		/// <summary>
		/// MeasureItem is never raised in this stub, whereas DevExpress raises it so a handler can
		/// set an item's height.
		/// </summary>
		public event MeasureItemEventHandler MeasureItem;

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				if (value >= ItemCount) value = ItemCount - 1;
				if (value < -1) value = -1;
				if (selectedIndex == value && (selected.Count == (value < 0 ? 0 : 1))) return;
				selectedIndex = value;
				selected.Clear(); if (value >= 0) selected.Add(value);
				MakeItemVisible(value);
				OnSelectionChanged();
				OnSelectedIndexChanged();
			}
		}
		public object SelectedItem { get { return GetItem(selectedIndex); } set { SelectedIndex = ItemsCore.IndexOf(value); } }
		public object SelectedValue { get { return SelectedItem; } set { SelectedItem = value; } }
		public List<object> SelectedItems { get { var l = new List<object>(); foreach (var i in selected) l.Add(GetItem(i)); return l; } }
		public int[] SelectedIndices { get { return selected.ToArray(); } }
		public bool IsSelectedIndex(int index) { return selected.Contains(index); }
		public void SetSelected(int index, bool value)
		{
			if (SelectionMode == SelectionMode.One) { if (value) SelectedIndex = index; return; }
			if (value && !selected.Contains(index)) selected.Add(index); else if (!value) selected.Remove(index);
			OnSelectionChanged(); Invalidate();
		}
		public void UnSelectAll() { selected.Clear(); selectedIndex = -1; OnSelectionChanged(); Invalidate(); }
		public int IndexFromPoint(Point p) { var i = ViewInfoCore.GetItemInfoByPoint(p); return i == null ? -1 : i.Index; }
		public Rectangle GetItemRectangle(int index) { var i = ViewInfoCore.VisibleItems.Find(v => v.Index == index); return i == null ? Rectangle.Empty : i.Bounds; }
		public void MakeItemVisible(int index)
		{
			if (index < 0) return;
			if (index < topIndex) topIndex = index;
			else if (index >= topIndex + VisibleCount) topIndex = index - VisibleCount + 1;
			UpdateScroll(); Invalidate();
		}
		protected virtual void OnSelectionChanged() { Invalidate(); }
		protected virtual void OnSelectedIndexChanged()
		{
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
			if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
		}
		internal void RaiseDrawItem(ListBoxDrawItemEventArgs e) { if (DrawItem != null) DrawItem(this, e); }
		protected void OnItemsChanged() { if (selectedIndex >= ItemCount) { selectedIndex = -1; selected.Clear(); } UpdateScroll(); LayoutChanged(); }
		void UpdateScroll()
		{
			var need = ItemCount > VisibleCount;
			vscroll.Visible = need;
			if (need) { vscroll.Maximum = ItemCount - 1; vscroll.LargeChange = VisibleCount; vscroll.Value = Math.Min(topIndex, Math.Max(0, ItemCount - VisibleCount)); }
		}
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); UpdateScroll(); }
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			var info = ViewInfoCore.GetItemInfoByPoint(e.Location);
			if (info == null) return;
			if (SelectionMode != SelectionMode.One && (ModifierKeys & Keys.Control) != 0) SetSelected(info.Index, !IsSelectedIndex(info.Index));
			else Handler.CurrentState.OnMouseDown(e);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var info = ViewInfoCore.GetItemInfoByPoint(e.Location);
			var hot = info == null ? -1 : info.Index;
			if (hot != ViewInfoCore.HotItemIndex) { ViewInfoCore.HotItemIndex = hot; if (HotTrackSelectMode != HotTrackSelectMode.SelectItemOnClick && hot >= 0) SelectedIndex = hot; Invalidate(); }
		}
		protected override void OnMouseLeave(EventArgs e) { ViewInfoCore.HotItemIndex = -1; base.OnMouseLeave(e); }
		protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); TopIndex -= Math.Sign(e.Delta) * 3; }
		protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData); }
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Down) Handler.CurrentState.NavigateCore(1);
			else if (e.KeyCode == Keys.Up) Handler.CurrentState.NavigateCore(-1);
			else if (e.KeyCode == Keys.Home && ItemCount > 0) SelectedIndex = 0;
			else if (e.KeyCode == Keys.End) SelectedIndex = ItemCount - 1;
		}
		protected override void OnLoaded() { base.OnLoaded(); }
	}

	public class ListBoxControl : BaseListBoxControl
	{
		readonly ListBoxItemCollection items = new ListBoxItemCollection();
		public ListBoxControl() { items.Changed += (s, e) => OnItemsChanged(); }
		public ListBoxItemCollection Items { get { return items; } }
		protected override IList ItemsCore { get { return items; } }
		object dataSource;
		/// <summary>
		/// Setting DataSource copies the enumerable into Items once, so later changes to the source
		/// are not seen, whereas DevExpress binds the list to the data source.
		/// </summary>
		public object DataSource { get { return dataSource; } set { dataSource = value; items.Clear(); var e = value as IEnumerable; if (e != null) foreach (var o in e) items.Add(o); } }
		public virtual bool WantHideFocusRectangle { get { return false; } }
		public SortOrder SortOrder { get; set; }
		/// <summary>
		/// BeginUpdate does nothing here, and SortOrder takes effect only when EndUpdate runs,
		/// sorting by item text; DevExpress keeps the items sorted once SortOrder is set.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { if (SortOrder != SortOrder.None) { var sorted = Items.OrderBy(i => Convert.ToString(i)).ToList(); if (SortOrder == SortOrder.Descending) sorted.Reverse(); Items.Clear(); Items.AddRange(sorted); } OnItemsChanged(); }
		public override string ToString() { return base.ToString(); }
	}

	public class ImageListBoxItemCollection : List<ImageListBoxItem>
	{
		internal event EventHandler Changed;
		public new void Add(ImageListBoxItem item) { base.Add(item); Raise(); }
		public void Add(object value, int imageIndex) { Add(new ImageListBoxItem(value, imageIndex)); }
		public new void Clear() { base.Clear(); Raise(); }
		public new void RemoveAt(int index) { base.RemoveAt(index); Raise(); }
		public void BeginUpdate() { }
		public void EndUpdate() { Raise(); }
		void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class ImageListBoxControl : BaseListBoxControl
	{
		readonly ImageListBoxItemCollection items = new ImageListBoxItemCollection();
		public ImageListBoxControl() { items.Changed += (s, e) => OnItemsChanged(); }
		public ImageListBoxItemCollection Items { get { return items; } }
		public object ImageList { get; set; }
		protected override IList ItemsCore { get { return items; } }
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new ImageListBoxViewInfo(this); }
	}

	/// <summary>A list of check boxes; a click on an item toggles it and raises ItemCheck.</summary>
	public class CheckedListBoxControl : BaseCheckedListBoxControl { }

	public class BaseCheckedListBoxControl : BaseListBoxControl
	{
		readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
		public BaseCheckedListBoxControl() { items.CollectionChanged += (s, e) => OnItemsChanged(); }
		public CheckedListBoxItemCollection Items { get { return items; } }
		protected override IList ItemsCore { get { return items; } }
		public bool CheckOnClick { get; set; } = true;
		public event ItemCheckEventHandler ItemCheck;
		protected override BaseStyleControlViewInfo CreateViewInfo() { return new CheckedListBoxViewInfo(this); }
		protected override BaseControlPainter CreatePainter() { return new PainterCheckedListBox(); }
		public CheckState GetItemCheckState(int index) { return items[index].CheckState; }
		public bool GetItemChecked(int index) { return items[index].CheckState == CheckState.Checked; }
		public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }
		public void SetItemCheckState(int index, CheckState state)
		{
			var item = items[index];
			if (item.CheckState == state) return;
			item.CheckState = state;
			Invalidate();
			if (ItemCheck != null) ItemCheck(this, new ItemCheckEventArgs(index, item.CheckState));
		}
		public void CheckAll() { for (int i = 0; i < items.Count; i++) SetItemChecked(i, true); }
		public void UnCheckAll() { for (int i = 0; i < items.Count; i++) SetItemChecked(i, false); }
		public List<object> CheckedItems { get { var l = new List<object>(); foreach (var i in items) if (i.CheckState == CheckState.Checked) l.Add(i); return l; } }
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var info = ViewInfoCore.GetItemInfoByPoint(e.Location);
			if (info != null && CheckOnClick && items[info.Index].Enabled) SetItemChecked(info.Index, !GetItemChecked(info.Index));
		}
		protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (e.KeyCode == Keys.Space && SelectedIndex >= 0) SetItemChecked(SelectedIndex, !GetItemChecked(SelectedIndex)); }
	}
}
