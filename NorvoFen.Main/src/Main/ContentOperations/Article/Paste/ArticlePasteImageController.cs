/*
 * Pastes a clipboard image as a new SingleImage article. makeValues saves the image to a file in a
 * fresh temporary directory, persists it as an image asset and returns the asset's object ID under
 * the key "image". PasteImageFromClipboard passes these values to
 * ArticleAddController.InsertNewArticle under an edit check on the target page. The temporary
 * directory is removed after the insert, and the asset is deleted again when no article was
 * created.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.Paste
{
    using System;
    using System.IO;
    using BaseImaging;
    using NorvoFen.Main.Assets.Images.Other;
    using RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using EltaTor.Tools.Imaging;
    using NorvoFen.CommonInterfaces;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.Main.App;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.Main.Html.Helper;
    using NorvoFen.Main.Main.ContentOperations.Article.Add;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using Base;
    using Clipboard;
    using ZetaLongPaths;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

    internal sealed class ArticlePasteImageController : ArticleAddDiscreteBaseController
    {
        private readonly IUpdateUI _owner;
        private static RuntimeBusinessLogic.Webbing.Projects.WebProject webProject =>
            AppHost.MainHost.Instance.Project;
        public static bool CanPasteImageFromClipboard
        {
            get
            {
                ProducerClipboard.CheckThrowThread();
                return System.Windows.Forms.Clipboard.ContainsImage();
            }
        }
        public ArticlePasteImageController(IUpdateUI owner)
        {
            _owner = owner;
        }
        /// <summary>
        /// Returns true only when InsertNewArticle returned a non-null set of articles to select.
        /// </summary>
        public bool PasteImageFromClipboard(ArticleAddInformation addInformation)
        {
            using (webProject.AccessControlCentral.Check(
                       RuntimeBusinessLogic.Webbing.AccessControl.PageAccessOperation.
                           EditArticle, addInformation.Page))
            {
                WebArticleStyle articleStyle =
                    webProject.StyleManager.GetArticleStyleByName(
                        "SingleImage");

                StringObjectDictionary values =
                    makeValues(out HtmlEditControlNotifySinkPersistTemporaryFileArgs info);
                ArticleAddController articleAddController =
                    new ArticleAddController(_owner);
                System.Collections.Generic.IEnumerable<WebArticle> toBeSelectedArticles;
                // The finally block removes the temporary directory whether the insert returns or
                // throws; the asset itself stays when an article was created.
                try
                {
                    toBeSelectedArticles =
                        articleAddController.InsertNewArticle(addInformation, articleStyle,
                            values);
                }
                finally
                {
                    ZlpSafeFileOperations.SafeDeleteDirectory(
                        info.TemporaryFilePath.Directory);
                }

                // A null result means no article was created, so the asset persisted for it is
                // deleted rather than left without an article.
                if (toBeSelectedArticles == null)
                {
                    info.ImageAsset?.Delete();
                }

                return toBeSelectedArticles != null;
            }
        }

        private static StringObjectDictionary makeValues(
            out HtmlEditControlNotifySinkPersistTemporaryFileArgs info)
        {
            StringObjectDictionary returnValue = new StringObjectDictionary();

            using System.Drawing.Image imageToPaste = System.Windows.Forms.Clipboard.GetImage();

            // With no image on the clipboard, ZpMainException is thrown with a resource message
            // before any file or directory is created.
            if (imageToPaste == null)
            {
                throw new ZpMainException(
                    Resources.
                        ExtendedWebBrowserEditorControl_ExecutePaste_NoImageOnClipboard);
            }

            // The name joins a fixed text, the current date in short format (path separators
            // replaced by '-') and the extension suggested for the image with its dots trimmed.
            string suggestedFileName =
                $"Eingefügt am {DateTime.Now.ToString("d").Replace('/', '-').Replace('\\', '-')}.{ImageHelper.SuggestFileExtension(imageToPaste).Trim('.')}";

            // Each paste gets its own directory named with a new GUID, so deleting that directory
            // after the insert removes only this paste's file.
            ZlpFileInfo tempFile =
                new ZlpFileInfo(
                    ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(),
                        "ZP-Temp-" + Guid.NewGuid(),
                        suggestedFileName));

            info = new HtmlEditControlNotifySinkPersistTemporaryFileArgs
            {
                TemporaryFilePath = tempFile
            };
            // The directory has to exist before SaveImage writes into it.
            info.TemporaryFilePath.Directory.Create();

            new ZetaImagingLoaderSaver().SaveImage(info.TemporaryFilePath,
                imageToPaste);
            // info.ImageAsset is read right after Persist and again by the caller, so Persist has
            // to set it.
            ImageAssetPersister.Persist(info);

            returnValue["image"] = info.ImageAsset.ObjectID.IntelligentBuildObjectIDString(ObjectType.ImageAsset);
            return returnValue;
        }
    }
}
