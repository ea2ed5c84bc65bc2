/*
 * Pastes containers from the clipboard into a page area of the current project. PasteContainer
 * runs inside an article-edit access check on the target page and returns false when the clipboard
 * holds no containers. A recycler entry is deserialized into one new container, inserted, and then
 * removed from the recycler. Containers from a project are either cloned (for a copy or a symlink)
 * or moved as they are. Only moves and recycler pastes clear the clipboard. Both paths translate
 * the add information, check that the articles may be pasted, call the base Insert, and then
 * delete empty containers, paragraphs and columns on the target page.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.Main.Main.ContentOperations.ArticleGroup.Add;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;


namespace NorvoFen.Main.Main.ContentOperations.Container.Paste
{
    internal sealed class ContainerPasteController : ContainerAddDiscreteBaseController
    {
        // ===================================================
        //  Fields
        // ===================================================

        private readonly IUpdateUI _owner;

        // ===================================================
        //  Constructors
        // ===================================================

        public ContainerPasteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The destination is read from MainHost on every access, so it follows the currently open
        /// project.
        /// </summary>
        private static WebProject destinationWebProject => MainHost.Instance.Project;

        // ================================================================
        //  PasteContainer
        // ================================================================

        public bool PasteContainer(ContainerAddInformation addInformation)
        {
            // The access-check object lives for the whole paste and is disposed when it ends.
            using (destinationWebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
            {
                var clipboardInfo = ProducerClipboard.GetContainersFromClipboard();

                if (clipboardInfo != null)
                {
                    // The IPC controller is disposed at the end of the block. Its WebProject is
                    // the source project, which can differ from the destination.
                    using (var clipboardIpcAgent = new ProducerClipboardIpcController(clipboardInfo))
                    {
                        var sourceWebProject = clipboardIpcAgent.WebProject;

                        if (clipboardInfo.IsFromRecycler)
                        {
                            // Recycler items are never pasted as symlinks, whatever the caller
                            // asked for.
                            addInformation.AsSymlink = false;

                            var deserializerFromRecycler = new RecyclerItemDeserializationController(destinationWebProject);
                            var deletedItem = new RecyclerController(destinationWebProject).GetDeletedItem(new ZetaLongPaths.ZlpDirectoryInfo(clipboardInfo.RecyclerFolderPath));
                            // The article models are peeked before anything is imported, so the
                            // paste check below runs first.
                            var articleModels = deserializerFromRecycler.PeekContainerArticleModels(deletedItem);

                            // Translation runs before the paste check and the import, which both
                            // read addInformation.Page and AreaName.
                            ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Container);

                            ArticlePasteController.CheckThrowCanPasteArticles(articleModels, addInformation.Page, addInformation.AreaName);

                            var containers = new WebContainer[]
                            {
                                deserializerFromRecycler.ImportContainer(deletedItem, addInformation.Page, addInformation.AreaName)
                            };

                            Insert(containers, addInformation);

                            // The clipboard is cleared and the recycler item is removed only after
                            // Insert returns. If Insert throws, both stay as they were.
                            System.Windows.Forms.Clipboard.Clear();

                            new RecyclerController(destinationWebProject).DeleteDeletedItem(deletedItem);

                            ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);

                            return true;
                        }
                        else
                        {
                            // The clipboard IDs are resolved in the source project, one container
                            // per ID, in clipboard order.
                            var containers = clipboardInfo.ElementIDs.Select(id => sourceWebProject.ContainerManager.GetContainerByID(id)).ToList();

                            ArticleGroupAddController.TranslateAddInformation(addInformation, ArticleGroupAddController.TranslateForType.Container);

                            ArticlePasteController.CheckThrowCanPasteArticles(containers, addInformation.Page, addInformation.AreaName);

                            if (clipboardIpcAgent.IsCopy(clipboardInfo) || addInformation.AsSymlink)
                            {
                                // Each source container is cloned onto the target page and stored,
                                // or linked when AsSymlink is set. The originals are untouched and
                                // the clipboard is kept, so the same content can be pasted again.
                                var copiedContainers = containers.Select(p => ContainerCloneController.CopyContainerToPage(p, addInformation.Page, StoreInformation.All, addInformation.AsSymlink)).ToList();

                                Insert(copiedContainers, addInformation);
                            }
                            else
                            {
                                // A move reuses the source containers themselves, so Insert
                                // reassigns their page and area. The clipboard is cleared
                                // afterwards so the move cannot be repeated.
                                Insert(containers, addInformation);

                                System.Windows.Forms.Clipboard.Clear();
                            }

                            // Cleanup covers only the target page, not the page the containers
                            // came from.
                            ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);

                            return true;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
