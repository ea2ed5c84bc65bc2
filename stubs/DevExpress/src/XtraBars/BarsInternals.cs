// Stand-in for DevExpress (XtraBars paint styles, painters, view infos, helpers): the plain renderer behind bar links; the stand-in shows bars as tool strips, so these are created and consulted, and draw with GDI+ when asked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.DPI.Internal;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;

namespace DevExpress.XtraBars.ViewInfo
{
	[Flags]
	public enum BarLinkState { Normal = 0, Highlighted = 1, Hot = 2, Pressed = 4, Checked = 8, Disabled = 16, Selected = 32, Hovered = 64, UnPinned = 128 }
	[Flags]
	public enum BarLinkParts { None = 0, Glyph = 1, Caption = 2, Image = 4, ShortCut = 8, Shortcut = 16, OpenArrow = 32, Checkbox = 64 }

	public enum BarIndent { Left, Right, Top, Bottom }

	public class BarDrawConstants
	{
		public int ImageOffset { get; set; } = 2;
		public int SubMenuSeparatorHeight { get; set; } = 3;
		public int BarControlFormBorderIndent { get; set; } = 1;
		public int SubMenuGlyphCaptionIndent { get; set; } = 4;
		public int SubMenuGlyphHorzIndent { get; set; } = 2;
		public int SubMenuHorzRightIndent { get; set; } = 4;
		public int SubMenuArrowWidth { get; set; } = 8;
	}

	/// <summary>Sizes, fonts and formats bar painters draw with.</summary>
	public class BarDrawParameters
	{
		public BarDrawParameters(BarManagerPaintStyle paintStyle) { PaintStyle = paintStyle; }
		public BarManagerPaintStyle PaintStyle { get; }
		public BarDrawConstants Constants { get; } = new BarDrawConstants();
		public StringFormat ShortCutStringFormat { get; } = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
		public StringFormat StringFormat { get; } = new StringFormat { LineAlignment = StringAlignment.Center };
	}
	public class SkinBarDrawParameters : BarDrawParameters { public SkinBarDrawParameters(BarManagerPaintStyle paintStyle) : base(paintStyle) { } }

