// Stand-in for DevExpress (DevExpress.Utils.Drawing): the plain GDI+ renderer that the stand-in painters and the project's own painters draw through.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.Utils;

namespace DevExpress.Utils.Drawing
{
	[Flags]
	public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }
	public enum MarkArrowDirection { Left, Right, Up, Down }

	/// <summary>Wraps a Graphics and caches the solid brushes and pens drawn with.</summary>
	public class GraphicsCache : IDisposable
	{
		readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
		readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
		public GraphicsCache(Graphics g) { Graphics = g; }
		public GraphicsCache(System.Windows.Forms.PaintEventArgs e) : this(e.Graphics) { }
		public Graphics Graphics { get; set; }
		public XPaint Paint { get { return XPaint.Graphics; } }
		public Brush GetSolidBrush(Color color)
		{
			SolidBrush b;
			if (!brushes.TryGetValue(color, out b)) brushes[color] = b = new SolidBrush(color);
			return b;
		}
		public Pen GetPen(Color color) { Pen p; if (!pens.TryGetValue(color, out p)) pens[color] = p = new Pen(color); return p; }
		/// <summary>
		/// Unlike the one-argument overload, this stub returns a new pen on each call. The cache
		/// neither keeps nor disposes it, whereas DevExpress caches pens of a given width with the
		/// others.
		/// </summary>
		public Pen GetPen(Color color, int width) { return new Pen(color, width); }
		/// <summary>
		/// This stub returns a new font on each call, which the cache neither keeps nor disposes,
		/// whereas DevExpress hands out cached fonts here.
		/// </summary>
		public Font GetFont(Font font, FontStyle style) { return new Font(font, style); }
		public void FillRectangle(Brush brush, Rectangle r) { Graphics.FillRectangle(brush, r); }
		public void FillRectangle(Color color, Rectangle r) { Graphics.FillRectangle(GetSolidBrush(color), r); }
		public void DrawRectangle(Pen pen, Rectangle r) { Graphics.DrawRectangle(pen, r); }
		public void DrawLine(Pen pen, Point a, Point b) { Graphics.DrawLine(pen, a, b); }
		public void DrawImage(Image image, Rectangle r) { if (image != null) Graphics.DrawImage(image, r); }
		public void DrawImage(Image image, Point p) { if (image != null) Graphics.DrawImage(image, p); }
		public void DrawImage(Image image, Rectangle dest, Rectangle src, GraphicsUnit unit) { if (image != null) Graphics.DrawImage(image, dest, src, unit); }
		public void DrawImage(Image image, Rectangle dest, Rectangle src, ImageAttributes attributes) { if (image != null) Graphics.DrawImage(image, dest, src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, attributes); }
		public void DrawImage(Image image, Rectangle dest, int x, int y, int w, int h, GraphicsUnit unit, ImageAttributes attr) { if (image != null) Graphics.DrawImage(image, dest, x, y, w, h, unit, attr); }
		public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format) { Graphics.DrawString(text ?? string.Empty, font, brush, r, format); }
		public void DrawString(string text, Font font, Brush brush, RectangleF r, StringFormat format) { Graphics.DrawString(text ?? string.Empty, font, brush, r, format); }
		public void DrawString(string text, Font font, Color color, Rectangle r, StringFormat format) { DrawString(text, font, GetSolidBrush(color), r, format); }
		public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) { return maxWidth > 0 ? Graphics.MeasureString(text ?? string.Empty, font, maxWidth, format) : Graphics.MeasureString(text ?? string.Empty, font, PointF.Empty, format); }
		public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth, int maxHeight) { bool cropped; return CalcTextSize(text, font, format, maxWidth, maxHeight, out cropped); }
		/// <summary>The text's size within maxWidth; when it is taller than maxHeight, the height is cut there and isCropped is set.</summary>
		public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth, int maxHeight, out bool isCropped)
		{
			var size = CalcTextSize(text, font, format, maxWidth);
			isCropped = maxHeight > 0 && size.Height > maxHeight;
			return isCropped ? new SizeF(size.Width, maxHeight) : size;
		}
		public void Dispose()
		{
			foreach (var b in brushes.Values) b.Dispose();
			foreach (var p in pens.Values) p.Dispose();
			brushes.Clear(); pens.Clear();
		}
	}

	/// <summary>Primitive drawing helpers (focus rectangles).</summary>
	public class XPaint
	{
		public static readonly XPaint Graphics = new XPaint();
		public void DrawFocusRectangle(System.Drawing.Graphics g, Rectangle r, Color foreColor, Color backColor)
		{
			if (r.Width <= 0 || r.Height <= 0) return;
			using (var pen = new Pen(foreColor.IsEmpty ? SystemColors.ControlText : foreColor) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
				g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
		}
		public void DrawImage(System.Drawing.Graphics g, Image image, Rectangle dest, Rectangle src, ImageAttributes attributes)
		{
			if (image != null) g.DrawImage(image, dest, src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, attributes);
		}
	}

	public class ObjectInfoArgs
	{
		public ObjectInfoArgs() { }
		public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
		public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, ObjectState state) { Cache = cache; Bounds = bounds; State = state; }
		public GraphicsCache Cache { get; set; }
		public Graphics Graphics { get { return Cache == null ? null : Cache.Graphics; } }
		public virtual Rectangle Bounds { get; set; }
		public ObjectState State { get; set; }
		public XPaint Paint { get { return XPaint.Graphics; } }
		public bool RightToLeft { get; set; }
		public virtual void OffsetContent(int x, int y) { Bounds = new Rectangle(Bounds.X + x, Bounds.Y + y, Bounds.Width, Bounds.Height); }
	}

	public class StyleObjectInfoArgs : ObjectInfoArgs
	{
		public StyleObjectInfoArgs() { }
		public StyleObjectInfoArgs(GraphicsCache cache) : base(cache) { }
		public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(cache) { Bounds = bounds; Appearance = appearance; }
		public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, ObjectState state) : base(cache, bounds, state) { Appearance = appearance; }
		public AppearanceObject Appearance { get; set; } = new AppearanceObject();
		public AppearanceObject BackAppearance { get { return Appearance; } set { Appearance = value; } }
	}

	public class GraphicsInfoArgs : ObjectInfoArgs
	{
		public GraphicsInfoArgs() { }
		public GraphicsInfoArgs(GraphicsCache cache, Rectangle bounds) : base(cache) { Bounds = bounds; }
	}

	public class BorderObjectInfoArgs : StyleObjectInfoArgs
	{
		public BorderObjectInfoArgs() { }
		public BorderObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(cache, bounds, appearance) { }
	}

	public class GroupObjectInfoArgs : StyleObjectInfoArgs
	{
		public string Caption { get; set; }
		public bool ShowCaption { get; set; } = true;
		public Rectangle CaptionBounds { get; set; }
		public Rectangle ControlClientBounds { get; set; }
		public Rectangle TextBounds { get; set; }
		public AppearanceObject AppearanceCaption { get; set; } = new AppearanceObject();
		public Locations CaptionLocation { get; set; } = Locations.Top;
		public BorderPainter BorderPainter { get; set; }
	}

	public class BaseCheckObjectInfoArgs : StyleObjectInfoArgs
	{
		public BaseCheckObjectInfoArgs() { }
		public BaseCheckObjectInfoArgs(AppearanceObject appearance) { Appearance = appearance; }
		public System.Windows.Forms.CheckState CheckState { get; set; }
		/// <summary>Radio draws a round glyph; the other styles a check box.</summary>
		public DevExpress.XtraEditors.Controls.CheckStyles CheckStyle { get; set; }
		public string Caption { get; set; }
		/// <summary>Whether the caption is drawn as HTML (without its tags, bold where it says).</summary>
		public bool AllowHtmlString { get; set; }
		public Rectangle CaptionRect { get; set; }
		public Rectangle GlyphRect { get; set; }
		public int TextGlyphIndent { get; set; } = 3;
	}

	/// <summary>Draws one kind of object into ObjectInfoArgs.Bounds; the stand-in default fills with the appearance and outlines.</summary>
	public class ObjectPainter
	{
		public virtual void DrawObject(ObjectInfoArgs e)
		{
			var s = e as StyleObjectInfoArgs;
			if (s != null && e.Cache != null && !s.Appearance.BackColor.IsEmpty) e.Cache.FillRectangle(s.Appearance.BackColor, e.Bounds);
		}
		public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return e.Bounds; }
		public virtual Rectangle CalcObjectBounds(ObjectInfoArgs e) { return e.Bounds; }
		public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) { return new Rectangle(e.Bounds.Location, Size.Empty); }
		public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
		public virtual AppearanceObject GetStyle(ObjectInfoArgs e) { var s = e as StyleObjectInfoArgs; return s == null ? new AppearanceObject() : s.Appearance; }
		public virtual AppearanceDefault DefaultAppearance { get { return new AppearanceDefault(SystemColors.ControlText, SystemColors.Control); } }
		public virtual void DrawCaption(ObjectInfoArgs e, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format)
		{
			e.Cache.DrawString(caption, font, brush, bounds, format);
		}

		public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
		{
			var old = e.Cache; e.Cache = cache;
			try { painter.DrawObject(e); } finally { e.Cache = old; }
		}
		public static Rectangle CalcObjectMinBounds(Graphics g, ObjectPainter painter, ObjectInfoArgs e)
		{
			using (var cache = new GraphicsCache(g))
			{
				var old = e.Cache; e.Cache = cache;
				try { return painter.CalcObjectMinBounds(e); } finally { e.Cache = old; }
			}
		}
	}

	/// <summary>Draws a plain one-pixel border in the appearance's border colour.</summary>
	public class BorderPainter : ObjectPainter
	{
		public override void DrawObject(ObjectInfoArgs e)
		{
			var s = e as StyleObjectInfoArgs;
			var color = s != null && !s.Appearance.BorderColor.IsEmpty ? s.Appearance.BorderColor : SystemColors.ControlDark;
			var r = e.Bounds; r.Width--; r.Height--;
			if (r.Width > 0 && r.Height > 0) e.Cache.DrawRectangle(e.Cache.GetPen(color), r);
		}
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { var r = e.Bounds; r.Inflate(-1, -1); return r; }
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { client.Inflate(1, 1); return client; }
	}
	public class EmptyBorderPainter : BorderPainter
	{
		public override void DrawObject(ObjectInfoArgs e) { }
		public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) { return e.Bounds; }
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
	}

	public class BaseCheckObjectPainter : ObjectPainter
	{
		public override void DrawObject(ObjectInfoArgs e)
		{
			var c = (BaseCheckObjectInfoArgs)e;
			var glyph = new Rectangle(e.Bounds.X, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13);
			var state = c.CheckState == System.Windows.Forms.CheckState.Checked ? System.Windows.Forms.ButtonState.Checked : System.Windows.Forms.ButtonState.Normal;
			if (c.CheckStyle == DevExpress.XtraEditors.Controls.CheckStyles.Radio) System.Windows.Forms.ControlPaint.DrawRadioButton(e.Graphics, glyph, state);
			else System.Windows.Forms.ControlPaint.DrawCheckBox(e.Graphics, glyph, state);
			var cap = CalcCaptionRect(c, e.Bounds);
			c.CaptionRect = cap;
			if (string.IsNullOrEmpty(c.Caption)) return;
			if (c.AllowHtmlString) HtmlText.Draw(e.Graphics, c.Caption, c.Appearance.Font, c.Appearance.GetForeBrush(e.Cache), cap, c.Appearance.GetStringFormat());
			else
			{
				// A mnemonic '&' underlines its letter, as a check box's caption shows it.
				var f = (StringFormat)c.Appearance.GetStringFormat().Clone();
				f.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				e.Cache.DrawString(c.Caption, c.Appearance.Font, c.Appearance.GetForeBrush(e.Cache), cap, f);
			}
		}
		protected virtual Rectangle CalcCaptionRect(BaseCheckObjectInfoArgs ee, Rectangle bounds, Rectangle caption, Rectangle glyph) { return new Rectangle(glyph.Right + 3, bounds.Y + (bounds.Height - caption.Height) / 2, Math.Max(0, bounds.Right - glyph.Right - 3), caption.Height); }
		protected Rectangle CalcCaptionRect(BaseCheckObjectInfoArgs ee, Rectangle bounds) { var h = ee.Appearance.Font.Height; return CalcCaptionRect(ee, bounds, new Rectangle(bounds.X, bounds.Y, bounds.Width, h), new Rectangle(bounds.X, bounds.Y, 13, bounds.Height)); }
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
		{
			var c = (BaseCheckObjectInfoArgs)e;
			var sz = e.Graphics == null ? Size.Empty : Size.Ceiling(e.Graphics.MeasureString(c.Caption ?? string.Empty, c.Appearance.Font));
			return new Rectangle(0, 0, 16 + sz.Width, Math.Max(16, sz.Height));
		}
	}
	public class SkinCheckObjectPainter : BaseCheckObjectPainter
	{
		/// <summary>
		/// The provider is only stored. The check glyph and caption are drawn by the inherited
		/// ControlPaint-based code rather than from the provider's skin, as DevExpress skin
		/// painters do.
		/// </summary>
		public SkinCheckObjectPainter(DevExpress.Skins.ISkinProvider provider) { Provider = provider; }
		public DevExpress.Skins.ISkinProvider Provider { get; }
	}

	public class SkinGroupEmptyBorderPainter : EmptyBorderPainter
	{
		readonly DevExpress.Skins.ISkinProvider provider;
		public SkinGroupEmptyBorderPainter(DevExpress.Skins.ISkinProvider provider) { this.provider = provider; }
	}

	public interface IPanelControlOwner
	{
		Color GetForeColor();
		void OnCustomDrawCaption(DevExpress.XtraEditors.GroupCaptionCustomDrawEventArgs e);
	}
	/// <summary>Draws a caption with HTML tags as an HTML label or check box shows it: without its tags, entities read, &lt;br&gt; breaks the line,
	/// &lt;b&gt;, &lt;i&gt;, &lt;u&gt; and links style their text (links underlined). A line in one style wraps as the format says; a line that mixes styles is drawn run by run on one line.</summary>
	internal static class HtmlText
	{
		static readonly System.Text.RegularExpressions.Regex Tag = new System.Text.RegularExpressions.Regex(@"<\s*(/?)\s*(\w+)[^>]*>");

		/// <summary>The lines of the text, each its runs of text in the font style their tags give.</summary>
		internal static List<List<KeyValuePair<string, FontStyle>>> GetLines(string html)
		{
			var lines = new List<List<KeyValuePair<string, FontStyle>>> { new List<KeyValuePair<string, FontStyle>>() };
			var style = FontStyle.Regular;
			Action<string> add = text =>
			{
				var parts = System.Net.WebUtility.HtmlDecode(text).Replace("\r", string.Empty).Split('\n');
				for (int i = 0; i < parts.Length; i++)
				{
					if (i > 0) lines.Add(new List<KeyValuePair<string, FontStyle>>());
					if (parts[i].Length > 0) lines[lines.Count - 1].Add(new KeyValuePair<string, FontStyle>(parts[i], style));
				}
			};
			html = html ?? string.Empty;
			var at = 0;
			foreach (System.Text.RegularExpressions.Match m in Tag.Matches(html))
			{
				add(html.Substring(at, m.Index - at));
				at = m.Index + m.Length;
				var name = m.Groups[2].Value.ToLowerInvariant();
				var tagStyle = name == "b" ? FontStyle.Bold : name == "i" ? FontStyle.Italic : name == "u" || name == "a" || name == "href" ? FontStyle.Underline : FontStyle.Regular;
				if (name == "br") add("\n");
				else style = m.Groups[1].Length > 0 ? style & ~tagStyle : style | tagStyle;
			}
			add(html.Substring(at));
			return lines;
		}

		/// <summary>Lays the text out in the bounds (a width of 0 does not wrap), draws it when a brush is given, and returns its size.</summary>
		internal static SizeF Draw(Graphics g, string html, Font font, Brush brush, RectangleF bounds, StringFormat format)
		{
			var width = bounds.Width > 0 ? bounds.Width : float.MaxValue;
			var run = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap };
			var layout = new List<Action<float>>();
			var fonts = new List<Font>();
			Func<FontStyle, Font> styled = style => { var f = new Font(font, font.Style | style); fonts.Add(f); return f; };
			float height = 0, widest = 0;
			foreach (var line in GetLines(html))
			{
				var top = height;
				if (line.Count <= 1 || line.TrueForAll(r => r.Value == line[0].Value))
				{
					var text = string.Concat(line.ConvertAll(r => r.Key));
					var f = styled(line.Count == 0 ? FontStyle.Regular : line[0].Value);
					var size = width == float.MaxValue ? g.MeasureString(text, f, PointF.Empty, format) : g.MeasureString(text, f, (int)width, format);
					size.Height = Math.Max(size.Height, f.Height);
					layout.Add(y => g.DrawString(text, f, brush, new RectangleF(bounds.X, y + top, bounds.Width > 0 ? bounds.Width : size.Width, size.Height), new StringFormat(format) { LineAlignment = StringAlignment.Near }));
					height += size.Height; widest = Math.Max(widest, size.Width);
					continue;
				}
				float x = 0, lineHeight = 0;
				foreach (var r in line)
				{
					var f = styled(r.Value);
					var left = x;
					x += g.MeasureString(r.Key, f, PointF.Empty, run).Width;
					lineHeight = Math.Max(lineHeight, f.Height);
					layout.Add(y => g.DrawString(r.Key, f, brush, bounds.X + left, y + top, run));
				}
				height += lineHeight; widest = Math.Max(widest, x);
			}
			var start = format.LineAlignment == StringAlignment.Center ? bounds.Y + (bounds.Height - height) / 2 : format.LineAlignment == StringAlignment.Far ? bounds.Bottom - height : bounds.Y;
			if (brush != null) foreach (var draw in layout) draw(start);
			fonts.ForEach(f => f.Dispose());
			return new SizeF(widest, height);
		}
	}

	/// <summary>Tints images towards one colour (a colour matrix on the image attributes).</summary>
	public static class ImageColorizer
	{
		public static ColorMatrix GetColorMatrix(Color color)
		{
			return GetColorMatrix(color, 1f);
		}
		public static ColorMatrix GetColorMatrix(Color color, float alpha)
		{
			return new ColorMatrix(new[] {
				new float[] { 0, 0, 0, 0, 0 },
				new float[] { 0, 0, 0, 0, 0 },
				new float[] { 0, 0, 0, 0, 0 },
				new float[] { 0, 0, 0, alpha * color.A / 255f, 0 },
				new float[] { color.R / 255f, color.G / 255f, color.B / 255f, 0, 1 } });
		}
		public static ImageAttributes GetColoredAttributes(Color color)
		{
			var a = new ImageAttributes(); a.SetColorMatrix(GetColorMatrix(color)); return a;
		}
		public static ImageAttributes GetColoredAttributes(Color color, int alpha)
		{
			var a = new ImageAttributes(); a.SetColorMatrix(GetColorMatrix(color, alpha / 255f)); return a;
		}
	}
}

