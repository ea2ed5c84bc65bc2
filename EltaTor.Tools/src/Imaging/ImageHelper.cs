using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ZetaLongPaths;

namespace EltaTor.Tools.Imaging
{
	/// <summary>
	/// Loads, saves and measures image files without keeping the files locked.
	/// </summary>
	public static class ImageHelper
	{
		/// <summary>The pixel size, read from the file's header without decoding the whole image.</summary>
		public static Size GetImageDimensions(string filePath)
		{
			using (var stream = File.OpenRead(filePath))
			using (var image = Image.FromStream(stream, false, false))
			{
				return image.Size;
			}
		}

		public static Size GetImageDimensions(ZlpFileInfo filePath)
		{
			return GetImageDimensions(filePath.FullName);
		}

		public static Image LoadImage(ZlpFileInfo filePath)
		{
			return LoadImage(filePath.FullName, false, null);
		}

		public static Image LoadImage(string filePath)
		{
			return LoadImage(filePath, false, null);
		}

		/// <summary>
		/// The image as an in-memory bitmap (the file stays unlocked); an SVG file is rendered
		/// as the information says.
		/// </summary>
		public static Image LoadImage(string filePath, bool useEmbeddedColorManagement, SvgHelperRenderInformation information)
		{
			if (SvgHelper.IsSvgImage(filePath))
			{
				return SvgHelper.RenderSvgFileToImage(filePath, information);
			}

			using (var stream = new MemoryStream(File.ReadAllBytes(filePath)))
			using (var image = Image.FromStream(stream, useEmbeddedColorManagement))
			{
				return new Bitmap(image);
			}
		}

		public static Image LoadImage(ZlpFileInfo filePath, bool useEmbeddedColorManagement, SvgHelperRenderInformation information)
		{
			return LoadImage(filePath.FullName, useEmbeddedColorManagement, information);
		}

		public static string SaveImage(this Image image, ZlpFileInfo filePath)
		{
			return SaveImage(image, filePath.FullName, 0L);
		}

		public static string SaveImage(Image image, string filePath)
		{
			return SaveImage(image, filePath, 0L);
		}

		/// <summary>
		/// Saves in the format the file extension names (.jpg/.jpeg as JPEG with the quality,
		/// 1-100, else the encoder's default; .gif, .bmp, .tif; anything else as PNG).
		/// Returns the path.
		/// </summary>
		public static string SaveImage(Image image, string filePath, long jpegQuality)
		{
			var folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
			Directory.CreateDirectory(folder);

			var format = formatFromExtension(Path.GetExtension(filePath));
			if (format.Guid == ImageFormat.Jpeg.Guid && jpegQuality > 0)
			{
				var encoder = ImageCodecInfo.GetImageEncoders().First(e => e.FormatID == ImageFormat.Jpeg.Guid);
				using (var parameters = new EncoderParameters(1))
				{
					parameters.Param[0] = new EncoderParameter(Encoder.Quality, Math.Min(100L, jpegQuality));
					image.Save(filePath, encoder, parameters);
				}
			}
			else
			{
				image.Save(filePath, format);
			}

			return filePath;
		}

		/// <summary>The extension (with dot) that fits the image's format; ".png" when unknown.</summary>
		public static string SuggestFileExtension(this Image image)
		{
			var format = image.RawFormat.Guid;
			if (format == ImageFormat.Jpeg.Guid) return ".jpg";
			if (format == ImageFormat.Gif.Guid) return ".gif";
			if (format == ImageFormat.Bmp.Guid) return ".bmp";
			if (format == ImageFormat.Tiff.Guid) return ".tif";
			if (format == ImageFormat.Icon.Guid) return ".ico";
			return ".png";
		}

		private static ImageFormat formatFromExtension(string extension)
		{
			switch ((extension ?? string.Empty).ToLowerInvariant())
			{
				case ".jpg":
				case ".jpeg":
					return ImageFormat.Jpeg;
				case ".gif":
					return ImageFormat.Gif;
				case ".bmp":
					return ImageFormat.Bmp;
				case ".tif":
				case ".tiff":
					return ImageFormat.Tiff;
				default:
					return ImageFormat.Png;
			}
		}
	}
}
