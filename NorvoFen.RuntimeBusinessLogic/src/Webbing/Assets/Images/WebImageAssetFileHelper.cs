namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using ZetaLongPaths;

	/// <summary>Operations on image files before they become image assets.</summary>
	public static class WebImageAssetFileHelper
	{
		/// <summary>
		/// Copies the image file to <paramref name="destinationFile"/>; an image wider than
		/// <paramref name="maxWidth"/> pixels (when it is above 0) is scaled down to that width, keeping its
		/// proportions and its file format. SVG files are copied as they are.
		/// </summary>
		public static void CopyAndScaleImage(ZlpFileInfo sourceFile, ZlpFileInfo destinationFile, int maxWidth, bool useEmbeddedColorManagement)
		{
			destinationFile.Directory.Create();

			if (string.Equals(sourceFile.Extension, @".svg", StringComparison.OrdinalIgnoreCase))
			{
				sourceFile.CopyTo(destinationFile, true);
				return;
			}

			using (var image = Image.FromFile(sourceFile.FullName, useEmbeddedColorManagement))
			{
				if (maxWidth <= 0 || image.Width <= maxWidth)
				{
					sourceFile.CopyTo(destinationFile, true);
					return;
				}

				var height = Math.Max(1, (int) Math.Round((double) image.Height * maxWidth / image.Width));
				using (var scaled = new Bitmap(maxWidth, height))
				{
					using (var graphics = Graphics.FromImage(scaled))
					{
						graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
						graphics.DrawImage(image, 0, 0, maxWidth, height);
					}

					scaled.Save(destinationFile.FullName, image.RawFormat);
				}
			}
		}
	}
}
