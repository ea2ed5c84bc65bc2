/*
 * Orders list view rows by their tagged WebArticle: first by paragraph position, then by column
 * position, then by the article's own position.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Main.AreaSection.Classic
{
	internal class ArticleSorter : IComparer
	{
		public int Compare(object x, object y)
		{
			// A null item sorts before any item, and two nulls are equal.
			if (x == null && y == null) return 0;
			if (x == null) return -1;
			if (y == null) return 1;

			var itemX = (ListViewItem)x;
			var itemY = (ListViewItem)y;

			// Each item's Tag must hold a WebArticle, or the cast throws.
			var articleX = (WebArticle)itemX.Tag;
			var articleY = (WebArticle)itemY.Tag;

			var ret = DoCompare(articleX, articleY);
			return ret;
		}

		internal static int DoCompare(WebArticle x, WebArticle y)
		{
			var a1 = x.Paragraph;
			var a2 = y.Paragraph;

			// An article without a paragraph counts as position 0. It ties with a paragraph at
			// position 0 and falls through to the column test.
			var p1 = a1?.OrderPosition ?? 0;
			var p2 = a2?.OrderPosition ?? 0;

			if (p1 != p2)
				return p1.CompareTo(p2);

			var c1 = x.ParagraphColumn;
			var c2 = y.ParagraphColumn;

			var r1 = c1?.OrderPosition ?? 0;
			var r2 = c2?.OrderPosition ?? 0;

			if (r1 != r2)
				return r1.CompareTo(r2);

			return x.OrderPosition.CompareTo(y.OrderPosition);
		}
	}
}
