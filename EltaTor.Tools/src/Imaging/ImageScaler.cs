using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EltaTor.Tools.Imaging
{
	/// <summary>
	/// Scales images with GDI+. "Reduce" methods only ever make an image smaller, keeping its
	/// proportions; they return a new image (a copy when no reduction is needed).
	/// </summary>
	public static class ImageScaler
	{
		public static bool NeedReduceSizeProportionally(Image image, int maxWidth, int maxHeight)
		{
			return NeedReduceSizeProportionallyX(image, maxWidth) || NeedReduceSizeProportionallyY(image, maxHeight);
		}

		public static bool NeedReduceSizeProportionallyX(Image image, int maxWidth)
		{
			return maxWidth > 0 && image.Width > maxWidth;
		}

		public static bool NeedReduceSizeProportionallyY(Image image, int maxHeight)
		{
			return maxHeight > 0 && image.Height > maxHeight;
		}

		/// <summary>Fits the image into maxWidth x maxHeight (0 = no bound on that side).</summary>
		public static Image ReduceSizeProportionally(Image image, int maxWidth, int maxHeight)
		{
			var bounds = new Size(maxWidth > 0 ? maxWidth : int.MaxValue, maxHeight > 0 ? maxHeight : int.MaxValue);
			var size = CalculateNewSize(image.Size, bounds, false);
			return ScaleImage(image, size.Width, size.Height);
		}

		public static Image ReduceSizeProportionallyX(Image image, int maxWidth)
		{
			return ReduceSizeProportionally(image, maxWidth, 0);
		}

		public static Image ReduceSizeProportionallyY(Image image, int maxHeight)
		{
			return ReduceSizeProportionally(image, 0, maxHeight);
		}

		/// <summary>A new image of exactly the given size, drawn in high quality.</summary>
		public static Image ScaleImage(Image image, int width, int height)
		{
			var result = new Bitmap(Math.Max(1, width), Math.Max(1, height));
			if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
			{
				result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			}
			using (var g = Graphics.FromImage(result))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.CompositingQuality = CompositingQuality.HighQuality;
				g.DrawImage(image, new Rectangle(0, 0, result.Width, result.Height));
			}
			return result;
		}

		/// <summary>
		/// The largest size with the proportions of <paramref name="size"/> that fits into
		/// <paramref name="boundingBox"/>; never larger than <paramref name="size"/> unless
		/// <paramref name="withUpscale"/> is set.
		/// </summary>
		public static Size CalculateNewSize(Size size, Size boundingBox, bool withUpscale)
		{
			if (size.Width <= 0 || size.Height <= 0) return size;

			var factor = Math.Min((double)boundingBox.Width / size.Width, (double)boundingBox.Height / size.Height);
			if (!withUpscale) factor = Math.Min(1.0, factor);

			return new Size(
				Math.Max(1, (int)Math.Round(size.Width * factor)),
				Math.Max(1, (int)Math.Round(size.Height * factor)));
		}
	}
}
