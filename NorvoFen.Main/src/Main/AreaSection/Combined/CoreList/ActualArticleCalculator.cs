/*
 * Paints one article row of the combined area list in a tree list cell. On the left is an optional
 * style icon column with RSS and inherited badges stacked beneath it; to its right are a bold
 * headline, a word-wrapped excerpt and an italic info block. The constructor fixes the row height
 * once from the base metrics. Draw then gets the per-row brushes, colors, images and content
 * rectangle from calculateDrawingValues and lays the text out top-down inside that rectangle.
 * Inactive articles are shown in red, and their style icon is drawn with red-based image
 * attributes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.Skinning;
using NorvoFen.Main.App;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{	internal sealed class ActualArticleCalculator : ActualBaseCalculator
	{	private readonly int _contentTextHeight;
		/// <summary>
		/// Half a line: the gap below the headline and the gap below the excerpt.
		/// </summary>
		private readonly int _headlineTextDistance;
		private readonly int _totalItemHeight;
		/// <summary>
		/// The style icon is scaled to fit this box, the badges beneath it are centred on its
		/// width, and the content text starts this far right of the left edge plus Distance.
		/// </summary>
		private static readonly Size ArticleImageMaxSize = new Size(24, 24);

		public ActualArticleCalculator(IActualCalculatorOwner owner)
			: base(owner)
		{	_contentTextHeight = 4*LineHeight;
			_headlineTextDistance = LineHeight/2;
			_totalItemHeight = 2*Distance + LineHeight + _contentTextHeight + _headlineTextDistance;
			// This adds the second gap and the info line, so the example reaches 96 + 8 + 16 =
			// 120: top and bottom Distance, headline, gap, excerpt, gap, info.
			_totalItemHeight += _headlineTextDistance+LineHeight;
		}

		/// <summary>
		/// Every article row has the same height, so the excerpt and info text get fixed slots
		/// whatever the content.
		/// </summary>
		public override int RowHeight
		{	get { return _totalItemHeight;}
		}

		public override bool Draw(CustomDrawNodeCellEventArgs e, AreaSingleListItem item)
		{	Rectangle bounds = e.Bounds;
			Graphics graphics = e.Graphics;
			WebArticle article = (WebArticle)item.Entity.Entity;
			CalculatedArticleDrawingValuesSimple drawingValues = calculateDrawingValues(article, bounds, item);

			// The background goes first, then the bottom separator. A frame is drawn only for a
			// row that is selected but not focused; focused selected rows get selected text colors
			// from calculateDrawingValues instead.
			graphics.FillRectangle(drawingValues.BackgroundBrush, bounds);
			if(drawingValues.SeparatorLinePen != null)
			{	graphics.DrawLine(drawingValues.SeparatorLinePen, bounds.Left, bounds.Top + bounds.Height - 1, bounds.Left + bounds.Width, bounds.Top + bounds.Height - 1);
			}
			if(drawingValues.IsSelected && (!drawingValues.IsFocused))
			{	graphics.DrawRectangle(drawingValues.FramePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			}

			if(drawingValues.ArticleImage != null)
			{	float scaleHorz = ((float)ArticleImageMaxSize.Width) / ((float)drawingValues.ArticleImage.Width);
				float scaleVert = ((float)ArticleImageMaxSize.Height) / ((float)drawingValues.ArticleImage.Height);
				float scaleMax = Math.Min(scaleHorz, scaleVert);
				Rectangle dstRect = new Rectangle(bounds.Left + ContentPaddingLeft
					, bounds.Top + ContentPaddingTop
					, (int)(drawingValues.ArticleImage.Width * scaleMax)
					, (int)(drawingValues.ArticleImage.Height * scaleMax));

				// AltImageColor is set only for inactive articles; their icon is drawn with image
				// attributes built from that color.
				if(drawingValues.AltImageColor == null)
				{	graphics.DrawImage(drawingValues.ArticleImage, dstRect
						, 0, 0, drawingValues.ArticleImage.Width, drawingValues.ArticleImage.Height
						, GraphicsUnit.Pixel);
				}
				else
				{	graphics.DrawImage(drawingValues.ArticleImage, dstRect
						, 0, 0, drawingValues.ArticleImage.Width, drawingValues.ArticleImage.Height
						, GraphicsUnit.Pixel
						, ImageColorizer.GetColoredAttributes(drawingValues.AltImageColor.Value));
				}
			}

			// Records whether the RSS badge was painted, so the inherited badge can move down by
			// the badge height plus a gap.
			bool transitionDistanceDone = false;
			if(drawingValues.RssImage != null && Owner.AreaInfo.AllowRssFeedFromArticles)
			{
				// An empty inherited rss_allow value counts as allowed; otherwise it must convert
				// to true.
				string rssAllow = article.Page.GetInheritedAttributeValue("rss_allow");
				if(String.IsNullOrEmpty(rssAllow) || ConvertHelper.ToBoolean(rssAllow))
				{
					// Badges are painted only under a style icon; without one the content starts
					// at the left edge and there is no column for them.
					if(drawingValues.ArticleImage != null)
					{
						// Centres the badge in the icon column. A 16 pixel wide badge gets (24 -
						// 16) / 2 = 4.
						int imageOffsetHorz = (ArticleImageMaxSize.Width - drawingValues.RssImage.Width)/2;
						graphics.DrawImage(drawingValues.RssImage
							, bounds.Left + ContentPaddingLeft + imageOffsetHorz
							, bounds.Top + ContentPaddingTop + ArticleImageMaxSize.Height +Distance
							, drawingValues.RssImage.Width, drawingValues.RssImage.Height);
						transitionDistanceDone = true;
					}
				}
			}

			// The inherited badge sits one gap below the icon box, or below the RSS badge when
			// that was drawn.
			if(drawingValues.GhostImage != null)
			{	if(drawingValues.ArticleImage != null)
				{	int imageOffsetHorz1 = (ArticleImageMaxSize.Width - drawingValues.GhostImage.Width)/2;
					graphics.DrawImage(drawingValues.GhostImage
						, bounds.Left + ContentPaddingLeft + imageOffsetHorz1
						, bounds.Top + ContentPaddingTop + ArticleImageMaxSize.Height + Distance + (transitionDistanceDone ? Distance+drawingValues.RssImage.Height : 0)
						, drawingValues.GhostImage.Width, drawingValues.GhostImage.Height);
				}
			}

			// Builds the validity line from whichever of the begin and end dates are valid. With
			// neither, it stays null and the excerpt keeps its full height.
			bool activeFromTestSet = DateTimeHelper.IsDateValid(article.ActiveBegin);
			bool activeUntilTestSet = DateTimeHelper.IsDateValid(article.ActiveEnd);
			string activityText;
			if(activeFromTestSet && activeUntilTestSet)
			{	activityText = String.Format(Properties.Resources.ValidFrom0To1,
					article.ActiveBegin.ToShortDateString(), article.ActiveEnd.ToShortDateString());
			}
			else if(activeFromTestSet)
			{	activityText = String.Format(Properties.Resources.ValidFrom0, article.ActiveBegin.ToShortDateString());
			}
			else if(activeUntilTestSet)
			{	activityText = String.Format(Properties.Resources.ValidUntil0, article.ActiveEnd.ToShortDateString());
			}
			else
			{	activityText = null;
			}
			Rectangle contentRectangle = drawingValues.ContentRectangle;
			TextFormatFlags textFormatFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			int headlineOffset;
			int excerptSupplement;
			// A headline that is empty or only whitespace is skipped. Its line goes to the excerpt
			// box and its gap goes before the info text, so the info text starts at the same
			// height either way.
			if(!String.IsNullOrEmpty(article.Name?.Trim()))
			{	TextRenderer.DrawText(graphics, article.Name, BoldFont,
					new Rectangle(contentRectangle.X, contentRectangle.Y, contentRectangle.Width, contentRectangle.Height),
					drawingValues.TextColor, drawingValues.BackgroundColor, textFormatFlags);
				contentRectangle.Y += LineHeight+_headlineTextDistance;
				contentRectangle.Height -= LineHeight+_headlineTextDistance;
				headlineOffset = 0;
				excerptSupplement = 0;
			}
			else
			{	headlineOffset = _headlineTextDistance;
				excerptSupplement = LineHeight;
			}
			// The excerpt box loses one line when a validity line will head the info text. With
			// LineHeight 16, a headline and a validity line: 64 - 16 + 0 = 48 pixels, three lines.
			textFormatFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;
			TextRenderer.DrawText(graphics, article.Excerpt, RegularFont
				, new Rectangle(contentRectangle.X, contentRectangle.Y, contentRectangle.Width, _contentTextHeight - (String.IsNullOrEmpty(activityText) ? 0 : LineHeight) + excerptSupplement)
				, drawingValues.TextColor, drawingValues.BackgroundColor, textFormatFlags);
			// Moves past the excerpt box and a gap. In a cell exactly RowHeight tall, the info
			// text keeps one line, or two with a validity line, e.g. 16 or 32 pixels.
			contentRectangle.Y += _contentTextHeight - (String.IsNullOrEmpty(activityText) ? 0 : LineHeight) + excerptSupplement + _headlineTextDistance;
			contentRectangle.Height -= _contentTextHeight - (String.IsNullOrEmpty(activityText) ? 0 : LineHeight) + excerptSupplement + _headlineTextDistance;
			contentRectangle.Y += headlineOffset;
			contentRectangle.Height -= headlineOffset;

			// The validity line goes above the info text; without SingleLine, the newline puts the
			// info text on its own line.
			string infoText = InfoTextHelper.MakeInfoText(article);
			if(!String.IsNullOrEmpty(activityText))
			{	infoText = activityText+Environment.NewLine+infoText;
			}
			TextRenderer.DrawText(graphics, infoText, ItalicFont
				, new Rectangle(contentRectangle.X, contentRectangle.Y, contentRectangle.Width, contentRectangle.Height), drawingValues.SecondaryTextColor
				, drawingValues.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			return true;
		}

		/// <summary>
		/// Fills the shared base values through CalculateDrawingValuesCore with true. It then adds
		/// the style icon, colors by active state and selection, the badges, and the content
		/// rectangle right of the icon column.
		/// </summary>
		private CalculatedArticleDrawingValuesSimple calculateDrawingValues(WebArticle article, Rectangle boundsRectangle, AreaSingleListItem item)
		{	CalculatedArticleDrawingValuesSimple result = new CalculatedArticleDrawingValuesSimple();
			CalculateDrawingValuesCore(result, item, true);

			if(item != null)
			{	WebArticleStyle style = article.WebProject.StyleManager.GetArticleStyleByNameCached(article.StyleName);
				CombinedAreaListsUserControl innerList = Owner.CombinedAreaListsUserControl;
				// A missing style means no icon; otherwise the style's large image is added to the
				// list's image holders under the style name, and the returned image is used.
				result.ArticleImage = style == null ? null : innerList.ImageHolders.Add(style.GetLargeImage(), style.Name);

				bool isActive = WebArticleManager.IsItemActive(article);

				// Inactive articles get red text and a red AltImageColor for the icon; secondary
				// text uses the disabled text color either way.
				if(isActive)
				{	result.TextColor = SkinHelper.DialogElementTextColor;
					result.SecondaryTextColor = SkinHelper.DisabledTextColor;
				}
				else
				{	result.TextColor = Color.Red;
					result.SecondaryTextColor = SkinHelper.DisabledTextColor;
					result.AltImageColor = Color.Red;
				}

				// Focused and selected rows switch to the selected-item text color, but an
				// inactive article keeps its red headline and icon tint.
				if(result.IsFocused && result.IsSelected)
				{	if(isActive)
					{	result.TextColor = SkinHelper.SelectedItemTextColor;
						result.SecondaryTextColor = SkinHelper.SelectedItemTextColor;
					}
					else
					{	result.TextColor = Color.Red;
						result.SecondaryTextColor = SkinHelper.SelectedItemTextColor;
						result.AltImageColor = Color.Red;
					}
				}

				int imagesOffset = result.ArticleImage == null ? 0 : ArticleImageMaxSize.Width;

				// With opt-in generation the badge shows when RssFlag is false, and with opt-out
				// when it is true. Any other option shows no badge.
				if(Owner.IsRssEnabled)
				{	switch(article.WebProject.SettingsGeneral.RssGenerationOption)
					{	case ProjectRssGenerationOption.OptIn:
						{	if(!article.RssFlag)
							{	result.RssImage = CoreAreaListResourcesHolder.RssOn;
							}
							break;
						}
						case ProjectRssGenerationOption.OptOut:
						{	if(article.RssFlag)
							{	result.RssImage = CoreAreaListResourcesHolder.RssOn;
							}
							break;
						}
					}
				}

				if(article.IsGhostArticle)
				{	result.GhostImage = CoreAreaListResourcesHolder.Inherited;
				}

				// Content starts Distance right of the icon column, or of the left edge with no
				// icon, and Distance below the top. The height leaves Distance at top and bottom.
				result.ContentRectangle = new Rectangle(boundsRectangle.Left + imagesOffset + Distance, boundsRectangle.Top + Distance
					, boundsRectangle.Width - (imagesOffset + Distance), boundsRectangle.Height - (2 * Distance));
			}
			return result;
		}
	}
}