	public class CustomViewInfo
	{
		public CustomViewInfo(BarManager manager, BarDrawParameters parameters, object sourceObject) { Manager = manager; DrawParameters = parameters; SourceObject = sourceObject; }
		public BarManager Manager { get; }
		public BarDrawParameters DrawParameters { get; }
		public object SourceObject { get; }
		public Rectangle Bounds { get; set; }
	}
	public class BarControlViewInfo : CustomViewInfo { public BarControlViewInfo(BarManager manager, BarDrawParameters parameters, object sourceObject) : base(manager, parameters, sourceObject) { } }
	public class CustomSubMenuBarControlViewInfo : BarControlViewInfo { public CustomSubMenuBarControlViewInfo(BarManager manager, BarDrawParameters parameters, object sourceObject) : base(manager, parameters, sourceObject) { } }
	public class SubMenuBarControlViewInfo : CustomSubMenuBarControlViewInfo
	{
		public SubMenuBarControlViewInfo(BarManager manager, BarDrawParameters parameters, object bar) : base(manager, parameters, bar) { }
		public virtual int CalcGlyphWidth(int glyphWidth) { return glyphWidth + 2 * DrawParameters.Constants.ImageOffset; }
	}
	public class SkinDockedBarControlViewInfo : BarControlViewInfo
	{
		public SkinDockedBarControlViewInfo(BarManager manager, BarDrawParameters parameters, object sourceObject) : base(manager, parameters, sourceObject) { }
		protected virtual bool AllowRowSeparator { get { return true; } }
	}
	public class ControlFormViewInfo : CustomViewInfo
	{
		public ControlFormViewInfo(BarManager manager, BarDrawParameters parameters, object controlForm) : base(manager, parameters, controlForm) { }
		public DevExpress.XtraBars.Forms.ControlForm ControlForm { get { return SourceObject as DevExpress.XtraBars.Forms.ControlForm; } }
		public Rectangle WindowRect { get { return ControlForm == null ? Bounds : new Rectangle(Point.Empty, ControlForm.Size); } }
		protected virtual int CalcContentIndent(BarIndent indent) { return DrawParameters.Constants.BarControlFormBorderIndent; }
		internal int ContentIndent(BarIndent indent) { return CalcContentIndent(indent); }
	}
	public class PopupContainerFormViewInfo : ControlFormViewInfo
	{
		public PopupContainerFormViewInfo(BarManager manager, BarDrawParameters parameters, object controlForm) : base(manager, parameters, controlForm) { }
		public virtual ObjectPainter Painter { get { return new BorderPainter(); } }
		protected virtual Size CalcBorderSize() { return new Size(1, 1); }
	}
	public class BarLinkViewInfo : CustomViewInfo
	{
		public BarLinkViewInfo(BarManager manager, BarDrawParameters parameters, BarItemLink link) : base(manager, parameters, link) { }
		public BarItemLink Link { get { return (BarItemLink)SourceObject; } }
		public Bar Bar { get { return Link.Links == null ? null : Link.Links.Owner as Bar; } }
		public Rectangle GlyphRect { get; set; }
		public Rectangle CaptionRect { get; set; }
		public BarLinkParts DrawParts { get; set; } = BarLinkParts.Glyph | BarLinkParts.Caption;
		public AppearanceObject OwnerAppearance { get { return Link.Item.Appearance; } }
		public BarLinkState LinkState { get; set; }
		public Font Font { get { return OwnerAppearance.Font; } }
		public string ShortCutDisplayText { get { return Link.Item.ItemShortcut == Keys.None ? string.Empty : new KeysConverter().ConvertToString(Link.Item.ItemShortcut); } }
		public BarLinkRects Rects { get; } = new BarLinkRects();
		public bool IsDrawPart(BarLinkParts part) { return (DrawParts & part) != 0; }
	}
	public class BarLinkRects
	{
		readonly Dictionary<BarLinkParts, Rectangle> rects = new Dictionary<BarLinkParts, Rectangle>();
		public Rectangle this[BarLinkParts part] { get { Rectangle r; return rects.TryGetValue(part, out r) ? r : Rectangle.Empty; } set { rects[part] = value; } }
	}
	public class BarBaseButtonLinkViewInfo : BarLinkViewInfo { public BarBaseButtonLinkViewInfo(BarManager manager, BarDrawParameters parameters, BarItemLink link) : base(manager, parameters, link) { } }
	/// <summary>Which link is hot or pressed.</summary>
	public class BarSelectionInfo
	{
		public BarSelectionInfo(BarManager manager) { Manager = manager; }
		public BarManager Manager { get; }
		protected virtual bool CanAnimate { get { return false; } }
		public BarItemLink HighlightedLink { get; set; }
	}
}

namespace DevExpress.XtraBars
{
	public class BarControlInfo
	{
		public BarControlInfo(string name, Type barControlType, Type viewInfoType, object painter) : this(name, null, barControlType, viewInfoType, painter) { }
		public BarControlInfo(string name, Type formType, Type barControlType, Type viewInfoType, object painter) { Name = name; FormType = formType; BarControlType = barControlType; ViewInfoType = viewInfoType; Painter = painter; }
		public string Name { get; } public Type FormType { get; } public Type BarControlType { get; } public Type ViewInfoType { get; } public object Painter { get; }
	}

}

namespace DevExpress.XtraBars.Styles
{
	public class BarInfoCollection : List<BarControlInfo> { public BarControlInfo this[string name] { get { return Find(i => i.Name == name); } } }
	public class ItemInfoCollection : List<BarItemInfo> { public BarItemInfo this[string name] { get { return Find(i => i.Name == name); } } }

