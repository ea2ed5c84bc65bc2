using System;
using System.Drawing;

using NorvoFen.BaseImaging;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
	internal static class ImageDrawer
	{
		/// <summary>
		/// Adds a border in the skin's colors, making the
		/// resulting image an image with the given
		/// <paramref name="exactDimensions"/>. 
		/// 
		/// If the image's own dimensions were larger 
		/// than this, then the image's dimensions are first reduced.
		/// </summary>
		public static Image AddBorderWithExactImageDimensions(Image image, Size exactDimensions, bool useEmbeddedColorManagement)
		{
			// The default border colour follows the skin active at call time.
			Color borderColor = ProducerSkinManager.Instance.CurrentSkin.AssetManagementImagesAppearanceInfos.ImageEditorContentHeaderBackgroundColor;

			return AddBorderWithExactImageDimensions(image, exactDimensions, 4, borderColor, useEmbeddedColorManagement);
		}

		/// <summary>
		/// Adds a border in the given <paramref name="borderColor"/>, making the
		/// resulting image an image with the given
		/// <paramref name="exactDimensions"/>. 
		/// 
		/// If the image's own dimensions were larger 
		/// than this, then the image's dimensions are first reduced.
		/// </summary>
		public static Image AddBorderWithExactImageDimensions(this Image image, Size exactDimensions, int borderWidth, Color borderColor, bool useEmbeddedColorManagement)
		{
			// Height to width ratio; it scales the border allowance in the vertical direction.
			double factor = image.Height / (double) image.Width;

			// The vertical allowance is scaled by the aspect ratio. For a 4 pixel border and a 200
			// by 100 image, the factor is 0.5, so 4 pixels are subtracted rather than 8.
			if (image.Width > exactDimensions.Width - 2 * borderWidth ||
				image.Height > exactDimensions.Height - 2 * borderWidth  * factor)
			{
				// The reduced copy is disposed of here; only the new bitmap drawn from it is
				// returned.
				using (Image reduced = new ZetaImagingScaler().ReduceSizeProportionally(image,
					normalize(exactDimensions.Width - 2 * borderWidth),
					normalize((int) (exactDimensions.Height - 2 * borderWidth  * factor)), ZetaImagingFuncUsageInformation.Default, useEmbeddedColorManagement))
				{
					return doAddBorderWithExactImageDimensions(exactDimensions, reduced, borderWidth, borderColor);
				}
			}
			else
			{
				return doAddBorderWithExactImageDimensions(exactDimensions, image, borderWidth, borderColor);
			}
		}

		/// <summary>
		/// Adds a border in the skin's colors, making the
		/// resulting image an image with the given
		/// <paramref name="maxDimensions"/>.
		/// 
		/// If the image's own dimensions were larger 
		/// than this, then the image's dimensions are first reduced.
		/// </summary>
		public static Image AddBorderWithMaxImageDimensions(Image image, Size maxDimensions, bool useEmbeddedColorManagement)
		{
			Color borderColor = ProducerSkinManager.Instance.CurrentSkin.AssetManagementImagesAppearanceInfos.ImageEditorContentHeaderBackgroundColor;

			// Here 8 is twice the 4 pixel border that is passed below.
			double factor = image.Height / (double) image.Width;

			if (image.Width > maxDimensions.Width - 8 ||
				image.Height > maxDimensions.Height - 8 * factor)
			{
				using (Image reduced = new ZetaImagingScaler().ReduceSizeProportionally(image,
					normalize(maxDimensions.Width - 8),
					normalize((int) (maxDimensions.Height - 8 * factor)), ZetaImagingFuncUsageInformation.Default, useEmbeddedColorManagement))
				{
					return doAddBorderWithMaxImageDimensions(reduced, 4, borderColor, factor);
				}
			}
			else
			{
				return doAddBorderWithMaxImageDimensions(image, 4, borderColor, factor);
			}
		}

		#region Auxi.

			/// <summary>
			/// Clamps to at least 1, because the scaler cannot produce a zero-sized image.
			/// </summary>
			private static int normalize(int dim)
			{
				// NOTE!!
				// Due to rounding we may actually get 0 in some cases,
				// but since we use image scaling methods we cannot reduce
				// an image to dimensions 0 x 0. Hence, we make it 1 x 1
				// in such cases.

				return Math.Max(1, dim);
			}

			/// <summary>
			/// The caller owns the returned bitmap. It is not disposed of here, even though it is
			/// returned from inside the using blocks.
			/// </summary>
			private static Image doAddBorderWithExactImageDimensions(Size exactDimensions, Image image, int borderWidth, Color borderColor)
			{
				Bitmap bitmap = new Bitmap(exactDimensions.Width, exactDimensions.Height);

				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					using (SolidBrush fillBrush = new SolidBrush(borderColor))
					{
						using (Pen borderPen = new Pen(borderColor, borderWidth))
						{
							graphics.FillRectangle(fillBrush, 0, 0, bitmap.Width, bitmap.Height);
							
							// The image is centred; if it is larger than the target, the overflow
							// is clipped.
							graphics.DrawImage(image,
								new Rectangle((exactDimensions.Width - image.Width) / 2, (exactDimensions.Height - image.Height) / 2, image.Width, image.Height),
								new Rectangle(0, 0, image.Width, image.Height),
								GraphicsUnit.Pixel);

							// A pen of width w centred on an inset of w/2 covers the outer w
							// pixels of the bitmap.
							Rectangle borderRectangle = new Rectangle(borderWidth / 2,  borderWidth / 2, bitmap.Width - borderWidth, bitmap.Height - borderWidth);

							graphics.DrawRectangle(borderPen, borderRectangle);

							return bitmap;
						}
					}
				}
			}

			/// <summary>
			/// The bitmap matches the image plus a border, with the vertical border scaled by
			/// factor; it is not padded up to the maximum size.
			/// </summary>
			private static Image doAddBorderWithMaxImageDimensions(Image image, int borderWidth, Color borderColor, double factor)
			{
				// For a 200 by 100 image with factor 0.5 and border 4, this gives a 208 by 104
				// bitmap.
				Bitmap bitmap = new Bitmap(image.Width + 2 * borderWidth, (int) (image.Height + 2 * borderWidth * factor));

				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					using (SolidBrush fillBrush = new SolidBrush(borderColor))
					{
						using (Pen borderPen = new Pen(borderColor, borderWidth))
						{
							graphics.FillRectangle(fillBrush, 0, 0, bitmap.Width, bitmap.Height);
							
							graphics.DrawImage(image,
								new Rectangle(borderWidth, (int) (borderWidth * factor), image.Width, image.Height),
								new Rectangle(0, 0, image.Width, image.Height),
								GraphicsUnit.Pixel);

							Rectangle borderRectangle = new Rectangle(borderWidth / 2,  borderWidth / 2, bitmap.Width - borderWidth, bitmap.Height - borderWidth);

							graphics.DrawRectangle(borderPen, borderRectangle);

							return bitmap;
						}
					}
				}
			}

		#endregion
	}
}
