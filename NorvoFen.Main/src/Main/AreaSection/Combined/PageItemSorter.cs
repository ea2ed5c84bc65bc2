/*
 * Orders page items shown in a ListView by paragraph position, then by column position within the
 * paragraph, then by the item's own position. Compare unwraps ListViewItems whose Tag holds a
 * WebPageItem and delegates to DoCompare, which can also be called directly.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using EltaTor.Common;

namespace NorvoFen.Main.Main.AreaSection.Combined
{
	internal class PageItemSorter : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Nulls sort first, and two nulls are equal. Non-null arguments must be ListViewItems
		/// tagged with a WebPageItem, or the casts throw.
		/// </summary>
		public int Compare(object x, object y)
		{
			if ((x == null) && (y == null))
			{
				return 0;
			}
			else
			{
				if (x == null)
				{
					return -1;
				}
				else
				{
					if (y == null)
					{
						return 1;
					}
					else
					{
						var xx = (ListViewItem) x;
						var yy = (ListViewItem) y;

						var xxx = (WebPageItem) xx.Tag;
						var yyy = (WebPageItem) yy.Tag;

						return DoCompare(xxx, yyy);
					}
				}
			}
		}

		#endregion

		internal static int DoCompare(WebPageItem x, WebPageItem y)
		{
			var xxx = x.Paragraph;
			var yyy = y.Paragraph;

			// first order by the paragraphs
			int p1 = (xxx == null) ? 0 : xxx.OrderPosition;
			int p2 = (yyy == null) ? 0 : yyy.OrderPosition;
			if (p1 == p2)
			{
				var xxxx = x.ParagraphColumn;
				var yyyy = y.ParagraphColumn;
				int c1 = (xxxx == null) ? 0 : xxxx.OrderPosition; 
				int c2 = (yyyy == null) ? 0 : yyyy.OrderPosition;
				if (c1 != c2)
				{
					return c1.CompareTo(c2);
				}
				else
				{
					// ... then order by the pageitems.
					return x.OrderPosition.CompareTo(y.OrderPosition);
				}
			}
			else
			{
				return p1.CompareTo(p2);
			}
		}
	}
}
