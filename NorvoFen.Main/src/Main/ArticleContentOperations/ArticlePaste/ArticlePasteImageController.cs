/*
 * Turns the image on the clipboard into a new single-image article. PasteImageFromClipboard holds
 * an edit-article access check for the target page for the whole operation. Inside it, makeValues
 * writes the image into a fresh temporary folder and persists it as an image asset. The asset's
 * object ID is then passed under the "image" key to ArticleAddController.InsertNewArticle with the
 * "SingleImage" article style. The temporary folder is deleted once the insert has been attempted.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ArticlePaste
{
    using System;
    using System.Windows.Forms;
    using global::NorvoFen.CommonInterfaces;
    using global::NorvoFen.Main.AppHost;
    using global::NorvoFen.Main.Assets.Images.Other;
    using global::NorvoFen.Main.Html.Common;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using global::NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;
    using global::NorvoFen.Main.Main.ArticleContentOperations.Base;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using global::SolsaRel.General.UIUpdating;
    using global::ZetaLongPaths;
    using global::EltaTor.Tools;

    internal sealed class ArticlePasteImageController : ArticleAddDiscreteBaseController
    {
        #region Felder
        private readonly IUpdateUI _owner;
        #endregion

        #region Konstruktoren
        public ArticlePasteImageController(IUpdateUI owner)
        {
            _owner = owner;
        }
        #endregion

        #region Properties
        private static WebProject webProject
        {
            get { return MainHost.Instance.WebProject; }
        }

        public static bool CanPasteImageFromClipboard
        {
            get { return Clipboard.ContainsImage(); }
        }
        #endregion

        #region Methoden
        public bool PasteImageFromClipboard(ArticleAddInformation addInformation)
        {
            // The disposable returned by the check spans asset creation, the insert and the
            // cleanup.
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
            {
                var style = webProject.StyleManager.GetArticleStyleByName("SingleImage");
                HtmlEditControlNotifySinkPersistTemporaryFileArgs info;
                // Fills info with the temporary file and the persisted asset, and throws if the
                // clipboard holds no image.
                var list = makeValues(out info);

                var ctr = new ArticleAddController(_owner);
                try
                {
                    var articles = ctr.InsertNewArticle(addInformation, style, list);

                    // A null result means no article was made, so the asset persisted by
                    // makeValues is deleted and no stray image stays behind.
                    if (articles == null)
                    {
                        var ima = info.ImageAsset;
                        ima?.Delete();

                    }
                    return articles != null;
                }
                finally
                {
                    // Deletes the whole GUID folder, not only the file, because makeValues created
                    // that folder for this paste alone.
                    ZlpSafeFileOperations.SafeDeleteDirectory(info.TemporaryFilePath.Directory);
                }
            }
        }

        private static StringObjectDictionary makeValues(out HtmlEditControlNotifySinkPersistTemporaryFileArgs info)
        {
            var result = new StringObjectDictionary();

            using (var image = Clipboard.GetImage())
            {
                if (image == null)
                {
                    throw new System.Exception(global::NorvoFen.Main.Properties.Resources.ExtendedWebBrowserEditorControl_ExecutePaste_NoImageOnClipboard);
                }

                // The short date has '/' and '\' turned into '.', so the date cannot add path
                // levels. The extension's dots are trimmed so the format does not produce two of
                // them.
                var fileName = string.Format("Eingefügt am {0}.{1}", DateTime.Now.ToString("d").Replace('/', '.').Replace('\\', '.'), image.SuggestFileExtension().Trim(new[]{'.'}));

                var tempArg = new HtmlEditControlNotifySinkPersistTemporaryFileArgs();
                // A new GUID folder per paste keeps two pastes with the same day's file name
                // apart.
                tempArg.TemporaryFilePath = new ZlpFileInfo(ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), "ZP-Temp-" + Guid.NewGuid(), fileName));
                info = tempArg;
                info.TemporaryFilePath.Directory.Create();
                image.SaveImage(info.TemporaryFilePath);
            }

            // Persist sets info.ImageAsset, which the next line reads.
            ImageAssetPersister.Persist(info);

            result["image"] = info.ImageAsset.ObjectID.IntelligentBuildObjectIDString(ObjectType.Image);

            return result;
        }
        #endregion
    }
}