	/// <summary>A named set of painters and draw parameters for bars.</summary>
	public abstract class BarManagerPaintStyle
	{
		protected BarDrawParameters fDrawParameters;
		protected SkinPrimitivesPainter fPrimitivesPainter;
		bool created;
		protected BarManagerPaintStyle(BarManagerPaintStyleCollection collection) { Collection = collection; }
		public BarManagerPaintStyleCollection Collection { get; }
		public abstract string Name { get; }
		public BarInfoCollection BarInfoCollection { get; } = new BarInfoCollection();
		public ItemInfoCollection ItemInfoCollection { get; } = new ItemInfoCollection();
		public BarDrawParameters DrawParameters { get { EnsureCreated(); return fDrawParameters; } }
		public SkinPrimitivesPainter PrimitivesPainter { get { EnsureCreated(); return fPrimitivesPainter; } }
		public virtual Skin Skin { get { return BarSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel); } }
		void EnsureCreated() { if (created) return; created = true; CreatePainters(); RegisterBarInfo(); RegisterItemInfo(); }
		protected virtual void CreatePainters() { fDrawParameters = new SkinBarDrawParameters(this); fPrimitivesPainter = new SkinPrimitivesPainter(this); }
		protected virtual void RegisterBarInfo() { }
		protected virtual void RegisterItemInfo()
		{
			ItemInfoCollection.Add(new BarItemInfo("BarButtonItem", "Button", 0, typeof(BarButtonItem), typeof(BarButtonItemLink), typeof(BarBaseButtonLinkViewInfo), CreateButtonItemLinkPainter(), true));
			ItemInfoCollection.Add(new BarItemInfo("BarCheckItem", "Check", 9, typeof(BarCheckItem), typeof(BarCheckItemLink), typeof(BarBaseButtonLinkViewInfo), new BarBaseButtonOffice2003LinkPainter(this), true));
		}
		public virtual BarButtonLinkPainter CreateButtonItemLinkPainter() { return new BarButtonOffice2003LinkPainter(this); }
	}
	public class SkinBarManagerPaintStyle : BarManagerPaintStyle
	{
		public SkinBarManagerPaintStyle(BarManagerPaintStyleCollection collection) : base(collection) { }
		public override string Name { get { return "Skin"; } }
	}
	public class BarManagerPaintStyleCollection : List<BarManagerPaintStyle>
	{

		public BarManagerPaintStyle Skin { get { var s = this["Skin"]; if (s == null) Add(s = new SkinBarManagerPaintStyle(this)); return s; } }
		public BarManagerPaintStyle this[string name] { get { return Find(s => s.Name == name); } }
	}
}

namespace DevExpress.XtraBars.Painters
{
	using DevExpress.XtraBars.Styles;

	public class BarLinkPaintArgs : GraphicsInfoArgs
	{
		public BarLinkPaintArgs(GraphicsCache cache, BarLinkViewInfo linkInfo, object sourceInfo) { Cache = cache; LinkInfo = linkInfo; SourceInfo = sourceInfo; }
		public BarLinkViewInfo LinkInfo { get; }
		public object SourceInfo { get; }
	}

