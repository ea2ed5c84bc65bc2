// Stand-in for DevExpress (XtraBars.Ribbon): a ribbon of page tabs and item tool strips, a status bar, and a gallery of image items; clicks raise ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraBars.Ribbon
{
	using DevExpress.XtraBars.Ribbon.Gallery;
	[Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
	public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, Office2019, TabletOffice, OfficeUniversal }
	public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
	public enum RibbonItemsVertAlign { Top, Center, Bottom }

	public class RibbonPageGroup
	{
		public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); }
		public RibbonPageGroup(string text) : this() { Text = text; }
		public string Text { get; set; }
		public string Name { get; set; }
		public object Tag { get; set; }
		public bool Visible { get; set; } = true;
		public bool AllowTextClipping { get; set; }
		public RibbonPageGroupState State { get; set; }
		public bool AllowMinimize { get; set; } = true;
		public DefaultBoolean CaptionButtonVisible { get; set; }
		public bool ShowCaptionButton { get; set; }
		public RibbonPage Page { get; internal set; }
		public BarItemLinkCollection ItemLinks { get; }
		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
	}
	public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
	{
		readonly RibbonPage page;
		internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
		protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = page; base.InsertItem(index, item); }
		public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
	}
	public class RibbonPage
	{
		public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
		public RibbonPage(string text) : this() { Text = text; }
		bool visible = true;
		public string Text { get; set; }
		public string Name { get; set; }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (Ribbon != null) Ribbon.RefreshRibbon(); } }
		public object Tag { get; set; }
		public RibbonPageGroupCollection Groups { get; }
		public RibbonControl Ribbon { get; internal set; }
	}
	public class RibbonPageCollection : Collection<RibbonPage>
	{
		readonly RibbonControl ribbon;
		internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
		protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = ribbon; base.InsertItem(index, item); ribbon.RefreshRibbon(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); ribbon.RefreshRibbon(); }
		public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
	}

	/// <summary>The bar manager behind a ribbon.</summary>
	public class RibbonBarManager : BarManager
	{
		BarManagerHelpers helper;
		public RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; }
		public RibbonControl Ribbon { get; }
		public event BarItemCustomDrawEventHandler CustomDrawItem;
		protected virtual BarManagerHelpers Helper { get { return helper ?? (helper = CreateHelpers()); } }
		protected override void OnLoaded() { base.OnLoaded(); var h = Helper; }
		internal void RaiseCustomDrawItem(BarItemCustomDrawEventArgs e) { if (CustomDrawItem != null) CustomDrawItem(this, e); }
	}

	/// <summary>Page tabs on top and the selected page's groups as a tool strip of items below.</summary>
	public class RibbonPageCategoriesOptions { public bool ShowCaptions { get; set; } = true; }
	public class RibbonQuickAccessToolbar { public bool ShowCustomizeItem { get; set; } = true; }

	/// <summary>
	/// Unlike DevExpress, which paints its ribbon itself with skins, this stub shows the visible
	/// pages as buttons on one WinForms ToolStrip and the selected page's groups as items on a
	/// second ToolStrip, with separators between groups.
	/// </summary>
	public class RibbonControl : Control, ISupportInitialize
	{
		RibbonBarManager manager;
		RibbonViewInfo viewInfo;
		readonly ToolStrip headerStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
		readonly ToolStrip itemsStrip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32), AutoSize = false };
		RibbonPage selectedPage;
		readonly ShownItemsWatch shownItems;
		int initCount;
		VertAlignment itemsVertAlign = VertAlignment.Center;

		public RibbonControl()
		{
			Pages = new RibbonPageCollection(this);
			shownItems = new ShownItemsWatch(RefreshRibbon);
			Dock = DockStyle.Top;
			Height = 110;
			Controls.Add(itemsStrip);
			Controls.Add(headerStrip);
		}
		public RibbonPageCollection Pages { get; }
		public RibbonBarManager Manager { get { return manager ?? (manager = CreateBarManager()); } }
		public BarItems Items { get { return Manager.Items; } }
		public event ItemClickEventHandler ItemClick { add { Manager.ItemClick += value; } remove { Manager.ItemClick -= value; } }
		public event BarItemCustomDrawEventHandler CustomDrawItem { add { Manager.CustomDrawItem += value; } remove { Manager.CustomDrawItem -= value; } }
		public event EventHandler SelectedPageChanged;
		public ToolTipController ToolTipController { get; set; }
		/// <summary>
		/// In this stub, AllowKeyTips, RibbonStyle, Minimized and the other plain flags here are
		/// only stored and never change the display, unlike DevExpress, where for example Minimized
		/// collapses the ribbon to its page headers.
		/// </summary>
		public bool AllowKeyTips { get; set; } = true;
		public int ItemAnimationLength { get; set; }
		public int PageAnimationLength { get; set; }
		public RibbonControlStyle RibbonStyle { get; set; }
		public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
		public DefaultBoolean ShowApplicationButton { get; set; }
		public bool ShowToolbarCustomizeItem { get; set; }
		public DefaultBoolean ShowExpandCollapseButton { get; set; }
		public bool AllowMinimizeRibbon { get; set; } = true;
		public string ApplicationButtonText { get; set; }
		public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem { Name = "ExpandCollapseItem" };
		public BarButtonItem SearchEditItem { get; } = new BarButtonItem { Name = "SearchEditItem", Visibility = BarItemVisibility.Never };
		public RibbonPageCategoriesOptions OptionsPageCategories { get; } = new RibbonPageCategoriesOptions();
		public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
		public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
		public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
		public bool Minimized { get; set; }
		public int MaxItemId { get; set; }
		public object Images { get; set; }
		public object LargeImages { get; set; }
		public RibbonStatusBar StatusBar { get; set; }
		public BarAndDockingController Controller { get { return Manager.Controller; } set { Manager.Controller = value; } }
		public virtual VertAlignment ItemsVertAlign { get { return itemsVertAlign; } set { itemsVertAlign = value; } }
		public RibbonViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
		protected virtual RibbonBarManager CreateBarManager() { return new RibbonBarManager(this); }
		protected virtual RibbonViewInfo CreateViewInfo() { return new RibbonViewInfo(this); }
		public RibbonPage SelectedPage
		{
			get { return selectedPage ?? Pages.FirstOrDefault(p => p.Visible); }
			set { var previous = SelectedPage; selectedPage = value; RefreshRibbon(); if (previous != SelectedPage && SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty); }
		}
		public void BeginInit() { initCount++; }
		public void EndInit() { if (initCount > 0 && --initCount == 0) { Manager.EndInit(); RefreshRibbon(); } }
		protected override void OnCreateControl() { base.OnCreateControl(); RefreshRibbon(); }
		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); }

		/// <summary>Rebuilds the page tabs and the selected page's items.</summary>
		internal void RefreshRibbon()
		{
			if (initCount > 0) return;
			ViewInfo.CalcViewInfo(ClientRectangle);
			headerStrip.Items.Clear();
			foreach (var p in Pages.Where(p => p.Visible))
			{
				var page = p;
				var b = new ToolStripButton(p.Text) { Checked = p == SelectedPage, CheckOnClick = false };
				b.Click += (s, e) => SelectedPage = page;
				headerStrip.Items.Add(b);
			}
			// Only Hide hides the header strip in this stub, so ShowOnMultiplePages still shows it
			// when there is a single page, unlike DevExpress, which hides the headers in that
			// case.
			headerStrip.Visible = ShowPageHeadersMode != ShowPageHeadersMode.Hide;
			itemsStrip.Items.Clear();
			shownItems.Clear();
			var sel = SelectedPage;
			if (sel == null) return;
			foreach (var g in sel.Groups.Where(g => g.Visible))
			{
				if (itemsStrip.Items.Count > 0) itemsStrip.Items.Add(new ToolStripSeparator());
				var before = itemsStrip.Items.Count;
				MenuBuilder.Fill(itemsStrip.Items, g.ItemLinks, true, shownItems);
				for (int i = before; i < itemsStrip.Items.Count; i++)
				{
					var ti = itemsStrip.Items[i];
					var link = ti.Tag as BarItemLink;
					if (link != null && link.Item.LargeGlyph != null && (link.Item.RibbonStyle & RibbonItemStyles.Large) != 0) { ti.Image = link.Item.LargeGlyph; ti.TextImageRelation = TextImageRelation.ImageAboveText; }
				}
			}
		}
	}

	/// <summary>A status strip of item links, docked at the bottom of the form.</summary>
	public class RibbonStatusBar : Control
	{
		/// <summary>
		/// Unlike DevExpress, which paints the status bar itself, this stub lays the links out on a
		/// WinForms StatusStrip.
		/// </summary>
		readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
		RibbonStatusBarViewInfo viewInfo;
		public RibbonStatusBar()
		{
			ItemLinks = new BarItemLinkCollection(this);
			ItemLinks.CollectionChanged += (s, e) => RefreshItems();
			Dock = DockStyle.Bottom; Height = 24;
			Controls.Add(strip);
		}
		public RibbonControl Ribbon { get; set; }
		public BarItemLinkCollection ItemLinks { get; }
		public ToolTipController ToolTipController { get; set; }
		public RibbonStatusBarViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
		protected virtual RibbonStatusBarViewInfo CreateViewInfo() { return new RibbonStatusBarViewInfo(this); }
		protected override void OnCreateControl() { base.OnCreateControl(); RefreshItems(); }
		protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); }
		void RefreshItems()
		{
			var vi = ViewInfo;
			strip.Items.Clear();
			MenuBuilder.Fill(strip.Items, ItemLinks, true);
		}
	}

	/// <summary>Items of a gallery in groups.</summary>
	public class GalleryItem
	{
		public GalleryItem() { }
		public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
		public Image Image { get; set; }
		public string Caption { get; set; }
		public string Description { get; set; }
		public object Value { get; set; }
		public object Tag { get; set; }
		public bool Checked { get; set; }
		public bool Visible { get; set; } = true;
		public GalleryItemGroup GalleryGroup { get; internal set; }
	}
	public class GalleryItemCollection : Collection<GalleryItem>
	{
		readonly GalleryItemGroup group;
		internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }
		protected override void InsertItem(int index, GalleryItem item) { item.GalleryGroup = group; base.InsertItem(index, item); }
		public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }
	}
	public class GalleryItemGroup
	{
		public GalleryItemGroup() { Items = new GalleryItemCollection(this); }
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public GalleryItemCollection Items { get; }
	}
	public class GalleryItemGroupCollection : Collection<GalleryItemGroup> { public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); } }
	public class GalleryItemClickEventArgs : EventArgs
	{
		public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
		public GalleryItem Item { get; }
	}
	public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
	public class GalleryItemEventArgs : EventArgs { public GalleryItemEventArgs(GalleryItem item) { Item = item; } public GalleryItem Item { get; } }
	public class GalleryItemCustomDrawEventArgs : EventArgs
	{
		public GalleryItemCustomDrawEventArgs(GraphicsCache cache, GalleryItemViewInfo itemInfo) { Cache = cache; ItemInfo = itemInfo; }
		public GraphicsCache Cache { get; }
		public GalleryItemViewInfo ItemInfo { get; }
		public GalleryItem Item { get { return ItemInfo.Item; } }
		public bool Handled { get; set; }
	}
	public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);
	public enum ImageLayoutMode { Default, Stretch, ZoomInside, ZoomOutside, MiddleCenter, Squeeze }
	public enum GalleryItemCheckMode { None, Multiple, SingleCheck, SingleRadio, SingleInGroup, SingleRadioInGroup }

	/// <summary>The items of a gallery control, laid out in rows by its view info.</summary>
	public class BaseGallery
	{
		public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
		public Size ImageSize { get; set; } = new Size(48, 48);
		public bool ShowItemText { get; set; } = true;
		public int ColumnCount { get; set; }
		public ImageLayoutMode ImageLayoutMode { get; set; }
		public GalleryItemCheckMode ItemCheckMode { get; set; }
		public Orientation Orientation { get; set; } = Orientation.Vertical;
		public event GalleryItemClickEventHandler ItemClick;
		public event GalleryItemClickEventHandler ItemDoubleClick;
		public event GalleryItemCustomDrawEventHandler CustomDrawItemImage;
		public event GalleryItemCustomDrawEventHandler CustomDrawItemText;
		internal void RaiseItemClick(GalleryItem item)
		{
			// This stub treats SingleCheck like SingleRadio, so a click always leaves the clicked
			// item checked, and it ignores SingleInGroup and SingleRadioInGroup. In DevExpress,
			// clicking a checked item in SingleCheck mode unchecks it, and the in-group modes
			// limit the single check to the item's own group.
			if (ItemCheckMode == GalleryItemCheckMode.SingleRadio || ItemCheckMode == GalleryItemCheckMode.SingleCheck) foreach (var g in Groups) foreach (var i in g.Items) i.Checked = i == item;
			else if (ItemCheckMode == GalleryItemCheckMode.Multiple) item.Checked = !item.Checked;
			if (ItemClick != null) ItemClick(this, new GalleryItemClickEventArgs(item));
		}
		internal void RaiseItemDoubleClick(GalleryItem item) { if (ItemDoubleClick != null) ItemDoubleClick(this, new GalleryItemClickEventArgs(item)); }
		internal bool RaiseCustomDrawItemImage(GalleryItemCustomDrawEventArgs e) { if (CustomDrawItemImage != null) CustomDrawItemImage(this, e); return e.Handled; }
	}
	public class GalleryControlClient : Control { }

	/// <summary>A scrollable gallery of image items; a click raises Gallery.ItemClick.</summary>
	public class GalleryControl : BaseStyleControl
	{
		GalleryControlGallery gallery;
		int scroll;
		public GalleryControl() { SetStyle(ControlStyles.Selectable, true); }
		public GalleryControlGallery Gallery { get { return gallery ?? (gallery = CreateGallery()); } }
		protected virtual GalleryControlGallery CreateGallery() { return new GalleryControlGallery(this); }
		protected virtual GalleryControlClient CreateClient() { return new GalleryControlClient(); }
		public override DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get { return base.BorderStyle; } set { base.BorderStyle = value; } }
		public ImageLayoutMode ImageLayoutMode { get { return Gallery.ImageLayoutMode; } set { Gallery.ImageLayoutMode = value; } }
		public GalleryItemCheckMode ItemCheckMode { get { return Gallery.ItemCheckMode; } set { Gallery.ItemCheckMode = value; } }
		/// <summary>
		/// This stub never draws a scroll bar, whatever this is set to, and scrolls only with the
		/// mouse wheel, unlike DevExpress, which shows a scroll bar.
		/// </summary>
		public bool ShowScrollBar { get; set; } = true;
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var cache = new GraphicsCache(e.Graphics))
			{
				Gallery.ViewInfo.Calc(ClientRectangle, scroll);
				Gallery.Painter.Draw(cache, Gallery.ViewInfo);
			}
		}
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var hit = Gallery.ViewInfo.Items.FirstOrDefault(i => i.Bounds.Contains(e.Location));
			if (hit != null) { Gallery.RaiseItemClick(hit.Item); Invalidate(); }
		}
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			var hit = Gallery.ViewInfo.Items.FirstOrDefault(i => i.Bounds.Contains(e.Location));
			if (hit != null) Gallery.RaiseItemDoubleClick(hit.Item);
		}
		protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); scroll = Math.Max(0, scroll - e.Delta / 2); Invalidate(); }
	}
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
	using DevExpress.XtraBars.Ribbon.Drawing;
	using DevExpress.XtraBars.Ribbon.ViewInfo;
	public class GalleryControlGallery : BaseGallery
	{
		BaseGalleryViewInfo viewInfo; GalleryControlPainter painter;
		public GalleryControlGallery() { }
		public GalleryControlGallery(GalleryControl galleryControl) { GalleryControl = galleryControl; }
		public Color BackColor { get; set; } = Color.Empty;
		public GalleryControl GalleryControl { get; }
		public BaseGalleryViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
		public GalleryControlPainter Painter { get { return painter ?? (painter = CreatePainter()); } }
		protected virtual BaseGalleryViewInfo CreateViewInfo() { return new GalleryControlGalleryViewInfo(this); }
		protected virtual GalleryControlPainter CreatePainter() { return new GalleryControlGalleryPainter(); }
	}
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.Ribbon.Gallery;

	public class GlyphInfo
	{
		public Image Glyph { get; set; }
		public Size Size { get { return Glyph == null ? Size.Empty : Glyph.Size; } }
	}

	public class BaseRibbonViewInfo
	{
		public Rectangle Bounds { get; set; }
		public Size ButtonArrowSize { get { return new Size(7, 4); } }
		public AppearanceObject PaintAppearanceItem { get; } = new AppearanceObject();
	}

	public class RibbonAppearances
	{
		public AppearanceObject PageHeader { get; } = new AppearanceObject();
		public AppearanceObject Item { get; } = new AppearanceObject();
		public AppearanceObject PageGroupCaption { get; } = new AppearanceObject();
	}

	/// <summary>Layout of a ribbon: header (page tabs), panel (groups) and the item calculator.</summary>
	public class RibbonViewInfo : BaseRibbonViewInfo
	{
		RibbonPageHeaderViewInfo header; RibbonPanelViewInfo panel; RibbonItemViewInfoCalculator calc;
		public RibbonViewInfo(RibbonControl ribbon) { Ribbon = ribbon; }
		public RibbonControl Ribbon { get; }
		public RibbonAppearances PaintAppearance { get; } = new RibbonAppearances();
		public RibbonPageHeaderViewInfo Header { get { return header ?? (header = CreateHeaderInfo()); } }
		public RibbonPanelViewInfo Panel { get { return panel ?? (panel = CreatePanelInfo()); } }
		public RibbonItemViewInfoCalculator ItemCalculator { get { return calc ?? (calc = CreateItemCalculator()); } }
		protected virtual RibbonPageHeaderViewInfo CreateHeaderInfo() { return new RibbonPageHeaderViewInfo(this); }
		protected virtual RibbonPanelViewInfo CreatePanelInfo() { return new RibbonPanelViewInfo(this); }
		protected virtual RibbonItemViewInfoCalculator CreateItemCalculator() { return new RibbonItemViewInfoCalculator(this); }
		public virtual void CalcViewInfo(Rectangle bounds)
		{
			Bounds = bounds;
			var c = ItemCalculator;
			Header.CalcViewInfo(new Rectangle(bounds.X, bounds.Y, bounds.Width, 25));
			Panel.CalcViewInfo(Rectangle.FromLTRB(bounds.X, bounds.Y + 25, bounds.Right, bounds.Bottom));
		}
	}

	public class RibbonItemViewInfo
	{
		public RibbonItemViewInfo(BaseRibbonViewInfo viewInfo, object item) { ViewInfo = viewInfo; Item = item; }
		public BaseRibbonViewInfo ViewInfo { get; }
		public object Item { get; }
		public Rectangle Bounds { get; set; }
		public Rectangle CaptionBounds { get; set; }
		public Rectangle GlyphBounds { get; set; }
		public bool Enabled { get; set; } = true;
		public string Text { get; set; }
	}
	public class RibbonDropDownItemViewInfo : RibbonItemViewInfo { public RibbonDropDownItemViewInfo(BaseRibbonViewInfo viewInfo, object item) : base(viewInfo, item) { } }

	public class RibbonPageHeaderViewInfo
	{
		public RibbonPageHeaderViewInfo(RibbonViewInfo viewInfo) { ViewInfo = viewInfo; }
		public RibbonViewInfo ViewInfo { get; }
		public List<RibbonItemViewInfo> PageHeaderItems { get; } = new List<RibbonItemViewInfo>();
		RibbonHeaderPainter painter;
		public RibbonHeaderPainter Painter { get { return painter ?? (painter = CreateHeaderPainter()); } }
		protected virtual RibbonHeaderPainter CreateHeaderPainter() { return new RibbonHeaderPainter(); }
		protected virtual void CalcHeaderItemsLayout(Rectangle rect) { }
		/// <summary>
		/// CalcHeaderItemsLayout is empty in this stub, so PageHeaderItems stays empty, unlike
		/// DevExpress, which lays out one header item per visible page.
		/// </summary>
		public void CalcViewInfo(Rectangle rect) { var p = Painter; PageHeaderItems.Clear(); CalcHeaderItemsLayout(rect); }
	}

	public class RibbonPageGroupViewInfo
	{
		public RibbonPageGroupViewInfo(RibbonViewInfo viewInfo, RibbonPageGroup group) { ViewInfo = viewInfo; PageGroup = group; }
		public RibbonViewInfo ViewInfo { get; }
		public RibbonPageGroup PageGroup { get; }
		public Rectangle Bounds { get; set; }
		public virtual void CalcViewInfo(Rectangle bounds) { Bounds = bounds; }
		protected virtual GroupObjectInfoArgs SetupDrawArgs() { return new GroupObjectInfoArgs { Bounds = Bounds, Caption = PageGroup.Text, ShowCaption = true }; }
		internal GroupObjectInfoArgs DrawArgs() { return SetupDrawArgs(); }
	}

	public class RibbonPanelViewInfo
	{
		public RibbonPanelViewInfo(RibbonViewInfo viewInfo) { ViewInfo = viewInfo; }
		public RibbonViewInfo ViewInfo { get; }
		public List<RibbonPageGroupViewInfo> Groups { get; } = new List<RibbonPageGroupViewInfo>();
		protected virtual RibbonPageGroupViewInfo CreateGroupViewInfo(RibbonPageGroup group) { return new RibbonPageGroupViewInfo(ViewInfo, group); }
		/// <summary>
		/// This stub gives the panel a fixed height of 85 and each group a fixed width of 100,
		/// unlike DevExpress, which measures groups from their items.
		/// </summary>
		protected virtual int CalcPanelHeight() { return 85; }
		public void CalcViewInfo(Rectangle bounds)
		{
			Groups.Clear();
			var page = ViewInfo.Ribbon.SelectedPage;
			if (page == null) return;
			var h = CalcPanelHeight();
			int x = bounds.X;
			foreach (var g in page.Groups.Where(g => g.Visible))
			{
				var gi = CreateGroupViewInfo(g);
				gi.CalcViewInfo(new Rectangle(x, bounds.Y, 100, h));
				Groups.Add(gi);
				x += 100;
			}
		}
	}

	/// <summary>Measures and draws ribbon items (large buttons with caption and arrow).</summary>
	public class RibbonItemViewInfoCalculator
	{
		public RibbonItemViewInfoCalculator(BaseRibbonViewInfo viewInfo) { ViewInfo = viewInfo; }
		public BaseRibbonViewInfo ViewInfo { get; }
		protected virtual int ArrowIndent { get { return 3; } }
		public int CaptionVGlyphIndent { get { return 2; } }
		protected Graphics CheckGraphics(GraphicsCache cache) { return cache.Graphics; }
		public virtual int CalcLargeButtonHeight(GraphicsCache cache) { return CalcLargeButtonHeightCore(cache); }
		protected virtual int CalcLargeButtonHeightCore(GraphicsCache cache) { return 32 + CaptionVGlyphIndent + 2 * GetLargeButtonTextHeight(cache); }
		protected int GetLargeButtonTextHeight(GraphicsCache cache) { return ViewInfo.PaintAppearanceItem.Font.Height; }
		protected virtual GlyphInfo GetLargeGlyphInfo(RibbonItemViewInfo item, ObjectState state)
		{
			var link = item.Item as BarItemLink;
			return new GlyphInfo { Glyph = link == null ? null : link.Item.LargeGlyph ?? link.Item.ImageOptions.GetImage(new Size(32, 32), true, null) };
		}
		protected SkinElementInfoHolder GetLargeButtonElementInfo(RibbonItemViewInfo item) { return new SkinElementInfoHolder(); }
		protected virtual Size CalcLargeButtonSizeCore(GraphicsCache graphics, RibbonItemViewInfo item, bool drawArrow)
		{
			var text = Size.Ceiling(graphics.CalcTextSize(item.Text, ViewInfo.PaintAppearanceItem.Font, ViewInfo.PaintAppearanceItem.GetStringFormat(), 0));
			return new Size(Math.Max(32, text.Width + (drawArrow ? ArrowIndent + ViewInfo.ButtonArrowSize.Width : 0)) + 8, CalcLargeButtonHeight(graphics));
		}
		public virtual void CalcLargeButtonViewInfo(GraphicsCache cache, RibbonItemViewInfo item)
		{
			var g = GetLargeGlyphInfo(item, ObjectState.Normal);
			item.GlyphBounds = new Rectangle(item.Bounds.X + (item.Bounds.Width - g.Size.Width) / 2, item.Bounds.Y + 2, g.Size.Width, g.Size.Height);
			item.CaptionBounds = LayoutButtonText(cache, Rectangle.FromLTRB(item.Bounds.Left, item.GlyphBounds.Bottom + CaptionVGlyphIndent, item.Bounds.Right, item.Bounds.Bottom), item, item.Text, false);
		}
		protected virtual Rectangle LayoutButtonText(GraphicsCache cache, Rectangle bounds, RibbonItemViewInfo item, string text, bool withArrow) { return bounds; }
		protected virtual Rectangle LayoutArrow(Rectangle bounds, RibbonItemViewInfo item, Rectangle textBounds) { return new Rectangle(textBounds.Right + ArrowIndent, textBounds.Y + (textBounds.Height - ViewInfo.ButtonArrowSize.Height) / 2, ViewInfo.ButtonArrowSize.Width, ViewInfo.ButtonArrowSize.Height); }
		protected virtual void DrawArrow(GraphicsCache cache, RibbonItemViewInfo item, Rectangle bounds, Color foreColor, bool allowColorize)
		{
			cache.Graphics.FillPolygon(cache.GetSolidBrush(foreColor), new[] { new Point(bounds.X, bounds.Y), new Point(bounds.Right, bounds.Y), new Point(bounds.X + bounds.Width / 2, bounds.Bottom) });
		}
		protected virtual void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, bool drawText) { DrawCaptionWithArrow(cache, item, item.CaptionBounds, item.Text, false); }
		protected virtual void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, Rectangle bounds, string text, bool withArrow)
		{
			var a = ViewInfo.PaintAppearanceItem;
			cache.DrawString(text, a.Font, a.GetForeBrush(cache), bounds, a.GetStringFormat());
			if (withArrow) DrawArrow(cache, item, LayoutArrow(bounds, item, bounds), a.GetForeColor(), false);
		}
	}
	public class SkinElementInfoHolder { }
	public class RibbonItemStatusBarViewInfoCalculator : RibbonItemViewInfoCalculator { public RibbonItemStatusBarViewInfoCalculator(BaseRibbonViewInfo viewInfo) : base(viewInfo) { } }

	public class RibbonStatusBarViewInfo : BaseRibbonViewInfo
	{
		RibbonItemViewInfoCalculator calc;
		public RibbonStatusBarViewInfo(RibbonStatusBar statusBar) { StatusBar = statusBar; calc = CreateItemCalculator(); }
		public RibbonStatusBar StatusBar { get; }
		public RibbonItemViewInfoCalculator ItemCalculator { get { return calc; } }
		protected virtual RibbonItemViewInfoCalculator CreateItemCalculator() { return new RibbonItemStatusBarViewInfoCalculator(this); }
	}

	/// <summary>Lays gallery items out in rows: image above caption.</summary>
	public class BaseGalleryViewInfo
	{
		public BaseGalleryViewInfo(BaseGallery gallery) { Gallery = gallery; }
		public BaseGallery Gallery { get; }
		public Rectangle Bounds { get; set; }
		public Control OwnerControl { get; protected set; }
		public List<GalleryItemViewInfo> Items { get; } = new List<GalleryItemViewInfo>();
		public List<GalleryItemGroupViewInfo> Groups { get; } = new List<GalleryItemGroupViewInfo>();
		public virtual int IndentBetweenContentAndControl { get { return 4; } }
		protected virtual GalleryItemGroupViewInfo CreateGroupInfo(GalleryItemGroup group) { return new GalleryItemGroupViewInfo(this, group); }
		internal void Calc(Rectangle bounds, int scroll)
		{
			Bounds = bounds; Items.Clear(); Groups.Clear();
			var ind = IndentBetweenContentAndControl;
			var cell = new Size(Gallery.ImageSize.Width + 2 * ind, Gallery.ImageSize.Height + (Gallery.ShowItemText ? 20 : 0) + 2 * ind);
			int x = bounds.X + ind, y = bounds.Y + ind - scroll;
			foreach (var g in Gallery.Groups.Where(g => g.Visible))
			{
				var gi = CreateGroupInfo(g);
				Groups.Add(gi);
				if (!string.IsNullOrEmpty(g.Caption)) { gi.CaptionBounds = new Rectangle(bounds.X, y, bounds.Width, 20); y += 20; }
				foreach (var item in g.Items.Where(i => i.Visible))
				{
					if (x + cell.Width > bounds.Right && x > bounds.X + ind) { x = bounds.X + ind; y += cell.Height; }
					Items.Add(new GalleryItemViewInfo(this, item) { Bounds = new Rectangle(x, y, cell.Width, cell.Height) });
					x += cell.Width;
				}
				x = bounds.X + ind; y += cell.Height;
			}
		}
	}
	public class GalleryControlGalleryViewInfo : BaseGalleryViewInfo
	{
		public GalleryControlGalleryViewInfo(GalleryControlGallery gallery) : base(gallery) { OwnerControl = gallery.GalleryControl; }
		public new GalleryControlGallery Gallery { get { return (GalleryControlGallery)base.Gallery; } }
	}
	public class StandaloneGalleryViewInfo : BaseGalleryViewInfo { public StandaloneGalleryViewInfo(BaseGallery gallery) : base(gallery) { } }
	public class GalleryItemGroupViewInfo
	{
		public GalleryItemGroupViewInfo(BaseGalleryViewInfo galleryInfo, GalleryItemGroup group) { GalleryInfo = galleryInfo; Group = group; }
		public BaseGalleryViewInfo GalleryInfo { get; }
		public BaseGallery Gallery { get { return GalleryInfo.Gallery; } }
		public GalleryItemGroup Group { get; }
		public Rectangle CaptionBounds { get; set; }
		public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
	}
	public class GalleryItemViewInfo
	{
		public GalleryItemViewInfo(BaseGalleryViewInfo galleryInfo, GalleryItem item) { GalleryInfo = galleryInfo; Item = item; }
		public BaseGalleryViewInfo GalleryInfo { get; }
		public GalleryItem Item { get; }
		public Rectangle Bounds { get; set; }
		public Rectangle ImageContentBounds { get { var s = GalleryInfo.Gallery.ImageSize; return new Rectangle(Bounds.X + (Bounds.Width - s.Width) / 2, Bounds.Y + 4, s.Width, s.Height); } }
		public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
	}
	public class GalleryItemInfoArgs : ObjectInfoArgs { public GalleryItemViewInfo ViewInfo { get; set; } public BaseGallery Gallery { get; set; } }
}

