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
	public class VGridOptionsView { public bool ShowHorzLines { get; set; } = true; public bool ShowVertLines { get; set; } = true; public bool ShowRootCategories { get; set; } = true; }

	/// <summary>A property grid over SelectedObject (a hosted WinForms PropertyGrid).</summary>
	public class PropertyGridControl : Control
	{
		readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
		VGridPainter painter;
		public PropertyGridControl()
		{
			Controls.Add(grid);
			grid.PropertyValueChanged += (s, e) => { if (CellValueChanged != null) CellValueChanged(this, EventArgs.Empty); };
		}
		public object SelectedObject { get { return grid.SelectedObject; } set { grid.SelectedObject = value; } }
		public object[] SelectedObjects { get { return grid.SelectedObjects; } set { grid.SelectedObjects = value; } }
		public BorderStyles BorderStyle { get; set; }
		public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
		public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public event EventHandler CellValueChanged;
		public void RetrieveFields() { grid.Refresh(); }
		public void UpdateRows() { grid.Refresh(); }
		protected internal VGridPainter Painter { get { return painter ?? (painter = CreatePainterCore(new PaintEventHelper(this))); } }
		protected virtual VGridPainter CreatePainterCore(PaintEventHelper eventHelper) { return new VGridPainter(eventHelper); }
		protected virtual BaseViewInfo CreateViewInfo(bool isPrinting) { return new BaseViewInfo(this, CreateViewInfoHelper()); }
		protected virtual BaseEditViewInfo CreateEditorViewInfo(RowProperties properties, int recordIndex) { return null; }
		protected virtual VGridViewInfoHelper CreateViewInfoHelper() { return new VGridViewInfoHelper(); }
		protected override void OnCreateControl() { base.OnCreateControl(); var p = Painter; CreateViewInfo(false); }
	}
	public class PropertyDescriptionControl : Control { }
}

namespace DevExpress.XtraVerticalGrid.Rows { public class RowProperties { public string FieldName { get; set; } public string Caption { get; set; } } }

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
	public class TokenEditAccessible : BaseAccessible { public TokenEditAccessible(DevExpress.XtraEditors.TokenEdit edit) { } }
}
