/*
 * Loads images from paths of any length, and scales a preview image to fill a target size while
 * keeping its aspect ratio.
 */
using System;
using System.Drawing;
using System.IO;

using ZetaLongPaths;
using ZetaLongPaths.Native;

namespace SolsaRel.Specialized.NewWebsiteWizard
{
	class ImageHelper
	{
		public static Image LoadImage(string filePath)
		{
			// Opens the file through ZetaLongPaths so that paths beyond the usual length limit
			// work.
			using (FileStream fs = new FileStream(ZlpIOHelper.CreateFileHandle(filePath, CreationDisposition.OpenExisting, FileAccess.GenericRead, FileShare.Read), System.IO.FileAccess.Read))
			{
				using (BinaryReader br = new BinaryReader(fs))
				{
					// Copies the whole file into memory. The MemoryStream is left open because an
					// image created by Image.FromStream needs its stream for as long as the image
					// lives.
					Byte[] bytes = new Byte[fs.Length];
					br.Read(bytes, 0, (Int32)fs.Length);
					var ms = new MemoryStream(bytes);
					return Image.FromStream(ms);
				}
			}
		}

		public static Image ScaleOrSizeOrClipImage(Image image, Size size)
		{
			// Try to keep aspect ratio.
			double xScale = (double)size.Width / image.Width;
			double yScale = (double)size.Height / image.Height;
			// Uses the larger scale so the drawn image covers the whole target, and the overflow
			// is clipped. For example, a 200×100 image with a 100×100 target gives scales 0.5 and
			// 1.0; it is drawn at 200×100 and its right half falls outside.
			double ls = System.Math.Max(xScale, yScale);

			// Starts as a stretched copy, which the aspect-kept draw then covers completely. The
			// caller owns the returned bitmap.
			var bmp = new Bitmap(image, size.Width, size.Height);
			using (var gr = Graphics.FromImage(bmp))
			{
				gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				gr.DrawImage(image, new Rectangle(0, 0, (int)(image.Width * ls), (int)(image.Height * ls)), new Rectangle(0, 0, image.Width, image.Height), System.Drawing.GraphicsUnit.Pixel);

				return bmp;
			}
		}
	}
}
