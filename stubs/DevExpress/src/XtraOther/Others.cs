// Stand-in for DevExpress (vertical property grid, layout control, overlay splash screens, accessibility): plain WinForms kin of each.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraVerticalGrid
{
	using DevExpress.XtraVerticalGrid.Painters;
	using DevExpress.XtraVerticalGrid.Rows;
	using DevExpress.XtraVerticalGrid.ViewInfo;

	public class VGridOptionsBehavior { public bool ResizeRowHeaders { get; set; } = true; public bool ResizeRowValues { get; set; } = true; public bool Editable { get; set; } = true; }
	public class VGridOptionsView
	{
		bool showRootCategories = true;
		internal Action Changed;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		/// <summary>The stand-in's rows show no editor buttons; the value is kept.</summary>
		public bool ShowButtons { get; set; } = true;
		/// <summary>Whether the rows stand under their category rows.</summary>
		public bool ShowRootCategories { get { return showRootCategories; } set { if (showRootCategories == value) return; showRootCategories = value; if (Changed != null) Changed(); } }
	}

	/// <summary>The base of the vertical grids: rows, their widths and the heights the rows take.</summary>
	public abstract class VGridControlBase : Control, ISupportInitialize
	{
		public int RecordWidth { get; set; } = 100;
		public int RowHeaderWidth { get; set; } = 100;
		public void BeginInit() { }
		public void EndInit() { }
		/// <summary>The visible rows, top to bottom.</summary>
		internal abstract System.Collections.Generic.IEnumerable<BaseRow> VisibleRows { get; }
		/// <summary>The height of one row: the font's line and a pixel above and below.</summary>
		internal int RowHeight { get { return Font.Height + 2; } }
		/// <summary>The height each visible row takes now.</summary>
		protected internal DevExpress.XtraVerticalGrid.Internal.AutoHeightsStore AutoHeights
		{
			get
			{
				var store = new DevExpress.XtraVerticalGrid.Internal.AutoHeightsStore();
				foreach (var row in VisibleRows) store.Set(row, row.Height > 0 ? row.Height : RowHeight);
				return store;
			}
		}
	}

	/// <summary>A property grid over SelectedObject (a hosted WinForms PropertyGrid); rows hidden by GetRowByFieldName(...).Visible are left out.</summary>
	public class PropertyGridControl : VGridControlBase
	{
		readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
		readonly System.Collections.Generic.Dictionary<string, BaseRow> rows = new System.Collections.Generic.Dictionary<string, BaseRow>();
		object selectedObject;
		VGridPainter painter;
		public PropertyGridControl()
		{
			Controls.Add(grid);
			OptionsView.Changed = applyObject;
			grid.PropertyValueChanged += (s, e) =>
			{
				var name = e.ChangedItem == null || e.ChangedItem.PropertyDescriptor == null ? null : e.ChangedItem.PropertyDescriptor.Name;
				if (CellValueChanged != null) CellValueChanged(this, new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs(name == null ? null : GetRowByFieldName(name), 0, e.ChangedItem == null ? null : e.ChangedItem.Value));
			};
		}
		public object SelectedObject { get { return selectedObject; } set { selectedObject = value; rows.Clear(); applyObject(); } }
		public object[] SelectedObjects { get { return grid.SelectedObjects; } set { selectedObject = null; rows.Clear(); grid.SelectedObjects = value; } }
		public BorderStyles BorderStyle { get; set; }
		public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
		public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public event DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler CellValueChanged;
		/// <summary>Raised when the rows are built from SelectedObject; a handler may change the property descriptors shown.</summary>
		public event DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;
		public void RetrieveFields() { applyObject(); }
		public void UpdateRows() { grid.Refresh(); }
		/// <summary>The row of SelectedObject's property with this name; null when it has none.</summary>
		public BaseRow GetRowByFieldName(string fieldName)
		{
			BaseRow row;
			if (rows.TryGetValue(fieldName, out row)) return row;
			if (selectedObject == null) return null;
			var pd = TypeDescriptor.GetProperties(selectedObject)[fieldName];
			if (pd == null) return null;
			row = new EditorRow(fieldName) { Grid = this };
			row.Properties.Caption = pd.DisplayName;
			rows[fieldName] = row;
			return row;
		}
		internal void OnRowVisibleChanged() { applyObject(); }
		/// <summary>The rows of the shown properties (browsable ones), each category's row above its properties when ShowRootCategories is set.</summary>
		internal override System.Collections.Generic.IEnumerable<BaseRow> VisibleRows
		{
			get
			{
				var shown = grid.SelectedObject;
				if (shown == null) yield break;
				var properties = new System.Collections.Generic.List<PropertyDescriptor>();
				foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(shown)) if (pd.IsBrowsable) properties.Add(pd);
				if (!OptionsView.ShowRootCategories) { foreach (var pd in properties) yield return rowOf(pd); yield break; }
				foreach (var category in System.Linq.Enumerable.GroupBy(properties, pd => pd.Category))
				{
					yield return new CategoryRow(category.Key) { Grid = this };
					foreach (var pd in category) yield return rowOf(pd);
				}
			}
		}
		BaseRow rowOf(PropertyDescriptor pd) { return GetRowByFieldName(pd.Name) ?? new EditorRow(pd.Name) { Grid = this }; }
		void applyObject()
		{
			grid.PropertySort = OptionsView.ShowRootCategories ? PropertySort.Categorized : PropertySort.NoSort;
			if (selectedObject == null) { grid.SelectedObject = null; return; }
			var properties = TypeDescriptor.GetProperties(selectedObject);
			var e = new DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs(selectedObject, properties);
			if (CustomPropertyDescriptors != null) CustomPropertyDescriptors(this, e);
			var hidden = new System.Collections.Generic.HashSet<string>();
			foreach (var row in rows.Values) if (!row.Visible) hidden.Add(row.Properties.FieldName);
			if (hidden.Count == 0 && ReferenceEquals(e.Properties, properties)) { grid.SelectedObject = selectedObject; return; }
			var shown = new System.Collections.Generic.List<PropertyDescriptor>();
			foreach (PropertyDescriptor pd in e.Properties ?? properties) if (!hidden.Contains(pd.Name)) shown.Add(pd);
			grid.SelectedObject = new RowsTypeDescriptor(selectedObject, new PropertyDescriptorCollection(shown.ToArray()));
		}
		/// <summary>The selected object seen with only the shown properties.</summary>
		sealed class RowsTypeDescriptor : CustomTypeDescriptor
		{
			readonly object owner; readonly PropertyDescriptorCollection properties;
			public RowsTypeDescriptor(object owner, PropertyDescriptorCollection properties) : base(TypeDescriptor.GetProvider(owner).GetTypeDescriptor(owner)) { this.owner = owner; this.properties = properties; }
			public override PropertyDescriptorCollection GetProperties() { return properties; }
			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return properties; }
			public override object GetPropertyOwner(PropertyDescriptor pd) { return owner; }
		}
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); grid.Font = Font; }
		protected internal VGridPainter Painter { get { return painter ?? (painter = CreatePainterCore(new PaintEventHelper(this))); } }
		protected virtual VGridPainter CreatePainterCore(PaintEventHelper eventHelper) { return new VGridPainter(eventHelper); }
		protected virtual BaseViewInfo CreateViewInfo(bool isPrinting) { return new BaseViewInfo(this, CreateViewInfoHelper()); }
		protected virtual BaseEditViewInfo CreateEditorViewInfo(RowProperties properties, int recordIndex) { return null; }
		protected virtual VGridViewInfoHelper CreateViewInfoHelper() { return new VGridViewInfoHelper(); }
		protected override void OnCreateControl() { base.OnCreateControl(); var p = Painter; CreateViewInfo(false); }
	}
	public class PropertyDescriptionControl : Control { }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
	public class RowProperties { public string FieldName { get; set; } public string Caption { get; set; } }
	/// <summary>A row of a vertical grid; hiding it leaves its property out of the grid.</summary>
	public abstract class BaseRow
	{
		bool visible = true;
		protected BaseRow(string fieldName) { Properties.FieldName = fieldName; Properties.Caption = fieldName; }
		internal PropertyGridControl Grid { get; set; }
		public RowProperties Properties { get; } = new RowProperties();
		/// <summary>The row's own height; 0 takes the grid's row height.</summary>
		public int Height { get; set; }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (Grid != null) Grid.OnRowVisibleChanged(); } }
	}
	public class EditorRow : BaseRow { public EditorRow(string fieldName) : base(fieldName) { } }
	public class CategoryRow : BaseRow { public CategoryRow(string caption) : base(caption) { } }
}

