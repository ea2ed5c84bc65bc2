/*
 * Paints one article row of the combined area list tree: a type icon column on the left, optional
 * RSS and symlink marker icons stacked below it, and to the right a bold headline, a word-wrapped
 * excerpt and an italic line with validity dates and info text. Draw first calls
 * calculateDrawingValues, which fills a values object through the base class's
 * CalculateDrawingValuesCore and then overrides colors and adds the icons and the content
 * rectangle for this article. The fixed RowHeight computed in the constructor reserves exactly the
 * vertical space that Draw later divides among headline, excerpt and info text, so both must
 * change together. The small values class at the top holds the pens, brushes, colors and focus and
 * selection flags that the base class fills.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using EltaTor.Common;
using NorvoFen.Main.Main.RightAreaSection.Combined.CoreList;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using DevExpress.XtraTreeList;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{
    //===========================================================================
    internal class CalculatedArticleDrawingValuesCoreSimple
    {
        /// <summary>
        /// Filled by ActualBaseCalculator.CalculateDrawingValuesCore from the current skin's
        /// appearance values; Draw uses these pens and brushes without disposing them.
        /// </summary>
        public Pen       FramePen             { get; set; }
        public Pen       SeparatorLinePen     { get; set; }
        public Brush     BackgroundBrush      { get; set; }
        public Color     BackgroundColor      { get; set; }
        public Color     TextColor            { get; set; }
        public Color     SecondaryTextColor   { get; set; }
        /// <summary>
        /// IsFocused reflects whether the whole tree control has focus, not this row; together with
        /// IsSelected it chooses between the selected background (both true) and a frame only
        /// (selected while the tree is unfocused).
        /// </summary>
        public bool      IsFocused            { get; set; }
        public bool      IsSelected           { get; set; }
    } // CalculatedArticleDrawingValuesCoreSimple
    //===========================================================================
    //---------------------------------------------------------------------------
    internal sealed class ActualArticleCalculator : ActualBaseCalculator
    {
        /// <summary>
        /// Set once in the constructor and returned unchanged through RowHeight, so every article
        /// row has the same height whether or not a headline, dates or icons are present.
        /// </summary>
        private readonly int             _totalItemHeight;
        public override int              RowHeight      => _totalItemHeight;
        private readonly int             _contentTextHeight;
        private readonly int             _headlineTextDistance;
        /// <summary>
        /// Square box the article type icon is scaled into and also the width of the icon column;
        /// the RSS and symlink icons are centered horizontally within this width.
        /// </summary>
        private static readonly Size     ArticleImageMaxSize = new Size(24, 24);
        //---------------------------------------------------------------------------
        public ActualArticleCalculator(IActualCalculatorOwner owner)
            : base(owner)
        {
            // Four text lines are reserved for the excerpt, and half a line separates the headline
            // from the excerpt and the excerpt from the info text.
            _contentTextHeight = 4 * LineHeight;
            _headlineTextDistance = LineHeight / 2;

            // With LineHeight 16 and thus Distance 8: 16 + 16 + 64 + 8 + 8 + 16 = 128 pixels,
            // covering top and bottom margin, headline, excerpt, two gaps and the info line.
            _totalItemHeight = 2 * Distance
                               + LineHeight   // headline + text
                               + _contentTextHeight
                               + _headlineTextDistance
                               + _headlineTextDistance
                               + LineHeight; // valid from/until or info text
        } // ActualArticleCalculator
        //---------------------------------------------------------------------------
        public override bool Draw(CustomDrawNodeCellEventArgs e, AreaSingleListItem item)
        {
            Rectangle    boundsRectangle = e.Bounds;
            Graphics     g = e.Graphics;
            WebArticle   article = (WebArticle)item.Entity.Entity;
            // The entity is cast straight to WebArticle; CheckGetCalculator returns this
            // calculator for WebArticle entities, which this cast relies on.
            CalculatedArticleDrawingValuesSimple cvalues = calculateDrawingValues(article, boundsRectangle, item);

            g.FillRectangle(cvalues.BackgroundBrush, boundsRectangle);

            // Draw separator line

            if (cvalues.SeparatorLinePen != null)
            {
                // The separator is drawn on the last pixel row inside the cell bounds (Top +
                // Height - 1).
                g.DrawLine(cvalues.SeparatorLinePen,
                           boundsRectangle.Left,
                           boundsRectangle.Top + boundsRectangle.Height - 1,
                           boundsRectangle.Left + boundsRectangle.Width,
                           boundsRectangle.Top + boundsRectangle.Height - 1);
            } // if

            // Draw frame if needed

            if (cvalues.IsSelected
                && !cvalues.IsFocused)
            {
                // Width and height are reduced by one because DrawRectangle includes the right and
                // bottom edge pixels; without that the frame would extend one pixel past the cell.
                g.DrawRectangle(cvalues.FramePen,
                                boundsRectangle.X,
                                boundsRectangle.Y,
                                boundsRectangle.Width - 1,
                                boundsRectangle.Height - 1);
            } // if

            // Draw Article Image

            if (cvalues.ArticleSvgImage != null)
            {
                // Scale factor that fits the SVG into ArticleImageMaxSize while keeping its aspect
                // ratio: for a 48x32 image the ratios are 0.5 and 0.75, the smaller 0.5 wins and
                // the target rectangle becomes 24x16.
                double maxWidthRatio = ArticleImageMaxSize.Width / cvalues.ArticleSvgImage.Width;
                double maxHeightRatio = ArticleImageMaxSize.Height / cvalues.ArticleSvgImage.Height;
                double ratio = Math.Min(maxWidthRatio, maxHeightRatio);
                Rectangle articleRect = new Rectangle(
                    boundsRectangle.Left + ContentPaddingLeft,
                    boundsRectangle.Top + ContentPaddingTop,
                    (int)(cvalues.ArticleSvgImage.Width * ratio),
                    (int)(cvalues.ArticleSvgImage.Height * ratio));
                // Inactive articles carry a red AltImageColor from calculateDrawingValues;
                // otherwise the icon is tinted with the skin's normal image color.
                Color altImageColor = cvalues.AltImageColor ?? SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor;
                // The icon is colorized at its native size and then scaled into articleRect by
                // DrawImage; the using block disposes the temporary image after each paint.
                using (Image scaledArticleImage = ImageColorizingHelper.ColorizeImage(
                        cvalues.ArticleSvgImage,
                        altImageColor,
                        new Size((int)cvalues.ArticleSvgImage.Width, (int)cvalues.ArticleSvgImage.Height)))
                {
                    g.DrawImage(scaledArticleImage,
                                articleRect,
                                0,
                                0,
                                (int)cvalues.ArticleSvgImage.Width,
                                (int)cvalues.ArticleSvgImage.Height,
                                GraphicsUnit.Pixel);
                } // using
            } // if

            bool rssDrawn = false;
            if ((cvalues.RssSvgImage != null)
                && Owner.AreaInfo.AllowRssFeedFromArticles)
            {
                // The attribute is looked up with inheritance from the article's page; when the
                // article has no page the value is null.
                string rssAllow = article.Page?.GetInheritedAttributeValue("rss_allow");

                // An absent or empty value counts as allowed, otherwise its boolean value decides;
                // the RSS icon is also drawn only when an article icon exists, because it sits
                // below the icon box.
                if ((string.IsNullOrEmpty(rssAllow)
                     || ConvertHelper.ToBoolean(rssAllow))
                    && (cvalues.ArticleSvgImage != null))
                {
                    // RSS is allowed
                    int horShift = (int)((ArticleImageMaxSize.Width - cvalues.RssSvgImage.Width) / 2.0);
                    // horShift centers the icon in the icon column, e.g. a 16-pixel wide icon in
                    // the 24-pixel column shifts right by 4; vertically it sits one Distance below
                    // the icon box.
                    using (Image rssImage = ImageColorizingHelper.ColorizeImage(
                            cvalues.RssSvgImage,
                            SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor,
                            new Size((int)cvalues.RssSvgImage.Width, (int)cvalues.RssSvgImage.Height)))
                    {
                        g.DrawImage(rssImage,
                            boundsRectangle.Left + ContentPaddingLeft + horShift,
                            boundsRectangle.Top + ContentPaddingTop + ArticleImageMaxSize.Height + Distance,
                            (int)cvalues.RssSvgImage.Width,
                            (int)cvalues.RssSvgImage.Height);
                    } // using
                    // Recorded so the symlink marker below is pushed down past the RSS icon.
                    rssDrawn = true;
                } // if
            } // if

            // Draw Symlink / Target Image
            DevExpress.Utils.Svg.SvgImage overlayImage = cvalues.SymlinkSvgImage ?? cvalues.SymlinkTargetSvgImage;
            // A symlink marker takes precedence over a symlink-target marker, so at most one of
            // them is drawn, and only when an article icon exists.
            if (overlayImage != null
                && cvalues.ArticleSvgImage != null)
            {
                // Draw below the main image
                int horShift = (int)((ArticleImageMaxSize.Width - overlayImage.Width) / 2.0);
                using (Image overlayDrawnImage = ImageColorizingHelper.ColorizeImage(
                           overlayImage,
                           SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor,
                           new Size((int)overlayImage.Width, (int)overlayImage.Height)))
                {
                    // Vertical position is below the icon box plus Distance and, if the RSS icon
                    // was drawn, a further Distance plus the RSS icon height; with Distance 8 and
                    // a 16-pixel RSS icon that is 24 pixels lower.
                    g.DrawImage(overlayDrawnImage,
                                boundsRectangle.Left + ContentPaddingLeft + horShift,
                                boundsRectangle.Top + ContentPaddingTop + ArticleImageMaxSize.Height + Distance + (rssDrawn ? Distance + (int)cvalues.RssSvgImage.Height : 0),
                                (int)overlayImage.Width,
                                (int)overlayImage.Height);
                } // using
            } // if
            // Text

            bool hasActiveBegin = DateTimeHelper.IsDateValid(article.ActiveBegin);
            bool hasActiveEnd = DateTimeHelper.IsDateValid(article.ActiveEnd);

            // Four cases: neither date valid gives no time text, only the end date gives a "valid
            // until" text, only the begin date a "valid from" text, and both a "valid from ... to
            // ..." text; dates use the current culture's short date format.
            string timeText;
            if (!hasActiveBegin)
            {
                timeText = hasActiveEnd
                               ? string.Format(
                                   Resources.ValidUntil0,
                                   article.ActiveEnd.ToShortDateString())
                               : null;
            }
            else
            {
                timeText = hasActiveEnd
                               ? string.Format(
                                   Resources.ValidFrom0To1,
                                   article.ActiveBegin.ToShortDateString(),
                                   article.ActiveEnd.ToShortDateString())
                               : string.Format(
                                   Resources.ValidFrom0,
                                   article.ActiveBegin.ToShortDateString());
            } // if

            // ContentRectangle starts right of the icon column; textRect is moved down and shrunk
            // as each text block is drawn.
            Rectangle textRect = cvalues.ContentRectangle;
            TextFormatFlags formatFlags = TextFormatFlags.EndEllipsis
                                          | TextFormatFlags.NoPrefix
                                          | TextFormatFlags.SingleLine;
            // When there is no headline, its line height is given to the excerpt and its gap is
            // skipped after the excerpt.
            int missingHeadlineDistance;
            int missingHeadlineHeight;
            // A headline consisting only of whitespace counts as missing.
            if (!string.IsNullOrEmpty(article.Name?.Trim()))
            {
                // Headline
                TextRenderer.DrawText(
                    g,
                    article.Name,
                    BoldFont,
                    new Rectangle(textRect.X, textRect.Y, textRect.Width, textRect.Height),
                    cvalues.TextColor,
                    cvalues.BackgroundColor,
                    formatFlags);
                textRect.Y += LineHeight + _headlineTextDistance;
                textRect.Height -= (LineHeight + _headlineTextDistance);
                missingHeadlineDistance = 0;
                missingHeadlineHeight = 0;
            }
            else
            {
                missingHeadlineDistance = _headlineTextDistance;
                missingHeadlineHeight = LineHeight;
            } // if
            // Text
            formatFlags = TextFormatFlags.EndEllipsis
                          | TextFormatFlags.NoPrefix
                          | TextFormatFlags.WordBreak;
            // A time line takes one line away from the excerpt: with LineHeight 16, dates and a
            // headline the excerpt gets 64 - 16 + 0 = 48 pixels (three lines); with dates but no
            // headline it gets 64 - 16 + 16 = 64.
            int timeTextHeight = string.IsNullOrEmpty(timeText) ? 0 : LineHeight;
            int excerptHeight = _contentTextHeight - timeTextHeight + missingHeadlineHeight;
            Rectangle excerptRect = textRect;
            excerptRect.Height = excerptHeight;
            TextRenderer.DrawText(
                g,
                article.Excerpt,
                RegularFont,
                excerptRect,
                cvalues.TextColor,
                cvalues.BackgroundColor,
                formatFlags);
            textRect.Y += excerptHeight + _headlineTextDistance;
            textRect.Height -= (excerptHeight + _headlineTextDistance);
            // Adding the unused headline gap here keeps the info text at the same vertical offset
            // whether or not a headline was drawn.
            textRect.Y += missingHeadlineDistance;
            textRect.Height -= missingHeadlineDistance;

            // Valid from/until and info text

            string infoText = InfoTextHelper.MakeInfoText(article);
            if (!string.IsNullOrEmpty(timeText))
            {
                // The dates come first on their own line; this draw call has no SingleLine flag,
                // so both lines can appear in the remaining height.
                infoText = timeText + Environment.NewLine + infoText;
            } // if

            TextRenderer.DrawText(
                g,
                infoText,
                ItalicFont,
                new Rectangle(textRect.X, textRect.Y, textRect.Width, textRect.Height),
                cvalues.SecondaryTextColor,
                cvalues.BackgroundColor,
                TextFormatFlags.EndEllipsis
                | TextFormatFlags.NoPrefix);

            // Returns true after the whole cell has been painted here.
            return true;
        } // Draw
        //---------------------------------------------------------------------------
        private CalculatedArticleDrawingValuesSimple calculateDrawingValues(WebArticle article,
                                                                           Rectangle boundsRectangle,
                                                                           AreaSingleListItem item)
        {
            // The base method fills defaults first; the article-specific logic below then
            // overrides the text colors.
            CalculatedArticleDrawingValuesSimple result = new CalculatedArticleDrawingValuesSimple();
            // Alternating rows are turned off, so every article row gets the odd background unless
            // it is focused and selected.
            CalculateDrawingValuesCore(result, item, false);

            if (item != null)
            {
                // When no style is found, imageBytes stays null, so the row gets no article icon
                // and no icon column.
                WebArticleStyle imageWebArticleStyle = article.WebProject
                                                              .StyleManager
                                                              .GetArticleStyleByNameCached(article.StyleName);


                // The style's own SVG is used, falling back to the default large article style
                // image; the result of ImageHolders.Add, called with the style name, is converted
                // to the SvgImage that Draw paints.
                byte[] imageBytes = imageWebArticleStyle == null
                                    ? null
                                    : Owner.CombinedAreaListsUserControl.ImageHolders.Add(
                                        imageWebArticleStyle.GetSvgImage() ??
                                        RuntimeBusinessLogicImageHelper.DefaultLargeArticleStyleBitmapImage,
                                        imageWebArticleStyle.Name);
                if (imageBytes != null)
                {
                    result.ArticleSvgImage = (DevExpress.Utils.Svg.SvgImage)imageBytes;
                }

                bool isActive = WebArticleManager.IsItemActive(article);
                MyDialogElementAppearanceInfos da = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
                // Inactive articles get a red headline and excerpt and a red icon tint; the
                // secondary color stays the disabled text color in both cases.
                if (isActive)
                {
                    result.TextColor = da.DialogElementTextColor;
                    result.SecondaryTextColor = da.DisabledTextColor;
                }
                else
                {
                    result.TextColor = Color.Red;
                    result.SecondaryTextColor = da.DisabledTextColor;
                    result.AltImageColor = Color.Red;
                } // if

                // For a focused selection the selected text color also replaces the secondary
                // color, while inactive articles keep their red text and icon.
                if (result.IsFocused
                    && result.IsSelected)
                {
                    if (isActive)
                    {
                        result.TextColor = da.SelectedItemTextColor;
                        result.SecondaryTextColor = da.SelectedItemTextColor;
                    }
                    else
                    {
                        result.TextColor = Color.Red;
                        result.SecondaryTextColor = da.SelectedItemTextColor;
                        result.AltImageColor = Color.Red;
                    } // if
                }
                // Width of the icon column: 24 with an icon, 0 without, so text starts at the left
                // margin when the style has no icon.
                int distance = result.ArticleSvgImage == null
                                   ? 0
                                   : ArticleImageMaxSize.Width;

                // Rss
                if (Owner.IsRssEnabled)
                {
                    // AllExcept marks articles whose RssFlag is not set, OnlySelection marks those
                    // whose flag is set, and any other option sets no RSS icon; Draw additionally
                    // checks AllowRssFeedFromArticles and the page's rss_allow attribute.
                    switch (article.WebProject.SettingsGeneral.RssGenerationOption)
                    {
                        case ProjectRssGenerationOption.AllExcept:
                        {
                            if (!article.RssFlag)
                            {
                                result.RssSvgImage = (DevExpress.Utils.Svg.SvgImage)SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.
                                    CoreAreaListResourcesHolder.RssOn;
                            } // if

                            break;
                        }
                        case ProjectRssGenerationOption.OnlySelection:
                        {
                            if (article.RssFlag)
                            {
                                result.RssSvgImage = (DevExpress.Utils.Svg.SvgImage)SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.
                                    CoreAreaListResourcesHolder.RssOn;
                            } // if

                            break;
                        }
                    } // switch
                } // if

                // IsSymlink and IsTarget are checked independently; if both hold, Draw shows only
                // the symlink marker.
                if (article.IsSymlink)
                {
                    result.SymlinkSvgImage = (DevExpress.Utils.Svg.SvgImage)SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.
                        CoreAreaListResourcesHolder.Inherited;
                } // if

                if (article.IsTarget)
                {
                    result.SymlinkTargetSvgImage = (DevExpress.Utils.Svg.SvgImage)SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.
                        CoreAreaListResourcesHolder.InheritedTarget;
                } // if

                // Example: bounds of 300x128 at (0,0) with an icon and Distance 8 give x 32, y 8,
                // width 268 and height 112, so the text area reaches the right edge of the cell.
                result.ContentRectangle = new Rectangle(
                    boundsRectangle.Left + distance + Distance,
                    boundsRectangle.Top + Distance,
                    boundsRectangle.Width - (distance + Distance),
                    boundsRectangle.Height - 2 * Distance);
            } // if

            return result;
        } // calculateDrawingValues
    } // ActualArticleCalculator
} // NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
