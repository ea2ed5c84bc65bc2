// Stand-in for DevExpress: types the main program's designer and form code uses beyond the control library (dock controls, serializable appearances, shortcuts, grid sorting and menu events, ribbon group state, image streams).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public class SerializableAppearanceObject : AppearanceObject { }

	/// <summary>The image settings of an element: a bitmap, or an SVG image rendered at SvgImageSize.</summary>
	public class ImageOptions
	{
		public virtual Image Image { get; set; }
		public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
		public Size SvgImageSize { get; set; }
		public object Images { get; set; }
		public int ImageIndex { get; set; } = -1;
	}

	/// <summary>A component that shows the tips set on controls through the shared default controller.</summary>
	public class DefaultToolTipController : Component
	{
		public DefaultToolTipController() { }
		public DefaultToolTipController(IContainer container) { if (container != null) container.Add(this); }
		public ToolTipController DefaultController { get { return ToolTipController.DefaultController; } }
		public void SetToolTip(Control control, string text) { DefaultController.SetToolTip(control, text); }
		/// <summary>
		/// The value is ignored in this stub, so the call does nothing. In DevExpress, this call
		/// sets whether the tip text shown for that control may use HTML tags.
		/// </summary>
		public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
	}
	public class KeyShortcut
	{
		public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
		public KeyShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
		public bool IsExist { get { return Key != Keys.None; } }
		public override string ToString() { return IsExist ? new KeysConverter().ConvertToString(Key) : string.Empty; }
	}
	public enum ToolTipAnchor { Default, Object, Cursor }

	/// <summary>Images a designer stored for an image collection (a list of bitmaps).</summary>
	[Serializable]
	public class ImageCollectionStreamer
	{
		public ImageCollectionStreamer(ImageCollection owner) { if (owner != null) Images.AddRange(owner.Images); }
		public List<Image> Images { get; } = new List<Image>();
	}

	/// <summary>Named SVG images.</summary>
	public class SvgImageCollection : Component, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		readonly Dictionary<string, DevExpress.Utils.Svg.SvgImage> images = new Dictionary<string, DevExpress.Utils.Svg.SvgImage>();
		public SvgImageCollection() { }
		public SvgImageCollection(IContainer container) { if (container != null) container.Add(this); }
		public Size ImageSize { get; set; } = new Size(16, 16);
		public int Count { get { return images.Count; } }
		public void Add(string name, DevExpress.Utils.Svg.SvgImage image) { images[name] = image; }
		/// <summary>The names, in the order the images were added.</summary>
		public List<string> Keys { get { return images.Keys.ToList(); } }
		public DevExpress.Utils.Svg.SvgImage this[string name] { get { DevExpress.Utils.Svg.SvgImage i; return images.TryGetValue(name, out i) ? i : null; } }
		public DevExpress.Utils.Svg.SvgImage this[int index] { get { return images.Values.ElementAt(index); } }
		public bool ContainsKey(string name) { return images.ContainsKey(name); }
		public Image GetImage(string name) { var i = this[name]; return i == null ? null : new DevExpress.Utils.Svg.SvgBitmap(i).Render(ImageSize, null); }
		public void Clear() { images.Clear(); }
	}

	public class HyperlinkClickEventArgs : EventArgs
	{
		public string Link { get; set; }
		public string Text { get; set; }
		public MouseEventArgs MouseArgs { get; set; }
	}
	public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }
	public class SelectionChangedEventArgs : EventArgs
	{
		public SelectionChangedEventArgs() { }
		public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
		public CollectionChangeAction Action { get; }
		public int ControllerRow { get; }
	}
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraEditors
{
	[Flags] public enum ShowNullValuePromptOptions { Default = 0, NullValue = 1, EmptyValue = 2, EditorFocused = 4, EditorReadOnly = 8, EditorNotFocused = 16, ForFocusedValue = 32 }
	public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnHotTrackEx, SelectItemOnClick }
	public enum TokenEditMode { Default, Manual, TokenList }
	public enum TokenEditAutoHeightMode { Default, Expand, RestrictedExpand }
	public enum TokenEditValueType { Default, String, List }
	public enum TokenEditPopupFilterMode { Default, StartWith, Contains }
	public class ShowDropDownControlEventArgs : EventArgs
	{
		public ShowDropDownControlEventArgs(System.ComponentModel.Component control) { DropDownControl = control; }
		public System.ComponentModel.Component DropDownControl { get; set; }
	}
	public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);
}