namespace DevExpress.XtraVerticalGrid.Internal
{
	using System.Collections;
	using DevExpress.XtraVerticalGrid.Rows;
	/// <summary>The heights the grid's rows take, by row.</summary>
	public class AutoHeightsStore
	{
		readonly Hashtable autoHeights = new Hashtable();
		internal void Set(BaseRow row, int height) { autoHeights[row] = (int?)height; }
		public int? this[BaseRow row] { get { return autoHeights[row] as int?; } }
	}
}

namespace DevExpress.XtraVerticalGrid.Events
{
	using DevExpress.XtraVerticalGrid.Rows;
	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) { Row = row; RecordIndex = recordIndex; Value = value; }
		public BaseRow Row { get; }
		public int RecordIndex { get; }
		public object Value { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
	public class CustomPropertyDescriptorsEventArgs : EventArgs
	{
		public CustomPropertyDescriptorsEventArgs(object source, PropertyDescriptorCollection properties) { Source = source; Properties = properties; }
		/// <summary>The object whose properties the rows show.</summary>
		public object Source { get; }
		public PropertyDescriptorCollection Properties { get; set; }
	}
	public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);
}

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
	public class VGridViewInfoHelper { }
	public class BaseViewInfo { public BaseViewInfo(PropertyGridControl grid, VGridViewInfoHelper helper) { Grid = grid; Helper = helper; } public PropertyGridControl Grid { get; } public VGridViewInfoHelper Helper { get; } }
	public class Lines : System.Collections.Generic.List<Rectangle> { }
}

