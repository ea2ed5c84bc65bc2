/*
 * Holds the settable values for drawing an article row. The derived class carries per-row
 * geometry, pens, brushes, colors, images, focus and selection state, and the article itself. The
 * base class carries fonts, line and spacing metrics, and the edit link color.
 */
using System.Drawing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{	internal class CalculatedArticleDrawingValues : CalculatedArticleDrawingValuesBase
	{	public Rectangle ContentRectangle { get; set; }
		public Pen FramePen { get; set; }
		public Brush BackgroundBrush { get; set; }
		public Color BackgroundColor { get; set; }
		public Color TextColor { get; set; }
		public Color SecondaryTextColor { get; set; }
		public Image RssImage { get; set; }
		public Image GhostImage { get; set; }
		public Image ArticleImage { get; set; }
		public Pen SeparatorLinePen { get; set; }
		public bool IsFocused { get; set; }
		public bool IsSelected { get; set; }
		public WebArticle Article { get; set; }
	}

	/// <summary>
	/// Only auto-properties; every value stays at its type default until set.
	/// </summary>
	internal class CalculatedArticleDrawingValuesBase
	{	public Font RegularFont {get; set;}
		public Font BoldFont {get; set;}
		public Font ItalicFont {get; set;}
		public Font EditLinkFont {get; set;}
		public int LineHeight {get; set;}
		public int HeadlineTextDistance {get; set;}
		public int Distance {get; set;}
		public int HalfDistance {get; set;}
		public int ImageDistanceHorz {get; set;}
		public int TotalItemHeight {get; set;}
		public int ContentTextHeight {get; set;}
		public Color EditLinkColor {get; set;}
	}
}