namespace DevExpress.XtraBars.Ribbon.Drawing
{
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.Ribbon.ViewInfo;

	public class RibbonHeaderPainter { }

	/// <summary>Draws gallery items: image, caption, check highlight.</summary>
	public class GalleryControlPainter
	{
		public virtual void Draw(GraphicsCache cache, BaseGalleryViewInfo vi)
		{
			var font = SystemFonts.DefaultFont;
			foreach (var g in vi.Groups) if (!g.CaptionBounds.IsEmpty) cache.DrawString(g.Group.Caption, new Font(font, FontStyle.Bold), SystemBrushes.ControlText, g.CaptionBounds, new StringFormat { LineAlignment = StringAlignment.Center });
			foreach (var i in vi.Items)
			{
				if (i.Item.Checked) cache.FillRectangle(Color.FromArgb(60, SystemColors.Highlight), i.Bounds);
				var e = new GalleryItemCustomDrawEventArgs(cache, i);
				if (!vi.Gallery.RaiseCustomDrawItemImage(e) && i.Item.Image != null) cache.DrawImage(i.Item.Image, i.ImageContentBounds);
				// This stub never raises CustomDrawItemText and always draws the caption itself,
				// unlike DevExpress, where a handler can draw the text.
				if (vi.Gallery.ShowItemText) cache.DrawString(i.Item.Caption, font, SystemBrushes.ControlText, Rectangle.FromLTRB(i.Bounds.Left, i.ImageContentBounds.Bottom, i.Bounds.Right, i.Bounds.Bottom), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
			}
		}
	}
	public class GalleryControlGalleryPainter : GalleryControlPainter
	{
		protected virtual object CreateGroupPainter() { return new GalleryItemGroupPainter(); }
		protected virtual object CreateItemPainter() { return new GalleryItemPainter(); }
	}
	public class GalleryItemGroupPainter { }
	public class GalleryItemPainter { }
}
