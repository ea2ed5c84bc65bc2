/*
 * Fills a shop from the BoilerPlate/NewShop folder under the shop files folder. It copies a
 * template shop.db over the local shop database, activates the shop, imports image assets, file
 * assets and pages from content.xml, activates again, and stores the given e-mail address in the
 * shop settings. Each step that needs a source file is skipped if that file is absent, so a
 * missing shop.db keeps the current database and a missing content.xml imports nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MoreLinq;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ConverterToolbox.BL;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Rendering;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Shop.Filling;

public static class ShopFillingController
{
    public static ShopFillingResult Fill(ShopFillingInformation information)
    {
        ShopFillingResult result = new ShopFillingResult();

        doCopyShopDB(information);
        // The first activation runs on the copied database. The second one below runs after the
        // import, so whatever the import added gets another pass of article activation and cache
        // invalidation.
        new ShopSimpleActivatorOrDeactivator(information.Context).ActivateOrDeactivate(true);

        ZlpFileInfo fileInfo = getSourceBaseFolderPath(information).CombineFile("content.xml");
        if (fileInfo.Exists)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileInfo.FullName);
            ArticleGroupContainerEnsurer.EnsureContainer(doc);
            doImportAssets(information, doc);
            doImportPages(information, doc);
        }

        new ShopSimpleActivatorOrDeactivator(information.Context).ActivateOrDeactivate(true);

        // Only the e-mail address is changed on the loaded settings, and storing them runs through
        // ShopStoreHelper.ProtectStore.
        ShopEnrichedSettingsModel settings = new ShopSettingsController(information.Context).GetSettings();
        settings.CoreModel.EMailAddress = information.EMail;
        ShopStoreHelper.ProtectStore(() =>
        {
            new ShopSettingsController(information.Context).Store(settings.CoreModel);
        });
        return result;
    }

    private static void doImportAssets(ShopFillingInformation information, XmlDocument doc)
    {
        // The path is relative to the document, so it matches only a root element named
        // articleGroup; otherwise the null-conditional chain yields null and no image assets are
        // loaded.
        var imageAssets = doc.SelectSingleNode("articleGroup")
            ?.SelectNodes("imageAssets/image")
            ?.Cast<XmlNode>()
            .Select(n => ImageAssetLoader.LoadImageAsset(n,
                new ImageAssetLoaderInformation
                {
                    MediaFolderPath = getSourceBaseFolderPath(information).CombineDirectory("media")
                }))
            ?.ToArray();
        var fileAssets = doc.SelectSingleNode("articleGroup")
            ?.SelectNodes("fileAssets/file")
            ?.Cast<XmlNode>()
            .Select(n => FileAssetLoader.LoadFileAsset(n,
                new FileAssetLoaderInformation
                {
                    MediaFolderPath = getSourceBaseFolderPath(information).CombineDirectory("media")
                }))
            ?.ToArray();

        // Image assets are stored before file assets, each one converted against the project; an
        // articleGroup without matching nodes gives an empty array and stores nothing.
        if (imageAssets != null)
            imageAssets.ForEach(m => m.ToImageAsset(context: information.Context.Project).Store());

        if (fileAssets == null) return;
        fileAssets.ForEach(m => m.ToFileAsset(context: information.Context.Project).Store());
    }

    private static void doImportPages(ShopFillingInformation information, XmlDocument doc)
    {
        XmlNode articleGroup = doc.SelectSingleNode("articleGroup");
        // articleGroup is null here when the root element has another name, and it is passed on as
        // it is.
        BranchContentImportController.ImportPagesOnly(information.Context.Project, articleGroup, true);
    }

    private static ZlpDirectoryInfo getSourceBaseFolderPath(ShopFillingInformation information)
    {
        return information.Context.Project.Context.GlobalFolderEnvironment.FolderStorageManager.ShopFilesFolder.
                CombineDirectory("BoilerPlate", "NewShop");
    }

    private static void doCopyShopDB(ShopFillingInformation information)
    {
        // Benutzerdefinierte DB kopieren oder das Bootstrapper-Zeug.
        ZlpDirectoryInfo baseFolderPath = getSourceBaseFolderPath(information);
        ZlpFileInfo sourceDbFilePath = baseFolderPath.CombineFile("shop.db");
        if (sourceDbFilePath.Exists)
        {
            // Pooled shop connections are closed before the database file is backed up and
            // overwritten, since the copy replaces the file they would be using.
            ShopConnectionPoolGuard.CloseAll();
            ZlpFileInfo destDbFilePath = new ShopLocalStorageController(information.Context).GetDbFilePath();
            if (destDbFilePath.SafeExists())
            {
                ZlpFileInfo destBackupDbFilePath = new ZlpFileInfo(destDbFilePath.FullName);
                // For example, a database file x.db is backed up as x.<ticks>.backup.db beside it,
                // so earlier backups are not overwritten.
                destBackupDbFilePath = destBackupDbFilePath.ChangeExtension(string.Format(@".{0}.backup.db", DateTime.Now.Ticks));
                LogCentral.Current.Info(string.Format("Sichere vorhandene Shop-DB von „{0}“ nach „{1}“.", destDbFilePath, destBackupDbFilePath));
                destDbFilePath.CopyTo(destBackupDbFilePath, true);
            }
            LogCentral.Current.Info(string.Format("Kopiere Shop-DB von „{0}“ nach „{1}“.", sourceDbFilePath, destDbFilePath));
            sourceDbFilePath.CopyTo(destDbFilePath, true);
        }
    }
}
