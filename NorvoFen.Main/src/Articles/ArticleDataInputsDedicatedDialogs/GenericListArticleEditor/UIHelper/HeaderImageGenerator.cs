/*
 * Builds the small preview bitmap for one list entry. It looks up the header field named by the
 * article style's settings in the entry's local values, then draws one of three things: the
 * referenced image asset scaled to cover the whole bitmap, the field text centered and shortened,
 * or the entry's one-based number. Every case that cannot produce content sets one flag, so all
 * fallbacks share the single number-drawing path at the end. The caller receives a new Bitmap and
 * owns it.
 */
using System;
using System.Drawing;
using EltaTor.Tools;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.Skinning;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.SelectionNew;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.UIHelper
{
  static class HeaderImageGenerator
  {
    /// <summary>
    /// Limit handed to First when shortening the field text; EllipsisCharacter trimming still cuts
    /// text that does not fit the rectangle.
    /// </summary>
    private const int MaxCharsInTitle = 30;

    /// <summary>
    /// The size comes from GetContentImageDimensions, not from the article. In the fallback, index
    /// is shown one-based, so index 0 draws "1.".
    /// </summary>
    public static Image CreateImage(WebArticle article, int index, StringObjectDictionary localValues, bool force)
    {
      var controlsModel = ConfigurationSettingsController.Read(article.GetStyle());
      var headerElementContentFieldName = controlsModel.HeaderElementContentFieldName;

      var imageDimensions = CombinedTopSelectionSelectionControl.GetContentImageDimensions();
      Bitmap targetImage = new Bitmap(imageDimensions.Width, imageDimensions.Height);

      using (Graphics graphics = Graphics.FromImage(targetImage))
      {
        // Set by every branch that yields nothing to draw: no configured field, an empty value, a
        // missing image asset, or a non-image object reference.
        var drawDefaultText = false;

        if (string.IsNullOrEmpty(headerElementContentFieldName))
        {
          drawDefaultText = true;
        }
        else
        {
          // A null stored value becomes a null string through ?. and then takes the fallback.
          var value = localValues[headerElementContentFieldName]?.ToString();

          if (string.IsNullOrEmpty(value))
          {
            drawDefaultText = true;
          }
          else if (value.StartsWith("oid://image/"))
          {
            var imageAsset = MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(value);
            // An ID that no longer resolves to an asset draws the number instead of failing.
            if (imageAsset == null)
            {
              drawDefaultText = true;
            }
            else
            {
              // The original-size file is loaded and disposed right after drawing; only the target
              // bitmap outlives this block.
              using (Image sourceImage = ImageHelper.LoadImage(imageAsset.GetFilePath(ImageFileVersion1.Original)))
              {
                ImageDrawHelper.DrawImageProportionallyCoverAll(graphics, imageDimensions, sourceImage);
              }
            }
          }
          else if (value.StartsWith("oid://"))
          {
            // Object references other than images are not rendered.
            drawDefaultText = true;
          }
          else
          {
            // The background is cleared because a new Bitmap starts fully transparent.
            graphics.Clear(SkinHelper.DialogTextBoxBackgroundColor);
            var drawRect = new RectangleF(
              0,
              0,
              imageDimensions.Width,
              imageDimensions.Height);
            using (var stringFormat = new StringFormat
            {
              LineAlignment = StringAlignment.Center,
              Alignment = StringAlignment.Center,
              Trimming = StringTrimming.EllipsisCharacter
            })
            {
              // Surrounding whitespace is trimmed before shortening, so leading spaces do not use
              // up the character limit.
              graphics.DrawString(value.Trim().First(MaxCharsInTitle, true),
                SkinHelper.DialogNormalControlFont,
                SkinHelper.GetUntranslatedBrush(SkinHelper.DialogElementTextColor),
                drawRect,
                stringFormat);
            }
          }
        }

        // The large font is used here, so the number reads as a placeholder rather than as
        // content.
        if (drawDefaultText)
        {
          graphics.Clear(SkinHelper.DialogTextBoxBackgroundColor);
          var drawRect = new RectangleF(
            0,
            0,
            imageDimensions.Width,
            imageDimensions.Height);
          using (var stringFormat = new StringFormat
          {
            LineAlignment = StringAlignment.Center,
            Alignment = StringAlignment.Center
          })
          {
            graphics.DrawString(
              $"{index + 1}.",
              SkinHelper.DialogLargeControlFont,
              SkinHelper.GetUntranslatedBrush(SkinHelper.DialogElementTextColor),
              drawRect,
              stringFormat);
          }
        }
      }

      return targetImage;
    }
  }
}
