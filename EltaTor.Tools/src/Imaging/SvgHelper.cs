/*
 * Opens SVG documents with the Svg package, from a path or a byte array, to read their declared
 * size or to render them to a bitmap. Every render goes through render, which may first repaint
 * all shapes in one colour and then draws at the requested size or the document's own size. The
 * extension checks look only at the name and never open the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Svg;
using ZetaLongPaths;

namespace EltaTor.Tools.Imaging
{
	/// <summary>
	/// Renders SVG images (hands on to the Svg package).
	/// </summary>
	public static class SvgHelper
	{
		public static bool IsSvgImage(string filePath)
		{
			return !string.IsNullOrEmpty(filePath) &&
				   string.Equals(Path.GetExtension(filePath), ".svg", StringComparison.OrdinalIgnoreCase);
		}

		public static bool IsSvgImage(ZlpFileInfo filePath)
		{
			return filePath != null && IsSvgImage(filePath.FullName);
		}

		public static SizeF GetSvgDimensions(ZlpFileInfo filePath)
		{
			return GetSvgDimensions(filePath.FullName);
		}

		/// <summary>The SVG file's own size; empty when it names none.</summary>
		public static SizeF GetSvgDimensions(string filePath)
		{
			var document = SvgDocument.Open<SvgDocument>(filePath);
			return document.GetDimensions();
		}

		public static Image RenderSvgToImage(byte[] svg, SvgHelperRenderInformation info)
		{
			using (var stream = new MemoryStream(svg))
			{
				return render(SvgDocument.Open<SvgDocument>(stream), info);
			}
		}

		/// <summary>Renders an SVG file at its own size.</summary>
		public static Image RenderSvgToImage(string filePath)
		{
			return RenderSvgFileToImage(filePath, null);
		}

		internal static Image RenderSvgFileToImage(string filePath, SvgHelperRenderInformation info)
		{
			return render(SvgDocument.Open<SvgDocument>(filePath), info);
		}

		private static Image render(SvgDocument document, SvgHelperRenderInformation info)
		{
			if (info != null && !info.Colorize.IsEmpty)
			{
				var paint = new SvgColourServer(info.Colorize);
				foreach (var element in document.Descendants().OfType<SvgVisualElement>())
				{
					// Only paint that is set and not None is replaced, so an unfilled outline
					// stays unfilled and a shape without a stroke gets none.
					if (element.Fill != null && element.Fill != SvgPaintServer.None) element.Fill = paint;
					if (element.Stroke != null && element.Stroke != SvgPaintServer.None) element.Stroke = paint;
				}
			}

			// Size.Ceiling rounds the fractional document size up, e.g. 10.2 x 7.5 becomes 11 x 8.
			var size = info == null || info.Size.IsEmpty
				? Size.Ceiling(document.GetDimensions())
				: info.Size;

			// Keeps each side at least 1, e.g. an info Size of 0 x 5, which is not empty, draws 1
			// x 5.
			return document.Draw(Math.Max(1, size.Width), Math.Max(1, size.Height));
		}
	}
}
