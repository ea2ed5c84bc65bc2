namespace NorvoFen.RuntimeBase.Images
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	public static class ProducerImageScaler
	{
		/// <summary>
		/// A new image of exactly the given size that the image fills: scaled so that it covers
		/// the box, the overflow cut off equally on both sides.
		/// </summary>
		/// <param name="conserveInterpolationQuality">Scale with the best (slower) interpolation.</param>
		/// <param name="useEmbeddedColorManagement">Applies when an image is read from a file; the given image is already read.</param>
		/// <param name="funcUsageInformation">Not used here.</param>
		public static Image ScaleAndCropImageBoundingBox(Image image, int width, int height, bool conserveInterpolationQuality, bool useEmbeddedColorManagement, object funcUsageInformation)
		{
			if (image == null) return null;

			var scale = Math.Max((double)width / image.Width, (double)height / image.Height);
			var scaledWidth = image.Width * scale;
			var scaledHeight = image.Height * scale;

			var result = new Bitmap(Math.Max(1, width), Math.Max(1, height));
			using (var graphics = Graphics.FromImage(result))
			{
				graphics.InterpolationMode = conserveInterpolationQuality ? InterpolationMode.HighQualityBicubic : InterpolationMode.Bilinear;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				graphics.DrawImage(image, new RectangleF((float)((width - scaledWidth) / 2), (float)((height - scaledHeight) / 2), (float)scaledWidth, (float)scaledHeight));
			}
			return result;
		}
	}
}
