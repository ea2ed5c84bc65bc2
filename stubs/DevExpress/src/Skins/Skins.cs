// Stand-in for DevExpress (skins and look-and-feel): named skins hold named elements; the skin payload (bitmaps) is absent, so elements paint their colours only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;

namespace DevExpress.Skins
{
	public interface ISkinProvider { string SkinName { get; } }

	public class SkinProperties
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public bool ContainsProperty(string name) { return values.ContainsKey(name); }
		public object this[string name] { get { object v; return values.TryGetValue(name, out v) ? v : null; } set { SetProperty(name, value); } }
		void SetProperty(string name, object value) { values[name] = value; }
		public int GetInteger(string name) { var v = this[name]; return v == null ? 0 : Convert.ToInt32(v); }
		public bool GetBoolean(string name) { var v = this[name]; return v != null && Convert.ToBoolean(v); }
		public Color GetColor(string name) { var v = this[name]; return v is Color ? (Color)v : Color.Empty; }
	}

	public class SkinColor
	{
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
	}

	public class SkinPaddingEdges
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	/// <summary>A strip of images of one element (one per state); empty without skin payload.</summary>
	public class SkinImage
	{
		public Image Image { get; set; }
		public int ImageCount { get; set; } = 1;
		public SkinPaddingEdges SizingMargins { get; } = new SkinPaddingEdges();
		public Rectangle GetImageBounds(int index)
		{
			if (Image == null) return Rectangle.Empty;
			var h = Image.Height / Math.Max(1, ImageCount);
			return new Rectangle(0, h * index, Image.Width, h);
		}
		/// <summary>The images of the strip; without skin payload a blank placeholder for each button state (normal, hot, pressed, selected, disabled).</summary>
		public ImageCollection GetImages()
		{
			var c = new ImageCollection();
			for (int i = 0; Image == null && i < 5; i++) c.Images.Add(new Bitmap(1, 1));
			for (int i = 0; Image != null && i < ImageCount; i++)
			{
				var r = GetImageBounds(i);
				var b = new Bitmap(r.Width, r.Height);
				using (var g = Graphics.FromImage(b)) g.DrawImage(Image, new Rectangle(Point.Empty, r.Size), r, GraphicsUnit.Pixel);
				c.Images.Add(b);
			}
			return c;
		}
	}
	public class SkinGlyph : SkinImage { }

	/// <summary>Where a skin element is drawn relative to its bounds.</summary>
	public class SkinOffset { public Point Offset { get; set; } }

	public class SkinElement
	{
		public SkinElement(Skin owner, string name) { Owner = owner; ElementName = name; }
		public Skin Owner { get; }
		public string ElementName { get; }
		public SkinImage Image { get; } = new SkinImage();
		public SkinGlyph Glyph { get; } = new SkinGlyph();
		public SkinColor Color { get; } = new SkinColor();
		public SkinProperties Properties { get; } = new SkinProperties();
		public SkinPaddingEdges ContentMargins { get; } = new SkinPaddingEdges();
		public SkinOffset Offset { get; } = new SkinOffset();
		public SkinElement Info { get { return this; } }
		public AppearanceDefault Apply(AppearanceDefault appearance)
		{
			if (!Color.ForeColor.IsEmpty) appearance.ForeColor = Color.ForeColor;
			if (!Color.BackColor.IsEmpty) appearance.BackColor = Color.BackColor;
			return appearance;
		}
		public void Apply(AppearanceObject appearance)
		{
			if (!Color.ForeColor.IsEmpty) appearance.ForeColor = Color.ForeColor;
			if (!Color.BackColor.IsEmpty) appearance.BackColor = Color.BackColor;
		}
	}

	public class Skin
	{
		readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
		public Skin(string name) { Name = name; }
		public string Name { get; }
		public SkinProperties Properties { get; } = new SkinProperties();
		public SkinColor Colors { get; } = new SkinColor();
		public SkinElement this[string name]
		{
			get
			{
				SkinElement e;
				// In this stub, a name with no element adds a new blank element and returns it. A
				// DevExpress skin gives null for an element it lacks.
				if (!elements.TryGetValue(name, out e)) elements[name] = e = new SkinElement(this, name);
				return e;
			}
		}
		/// <summary>
		/// This stub returns the colour unchanged. In DevExpress, a system colour is mapped to the
		/// matching colour of the skin.
		/// </summary>
		public Color GetSystemColor(Color color) { return color; }
	}

	/// <summary>Keeps the registered skin names and one Skin object per product and skin name.</summary>
	public class SkinManager
	{
		public static readonly SkinManager Default = new SkinManager();
		readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();
		readonly List<string> names = new List<string> { "DevExpress Style" };
		public static bool FormSkinsEnabled { get; private set; } = true;
		public static void DisableFormSkins() { FormSkinsEnabled = false; }
		public static void EnableFormSkins() { FormSkinsEnabled = true; }
		public IList<string> SkinNames { get { return names; } }

		/// <summary>Registers the skins an user-skin assembly describes (its string[] SkinInfoN properties: name, resource prefix).</summary>
		public void RegisterAssembly(Assembly assembly)
		{
			foreach (var t in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
			{
				var props = t.GetProperties().Where(p => p.PropertyType == typeof(string[]) && p.Name.StartsWith("SkinInfo")).ToList();
				if (props.Count == 0) continue;
				var o = Activator.CreateInstance(t);
				foreach (var p in props)
				{
					var info = (string[])p.GetValue(o, null);
					if (info != null && info.Length > 0 && !names.Contains(info[0])) names.Add(info[0]);
				}
			}
		}

		internal Skin GetSkin(string product, ISkinProvider provider)
		{
			var name = provider == null || string.IsNullOrEmpty(provider.SkinName) ? names[0] : provider.SkinName;
			var key = product + "/" + name;
			Skin s;
			if (!skins.TryGetValue(key, out s)) skins[key] = s = new Skin(name);
			return s;
		}
	}

	public static class CommonSkins
	{
		public const string SkinDropDownButton2 = "DropDownButton2", SkinGroupPanelCaptionTop = "GroupPanelCaptionTop", SkinButton = "Button", SkinGroupPanel = "GroupPanel", SkinTextBorder = "TextBorder", SkinCheckBox = "CheckBox", SkinLabel = "Label";
		public static Skin GetSkin(ISkinProvider provider) { return SkinManager.Default.GetSkin("Common", provider); }
	}
	public static class EditorsSkins
	{
		public const string SkinProgressBorder = "ProgressBorder", SkinProgressBorderVert = "ProgressBorderVert", SkinEditorButton = "EditorButton";
		public static Skin GetSkin(ISkinProvider provider) { return SkinManager.Default.GetSkin("Editors", provider); }
	}
	public static class BarSkins
	{
		public const string SkinPopupMenu = "PopupMenu", SkinPopupMenuCheck = "PopupMenuCheck", SkinPopupMenuSeparator = "PopupMenuSeparator";
		public static Skin GetSkin(ISkinProvider provider) { return SkinManager.Default.GetSkin("Bars", provider); }
	}
	public static class RibbonSkins
	{
		public const string OptTabHeaderLeftXIndent = "TabHeaderLeftXIndent", OptTabHeaderRightXIndent = "TabHeaderRightXIndent", SkinPopupGalleryBackground = "PopupGalleryBackground", SkinPopupGalleryFilterPanel = "PopupGalleryFilterPanel", SkinPopupGalleryGroupCaption = "PopupGalleryGroupCaption", SkinTabPanel = "TabPanel";
		public static Skin GetSkin(ISkinProvider provider) { return SkinManager.Default.GetSkin("Ribbon", provider); }
	}
	public static class GridSkins
	{
		public const string SkinPlusMinus = "PlusMinus";
		public static Skin GetSkin(ISkinProvider provider)
		{
			var skin = SkinManager.Default.GetSkin("Grid", provider);
			// The expand button of a tree node has two pictures (closed, opened): a plain plus and minus.
			var plusMinus = skin[SkinPlusMinus].Image;
			if (plusMinus.Image == null)
			{
				var strip = new Bitmap(9, 18);
				using (var g = Graphics.FromImage(strip)) for (int i = 0; i < 2; i++) DrawPlusMinus(g, Pens.DimGray, new Point(0, 9 * i), i == 1);
				plusMinus.ImageCount = 2; plusMinus.Image = strip;
			}
			return skin;
		}
		/// <summary>Draws a plus (closed) or minus (opened) in a box of 9 x 9 pixels at the given place.</summary>
		internal static void DrawPlusMinus(Graphics g, Pen pen, Point location, bool opened)
		{
			var r = new Rectangle(location, new Size(8, 8));
			g.DrawRectangle(pen, r);
			g.DrawLine(pen, r.X + 2, r.Y + 4, r.Right - 2, r.Y + 4);
			if (!opened) g.DrawLine(pen, r.X + 4, r.Y + 2, r.X + 4, r.Bottom - 2);
		}
	}

	/// <summary>Element, bounds and state of one skinned part to paint.</summary>
	public class SkinElementInfo : StyleObjectInfoArgs
	{
		public SkinElementInfo(SkinElement element) { Element = element; }
		public SkinElementInfo(SkinElement element, Rectangle bounds) { Element = element; Bounds = bounds; }
		public SkinElement Element { get; set; }
		public int ImageIndex { get; set; } = -1;
		public int GlyphIndex { get; set; } = -1;
		public System.Drawing.Imaging.ColorMatrix ColorMatrix { get; set; }
	}

	/// <summary>Paints a skin element: its colour (the image strip when the skin has one).</summary>
	public class SkinElementPainter : ObjectPainter
	{
		public static readonly SkinElementPainter Default = new SkinElementPainter();
		public override void DrawObject(ObjectInfoArgs e)
		{
			var info = e as SkinElementInfo;
			if (info == null || info.Element == null) { base.DrawObject(e); return; }
			var img = info.Element.Image;
			if (img.Image != null)
			{
				var src = img.GetImageBounds(Math.Max(0, info.ImageIndex));
				// The whole frame is stretched over the bounds, and SizingMargins, ColorMatrix and
				// GlyphIndex go unused. DevExpress instead keeps the sizing margins unstretched
				// when it scales a skin image.
				e.Cache.DrawImage(img.Image, e.Bounds, src, GraphicsUnit.Pixel);
			}
			else if (!info.Element.Color.BackColor.IsEmpty) e.Cache.FillRectangle(info.Element.Color.BackColor, e.Bounds);
			else base.DrawObject(e);
		}
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e)
		{
			var info = e as SkinElementInfo;
			if (info == null || info.Element == null) return e.Bounds;
			var m = info.Element.ContentMargins;
			return Rectangle.FromLTRB(e.Bounds.Left + m.Left, e.Bounds.Top + m.Top, e.Bounds.Right - m.Right, e.Bounds.Bottom - m.Bottom);
		}
	}

	/// <summary>A border painter that paints a skin element around the content.</summary>
	public class SkinTextBorderPainter : BorderPainter
	{
		public SkinTextBorderPainter(ISkinProvider provider) { Provider = provider; }
		public ISkinProvider Provider { get; }
		protected virtual SkinElementInfo CreateInfo(ObjectInfoArgs e) { return new SkinElementInfo(CommonSkins.GetSkin(Provider)[CommonSkins.SkinTextBorder], e.Bounds); }
		public override void DrawObject(ObjectInfoArgs e)
		{
			var info = CreateInfo(e);
			if (info == null) return;
			info.Cache = e.Cache; info.Bounds = e.Bounds;
			if (info.Element != null && (info.Element.Image.Image != null || !info.Element.Color.BackColor.IsEmpty)) SkinElementPainter.Default.DrawObject(info);
			else base.DrawObject(e);
		}
	}

	public class SkinGroupBorderPainter : BorderPainter
	{
		public SkinGroupBorderPainter(ObjectPainter owner, ISkinProvider provider) { Provider = provider; }
		public ISkinProvider Provider { get; }
		protected virtual SkinElement GetPanelSkinElement(GroupObjectInfoArgs info) { return CommonSkins.GetSkin(Provider)[CommonSkins.SkinGroupPanel]; }
		public override void DrawObject(ObjectInfoArgs e)
		{
			var el = GetPanelSkinElement(e as GroupObjectInfoArgs);
			if (el != null && !el.Color.BackColor.IsEmpty) e.Cache.FillRectangle(el.Color.BackColor, e.Bounds);
			base.DrawObject(e);
		}
	}

	/// <summary>Paints a group box: caption band on top, border around.</summary>
	public class SkinGroupObjectPainter : ObjectPainter
	{
		readonly string groupPanelSkinElementName = CommonSkins.SkinGroupPanel;
		public SkinGroupObjectPainter(IPanelControlOwner owner, ISkinProvider provider) { Owner = owner; Provider = provider; }
		public SkinGroupObjectPainter(IPanelControlOwner owner, ISkinProvider provider, string groupPanelSkinElementName) : this(owner, provider) { this.groupPanelSkinElementName = groupPanelSkinElementName; }
		public IPanelControlOwner Owner { get; }
		public ISkinProvider Provider { get; }
		public virtual string GroupPanelSkinElementName { get { return groupPanelSkinElementName; } }
		protected Skin GetSkin() { return CommonSkins.GetSkin(Provider); }
		protected virtual SkinElement GetPanelCaptionSkinElement(GroupObjectInfoArgs info) { return GetSkin()[CommonSkins.SkinGroupPanelCaptionTop]; }
		protected virtual ObjectPainter GetBorderPainter(ObjectInfoArgs e) { return new SkinGroupBorderPainter(this, Provider); }
		public virtual AppearanceDefault DefaultAppearanceCaption { get { return new AppearanceDefault(SystemColors.ControlText, SystemColors.Control); } }
		public override void DrawObject(ObjectInfoArgs e)
		{
			var g = (GroupObjectInfoArgs)e;
			GetBorderPainter(e).DrawObject(e);
			if (!g.ShowCaption) return;
			var el = GetPanelCaptionSkinElement(g);
			if (el != null && !el.Color.BackColor.IsEmpty) e.Cache.FillRectangle(el.Color.BackColor, g.CaptionBounds);
			var args = new GroupCaptionCustomDrawEventArgs(e.Cache, this, g);
			if (Owner != null) Owner.OnCustomDrawCaption(args);
			if (args.Handled) return;
			var a = g.AppearanceCaption;
			var fore = a.Options.UseForeColor ? a.ForeColor : DefaultAppearanceCaption.ForeColor;
			DrawCaption(e, g.Caption, a.Font, e.Cache.GetSolidBrush(fore), Rectangle.Inflate(g.CaptionBounds, -4, 0), a.GetStringFormat());
		}
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e)
		{
			var g = (GroupObjectInfoArgs)e;
			var top = g.ShowCaption ? g.CaptionBounds.Height : 0;
			return Rectangle.FromLTRB(e.Bounds.Left + 1, e.Bounds.Top + top + 1, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
		}
	}
}