namespace DevExpress.Utils.ViewInfo
{
	using DevExpress.Utils.Drawing;

	/// <summary>A shared measuring Graphics (a screen-compatible bitmap) taken and released around text measuring.</summary>
	public class GraphicsInfo
	{
		public static readonly GraphicsInfo Default = new GraphicsInfo();
		Bitmap bmp, idleBmp; int refs; GraphicsCache cache, idleCache;
		/// <summary>Outside AddGraphics/ReleaseGraphics a cache on a 1x1 bitmap, enough for brushes, pens and measuring.</summary>
		public GraphicsCache Cache
		{
			get
			{
				if (cache != null) return cache;
				if (idleCache == null) { idleBmp = new Bitmap(1, 1); idleCache = new GraphicsCache(Graphics.FromImage(idleBmp)); }
				return idleCache;
			}
			private set { cache = value; }
		}
		public Graphics Graphics { get { return cache == null ? null : cache.Graphics; } }
		public Graphics AddGraphics(Graphics g)
		{
			if (refs++ == 0)
			{
				if (g == null) { bmp = new Bitmap(1, 1); g = Graphics.FromImage(bmp); }
				Cache = new GraphicsCache(g);
			}
			return Cache.Graphics;
		}
		public void ReleaseGraphics()
		{
			if (refs == 0 || --refs > 0) return;
			cache.Dispose();
			if (bmp != null) { cache.Graphics.Dispose(); bmp.Dispose(); bmp = null; }
			cache = null;
		}
	}
}