namespace DevExpress.XtraBars
{
	/// <summary>The strip of a form side that bars dock in; the stand-in docks its bars' tool strips on the form itself, so this only takes its side and manager.</summary>
	public class BarDockControl : Control
	{
		public BarDockControl() { Size = Size.Empty; }
		public BarManager Manager { get; set; }
	}
	public class BarDockControls : Collection<BarDockControl>
	{
		readonly BarManager manager;
		internal BarDockControls(BarManager manager) { this.manager = manager; }
		protected override void InsertItem(int index, BarDockControl item) { item.Manager = manager; base.InsertItem(index, item); }
	}
	public enum BarItemLinkAlignment { Default, Left, Right }
	public enum BarStaticItemSize { None, Content, Spring }
	public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
}

namespace DevExpress.XtraBars.Ribbon
{
	public enum RibbonPageGroupState { Auto, Expanded, Collapsed }
	public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
}

namespace DevExpress.XtraGrid
{
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, DevExpress.Data.ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		public GridColumn Column { get; }
		public DevExpress.Data.ColumnSortOrder SortOrder { get; }
	}
	public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
	{
		internal event EventHandler Changed;
		public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) base.InsertItem(Count, i); Raise(); }
		protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); Raise(); }
		protected override void ClearItems() { base.ClearItems(); Raise(); }
		public void ClearSorting() { Clear(); }
		void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }
	public class CustomColumnSortEventArgs : EventArgs
	{
		public CustomColumnSortEventArgs(DevExpress.XtraGrid.Columns.GridColumn column, object value1, object value2, object row1, object row2, int index1, int index2, DevExpress.Data.ColumnSortOrder order)
		{ Column = column; Value1 = value1; Value2 = value2; RowObject1 = row1; RowObject2 = row2; ListSourceRowIndex1 = index1; ListSourceRowIndex2 = index2; SortOrder = order; }
		public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
		public object Value1 { get; } public object Value2 { get; }
		public object RowObject1 { get; } public object RowObject2 { get; }
		public int ListSourceRowIndex1 { get; } public int ListSourceRowIndex2 { get; }
		public DevExpress.Data.ColumnSortOrder SortOrder { get; }
		public int Result { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(DevExpress.XtraGrid.Columns.GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
		public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
		public object Value { get; }
		public string DisplayText { get; set; }
		public int ListSourceRowIndex { get; }
	}
	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
	public class ColumnViewOptionsCustomization
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowRowSizing { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
	public enum NewItemRowPosition { None, Top, Bottom }
	public enum GridMenuType { Column, Group, Summary, User, Row, AutoFilter }
	public class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(GridMenuType menuType, Point point, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo) { MenuType = menuType; Point = point; HitInfo = hitInfo; }
		public GridMenuType MenuType { get; }
		public Point Point { get; }
		public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo HitInfo { get; }
		public bool Allow { get; set; } = true;
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraTreeList
{
	public enum DragInsertPosition { None, AsChildNode, Before, After, AsChild = AsChildNode }
	public enum TreeListState { Regular, Editing, Sorting, NodePressed, ColumnDragging, NodeDragging }
	public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
	public enum DropNodesMode { Default, Standard, Advanced }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
	/// <summary>Shows an error icon beside controls (the WinForms ErrorProvider).</summary>
	public class DXErrorProvider : System.ComponentModel.Component
	{
		readonly System.Windows.Forms.ErrorProvider provider = new System.Windows.Forms.ErrorProvider();
		public DXErrorProvider() { }
		public DXErrorProvider(System.ComponentModel.IContainer container) { if (container != null) container.Add(this); }
		public System.Windows.Forms.ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }
		public void SetError(System.Windows.Forms.Control control, string errorText) { provider.SetError(control, errorText); }
		/// <summary>
		/// This stub ignores the error type, so every error shows the standard WinForms icon. In
		/// DevExpress, the type selects the icon, such as a warning or an information sign.
		/// </summary>
		public void SetError(System.Windows.Forms.Control control, string errorText, ErrorType errorType) { provider.SetError(control, errorText); }
		public string GetError(System.Windows.Forms.Control control) { return provider.GetError(control); }
		public void ClearErrors() { provider.Clear(); }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public override string EditorTypeName { get { return "PictureEdit"; } }
		public DevExpress.XtraEditors.Controls.PictureSizeMode SizeMode { get; set; }
		public bool ShowMenu { get; set; } = true;
		public Color NullTextColor { get; set; }
		/// <summary>How fast the mouse wheel zooms (the stand-in's picture shows unzoomed; the value is kept).</summary>
		public double ZoomAccelerationFactor { get; set; } = 1;
	}
}


namespace DevExpress.Utils.Extensions
{
	using System.Collections.Generic;

	/// <summary>Collection helpers the callers reach through this namespace.</summary>
	public static class EnumerableExtensions
	{
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			foreach (var item in source) action(item);
		}
	}
}
