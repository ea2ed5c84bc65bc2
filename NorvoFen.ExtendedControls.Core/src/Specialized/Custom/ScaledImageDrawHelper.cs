/*
 * Draws an image as a nine-slice grid: the same margins cut both the source image and the
 * destination rectangle into three rows and three columns. Corners keep their margin size, edge
 * pieces stretch along one axis and the centre stretches both ways; each source piece is drawn
 * into its matching destination piece.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.Custom
{
	public static class ScaledImageDrawHelper
	{
		public static void DrawImage(Graphics g, Image image, Padding sourceImageCutMargins, Rectangle destinationRectangle, ImageAttributes attributes = null)
		{
			var i = image;

			// A null image draws nothing.
			if(i == null)
			{
				return;
			}

			Rectangle sr1; // \ ``
			Rectangle sr2; // - ``
			Rectangle sr3; // / ``
			Rectangle sr4; // |
			Rectangle sr5; // .  |
			Rectangle sr6; //    |
			Rectangle sr7; // _ ``
			Rectangle sr8; // - ``
			Rectangle sr9; // ''/

			// Sizes are enlarged by one: a 10x10 image with margins of 3 gives columns starting at
			// 0, 3 and 8 with widths 3, 5 and 3.
			calculateRectangles(
				out sr1,
				out sr2,
				out sr3,
				out sr4,
				out sr5,
				out sr6,
				out sr7,
				out sr8,
				out sr9,
				sourceImageCutMargins,
				new Rectangle(0, 0, i.Width + 1, i.Height + 1));

			Rectangle dr1; // \ ``
			Rectangle dr2; // - ``
			Rectangle dr3; // / ``
			Rectangle dr4; // |
			Rectangle dr5; // .  |
			Rectangle dr6; //    |
			Rectangle dr7; // _ ``
			Rectangle dr8; // - ``
			Rectangle dr9; // ''/

			// A 30x30 target at (20,20) with margins of 3 gives columns at 20, 23 and 48 with
			// widths 3, 25 and 3, so the 5-pixel centre stretches to 25.
			calculateRectangles(
				out dr1,
				out dr2,
				out dr3,
				out dr4,
				out dr5,
				out dr6,
				out dr7,
				out dr8,
				out dr9,
				sourceImageCutMargins,
				new Rectangle(destinationRectangle.Left, destinationRectangle.Top, destinationRectangle.Width + 1, destinationRectangle.Height + 1));

			checkDrawImage(i, g, sr1, dr1, attributes);
			checkDrawImage(i, g, sr2, dr2, attributes);
			checkDrawImage(i, g, sr3, dr3, attributes);
			checkDrawImage(i, g, sr4, dr4, attributes);
			checkDrawImage(i, g, sr5, dr5, attributes);
			checkDrawImage(i, g, sr6, dr6, attributes);
			checkDrawImage(i, g, sr7, dr7, attributes);
			checkDrawImage(i, g, sr8, dr8, attributes);
			checkDrawImage(i, g, sr9, dr9, attributes);
		}

		/// <summary>
		/// Cells run row by row, 1-3 top to 7-9 bottom; cutMargins is the centre cell relative to
		/// the origin, so its Right and Bottom mark where the last column and row begin.
		/// </summary>
		private static void calculateRectangles(out Rectangle sr1, out Rectangle sr2, out Rectangle sr3, out Rectangle sr4, out Rectangle sr5, out Rectangle sr6, out Rectangle sr7, out Rectangle sr8, out Rectangle sr9, Padding sourceImageCutMargins, Rectangle rectangle)
		{
			Rectangle cutMargins = translateMargins(sourceImageCutMargins, rectangle);

			int x = rectangle.Left;
			int y = rectangle.Top;

			sr1 = new Rectangle(x, y, cutMargins.Left, cutMargins.Top);
			sr2 = new Rectangle(x + cutMargins.Left, y, cutMargins.Width, cutMargins.Top);
			sr3 = new Rectangle(x + cutMargins.Right, y, rectangle.Width - cutMargins.Right, cutMargins.Top);

			sr4 = new Rectangle(x, y + cutMargins.Top, cutMargins.Left, cutMargins.Height);
			sr5 = new Rectangle(x + cutMargins.Left, y + cutMargins.Top, cutMargins.Width, cutMargins.Height);
			sr6 = new Rectangle(x + cutMargins.Right, y + cutMargins.Top, rectangle.Width - cutMargins.Right, cutMargins.Height);

			sr7 = new Rectangle(x, y + cutMargins.Bottom, cutMargins.Left, rectangle.Height - cutMargins.Bottom);
			sr8 = new Rectangle(x + cutMargins.Left, y + cutMargins.Bottom, cutMargins.Width, rectangle.Height - cutMargins.Bottom);
			sr9 = new Rectangle(x + cutMargins.Right, y + cutMargins.Bottom, rectangle.Width - cutMargins.Right, rectangle.Height - cutMargins.Bottom);
		}

		/// <summary>
		/// Skips pieces with zero or negative size, as zero margins or margins larger than the
		/// rectangle produce; the coordinate overload is used because GDI+ has no Rectangle-source
		/// overload taking ImageAttributes.
		/// </summary>
		private static void checkDrawImage(Image i, Graphics g, Rectangle sr, Rectangle dr, ImageAttributes attributes)
		{
			if(sr.Width > 0 && sr.Height > 0 && dr.Width > 0 && dr.Height > 0)
			{
				if(attributes == null)
				{
					g.DrawImage(i, dr, sr, GraphicsUnit.Pixel);
				}
				else
				{
					g.DrawImage(i, dr, sr.X, sr.Y, sr.Width, sr.Height, GraphicsUnit.Pixel, attributes);
				}
			}
		}

		/// <summary>
		/// Size shrinks by both opposite margins and goes negative when they exceed the rectangle.
		/// </summary>
		private static Rectangle translateMargins(Padding margins, Rectangle rectangle)
		{
			return new Rectangle(margins.Left, margins.Top, rectangle.Width - margins.Right - margins.Left, rectangle.Height - margins.Bottom - margins.Top);
		}
	}
}
