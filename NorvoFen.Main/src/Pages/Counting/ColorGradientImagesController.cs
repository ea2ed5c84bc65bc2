/*
 * Creates small round colored images once and caches them: 41 gradient dots keyed by percentage,
 * plus plain red, green and transparent ones. Every public getter first calls checkCreateImages,
 * which fills the cache only while the list is empty, so every caller receives the same image
 * instances. The gradient runs from red through yellow to green at 100 and back to red at 200.
 */
namespace NorvoFen.Main.Pages.Counting {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;

	using EltaTor.Common.Collections;

	internal static class ColorGradientImagesController {
		#region Constants and Fields

		private const int ImageSize = 9;
		private const int ColorSteps = 20;
		/// <summary>
		/// Keys are added in ascending order (0 to 95, then 100 to 200). GetImageForPercentage
		/// stops at the first larger key, so it depends on this order.
		/// </summary>
		private static readonly List<MyTuple<int, Image>> PercentageImages = new List<MyTuple<int, Image>>();
		private static Image _imageRed;
		private static Image _imageGreen;
		private static Image _imageNone;

		#endregion

		#region Public Methods and Operators

		public static Image GetImageRed() {
			checkCreateImages();
			return _imageRed;
		}

		public static Image GetImageGreen() {
			checkCreateImages();
			return _imageGreen;
		}

		public static Image GetImageNone() {
			checkCreateImages();
			return _imageNone;
		}

		public static Image GetImageForPercentage(int percentage) {
			percentage = Math.Max(0, Math.Min(200, percentage));
			checkCreateImages();
			Image image = null;
			// Key 0 exists and the input is clamped to 0..200, so a match is always found. For
			// example, 57 stops at key 55 and 250 becomes 200.
			foreach (var kv in PercentageImages) {
				var (key, value) = kv;
				if (!(percentage < key)) {
					image = value;
				} else {
					break;
				}
			}
			return image;
		}

		#endregion

		#region Methods

		private static void checkCreateImages() {
			if (PercentageImages.Count <= 0) {
				// The rising half gives makeColorHalf the key times 5.12, so keys 0..95 get inputs
				// 0..486.
				for (var i = 0; i < 100; i += 5) {
					var c = makeColorHalf((int) (i * 2.56f * 2));
					var image = createImage(c);
					PercentageImages.Add(new MyTuple<int, Image>(i, image));
				}

				// The falling half runs the inputs back from 512 to 0. Key 100 is pure green and
				// key 200 is red again.
				for (int i = 0; i <= 100; i += 5) {
					var f = (100 - i) * 2.56f * 2;
					var c = makeColorHalf((int) f);
					var image = createImage(c);
					PercentageImages.Add(new MyTuple<int, Image>(100 + i, image));
				}
				_imageRed = createImage(Color.Red);
				_imageGreen = createImage(Color.Green);
				_imageNone = createImage(Color.Transparent);
			}
		}

		/// <summary>
		/// Below 255, red stays full and green is the square root times 16, so 100 gives green 160.
		/// From 255 up, green is full and red drops by the squared excess over 255: 400 gives
		/// 145*145/255 = 82 in integer division, so red is 174. Both channels are clamped to
		/// 0..255.
		/// </summary>
		private static Color makeColorHalf(int value) {
			double red;
			double green;
			if (value < 255) {
				red = 255;
				green = Math.Sqrt(value) * 16;
				green = Math.Round(green);
			} else {
				green = 255;
				value -= 255;
				red = 256 - (value * value / 255);
				red = Math.Round(red);
			}
			var color = Color.FromArgb(Math.Max(0, Math.Min(255, (int) red)), Math.Max(0, Math.Min(255, (int) green)), 0);
			return color;
		}

		private static Image createImage(Color color) {
			var bmp = new Bitmap(ImageSize, ImageSize, PixelFormat.Format32bppArgb);
			// For a transparent request no ellipse is drawn on the new bitmap.
			if (color != Color.Transparent) {
				using (var gfx = Graphics.FromImage(bmp)) {
					using (var b = new SolidBrush(color)) {
						gfx.SmoothingMode = SmoothingMode.AntiAlias;
						gfx.FillEllipse(b, new Rectangle(0, 0, ImageSize, ImageSize));
					}
				}
			}
			return bmp;
		}

		#endregion
	}
}