	/// <summary>Primitive drawing of bar links: images (tinted by a colour matrix), arrows, check marks and separators.</summary>
	public class SkinPrimitivesPainter
	{
		public SkinPrimitivesPainter(BarManagerPaintStyle paintStyle) { PaintStyle = paintStyle; }
		public BarManagerPaintStyle PaintStyle { get; }
		public BarDrawParameters DrawParameters { get { return PaintStyle.DrawParameters; } }
		public virtual bool IsExistsLinkImage(BarLinkViewInfo info) { return info.Link.Item.ImageOptions.GetImage() != null; }
		public virtual void DrawLinkImage(BarLinkPaintArgs e, Rectangle r, ColorMatrix matrix, Image image, BarLinkState state)
		{
			if (image == null) return;
			if (matrix == null) { e.Cache.DrawImage(image, r); return; }
			using (var attr = new ImageAttributes()) { attr.SetColorMatrix(matrix); e.Cache.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr); }
		}
		public virtual void DrawLinkCheckInMenu(BarLinkPaintArgs e, BarLinkState state, Brush backBrush, BarLinkPainter painter)
		{
			// The check mark is drawn as the plain Windows menu glyph into GlyphRect, and state,
			// backBrush and painter are ignored in this stub, so checked items look the same
			// whether hot, pressed or disabled; DevExpress draws the check from the active skin
			// and varies it with the link state.
			ControlPaint.DrawMenuGlyph(e.Graphics, e.LinkInfo.GlyphRect, MenuGlyph.Checkmark);
		}
		public virtual void DrawSubmenuSeparator(GraphicsInfoArgs e, Rectangle rect, BarLinkViewInfo li, object sourceInfo)
		{
			var y = rect.Y + rect.Height / 2;
			e.Cache.DrawLine(e.Cache.GetPen(SystemColors.ControlDark), new Point(rect.X, y), new Point(rect.Right, y));
		}
		public virtual void DrawArrow(GraphicsInfoArgs e, Brush brush, Point cp, int size, MarkArrowDirection arrow)
		{
			Point[] pts;
			switch (arrow)
			{
				case MarkArrowDirection.Down: pts = new[] { new Point(cp.X - size, cp.Y - size / 2), new Point(cp.X + size, cp.Y - size / 2), new Point(cp.X, cp.Y + size / 2) }; break;
				case MarkArrowDirection.Up: pts = new[] { new Point(cp.X - size, cp.Y + size / 2), new Point(cp.X + size, cp.Y + size / 2), new Point(cp.X, cp.Y - size / 2) }; break;
				case MarkArrowDirection.Left: pts = new[] { new Point(cp.X + size / 2, cp.Y - size), new Point(cp.X + size / 2, cp.Y + size), new Point(cp.X - size / 2, cp.Y) }; break;
				default: pts = new[] { new Point(cp.X - size / 2, cp.Y - size), new Point(cp.X - size / 2, cp.Y + size), new Point(cp.X + size / 2, cp.Y) }; break;
			}
			e.Graphics.FillPolygon(brush, pts);
		}
	}

	/// <summary>Text drawing for bar painters.</summary>
	public class BarPaintHelper
	{
		public static readonly BarPaintHelper Default = new BarPaintHelper();
		public void DrawString(GraphicsCache cache, string text, Font font, Brush brush, Rectangle bounds, StringFormat format) { cache.DrawString(text, font, brush, bounds, format); }
	}

	public class CustomPainter
	{
		public CustomPainter(BarManagerPaintStyle paintStyle) { PaintStyle = paintStyle; }
		public BarManagerPaintStyle PaintStyle { get; }
		public BarDrawParameters DrawParameters { get { return PaintStyle.DrawParameters; } }
	}

	public class BarLinkPainter : CustomPainter
	{
		public BarLinkPainter(BarManagerPaintStyle paintStyle) : base(paintStyle) { }
		public SkinPrimitivesPainter PPainter { get { return PaintStyle.PrimitivesPainter; } }
		protected static BarPaintHelper PaintHelper { get { return BarPaintHelper.Default; } }
		public virtual void DrawLinkNormalGlyph(BarLinkPaintArgs e, bool isSelected)
		{
			var img = e.LinkInfo.Link.Item.ImageOptions.GetImage();
			if (img != null) PPainter.DrawLinkImage(e, e.LinkInfo.GlyphRect, null, img, BarLinkState.Normal);
		}
		/// <summary>
		/// The state argument reaches only DrawLinkShortcut, which ignores it too, so in this stub
		/// hot, pressed, checked and disabled links all draw the same glyph and caption in the
		/// item's appearance colours, with no background; DevExpress link painters draw a
		/// state-dependent background and highlight behind the link. The caption is drawn even when
		/// DrawParts leaves out Caption, as only the Glyph flag is checked here.
		/// </summary>
		public virtual void Draw(BarLinkPaintArgs e, BarLinkState state)
		{
			if (e.LinkInfo.IsDrawPart(BarLinkParts.Glyph)) DrawLinkNormalGlyph(e, false);
			var a = e.LinkInfo.OwnerAppearance;
			e.Cache.DrawString(e.LinkInfo.Link.Caption, a.Font, a.GetForeBrush(e.Cache), e.LinkInfo.CaptionRect, DrawParameters.StringFormat);
			DrawLinkShortcut(e, state);
		}
		protected virtual void DrawLinkShortcut(BarLinkPaintArgs e, BarLinkState state)
		{
			var keys = e.LinkInfo.Link.Item.ItemShortcut;
			if (keys == Keys.None) return;
			var a = e.LinkInfo.OwnerAppearance;
			e.Cache.DrawString(new KeysConverter().ConvertToString(keys), a.Font, a.GetForeBrush(e.Cache), e.LinkInfo.Bounds, DrawParameters.ShortCutStringFormat);
		}
	}
	public class BarButtonLinkPainter : BarLinkPainter { public BarButtonLinkPainter(BarManagerPaintStyle paintStyle) : base(paintStyle) { } }
	public class BarBaseButtonOffice2003LinkPainter : BarButtonLinkPainter { public BarBaseButtonOffice2003LinkPainter(BarManagerPaintStyle paintStyle) : base(paintStyle) { } }
	public class BarButtonOffice2003LinkPainter : BarBaseButtonOffice2003LinkPainter { public BarButtonOffice2003LinkPainter(BarManagerPaintStyle paintStyle) : base(paintStyle) { } }

	public class SkinBarSubMenuPainter : CustomPainter { public SkinBarSubMenuPainter(BarManagerPaintStyle paintStyle) : base(paintStyle) { } }

	/// <summary>Draws the border of a bar drop-down form.</summary>
	public class SkinControlFormPainter : CustomPainter
	{
		public SkinControlFormPainter(BarManagerPaintStyle paintStyle) : base(paintStyle) { }
		public Skin Skin { get { return PaintStyle.Skin; } }
		protected virtual void DrawRealBorder(GraphicsInfoArgs e, ControlFormViewInfo vi)
		{
			var r = vi.WindowRect; r.Width--; r.Height--;
			e.Cache.DrawRectangle(e.Cache.GetPen(SystemColors.ControlDark), r);
		}
		public void DrawBorder(GraphicsInfoArgs e, ControlFormViewInfo vi) { DrawRealBorder(e, vi); }
	}
}