namespace DevExpress.LookAndFeel
{
	using DevExpress.Skins;

	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
	public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

	/// <summary>Skin name and paint style of one control (or the application default it falls back to).</summary>
	public class UserLookAndFeel : ISkinProvider, IDisposable
	{
		public static readonly UserLookAndFeel Default = new UserLookAndFeel(null);
		string skinName;
		LookAndFeelStyle style = LookAndFeelStyle.Skin;
		bool useDefault = true;

		public UserLookAndFeel(object owner) { Owner = owner; }
		public object Owner { get; }
		public event EventHandler StyleChanged;

		public bool UseDefaultLookAndFeel { get { return useDefault; } set { useDefault = value; OnStyleChanged(); } }
		public string SkinName { get { return ActiveLookAndFeel == this ? skinName : ActiveLookAndFeel.SkinName; } set { skinName = value; if (this != Default) useDefault = false; OnStyleChanged(); } }
		public LookAndFeelStyle Style { get { return style; } set { style = value; if (this != Default) useDefault = false; OnStyleChanged(); } }
		public bool UseWindowsXPTheme { get; set; }
		public UserLookAndFeel ActiveLookAndFeel { get { return useDefault && this != Default ? Default : this; } }
		public string ActiveSkinName { get { return ActiveLookAndFeel.skinName; } }
		public ActiveLookAndFeelStyle ActiveStyle { get { return (ActiveLookAndFeelStyle)Enum.Parse(typeof(ActiveLookAndFeelStyle), ActiveLookAndFeel.style.ToString()); } }
		public UserLookAndFeel ParentLookAndFeel { get; set; }