namespace DevExpress.XtraVerticalGrid.Painters
{
	using DevExpress.XtraVerticalGrid.ViewInfo;
	public class PaintEventHelper { public PaintEventHelper(PropertyGridControl grid) { Grid = grid; } public PropertyGridControl Grid { get; } }
	public class VGridPainter
	{
		public VGridPainter(PaintEventHelper eventHelper) { EventHelper = eventHelper; }
		public PaintEventHelper EventHelper { get; }
		/// <summary>
		/// Both draw methods have empty bodies, and nothing in this stub calls them, so overrides
		/// never draw; in DevExpress the painter calls them while painting the grid's background
		/// and lines.
		/// </summary>
		protected virtual void DrawBackground(BaseEditViewInfo bvi) { }
		protected virtual void DrawLines(Lines LinesInfo, Rectangle client) { }
	}
}

namespace DevExpress.XtraLayout
{
	public class LayoutControlGroup { public AppearanceObject AppearanceGroup { get; } = new AppearanceObject(); public string Text { get; set; } public bool GroupBordersVisible { get; set; } = true; }
	public class OptionsView { public bool EnableTransparentBackColor { get; set; } public bool ShareLookAndFeelWithChildren { get; set; } = true; }
	/// <summary>A container for laid-out controls (children keep their own bounds).</summary>
	public class LayoutControl : Panel
	{
		public LayoutControlGroup Root { get; } = new LayoutControlGroup();
		public OptionsView OptionsView { get; } = new OptionsView();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
	}
}

namespace DevExpress.XtraSplashScreen
{
	public class OverlayWindowOptions
	{
		public Color BackColor { get; set; } = Color.Gray;
		public Color ForeColor { get; set; } = Color.Black;
		public double Opacity { get; set; } = 0.5;
		public bool FadeIn { get; set; }
		public bool FadeOut { get; set; }
	}
	public interface IOverlaySplashScreenHandle { void Close(); }

	/// <summary>Overlay windows: a translucent form over the owner's bounds until closed.</summary>
	public static class SplashScreenManager
	{
		sealed class OverlayHandle : IOverlaySplashScreenHandle
		{
			readonly Form form;
			public OverlayHandle(Form form) { this.form = form; }
			public void Close() { if (!form.IsDisposed) form.Close(); }
		}
		public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner) { return ShowOverlayForm(owner, new OverlayWindowOptions()); }
		/// <summary>
		/// Only the colors and opacity of the options are used: FadeIn and FadeOut are ignored, no
		/// loading indicator is drawn, and the form keeps the owner's bounds from the moment it was
		/// shown even if the owner later moves or resizes. DevExpress instead shows an animated
		/// wait indicator that tracks the control it covers.
		/// </summary>
		public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner, OverlayWindowOptions options)
		{
			var f = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, BackColor = options.BackColor, ForeColor = options.ForeColor, Opacity = options.Opacity };
			f.Bounds = owner.RectangleToScreen(owner.ClientRectangle);
			f.Show(owner.FindForm());
			return new OverlayHandle(f);
		}
		public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) { if (handle != null) handle.Close(); }
	}
}

namespace DevExpress.Accessibility
{
	public class BaseAccessible { }
	/// <summary>
	/// The edit passed in is ignored and nothing is exposed to accessibility clients, unlike the
	/// DevExpress class, which describes the token editor and its tokens.
	/// </summary>
	public class TokenEditAccessible : BaseAccessible { public TokenEditAccessible(DevExpress.XtraEditors.TokenEdit edit) { } }
}
