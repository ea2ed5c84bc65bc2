/*
 * Turns a temporary file from the HTML editor into a new stored image asset in the project's
 * auto-imported image category. It then writes the asset and its working copy path back into the
 * event arguments.
 */
using System;
using System.Linq;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Html.Helper;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Assets.Images.Other
{
    public static class ImageAssetPersister
    {

        public static void Persist(HtmlEditControlNotifySinkPersistTemporaryFileArgs args)
        {
            var project = MainHost.Instance.Project;
            // The file is copied into the new asset before any properties are set.
            var asset = new WebImageAsset(project);
            WebImageAssetImportController.Copy(asset, args.TemporaryFilePath);
            var category = project.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
            asset.CategoryID = category.ID;
            // A fresh GUID serves as both Name and ObjectID, so each persisted file gets a
            // distinct asset.
            asset.Name = Guid.NewGuid().ToString();
            asset.ObjectID = asset.Name;
            // The asset goes at the end of the category's order: with 3 assets already counted
            // there, it gets position 3.
            asset.OrderPosition = project.AssetManager.CountAssetsInCategory(category);

            asset.Compression = project.SettingsImages.DefaultCompression;
            asset.Store();

            // The caller receives the asset's working copy path, not the temporary path, and can
            // use it from now on.
            args.PersistentFilePath = new ZlpFileInfo(asset.GetFilePath(ImageFileVersion.WorkingCopy));
            args.ImageAsset = asset;
        }

    }
}