namespace DevExpress.XtraBars.Utils
{
	using DevExpress.XtraBars.Styles;

	/// <summary>Creates the view infos of bar controls from the paint style's registrations.</summary>
	public class BarManagerHelpers
	{
		public BarManagerHelpers(BarManager manager) { Manager = manager; }
		public BarManager Manager { get; }
		public BarManagerPaintStyle PaintStyle { get { return Manager.PaintStyleCore; } }
		public virtual CustomViewInfo CreateControlViewInfo(Control control, IScaleDpiProvider dpiProvider = null)
		{
			var info = control == null ? null : PaintStyle.BarInfoCollection.FirstOrDefault(i => i.FormType != null && i.FormType.IsInstanceOfType(control) || i.BarControlType != null && i.BarControlType.IsInstanceOfType(control));
			if (info != null && info.ViewInfoType != null)
				try { return (CustomViewInfo)Activator.CreateInstance(info.ViewInfoType, Manager, PaintStyle.DrawParameters, control); } catch (MissingMethodException) { }
			return new BarControlViewInfo(Manager, PaintStyle.DrawParameters, control);
		}
	}
}

namespace DevExpress.XtraBars.Forms
{
	public class ControlForm : Form
	{
		public ControlForm() { FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; }
		public Control ContainedControl { get; set; }
	}
	public class SubMenuControlForm : ControlForm { }
	public class PopupContainerForm : ControlForm { }
}

namespace DevExpress.XtraBars.Controls
{
	public class CustomControl : Control { }
	public class CustomBarControl : CustomControl { }
	public class SubMenuBarControl : CustomBarControl { }
	public class PopupContainerBarControl : CustomBarControl { }
}