		public void SetSkinStyle(string skinName) { this.skinName = skinName; style = LookAndFeelStyle.Skin; if (this != Default) useDefault = false; OnStyleChanged(); }
		/// <summary>
		/// The palette name is ignored here, so only the skin is set. In DevExpress, the palette
		/// name also selects a colour palette of the skin.
		/// </summary>
		public void SetSkinStyle(string skinName, string paletteName) { SetSkinStyle(skinName); }
		public void SetDefaultStyle() { useDefault = true; OnStyleChanged(); }
		public void Assign(UserLookAndFeel source) { skinName = source.skinName; style = source.style; useDefault = source.useDefault; OnStyleChanged(); }
		protected virtual void OnStyleChanged() { if (StyleChanged != null) StyleChanged(this, EventArgs.Empty); }
		public void Dispose() { }
	}

	public static class LookAndFeelHelper
	{
		/// <summary>
		/// This stub returns the colour unchanged. DevExpress translates a system colour into the
		/// colour of the provider's active skin.
		/// </summary>
		public static Color GetSystemColor(ISkinProvider provider, Color color) { return color; }
	}
}

namespace DevExpress.LookAndFeel.Helpers
{
	public class ControlUserLookAndFeel : UserLookAndFeel { public ControlUserLookAndFeel(object owner) : base(owner) { } }
	public class FormUserLookAndFeel : ControlUserLookAndFeel { public FormUserLookAndFeel(object owner) : base(owner) { } }
}
