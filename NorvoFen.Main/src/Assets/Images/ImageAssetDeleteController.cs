/*
 * Deletes a set of image assets after an access check and, when any remain, a confirmation dialog,
 * and reports how many were protected and how many were deleted. Assets flagged IsNotDeletable are
 * filtered out first. The rest pass through an access-check pass and then the
 * DeleteUsedElementForm dialog, which can confirm the delete, jump to a referring article, or
 * cancel. Each pass runs in a BackgroundWorkerLongProgressGui, and the following code relies on
 * its worker having finished. The counts are written through local helpers because out parameters
 * cannot be captured by lambdas.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Assets.Images
{
    public static class ImageAssetDeleteController
    {

        /// <summary>
        /// Success also covers the case where nothing was left to delete; Goto means the user chose
        /// to navigate to a referring article instead.
        /// </summary>
        public enum DeleteResult { Success, Canceled, Goto }

        public static DeleteResult Delete(Control owner, WebImageAssetCollection imageAssetsToDelete, DeleteIgnoreInformation ignoreInformation,
            out int protectedCount, out int deletedCount)
        {
            // Stays Canceled unless the dialog returns OK or Retry, so closing the dialog any
            // other way reports Canceled.
            var deleteResult = DeleteResult.Canceled;
            protectedCount = 0;
            deletedCount = 0;

            var originalCount = imageAssetsToDelete.Count;
            // Example: 7 assets with 2 flagged IsNotDeletable leave 5, so protectedCount becomes
            // 2.
            imageAssetsToDelete = new WebImageAssetCollection(imageAssetsToDelete.Where(i => i.IsNotDeletable == false).ToList());
            protectedCount = originalCount - imageAssetsToDelete.Count;
            // An empty input, or one where every asset is protected, returns Success with no
            // dialog and no progress window.
            if (imageAssetsToDelete.Count <= 0)
            {
                deletedCount = 0;
                return DeleteResult.Success;
            }

            // C# forbids using out parameters inside a lambda, so the workers update these locals,
            // which are copied back afterwards.
            WebImageAssetCollection convertedImageAssets = null; var protectedCountHelper = protectedCount;
            var parameters = new BackgroundWorkerLongProgressGuiParameters();
            parameters.OwnerForm = owner;
            // Only 5 or more assets run asynchronously with a progress window; smaller sets run
            // without it.
            parameters.CallAsynchronWithGui = (imageAssetsToDelete.Count >= 5);
            parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
            parameters.CancellationMode = ProgressCancellationMode.NoCancel;
            parameters.Worker = (a, b) =>
            {
                // The worker may run on another thread, so the application culture is applied
                // there before any work.
                MainHost.Instance.ApplyCulture();

                var doesCheck = false;
                foreach (var imageAsset in imageAssetsToDelete)
                {
                    if (imageAsset.IsNotDeletable == true)
                    {
                        protectedCountHelper++;
                        continue;
                    }
                    doesCheck = true;
                }
                if (doesCheck == true)
                {
                    // Each asset is added only after its Delete check inside the using block, so
                    // the dialog receives only assets that passed the check.
                    convertedImageAssets = new WebImageAssetCollection();
                    foreach (var imageAsset in imageAssetsToDelete)
                    {
                        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Delete, imageAsset))
                        {
                            convertedImageAssets.Add(imageAsset);
                        }
                    }
                }
            };
            // The block is empty because constructing the progress object drives the worker; the
            // code below reads convertedImageAssets and the helper counters.
            using (new BackgroundWorkerLongProgressGui(parameters))
            {
            }
            protectedCount = protectedCountHelper; var deletedCountHelper = deletedCount;
            if (convertedImageAssets != null && convertedImageAssets.Count > 0)
            {
                using (var fd = new DeleteUsedElementForm())
                {
                    // The ignore information is passed so the dialog can leave those referers out
                    // when it lists where the images are used.
                    fd.SetIgnoreReferers(ignoreInformation);
                    fd.SetElement(convertedImageAssets);
                    var dr = fd.ShowDialog(owner);
                    switch (dr)
                    {
                        case DialogResult.OK:
                            {
                                var deleteParameters = new BackgroundWorkerLongProgressGuiParameters();
                                deleteParameters.OwnerForm = owner;
                                deleteParameters.CallAsynchronWithGui = (imageAssetsToDelete.Count >= 5);
                                deleteParameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                                deleteParameters.CancellationMode = ProgressCancellationMode.NoCancel;
                                // Before each Delete call, RecyclerItemDeletionNotifier is told
                                // the asset is about to be deleted, and the counter counts each
                                // delete.
                                deleteParameters.Worker = (a, b) =>
                                {
                                    MainHost.Instance.ApplyCulture();

                                    foreach (var ia in imageAssetsToDelete)
                                    {
                                        new RecyclerItemDeletionNotifier(ia.WebProject).NotifyAboutToDelete(ia, true);
                                        ia.Delete();
                                        deletedCountHelper++;
                                    }
                                };
                                using (new BackgroundWorkerLongProgressGui(deleteParameters))
                                {
                                }
                                deleteResult = DeleteResult.Success;
                            }
                            break;
                        case DialogResult.Retry:
                            {
                                // Before navigating, the form that hosts the owner control is
                                // closed with Cancel so it does not stay open over the target
                                // article.
                                var f = owner.FindForm();
                                if (f != null)
                                {
                                    f.DialogResult = DialogResult.Cancel;
                                    f.Close();
                                }
                                // The dialog's PageID and ArticleID select the article node in the
                                // left tree.
                                NorvoFen.Main.Main.LeftPageSection.TreeGotoController.Goto(new SelectInfo() { PageID = fd.PageID, ID = fd.ArticleID, Type = AreaNodeType.Article });
                                deleteResult = DeleteResult.Goto;
                            }
                            break;
                    }
                }
            }
            deletedCount = deletedCountHelper;
            // Only when something was deleted is the preview told to refresh its palettes; a main
            // form of another type or a missing tab or preview control skips this silently.
            if (deletedCount > 0)
            {
                var mf = MainHost.Instance.ApplicationContext.MainForm as NorvoFen.Main.Main.MainWindow.Core.MainForm;
                if (mf != null)
                {
                    mf.AreaTabControl?.PreviewControl?.NotifyRefreshPalettes("ImagesDeleted");
                }
            }
            return deleteResult;
        }
    }
}
