/*
 * Defines the data kept for each page-header selection item (a title with alignment, level and
 * color, a description, and an optional image with a click link) and the helpers that give each
 * item its thumbnail. AssignNewImage stores the image asset and its object ID, releases the old
 * thumbnail, and builds a new one from the asset's square 512 version, scaled to the selection
 * control's content image size. ItemsSelectControl adds no members of its own to its base control.
 */
using System.Drawing;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader.SelectionNew {

internal static class HeaderImageThumbnailScaleHelper {
    public static Image ScaleImage(Image image) {
        var size = CombinedTopSelectionSelectionControl.GetContentImageDimensions();
        Image dstImage = ProducerImageScaler.ScaleAndCropImageBoundingBox(image, size.Width, size.Height, true);
        return dstImage;
    }
}

public class HeaderItemInfo:BaseHeaderItemInfo {
    public string TitleAlign { get; set; }
    public string TitleLevel { get; set; }
    public string TitleColor { get; set; }

    public string Description { get; set; }

    public string ImageOid { get; set; }
    public string ImageClickUrl { get; set; }
    public string ImageClickTarget { get; set; }
    public bool ImageClickNoFollow { get; set; }
    
    public NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.WebImageAsset ImageAsset { get; set; }

    public string TitleOrDescription {
        get {
            // An empty or null Title falls back to the description converted from HTML to plain
            // text.
            if (!string.IsNullOrEmpty(Title))
                return Title;
            return ProducerHtmlHelper.ConvertHtmlToPlainText(this.Description);
        }
    }
};

internal static class HeaderItemInfoExtensions
{
    public static void AssignNewImage(this HeaderItemInfo info, WebImageAsset imageAsset)
    {
        if (info == null) return;
        info.ImageAsset = imageAsset;
        info.ImageOid = imageAsset?.ObjectID;
        // The old thumbnail is released before it is replaced. A null asset leaves the item with
        // no thumbnail and a null ImageOid.
        info.ThumbnailImage.SafeDispose();
        info.ThumbnailImage = null;
        if (imageAsset != null)
        {
            Image image = imageAsset.GetImage(ImageFileVersion1.Square512);
            Image thumbnail = HeaderImageThumbnailScaleHelper.ScaleImage(image);
            info.ThumbnailImage = thumbnail;
            // Only the scaled thumbnail stays on the item, so the fetched source image is released
            // here.
            image.SafeDispose();
        }
    }
}

public class ItemsSelectControl:CombinedTopSelectionSelectionControl {
}

}
