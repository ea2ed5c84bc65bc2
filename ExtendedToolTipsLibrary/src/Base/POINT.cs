/*
 * Holds a pair of integer coordinates as two public fields, with conversions from and to
 * System.Drawing.Point. No scaling or offset is applied in either direction.
 */
using System.Drawing;

namespace ExtendedToolTipsLibrary.Base
{
	/// <summary>
	/// Contains information about the Point structure.
	/// </summary>
	public struct POINT
	{
		/// <summary>
		/// The horizontal value of the POINT object.
		/// </summary>
		public int X;

		/// <summary>
		/// The vertical value of the POINT object.
		/// </summary>
		public int Y;

		/// <summary>
		/// User-defined constructor for the POINT object.
		/// </summary>
		/// <param name="x">The horizontal value of the POINT object.</param>
		/// <param name="y">The vertical value of the POINT object.</param>
		public POINT(int x, int y)
		{
			X = x;
			Y = y;
		}

        public POINT(Point pt) 
        {
            X = pt.X;
            Y = pt.Y;
        }

        /// <summary>
        /// Copies X and Y into a new Point; changing the result does not affect this value.
        /// </summary>
        public Point ToPoint()
        {
            return new Point(X, Y);
        }
	}
}
