// Stand-in for DevExpress (DevExpress.Utils odds and ends: image collection, SVG images, text measuring, adorners, behaviours, DPI, toolbox attributes).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	/// <summary>The images of an ImageCollection, each of which may carry a key name.</summary>
	public class ImageCollectionImages : List<Image>
	{
		readonly Dictionary<int, string> keys = new Dictionary<int, string>();
		public void SetKeyName(int index, string name) { keys[index] = name; }
		/// <summary>Adds the image; its index.</summary>
		public new int Add(Image image) { base.Add(image); return Count - 1; }
		/// <summary>The image whose key name is <paramref name="key"/> (case-insensitive); null when none has it.</summary>
		public Image this[string key]
		{
			get
			{
				foreach (var pair in keys) if (string.Equals(pair.Value, key, StringComparison.OrdinalIgnoreCase) && pair.Key < Count) return this[pair.Key];
				return null;
			}
		}
	}

	/// <summary>A list of images drawn by index.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		public ImageCollection() { }
		public void BeginInit() { }
		public void EndInit() { }
		public ImageCollection(IContainer container) { if (container != null) container.Add(this); }
		public ImageCollectionImages Images { get; } = new ImageCollectionImages();
		public Size ImageSize { get; set; } = new Size(16, 16);
		public void Clear() { Images.Clear(); }
		public void AddImage(Image image) { Images.Add(image); }
		public ImageCollectionStreamer ImageStream { get { return new ImageCollectionStreamer(this); } set { Images.Clear(); if (value != null) Images.AddRange(value.Images); } }

		public static bool IsImageListImageExists(object images, int index)
		{
			var c = images as ImageCollection; if (c != null) return index >= 0 && index < c.Images.Count;
			var l = images as ImageList; if (l != null) return index >= 0 && index < l.Images.Count;
			return false;
		}
		public static Image GetImageListImage(object images, int index)
		{
			if (!IsImageListImageExists(images, index)) return null;
			var c = images as ImageCollection; if (c != null) return c.Images[index];
			return ((ImageList)images).Images[index];
		}
		public static Size GetImageListSize(object images)
		{
			var c = images as ImageCollection; if (c != null) return c.ImageSize;
			var l = images as ImageList; if (l != null) return l.ImageSize;
			return Size.Empty;
		}
		public static void DrawImageListImage(DevExpress.Utils.Drawing.GraphicsCache cache, object images, int index, Rectangle bounds)
		{
			var img = GetImageListImage(images, index);
			if (img != null) cache.DrawImage(img, bounds);
		}
		public static void DrawImageListImage(DevExpress.Utils.Drawing.GraphicsCache cache, object images, int index, Rectangle bounds, System.Drawing.Imaging.ImageAttributes attributes)
		{
			var img = GetImageListImage(images, index);
			if (img == null) return;
			if (attributes == null) cache.DrawImage(img, bounds); else cache.DrawImage(img, bounds, new Rectangle(Point.Empty, img.Size), attributes);
		}
		/// <summary>
		/// The enabled flag is ignored in this stub, so a disabled image draws in full colour;
		/// DevExpress draws it greyed when enabled is false.
		/// </summary>
		public static void DrawImageListImage(DevExpress.Utils.Drawing.GraphicsCache cache, object images, int index, Rectangle bounds, bool enabled)
		{
			DrawImageListImage(cache, images, index, bounds);
		}
	}
}

namespace DevExpress.Utils.Svg
{
	using DevExpress.Utils.Design;
	/// <summary>An SVG document; rendering hands on to the Svg package.</summary>
	public class SvgImage
	{
		readonly byte[] data;
		readonly global::Svg.SvgDocument document;
		public SvgImage(Stream stream)
		{
			using (var ms = new MemoryStream()) { stream.CopyTo(ms); data = ms.ToArray(); }
			using (var ms = new MemoryStream(data)) document = global::Svg.SvgDocument.Open<global::Svg.SvgDocument>(ms);
		}
		public SvgImage(byte[] bytes) : this(new MemoryStream(bytes)) { }
		public static SvgImage FromStream(Stream stream) { return new SvgImage(stream); }
		public static SvgImage FromFile(string path) { using (var s = File.OpenRead(path)) return new SvgImage(s); }
		public static SvgImage FromResources(string name, System.Reflection.Assembly assembly) { using (var s = assembly.GetManifestResourceStream(name)) return new SvgImage(s); }
		public double Width { get { return document.ViewBox.Width > 0 ? document.ViewBox.Width : document.Width.Value; } }
		public double Height { get { return document.ViewBox.Height > 0 ? document.ViewBox.Height : document.Height.Value; } }
		public byte[] ToByteArray() { return (byte[])data.Clone(); }
		internal global::Svg.SvgDocument Document { get { return document; } }
		public static implicit operator SvgImage(byte[] bytes) { return bytes == null ? null : new SvgImage(bytes); }
	}

