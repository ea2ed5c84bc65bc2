/*
 * Builds grid row models from article list models and gives each one a lazy preview loader.
 * ToViewModel fills a new row. RefillViewModel reloads the article for the row's article and
 * category IDs and refills the same instance. Filling replaces ImageFetch, which drops the cached
 * preview and signals an Image change. The loader prefers the variant image over the main image
 * and returns a 64×64 preview through the caching context. When no image can be loaded, it returns
 * a shared placeholder that is scaled once.
 */
using System.Drawing;
using System.Drawing.Imaging;
using NorvoFen.BaseImaging;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.Shop.Articles;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Common;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Optimized;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
    public static class ShopArticleInListModelExtensions
    {
        /// <summary>
        /// Scaled placeholder shared by every row, created on first use by getNoImageImage.
        /// </summary>
        private static Image _noImageImage;
        /// <summary>
        /// Bounding box that previews are scaled and cropped into.
        /// </summary>
        private static readonly Size PreviewSize = new Size(64, 64);

        public static ShopArticleForCategoryViewModel ToViewModel(this ShopArticleInListModel model, IGenericImageCachingContext imageCachingContext, ShopContext context)
        {
            ShopArticleForCategoryViewModel viewModel = new ShopArticleForCategoryViewModel();
            fillViewModel(model, viewModel, imageCachingContext, context);
            return viewModel;
        }

        public static void RefillViewModel(this ShopArticleForCategoryViewModel viewModel, IGenericImageCachingContext imageCachingContext, ShopContext context)
        {
            ShopArticleInListController controller = new ShopArticleInListController(context);
            // The row keeps its identity, so a grid bound to it shows the refreshed values without
            // the row being rebuilt.
            ShopArticleInListModel model = controller.GetArticleInCategory(viewModel.ArticleId, viewModel.CategoryId);
            fillViewModel(model, viewModel, imageCachingContext, context);
        }

        private static void fillViewModel(ShopArticleInListModel model, ShopArticleForCategoryViewModel viewModel, IGenericImageCachingContext imageCachingContext, ShopContext context)
        {
            viewModel.ArticleId = model.Id;
            viewModel.CategoryId = model.CategoryId;
            viewModel.ArticlesCategoriesId = model.ArticlesCategoriesId;
            viewModel.OrderPositionFromDb = model.OrderPosition;

            viewModel.Name = model.Name;
            viewModel.Number = model.Number;
            viewModel.Price = ShopHelper.FormatCurrency(model.Price) + " " + model.CurrencyCode;
            // Joins name, number and description with spaces, so one text search covers all three
            // fields.
            viewModel.FilterSearchString = model.Name + " " + model.Number + " " + model.Description;
            viewModel.IsActive = model.IsActive ? "✓" : "—";
            // IsActive holds the display symbol, and IsActiveBool keeps the flag for logic.
            viewModel.IsActiveBool = model.IsActive;

            // Vorschaubild nur anlegen beim Zugriff. Mit Caching.
            viewModel.ImageFetch = () =>
            {
                string oid = model.VariantImageOid;
                if (string.IsNullOrEmpty(oid))
                    oid = model.ImageOid;

                // Kein Bild vorhanden => NoImage anzeigen (statt null oder leerem Thumbnail)
                if (string.IsNullOrEmpty(oid))
                {
                    return getNoImageImage(context);
                }

                // A missing asset or unreadable file leaves image null, which leads to the
                // placeholder.
                WebImageAsset imageAsset = context.Project.AssetManager.GetImageAssetByObjectIDLazy(oid);
                Image image = imageAsset?.GetImage(ImageFileVersion.FileVersion2);
                if (image == null)
                {
                    // Asset auf Blob-Backend: lokale Datei existiert nicht. Fail-safe.
                    return getNoImageImage(context);
                }

                // The key uses only the project and article IDs, so the same article in several
                // categories shares one cache entry.
                string cacheKey = MemCacheHelper.MakeKey(context.Project.UniqueID, model.Id);
                Image scaledFromCache = imageCachingContext.GetScaledImageFromCache(cacheKey, imageAsset.GetFilePath(ImageFileVersion.FileVersion2), 
                    imageAsset.WebProject.SettingsImages.LoadImagesWithColorProfile); 
                // The full-size image is loaded before the cache is checked, so on a cache hit it
                // is disposed here.
                if (scaledFromCache != null)
                {
                    image.SafeDispose();
                    return scaledFromCache;
                }

                // On a cache miss, the scaled image is stored in the cache and that same instance
                // is returned. Only the full-size source is disposed.
                Image resizedImage = ProducerImageScaler.ScaleAndCropImageBoundingBox(image, PreviewSize.Width, PreviewSize.Height, 
                    false, imageAsset.WebProject.SettingsImages.LoadImagesWithColorProfile, null);
                imageCachingContext.PutScaledImageToCache(cacheKey, resizedImage);
                image.SafeDispose();

                return resizedImage;
            };
        }

        /// <summary>
        /// Gibt das NoImage-Image zurück.
        /// </summary>
        private static Image getNoImageImage(ShopContext context)
        {
            // The first call scales the context's no-image picture using the main project's
            // color-profile setting. Later calls return that result whatever context they pass.
            Image scaledNoImageImage = _noImageImage;
            if (scaledNoImageImage == null)
            {
                scaledNoImageImage = ProducerImageScaler.ScaleAndCropImageBoundingBox(context.ShopImageNone, PreviewSize.Width, PreviewSize.Height,
                    false, AppHost.MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile, null);
                _noImageImage = scaledNoImageImage;
            }
            return scaledNoImageImage;
        }
    }
}
