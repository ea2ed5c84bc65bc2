/*
 * Pastes paragraph columns from the producer clipboard into the page described by a
 * ParagraphColumnAddInformation, all inside an edit access check on that page. Clipboard data from
 * the recycler imports one column and then removes the recycler item. Other data comes from a
 * source project reached through the clipboard IPC controller, and its columns are either copied
 * to the page or moved. Every successful path inserts through the base class Insert and ends by
 * deleting empty containers, paragraphs and columns on the destination page; when there is no
 * clipboard data, it returns false.
 */
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleGroup.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Paste;
using NorvoFen.RuntimeBusinessLogic.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste
{
    internal sealed class ParagraphColumnPasteController : ParagraphColumnAddDiscreteBaseController
    {
        private readonly IUpdateUI _owner;

        public ParagraphColumnPasteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Read from the main host on each use, so it follows whichever project is currently open.
        /// </summary>
        private static WebProject destinationWebProject => MainHost.Instance.WebProject;

        public bool PasteParagraphColumn(ParagraphColumnAddInformation addInformation)
        {
            // The scope stays open for the whole paste; the check uses addInformation.Page as it
            // stands before TranslateAddInformation runs.
            using (destinationWebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
            {
                var clipData = ProducerClipboard.GetParagraphColumnsFromClipboard();
                if (clipData != null)
                {
                    using (var clipboardIPCController = new ProducerClipboardIpcController(clipData))
                    {
                        var sourceWebProject = clipboardIPCController.WebProject;
                        if (clipData.IsFromRecycler)
                        {
                            var t = new RecyclerItemDeserializationController(destinationWebProject);
                            var deletedItem =
                                new RecyclerController(destinationWebProject).GetDeletedItem(
                                    new ZlpDirectoryInfo(clipData.RecyclerFolderPath));
                            // Article models are peeked from the deleted item without importing
                            // it, so CheckThrowCanPasteArticles can refuse the paste before
                            // anything is written.
                            var remotedArticles = t.PeekColumnArticleModels(deletedItem);
                            // Runs before the check and the import, which both read
                            // addInformation.Page and AreaName.
                            ArticleGroupAddController.TranslateAddInformation(addInformation);
                            ArticlePasteController.CheckThrowCanPasteArticles(remotedArticles, addInformation.Page,
                                addInformation.AreaName);
                            var insertedParagraphColumns = new[]
                            {
                                t.ImportColumn(deletedItem, addInformation.Page, addInformation.AreaName, null)
                            };
                            Insert(insertedParagraphColumns, addInformation);
                            // After a recycler paste the clipboard is cleared and the recycler
                            // item deleted, so the same item cannot be pasted twice.
                            System.Windows.Forms.Clipboard.Clear();

                            new RecyclerController(destinationWebProject).DeleteDeletedItem(deletedItem);
                            ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);
                            return true;
                        }
                        var insertedParagraphColumnsX = clipData.ElementIDs
                            .Select(id => sourceWebProject.ParagraphColumnManager.GetParagraphColumnByID(id)).ToList();
                        ArticleGroupAddController.TranslateAddInformation(addInformation);
                        ArticlePasteController.CheckThrowCanPasteArticles(insertedParagraphColumnsX, addInformation.Page, addInformation.AreaName);
                        // A copy inserts duplicates made on the target page and leaves the
                        // clipboard as it is, so it can be pasted again; a cut inserts the
                        // original columns.
                        if (clipboardIPCController.IsCopy(clipData))
                        {
                            var copiedParagraphColumns =
                                insertedParagraphColumnsX.Select(p => p.CopyParagraphColumnToPage(addInformation.Page)).ToList();
                            Insert(copiedParagraphColumns, addInformation);
                        }
                        else
                        {
                            // The source page is read before Insert moves the columns, and is then
                            // cleaned of containers and paragraphs left empty; the clipboard is
                            // cleared so the cut is pasted only once.
                            var srcPage = insertedParagraphColumnsX.FirstOrDefault()?.Page;
                            Insert(insertedParagraphColumnsX, addInformation);
                            ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(srcPage);
                            System.Windows.Forms.Clipboard.Clear();
                        }
                        ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