	public class SvgBitmap
	{
		readonly SvgImage image;
		public SvgBitmap(SvgImage image) { this.image = image; }
		public SvgImage SvgImage { get { return image; } }
		/// <summary>Renders the SVG at the given size (its own size when empty).</summary>
		public Image Render(ISvgPaletteProvider palette) { return Render(null, palette); }
		/// <summary>
		/// The palette and state arguments are ignored in this stub, so the image keeps the colours
		/// in its file; DevExpress recolours SVG images through the palette.
		/// </summary>
		public Image Render(Size? size, ISvgPaletteProvider palette, DevExpress.Utils.Drawing.ObjectState state = DevExpress.Utils.Drawing.ObjectState.Normal)
		{
			var s = size.HasValue && !size.Value.IsEmpty ? size.Value : new Size((int)Math.Ceiling(image.Width), (int)Math.Ceiling(image.Height));
			var bmp = new Bitmap(Math.Max(1, s.Width), Math.Max(1, s.Height));
			using (var g = Graphics.FromImage(bmp))
			{
				var doc = image.Document;
				g.ScaleTransform((float)(s.Width / image.Width), (float)(s.Height / image.Height));
				doc.Draw(g);
			}
			return bmp;
		}
		public Image Render() { return Render(null, null); }
		public Image Render(ISvgPaletteProvider palette, double scale) { return Render(new Size((int)(image.Width * scale), (int)(image.Height * scale)), palette); }
	}
}

namespace DevExpress.Utils.Design
{
	public interface ISvgPaletteProvider { }
}

namespace DevExpress.Utils.Text
{
	public static class TextUtils
	{
		public static Size GetStringSize(Graphics g, string text, Font font) { return Size.Ceiling(g.MeasureString(text ?? string.Empty, font)); }
		public static Size GetStringSize(Graphics g, string text, Font font, StringFormat format) { return Size.Ceiling(g.MeasureString(text ?? string.Empty, font, PointF.Empty, format)); }
		public static Size GetStringSize(Graphics g, string text, Font font, StringFormat format, int maxWidth) { return Size.Ceiling(g.MeasureString(text ?? string.Empty, font, maxWidth, format)); }
		/// <summary>The text's size within maxWidth, its height cut at maxHeight.</summary>
		public static Size GetStringSize(Graphics g, string text, Font font, StringFormat format, int maxWidth, int maxHeight)
		{
			var size = GetStringSize(g, text, font, format, maxWidth);
			return maxHeight > 0 && size.Height > maxHeight ? new Size(size.Width, maxHeight) : size;
		}
		public static int GetFontAscentHeight(Font font) { return (int)Math.Ceiling(font.Size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style)); }
	}

	/// <summary>Draws plain text (no HTML markup is interpreted by the stand-in).</summary>
	public class StringPainter
	{
		public static readonly StringPainter Default = new StringPainter();
		public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, AppearanceObject appearance, string text, Rectangle bounds)
		{
			cache.DrawString(text, appearance.Font, appearance.GetForeBrush(cache), bounds, appearance.GetStringFormat());
		}
		public StringInfo Calculate(Graphics g, AppearanceObject appearance, string text, int maxWidth)
		{
			return new StringInfo(text, new Rectangle(Point.Empty, Size.Ceiling(appearance.CalcTextSize(g, text, maxWidth))));
		}
	}

	/// <summary>Measured text and where it goes.</summary>
	public class StringInfo
	{
		public StringInfo(string text, Rectangle bounds) { Text = text; Bounds = bounds; }
		public string Text { get; }
		public Rectangle Bounds { get; private set; }
		public void SetLocation(int x, int y) { Bounds = new Rectangle(x, y, Bounds.Width, Bounds.Height); }
	}
}

namespace DevExpress.Utils.Behaviors
{
	public partial class BehaviorManager : Component
	{
		public BehaviorManager() { }
		public BehaviorManager(IContainer container) { if (container != null) container.Add(this); }
	}
}

namespace DevExpress.Utils.DPI.Internal
{
	public interface IScaleDpiProvider { float DpiScaleFactor { get; } }
}

namespace DevExpress.Utils.About
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DXToolboxItemAttribute : Attribute
	{
		public DXToolboxItemAttribute(bool defaultType) { }
		public DXToolboxItemAttribute(DXToolboxItemKind kind) { }
	}
	public enum DXToolboxItemKind { Free, Regular, Hidden }
	public class DXWinLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) { return null; }
	}
}
