// Stand-in for DevExpress (XtraBars): bar managers, bars, items and popup menus shown as WinForms menu and tool strips; a click raises ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
	public enum AnimationType { None, Fade, Slide, Unfold, System, Random }
	public enum MenuAnimationType { None, Fade, Slide, Unfold, System, Random }
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class BarItemImageOptions : DevExpress.Utils.ImageOptions
	{
		public Image LargeImage { get; set; }
		public int LargeImageIndex { get; set; } = -1;
		public DefaultBoolean AllowGlyphSkinning { get; set; }
		/// <summary>
		/// GetImage ignores ImageIndex and the manager's Images list; in DevExpress an item with
		/// ImageIndex set and no image of its own takes its picture from that list.
		/// </summary>
		public Image GetImage() { return GetImage(SvgImageSize.IsEmpty ? new Size(16, 16) : SvgImageSize, false, null); }
		public Image GetImage(Size size, bool large, DevExpress.Utils.Design.ISvgPaletteProvider palette) { var img = large && LargeImage != null ? LargeImage : Image; return img ?? (SvgImage == null ? null : new DevExpress.Utils.Svg.SvgBitmap(SvgImage).Render(size, palette)); }
	}

	/// <summary>Appearances of an item per link state.</summary>
	public class BarItemAppearances : StateAppearances
	{
		public BarItemAppearances(IAppearanceOwner owner) : base(owner) { }
		public override AppearanceObject GetAppearance(BarLinkState state) { return base.GetAppearance(state); }
	}

	/// <summary>A command: caption, image, enabled, visibility; PerformClick raises ItemClick here and on its manager.</summary>
	public class BarItem : Component, IAppearanceOwner
	{
		string caption; bool enabled = true; BarItemVisibility visibility; BarItemAppearances appearance;
		public BarItem() { }
		public BarManager Manager { get; set; }
		public event ItemClickEventHandler ItemClick;
		public event ItemClickEventHandler ItemDoubleClick;
		public event EventHandler Changed;
		public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
		public string Hint { get; set; }
		public string Description { get; set; }
		public object Tag { get; set; }
		public string Name { get; set; }
		public int Id { get; set; }
		public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
		public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
		public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; OnChanged(); } }
		public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; OnChanged(); } }
		public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
		public Keys ItemShortcut { get; set; }
		public BarShortcut ItemShortcut2 { get; set; }
		public RibbonItemStyles RibbonStyle { get; set; }
		public DefaultBoolean AllowGlyphSkinning { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		/// <summary>
		/// SuperTip is never shown here: a shown item's tooltip is its Hint only, where DevExpress
		/// displays the super tooltip.
		/// </summary>
		public SuperToolTip SuperTip { get; set; }
		public BarItemAppearances ItemAppearance { get { return appearance ?? (appearance = new BarItemAppearances(this)); } }
		public AppearanceObject Appearance { get { return ItemAppearance.Normal; } }
		public AppearanceObject AppearanceDisabled { get { return ItemAppearance.Disabled; } }
		public List<BarItemLink> Links { get; } = new List<BarItemLink>();
		bool IAppearanceOwner.IsLoading { get { return false; } }
		protected internal virtual BarItemLink CreateLink() { return new BarItemLink(this); }
		public void PerformClick() { OnClick(null); }
		protected internal virtual void OnClick(BarItemLink link)
		{
			if (!Enabled) return;
			var e = new ItemClickEventArgs(this, link);
			if (ItemClick != null) ItemClick(this, e);
			if (Manager != null) Manager.RaiseItemClick(e);
		}
		protected internal void RaiseDoubleClick(BarItemLink link) { if (ItemDoubleClick != null) ItemDoubleClick(this, new ItemClickEventArgs(this, link)); }
		protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
		internal bool IsVisible { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }
	}
	public class BarShortcut { public BarShortcut(Keys key) { Key = key; } public Keys Key { get; } public static implicit operator Keys(BarShortcut shortcut) { return shortcut == null ? Keys.None : shortcut.Key; } }

	public class BarButtonItem : BarItem
	{
		public BarButtonItem() { }
		public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; if (manager != null) manager.Items.Add(this); }
		/// <summary>
		/// Neither ButtonStyle nor DropDownControl has an effect in this stub: a click never
		/// toggles Down, as DevExpress does for a Check style button, and no drop-down opens.
		/// </summary>
		public BarButtonStyle ButtonStyle { get; set; }
		public PopupMenu DropDownControl { get; set; }
		public bool ActAsDropDown { get; set; }
		public bool Down { get; set; }
		/// <summary>
		/// The shortcut text beside a menu item comes from ItemShortcut alone here; DevExpress
		/// shows ShortcutKeyDisplayString when it is set.
		/// </summary>
		public string ShortcutKeyDisplayString { get; set; }
		public DefaultBoolean ShowItemShortcut { get; set; }
		public DefaultBoolean AllowHtmlText { get; set; }
		protected internal override BarItemLink CreateLink() { return new BarButtonItemLink(this); }
	}
	public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

	public class BarCheckItem : BarItem
	{
		bool isChecked;
		public BarCheckItem() { }
		public BarCheckItem(BarManager manager, bool isChecked) { Manager = manager; this.isChecked = isChecked; if (manager != null) manager.Items.Add(this); }
		public event ItemClickEventHandler CheckedChanged;
		public int GroupIndex { get; set; }
		public CheckBoxVisibility CheckBoxVisibility { get; set; }
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				if (value && GroupIndex > 0 && Manager != null)
					foreach (var o in Manager.Items.OfType<BarCheckItem>()) if (o != this && o.GroupIndex == GroupIndex) o.Checked = false;
				OnChanged();
				if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
			}
		}
		protected internal override void OnClick(BarItemLink link) { if (Enabled) Checked = GroupIndex > 0 || !Checked; base.OnClick(link); }
		protected internal override BarItemLink CreateLink() { return new BarCheckItemLink(this); }
	}
	public enum CheckBoxVisibility { None, BeforeText, AfterText }

	/// <summary>
	/// Alignment, AutoSize, Width and TextAlignment are ignored here; in DevExpress a static item
	/// aligned right sits at the far end of its bar.
	/// </summary>
	public class BarStaticItem : BarItem { public BarItemLinkAlignment Alignment { get; set; } public bool AutoSize { get; set; } public int Width { get; set; } public StringAlignment TextAlignment { get; set; } }

	/// <summary>An item that holds links (a submenu or a list shown inline).</summary>
	public class BarCustomContainerItem : BarItem
	{
		public BarCustomContainerItem() { ItemLinks = new BarItemLinkCollection(this); }
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo LinksPersistInfo { get { return ItemLinks.PersistInfo; } }
		public event EventHandler Popup;
		public event EventHandler CloseUp;
		public event EventHandler GetItemData;
		internal void RaisePopup() { if (GetItemData != null) GetItemData(this, EventArgs.Empty); if (Popup != null) Popup(this, EventArgs.Empty); }
		internal void RaiseCloseUp() { if (CloseUp != null) CloseUp(this, EventArgs.Empty); }
		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
		public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
		public void ClearLinks() { ItemLinks.Clear(); }
		protected internal override BarItemLink CreateLink() { return new BarCustomContainerItemLink(this); }
	}
	public class BarSubItem : BarCustomContainerItem
	{
		public string MenuCaption { get; set; }
		public BarSubItem() { }
		public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; if (manager != null) manager.Items.Add(this); }
		protected internal override BarItemLink CreateLink() { return new BarSubItemLink(this); }
	}
	public class BarLinkContainerItem : BarCustomContainerItem { }

	/// <summary>One appearance of an item in a bar, menu or container.</summary>
	public class BarItemLink
	{
		public BarItemLink(BarItem item) { Item = item; }
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
		public bool Visible { get; set; } = true;
		string caption;
		/// <summary>The link's own caption; the item's while none is set.</summary>
		public string Caption { get { return caption ?? Item.Caption; } set { caption = value; } }
		public BarItemLinkCollection Links { get; internal set; }
		public object Data { get; set; }
		/// <summary>
		/// Focus does nothing in this stub, unlike DevExpress, which moves keyboard focus to the
		/// link.
		/// </summary>
		public void Focus() { }
	}
	public class BarBaseButtonItemLink : BarItemLink { public BarBaseButtonItemLink(BarItem item) : base(item) { } }
	public class BarButtonItemLink : BarBaseButtonItemLink { public BarButtonItemLink(BarItem item) : base(item) { } public new BarButtonItem Item { get { return (BarButtonItem)base.Item; } } }
	public class BarCheckItemLink : BarBaseButtonItemLink { public BarCheckItemLink(BarItem item) : base(item) { } public new BarCheckItem Item { get { return (BarCheckItem)base.Item; } } }
	public class BarCustomContainerItemLink : BarItemLink
	{
		public BarCustomContainerItemLink(BarItem item) : base(item) { }
		public new BarCustomContainerItem Item { get { return (BarCustomContainerItem)base.Item; } }
		public IEnumerable<BarItemLink> VisibleLinks { get { return Item.ItemLinks.Where(l => l.Visible && l.Item.IsVisible); } }
	}
	public class BarSubItemLink : BarCustomContainerItemLink { public BarSubItemLink(BarItem item) : base(item) { } public new BarSubItem Item { get { return (BarSubItem)base.Item; } } }

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) { Item = item; }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
	}
	public class LinksInfo : Collection<LinkPersistInfo>
	{
		readonly BarItemLinkCollection owner;
		internal LinksInfo(BarItemLinkCollection owner) { this.owner = owner; }
		public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) { base.InsertItem(Count, i); owner.Add(i.Item, i.BeginGroup); } }
	}

	/// <summary>The links of a bar, menu or container item; changes raise CollectionChanged.</summary>
	public class BarItemLinkCollection : IEnumerable<BarItemLink>
	{
		readonly List<BarItemLink> links = new List<BarItemLink>();
		internal BarItemLinkCollection(object owner) { Owner = owner; PersistInfo = new LinksInfo(this); }
		public object Owner { get; }
		internal LinksInfo PersistInfo { get; }
		public event CollectionChangeEventHandler CollectionChanged;
		public int Count { get { return links.Count; } }
		public BarItemLink this[int index] { get { return links[index]; } }
		public BarItemLink Add(BarItem item) { return Add(item, false); }
		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			var l = item.CreateLink(); l.BeginGroup = beginGroup; l.Links = this;
			links.Add(l); item.Links.Add(l);
			Raise(CollectionChangeAction.Add, l);
			return l;
		}
		public BarItemLink Insert(int index, BarItem item) { var l = item.CreateLink(); l.Links = this; links.Insert(index, l); item.Links.Add(l); Raise(CollectionChangeAction.Add, l); return l; }
		public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
		public void Remove(BarItemLink link) { if (links.Remove(link)) { link.Item.Links.Remove(link); Raise(CollectionChangeAction.Remove, link); } }
		public void Remove(BarItem item) { foreach (var l in links.Where(x => x.Item == item).ToList()) Remove(l); }
		public void Clear() { foreach (var l in links) l.Item.Links.Remove(l); links.Clear(); Raise(CollectionChangeAction.Refresh, null); }
		public void RemoveAt(int index) { Remove(links[index]); }
		public int IndexOf(BarItemLink link) { return links.IndexOf(link); }
		public IEnumerator<BarItemLink> GetEnumerator() { return links.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return links.GetEnumerator(); }
		void Raise(CollectionChangeAction a, object o) { if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(a, o)); }
	}

	public class BarItems : Collection<BarItem>
	{
		readonly BarManager manager;
		internal BarItems(BarManager manager) { this.manager = manager; }
		/// <summary>
		/// New items get Id Count + 1 here, not the next value from MaxItemId as in DevExpress, so
		/// an Id can repeat one already taken when items are removed or added with their own Id.
		/// </summary>
		protected override void InsertItem(int index, BarItem item) { item.Manager = manager; if (item.Id == 0) item.Id = Count + 1; base.InsertItem(index, item); }
		public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
		public BarItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
	}

	public class BarOptions
	{
		public bool DrawDragBorder { get; set; } = true;
		public bool UseWholeRow { get; set; }
		public bool AllowQuickCustomization { get; set; } = true;
		public bool MultiLine { get; set; }
		public bool DrawBorder { get; set; } = true;
		public bool DisableCustomization { get; set; }
		public bool DisableClose { get; set; }
		public bool AllowRename { get; set; }
		public bool RotateWhenVertical { get; set; }
	}

	/// <summary>A tool, menu or status bar of a manager; shown as a ToolStrip docked on the manager's form.</summary>
	public class Bar : IAppearanceOwner
	{
		StateAppearances barAppearance;
		public Bar() { ItemLinks = new BarItemLinkCollection(this); ItemLinks.CollectionChanged += OnItemLinksCollectionChanged; barAppearance = new StateAppearances(this); }
		public Bar(BarManager manager) : this() { Manager = manager; if (manager != null) manager.Bars.Add(this); }
		public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
		public BarManager Manager { get; internal set; }
		public string BarName { get; set; }
		public string Text { get; set; }
		/// <summary>
		/// DockCol, DockRow, FloatLocation, CanDockStyle and OptionsBar are not used here: the bar
		/// is a fixed tool strip that cannot be dragged, floated or reordered, as DevExpress bars
		/// can.
		/// </summary>
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public System.Drawing.Point FloatLocation { get; set; }
		public bool Visible { get; set; } = true;
		public BarOptions OptionsBar { get; } = new BarOptions();
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo LinksPersistInfo { get { return ItemLinks.PersistInfo; } }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public StateAppearances BarAppearance { get { return barAppearance; } }
		internal StateAppearances BarAppearanceCore { get { return barAppearance; } }
		bool IAppearanceOwner.IsLoading { get { return false; } }
		internal ToolStrip Strip { get; set; }
		internal ShownItemsWatch ShownItems { get; set; }
		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
		public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
		protected virtual void OnItemLinksCollectionChanged(object sender, CollectionChangeEventArgs e) { if (Manager != null) Manager.RefreshBar(this); }
	}
	public class Bars : Collection<Bar>
	{
		readonly BarManager manager;
		internal Bars(BarManager manager) { this.manager = manager; }
		protected override void InsertItem(int index, Bar item) { item.Manager = manager; base.InsertItem(index, item); manager.RefreshBar(item); }
		public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
		public Bar this[string name] { get { return this.FirstOrDefault(b => b.BarName == name); } }
	}

	public class BarAndDockingControllerAppearancesBar
	{
		public AppearanceObject Bar { get; } = new AppearanceObject();
		public AppearanceObject MainMenu { get; } = new AppearanceObject();
		public AppearanceObject StatusBar { get; } = new AppearanceObject();
		public Font ItemsFont { get; set; }
		public SubMenuAppearances SubMenu { get; } = new SubMenuAppearances();
	}
	public class SubMenuAppearances
	{
		public StateAppearances AppearanceMenu { get; } = new StateAppearances();
		public AppearanceObject Menu { get; } = new AppearanceObject();
		public AppearanceObject MenuBar { get; } = new AppearanceObject();
		public AppearanceObject MenuCaption { get; } = new AppearanceObject();
		public AppearanceObject SideStrip { get; } = new AppearanceObject();
		public AppearanceObject SideStripNonRecent { get; } = new AppearanceObject();
	}
	public class BarAndDockingControllerAppearancesRibbon
	{
		public AppearanceObject Item { get; } = new AppearanceObject();
		public AppearanceObject ItemDisabled { get; } = new AppearanceObject();
		public AppearanceObject ItemHovered { get; } = new AppearanceObject();
		public AppearanceObject ItemPressed { get; } = new AppearanceObject();
		public AppearanceObject PageHeader { get; } = new AppearanceObject();
		public AppearanceObject PageHeaderHovered { get; } = new AppearanceObject();
		public AppearanceObject PageHeaderSelected { get; } = new AppearanceObject();
		public AppearanceObject PageGroupCaption { get; } = new AppearanceObject();
	}
	public class BarAndDockingControllerAppearancesBackstageView { public AppearanceObject Button { get; } = new AppearanceObject(); }
	public class BarAndDockingControllerPropertiesBar { public bool AllowLinkLighting { get; set; } = true; public bool MenuAnimationType { get; set; } }

	/// <summary>Shared appearances of bar managers and ribbons.</summary>
	public class BarAndDockingController : Component
	{
		public BarAndDockingController() { }
		public BarAndDockingController(IContainer container) { if (container != null) container.Add(this); }
		/// <summary>
		/// These appearances are stored but never applied to the strips or menus this stub builds,
		/// while DevExpress paints bars and menus with them.
		/// </summary>
		public BarAndDockingControllerAppearancesBar AppearancesBar { get; } = new BarAndDockingControllerAppearancesBar();
		public BarAndDockingControllerAppearancesRibbon AppearancesRibbon { get; } = new BarAndDockingControllerAppearancesRibbon();
		public BarAndDockingControllerAppearancesBackstageView AppearancesBackstageView { get; } = new BarAndDockingControllerAppearancesBackstageView();
		public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public string PaintStyleName { get; set; } = "Skin";
		public BarManagerPaintStyleCollection PaintStyles { get; } = new BarManagerPaintStyleCollection();
	}
	public class DefaultBarAndDockingController : Component
	{
		static BarAndDockingController shared;
		public DefaultBarAndDockingController() { }
		public DefaultBarAndDockingController(IContainer container) { if (container != null) container.Add(this); }
		public BarAndDockingController Controller { get { return shared ?? (shared = new BarAndDockingController()); } }
		internal static BarAndDockingController Shared { get { return shared ?? (shared = new BarAndDockingController()); } }
	}

	/// <summary>Holds items and bars of a form; shows bars as tool strips on Form, menus as context strips; ItemClick for every item.</summary>
	[ProvideProperty("PopupContextMenu", typeof(Control))]
	public class BarManager : Component, IExtenderProvider, ISupportInitialize
	{
		// The popup menus shown through this manager and still open; CloseMenus closes them.
		internal readonly List<PopupMenuBase> ShownMenus = new List<PopupMenuBase>();
		public void CloseMenus() { foreach (var m in ShownMenus.ToArray()) m.HidePopup(); }
		Control form;
		int initCount;
		BarManagerHelpers helpers;
		BarSelectionInfo selectionInfo;
		readonly Dictionary<Control, PopupMenuBase> contextMenus = new Dictionary<Control, PopupMenuBase>();
		public BarManager() { Items = new BarItems(this); Bars = new Bars(this); DockControls = new BarDockControls(this); }
		public BarDockControls DockControls { get; }
		public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

		public event ItemClickEventHandler ItemClick;
		public event ItemClickEventHandler ItemPress;
		public BarItems Items { get; }
		public Bars Bars { get; }
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public object Images { get; set; }
		public object LargeImages { get; set; }
		public bool AllowGlyphSkinning { get; set; }
		/// <summary>
		/// None of these options changes how this stub builds its strips; the customization and
		/// toolbars popup of DevExpress have no counterpart here.
		/// </summary>
		public bool ShowFullMenus { get; set; }
		public bool AllowCustomization { get; set; }
		public bool AllowQuickCustomization { get; set; }
		public bool AllowShowToolbarsPopup { get; set; }
		public bool ShowScreenTipsInToolbars { get; set; } = true;
		public AnimationType MenuAnimationType { get; set; }
		public int MaxItemId { get; set; }
		public BarAndDockingController Controller { get; set; }
		public ToolTipController ToolTipController { get; set; }
		public BarAndDockingController GetController() { return Controller ?? DefaultBarAndDockingController.Shared; }
		public Control Form { get { return form; } set { form = value; foreach (var b in Bars) RefreshBar(b); } }
		public bool IsLoading { get { return initCount > 0; } }
		public bool IsDesignMode { get { return DesignMode; } }
		protected virtual BarManagerPaintStyle PaintStyle { get { var c = GetController(); return c.PaintStyles[c.PaintStyleName] ?? c.PaintStyles.Skin; } }
		internal BarManagerPaintStyle PaintStyleCore { get { return PaintStyle; } }
		protected internal BarManagerHelpers Helpers { get { return helpers ?? (helpers = CreateHelpers()); } }
		protected internal BarSelectionInfo SelectionInfo { get { return selectionInfo ?? (selectionInfo = CreateSelectionInfo()); } }
		protected virtual BarManagerHelpers CreateHelpers() { return new BarManagerHelpers(this); }
		protected virtual BarSelectionInfo CreateSelectionInfo() { return new BarSelectionInfo(this); }
		protected virtual void OnLoaded() { foreach (var b in Bars) RefreshBar(b); }

		public void BeginInit() { initCount++; }
		public void EndInit() { if (initCount > 0 && --initCount == 0) { var h = Helpers; var s = SelectionInfo; OnLoaded(); } }
		public void BeginUpdate() { initCount++; }
		public void EndUpdate() { EndInit(); }
		/// <summary>Ends a pending initialization at once, so the bars are built now.</summary>
		public void ForceInitialize() { if (initCount > 0) { initCount = 1; EndInit(); } }
		/// <summary>The links are made as the items are added; this builds the bars' strips from them now.</summary>
		public void ForceLinkCreate() { foreach (var b in Bars) RefreshBar(b); }

		/// <summary>
		/// ItemPress is raised here right after ItemClick, on the same click; DevExpress raises it
		/// when the item is pressed, before the click.
		/// </summary>
		internal void RaiseItemClick(ItemClickEventArgs e) { if (ItemClick != null) ItemClick(this, e); if (ItemPress != null) ItemPress(this, e); }

		bool IExtenderProvider.CanExtend(object extendee) { return extendee is Control; }
		public PopupMenuBase GetPopupContextMenu(Control control) { PopupMenuBase m; return contextMenus.TryGetValue(control, out m) ? m : null; }
		public void SetPopupContextMenu(Control control, PopupMenuBase menu)
		{
			if (control == null) return;
			if (menu == null) { contextMenus.Remove(control); control.ContextMenuStrip = null; return; }
			contextMenus[control] = menu;
			control.MouseUp -= OnContextMouseUp;
			control.MouseUp += OnContextMouseUp;
		}
		void OnContextMouseUp(object sender, MouseEventArgs e)
		{
			var c = (Control)sender;
			PopupMenuBase m;
			if (e.Button == MouseButtons.Right && contextMenus.TryGetValue(c, out m)) m.ShowPopup(c.PointToScreen(e.Location));
		}

		/// <summary>Builds the bar's tool strip (a menu strip for MainMenu, a status strip for StatusBar) on Form.</summary>
		internal void RefreshBar(Bar bar)
		{
			if (form == null || IsLoading) return;
			if (bar.Strip == null)
			{
				bar.Strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
				// A bar docked None or Standalone ends up docked at the top here, where DevExpress
				// shows a None bar floating.
				bar.Strip.Dock = bar.DockStyle == BarDockStyle.Bottom || bar == StatusBar ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
				bar.Strip.Text = bar.Text;
				form.Controls.Add(bar.Strip);
			}
			bar.Strip.Visible = bar.Visible;
			bar.Strip.Items.Clear();
			if (bar.ShownItems == null) bar.ShownItems = new ShownItemsWatch(() => RefreshBar(bar));
			bar.ShownItems.Clear();
			MenuBuilder.Fill(bar.Strip.Items, bar.ItemLinks, bar != MainMenu && bar != StatusBar, bar.ShownItems);
		}
	}

	/// <summary>Turns links into tool strip items.</summary>
	internal static class MenuBuilder
	{
		public static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool toolBar, ShownItemsWatch shownItems = null)
		{
			foreach (var link in links)
			{
				var item = link.Item;
				if (shownItems != null) shownItems.Add(item);
				if (!link.Visible || !item.IsVisible) continue;
				if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				var container = item as BarCustomContainerItem;
				if (item is BarLinkContainerItem) { container.RaisePopup(); Fill(target, container.ItemLinks, toolBar, shownItems); continue; }
				ToolStripItem ti;
				if (container != null)
				{
					var dd = toolBar ? (ToolStripDropDownItem)new PressedItemDropDownButton(link.Caption) : new PressedItemMenuItem(link.Caption);
					// Filled now, so that the shortcuts of its items run before it is first opened, as the library's manager runs them.
					Fill(dd.DropDownItems, container.ItemLinks, false);
					if (dd.DropDownItems.Count == 0) dd.DropDownItems.Add(new ToolStripMenuItem());
					dd.DropDownOpening += (s, e) => { container.RaisePopup(); foreach (var old in dd.DropDownItems.Cast<ToolStripItem>().ToList()) old.Dispose(); Fill(dd.DropDownItems, container.ItemLinks, false); };
					dd.DropDownClosed += (s, e) => container.RaiseCloseUp();
					ti = dd;
				}
				else if (item is BarStaticItem) ti = toolBar ? new ToolStripLabel(link.Caption) : new ToolStripMenuItem(link.Caption) { Enabled = false };
				else
				{
					ti = toolBar ? new ToolStripButton(link.Caption) : new ToolStripMenuItem(link.Caption);
					var check = item as BarCheckItem;
					if (check != null) SetChecked(ti, check.Checked);
					var l = link;
					ti.Click += (s, e) => l.Item.OnClick(l);
					var mi = ti as ToolStripMenuItem;
					if (mi != null && item.ItemShortcut != Keys.None) mi.ShortcutKeys = item.ItemShortcut;
					// Mono spells a digit key "D1" beside the item, where the library shows "Alt+1".
					var key = item.ItemShortcut & Keys.KeyCode;
					if (mi != null && key >= Keys.D0 && key <= Keys.D9) { var text = new KeysConverter().ConvertToString(item.ItemShortcut); mi.ShortcutKeyDisplayString = text.Remove(text.Length - 2) + (char)key; }
				}
				ti.Image = item.ImageOptions.GetImage();
				ti.Enabled = ti.Enabled && item.Enabled;
				// Enabled and Checked set later (the main window's UI update, the wireframes toggle) reach the shown item too.
				EventHandler changed = null;
				changed = (s, e) =>
				{
					if (ti.IsDisposed || (ti.Owner == null && ti.OwnerItem == null)) { item.Changed -= changed; return; }
					ti.Enabled = item.Enabled;
					var check = item as BarCheckItem;
					if (check != null) SetChecked(ti, check.Checked);
				};
				if (!(item is BarStaticItem)) item.Changed += changed;
				ti.ToolTipText = item.Hint;
				ti.Tag = link;
				target.Add(ti);
				// A tool bar's button takes no shortcut: a hidden menu item beside it runs the item's, as the library's manager does.
				if (ti is ToolStripButton && item.ItemShortcut != Keys.None) { var shortcut = new ToolStripMenuItem { ShortcutKeys = item.ItemShortcut, Visible = false, Enabled = ti.Enabled }; shortcut.Click += (s, e) => ((ToolStripButton)ti).PerformClick(); ti.EnabledChanged += (s, e) => shortcut.Enabled = ti.Enabled; target.Add(shortcut); }
			}
		}

		static void SetChecked(ToolStripItem ti, bool value) { if (ti is ToolStripButton) ((ToolStripButton)ti).Checked = value; else ((ToolStripMenuItem)ti).Checked = value; }
	}

	/// <summary>
	/// The items a strip was built from and whether each was shown: one shown or hidden later (the main window's UI update)
	/// rebuilds the strip, as the library shows or hides it at once.
	/// </summary>
	internal sealed class ShownItemsWatch
	{
		readonly Action rebuild;
		readonly Dictionary<BarItem, bool> shown = new Dictionary<BarItem, bool>();
		public ShownItemsWatch(Action rebuild) { this.rebuild = rebuild; }
		public void Add(BarItem item) { if (shown.ContainsKey(item)) return; shown.Add(item, item.IsVisible); item.Changed += OnChanged; }
		public void Clear() { foreach (var item in shown.Keys) item.Changed -= OnChanged; shown.Clear(); }
		void OnChanged(object sender, EventArgs e) { var item = (BarItem)sender; bool was; if (shown.TryGetValue(item, out was) && was != item.IsVisible) rebuild(); }
	}

	/// <summary>
	/// Mono's menus click the item that their last mouse move was over, and a move that quickly follows the one entering a
	/// menu can be lost (the pointer passes the first item of a sub-menu on its way down): a press takes the item under it first.
	/// </summary>
	internal sealed class PressedItemDropDownMenu : ToolStripDropDownMenu { protected override void OnMouseDown(MouseEventArgs e) { OnMouseMove(e); base.OnMouseDown(e); } }
	/// <summary>
	/// Mono gives the items of a drop-down their owner item, by which a shortcut finds its form, only in the drop-down that its
	/// button makes itself: a drop-down set from outside leaves every shortcut in it dead.
	/// </summary>
	internal sealed class PressedItemDropDownButton : ToolStripDropDownButton { public PressedItemDropDownButton(string text) : base(text) { } protected override ToolStripDropDown CreateDefaultDropDown() { return new PressedItemDropDownMenu { OwnerItem = this }; } }
	internal sealed class PressedItemMenuItem : ToolStripMenuItem { public PressedItemMenuItem(string text) : base(text) { } protected override ToolStripDropDown CreateDefaultDropDown() { return new PressedItemDropDownMenu { OwnerItem = this }; } }
	internal sealed class PressedItemContextMenuStrip : ContextMenuStrip { protected override void OnMouseDown(MouseEventArgs e) { OnMouseMove(e); base.OnMouseDown(e); } }

	/// <summary>A context menu: its links become a ContextMenuStrip at ShowPopup.</summary>
	public class PopupMenuBase : Component, ISupportInitialize
	{
		ContextMenuStrip strip;
		public void BeginInit() { }
		public void EndInit() { }
		public PopupMenuBase() { ItemLinks = new BarItemLinkCollection(this); }
		public PopupMenuBase(BarManager manager) : this() { Manager = manager; }
		public PopupMenuBase(IContainer container) : this() { if (container != null) container.Add(this); }
		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo LinksPersistInfo { get { return ItemLinks.PersistInfo; } }
		public event CancelEventHandler BeforePopup;
		public event EventHandler Popup;
		public event EventHandler CloseUp;
		public bool Visible { get { return strip != null && strip.Visible; } }
		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
		public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
		public void ClearLinks() { ItemLinks.Clear(); }
		protected virtual void OnBeforePopup(CancelEventArgs e) { if (BeforePopup != null) BeforePopup(this, e); }
		public void ShowPopup(Point screenPoint)
		{
			var e = new CancelEventArgs();
			OnBeforePopup(e);
			if (e.Cancel) return;
			if (strip == null) { strip = new PressedItemContextMenuStrip(); strip.Closed += (s, a) => { if (Manager != null) Manager.ShownMenus.Remove(this); if (CloseUp != null) CloseUp(this, EventArgs.Empty); }; }
			strip.Items.Clear();
			MenuBuilder.Fill(strip.Items, ItemLinks, false);
			if (strip.Items.Count == 0) return;
			if (Popup != null) Popup(this, EventArgs.Empty);
			if (Manager != null && !Manager.ShownMenus.Contains(this)) Manager.ShownMenus.Add(this);
			strip.Show(screenPoint);
		}
		public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }
		public void HidePopup() { if (strip != null) strip.Close(); }
		protected override void Dispose(bool disposing) { if (disposing && strip != null) strip.Dispose(); base.Dispose(disposing); }
	}
	public class PopupMenu : PopupMenuBase
	{
		public PopupMenu() { }
		public PopupMenu(BarManager manager) : base(manager) { }
		public PopupMenu(IContainer container) : base(container) { }
		public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
		/// <summary>
		/// ShowCaption and MenuCaption are ignored: the context menu shows no caption header, which
		/// DevExpress adds above the items when ShowCaption is set.
		/// </summary>
		public bool ShowCaption { get; set; }
		public string MenuCaption { get; set; }
	}

	/// <summary>
	/// A panel shown as a pop-up (ShowPopup) under a control: a borderless pop-up form takes it out of its parent and shows it at
	/// its corner; a mouse press outside it and the pop-ups it opened (CloseOnOuterMouseClick) or HidePopup closes it, and the
	/// panel goes back to its parent, at its place there. A form, not a tool strip drop-down: mono's menu items take the top-level
	/// control of a typed key's control for a form, so each key typed into an input on a drop-down throws.
	/// </summary>
	public class PopupControlContainer : DevExpress.XtraEditors.PanelControl, IMessageFilter
	{
		DevExpress.XtraBars.Forms.PopupContainerForm popupForm;
		Control home;
		Point homeLocation;
		int homeIndex;
		public PopupControlContainer() { Visible = false; }
		public BarManager Manager { get; set; }
		public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
		/// <summary>
		/// ShowCloseButton and ShowSizeGrip are ignored here; DevExpress adds a close button and a
		/// size grip to the pop-up for them.
		/// </summary>
		public bool ShowCloseButton { get; set; }
		public bool ShowSizeGrip { get; set; }
		public bool CloseOnOuterMouseClick { get; set; } = true;
		public DevExpress.XtraBars.Controls.PopupContainerBarControl SubControl { get { return null; } }
		public event EventHandler Popup;
		public event EventHandler CloseUp;
		public void ShowPopup(Point screenPoint)
		{
			if (popupForm == null)
			{
				popupForm = new DevExpress.XtraBars.Forms.PopupContainerForm { StartPosition = FormStartPosition.Manual };
				popupForm.VisibleChanged += (s, e) => { if (!popupForm.Visible) closed(); };
			}
			if (Parent != null && Parent != popupForm) { home = Parent; homeLocation = Location; homeIndex = home.Controls.GetChildIndex(this); }
			popupForm.Controls.Add(this);
			Location = Point.Empty;
			Visible = true;
			// Kept on the screen, as a drop-down is.
			var area = Screen.FromPoint(screenPoint).WorkingArea;
			popupForm.Bounds = new Rectangle(Math.Max(area.Left, Math.Min(screenPoint.X, area.Right - Width)), Math.Max(area.Top, Math.Min(screenPoint.Y, area.Bottom - Height)), Width, Height);
			if (Popup != null) Popup(this, EventArgs.Empty);
			if (!popupForm.Visible)
			{
				if (CloseOnOuterMouseClick) Application.AddMessageFilter(this);
				popupForm.Show(home == null ? null : home.FindForm());
			}
			popupForm.Activate();
		}
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			// A press of a mouse button (WM_LBUTTONDOWN, WM_RBUTTONDOWN, WM_MBUTTONDOWN, and on a frame) outside closes the pop-up.
			if (m.Msg != 0x201 && m.Msg != 0x204 && m.Msg != 0x207 && m.Msg != 0xA1 && m.Msg != 0xA4 && m.Msg != 0xA7) return false;
			var c = Control.FromHandle(m.HWnd);
			for (var f = c == null ? null : c.TopLevelControl as Form; f != null; f = f.Owner) if (f == popupForm) return false;
			HidePopup();
			return false;
		}
		void closed()
		{
			Application.RemoveMessageFilter(this);
			if (home != null && !home.IsDisposed) { Visible = false; home.Controls.Add(this); home.Controls.SetChildIndex(this, homeIndex); Location = homeLocation; }
			home = null;
			if (CloseUp != null) CloseUp(this, EventArgs.Empty);
		}
		public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }
		public void HidePopup() { if (popupForm != null && popupForm.Visible) popupForm.Hide(); }
		protected override void Dispose(bool disposing) { if (disposing && popupForm != null && Parent != popupForm) popupForm.Dispose(); base.Dispose(disposing); }
	}

	public class BarItemCustomDrawEventArgs : EventArgs
	{
		public BarItemCustomDrawEventArgs(GraphicsCache cache, DevExpress.XtraBars.Ribbon.ViewInfo.RibbonItemViewInfo info, BarLinkState state) { Cache = cache; RibbonItemInfo = info; State = state; }
		public GraphicsCache Cache { get; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public DevExpress.XtraBars.Ribbon.ViewInfo.RibbonItemViewInfo RibbonItemInfo { get; }
		public BarLinkState State { get; }
		public Rectangle Bounds { get { return RibbonItemInfo == null ? Rectangle.Empty : RibbonItemInfo.Bounds; } }
		public bool Handled { get; set; }
		/// <summary>
		/// These four drawing calls do nothing in this stub, where DevExpress paints the item's
		/// default background, glyph and text.
		/// </summary>
		public void DrawBackground() { }
		public void DrawGlyph() { }
		public void DrawText() { }
		public void Draw() { }
	}
	public delegate void BarItemCustomDrawEventHandler(object sender, BarItemCustomDrawEventArgs e);

	public class BarItemInfo
	{
		public BarItemInfo(string name, string caption, int imageIndex, Type itemType, Type linkType, Type viewInfoType, DevExpress.XtraBars.Painters.BarLinkPainter painter, bool visible)
		{ Name = name; Caption = caption; ImageIndex = imageIndex; ItemType = itemType; LinkType = linkType; ViewInfoType = viewInfoType; Painter = painter; Visible = visible; }
		public BarItemInfo(string name, string caption, int imageIndex, Type itemType, Type linkType, Type viewInfoType, DevExpress.XtraBars.Painters.BarLinkPainter painter, bool visible, bool hasDropDownButton)
			: this(name, caption, imageIndex, itemType, linkType, viewInfoType, painter, visible) { }
		public string Name { get; } public string Caption { get; } public int ImageIndex { get; } public Type ItemType { get; } public Type LinkType { get; } public Type ViewInfoType { get; }
		public DevExpress.XtraBars.Painters.BarLinkPainter Painter { get; } public bool Visible { get; }
	}
}
