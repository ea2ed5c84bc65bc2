/*
 * Validates and performs pasting of clipboard articles into a page area. The
 * CheckThrowCanPasteArticles overloads flatten containers, paragraphs or columns into their active
 * articles, or take article models directly. They sort each article into area-forbidden,
 * symlink-forbidden or allowed, and throw a message box exception from those counts. PasteArticle
 * reads the clipboard through an IPC controller that supplies the source project. It then either
 * imports one recycler item or walks the clipboard article IDs, copying or symlinking them or
 * moving them. Finally it removes empty structures on the destination page and reports whether
 * anything was inserted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.ContentOperations.Article.Paste
{
    /// <summary>
    /// Inserting into the target position goes through InsertArticle, which comes from the base
    /// controller, using the page, area and symlink settings in ArticleAddInformation.
    /// </summary>
    internal sealed class ArticlePasteController : ArticleAddDiscreteBaseController
    {
        #region Fields

        private readonly IUpdateUI _owner;

        #endregion

        #region Constructor

        public ArticlePasteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads MainHost.Instance.Project on every access, so every check and import below targets
        /// whatever project is current at that moment.
        /// </summary>
        private static WebProject destinationWebProject
        {
            get { return MainHost.Instance.Project; }
        }

        #endregion

        #region Utils

        /// <summary>
        /// A null collection means nothing to check and returns silently. Otherwise only active
        /// articles of each container take part in the shared check.
        /// </summary>
        public static void CheckThrowCanPasteArticles(IEnumerable<WebContainer> containersToPaste, WebPage pageToPasteInto, string areaToPasteInto)
        {
            if (containersToPaste == null) return;
            var articlesToPaste = containersToPaste.SelectMany(d => d.GetArticles(ArticleActiveMode.Active));
            checkThrowCanPasteArticles(articlesToPaste, pageToPasteInto, areaToPasteInto);
        }

        /// <summary>
        /// Paragraphs are flattened the same way, so all the structure-based overloads produce
        /// identical messages for the same set of articles.
        /// </summary>
        public static void CheckThrowCanPasteArticles(IEnumerable<WebParagraph> paragraphsToPaste, WebPage pageToPasteInto, string areaToPasteInto)
        {
            if (paragraphsToPaste == null) return;
            var articlesToPaste = paragraphsToPaste.SelectMany(d => d.GetArticles(ArticleActiveMode.Active));
            checkThrowCanPasteArticles(articlesToPaste, pageToPasteInto, areaToPasteInto);
        }

        public static void CheckThrowCanPasteArticles(IEnumerable<WebParagraphColumn> columnsToPaste, WebPage pageToPasteInto, string areaToPasteInto)
        {
            if (columnsToPaste == null) return;
            var articlesToPaste = columnsToPaste.SelectMany(d => d.GetArticles(ArticleActiveMode.Active));
            checkThrowCanPasteArticles(articlesToPaste, pageToPasteInto, areaToPasteInto);
        }

        /// <summary>
        /// Each non-empty article lands in exactly one counter. The area check comes first, so an
        /// article that fails both the area check and the symlink check counts only as
        /// area-forbidden. Null or empty articles count nowhere.
        /// </summary>
        private static void checkThrowCanPasteArticles(IEnumerable<WebArticle> articlesToPaste, WebPage pageToPasteInto, string areaToPasteInto)
        {
            if (articlesToPaste == null) return;

            int forbidArea = 0;
            int forbidInheritance = 0;
            int nonForbid = 0;

            articlesToPaste.ForEach(articleToPaste =>
                {
                    if (!articleToPaste.IsNullOrEmpty())
                    {
                        if (destinationWebProject.WidgetSelectionCacheManager.IsArticleStyleAllowedForPageInArea(pageToPasteInto, areaToPasteInto, articleToPaste.StyleName, true))
                        {
                            if (ForbiddenArticleOperationsSymlinkChecker.AllowPasteArticle(articleToPaste))
                            {
                                nonForbid++;
                            }
                            else
                            {
                                forbidInheritance++;
                            }
                        }
                        else
                        {
                            forbidArea++;
                        }
                    }
                });

            string errorMessage = null;
            // One area-forbidden article selects the single message and two or more select the
            // multiple message, whatever the other counters hold.
            switch (forbidArea)
            {
                case 0:
                    // do nothing
                    break;

                case 1:
                    errorMessage = Resources.ArticlePasteAreaForbiddenSingle;
                    break;

                default:
                    errorMessage = Resources.ArticlePasteAreaForbiddenMultiple;
                    break;
            }

            // The inherited-article message applies only when no article was area-forbidden and
            // none was allowed. For example, 2 symlink-forbidden and 1 allowed article pass, but 2
            // symlink-forbidden and 0 allowed throw.
            if (forbidArea == 0 && forbidInheritance > 0 && !(nonForbid > 0))
            {
                errorMessage = Resources.SR_ForbidMovingInheritedArticles;
            }

            // Any area-forbidden article throws even when others are allowed, while
            // symlink-forbidden articles throw only in the case above.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                throw new MessageBoxException(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same counting and precedence for article models, which are not flattened. A null model
        /// is skipped and never counted.
        /// </summary>
        public static void CheckThrowCanPasteArticles(IEnumerable<ArticleModel> articlesToPaste, WebPage pageToPasteInto, string areaToPasteInto)
        {
            if (articlesToPaste == null) return;

            int forbidArea = 0;
            int forbidInheritance = 0;
            int nonForbid = 0;

            articlesToPaste.ForEach(articleToPaste =>
                {
                    if (articleToPaste != null)
                    {
                        if (destinationWebProject.WidgetSelectionCacheManager.IsArticleStyleAllowedForPageInArea(pageToPasteInto, areaToPasteInto, articleToPaste.StyleName, true))
                        {
                            if (ForbiddenArticleOperationsSymlinkChecker.AllowPasteArticle(articleToPaste))
                            {
                                nonForbid++;
                            }
                            else
                            {
                                forbidInheritance++;
                            }
                        }
                        else
                        {
                            forbidArea++;
                        }
                    }
                });

            string errorMessage = null;
            switch (forbidArea)
            {
                case 0:
                    // do nothing
                    break;

                case 1:
                    errorMessage = Resources.ArticlePasteAreaForbiddenSingle;
                    break;

                default:
                    errorMessage = Resources.ArticlePasteAreaForbiddenMultiple;
                    break;
            }

            if (forbidArea == 0 && forbidInheritance > 0 && !(nonForbid > 0))
            {
                errorMessage = Resources.SR_ForbidMovingInheritedArticles;
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                throw new MessageBoxException(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns false when the clipboard holds no articles or nothing was inserted. The
        /// clipboard reading and every insert run inside the page's EditArticle access scope.
        /// </summary>
        public bool PasteArticle(ArticleAddInformation addInformation)
        {
            using (destinationWebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
            {
                ModelProducerArticlesClipboard clipboard = ProducerClipboard.GetArticlesFromClipboard();
                if (clipboard != null)
                {
                    // The IPC controller supplies the source project for ID lookups and is
                    // disposed after the paste.
                    using (ProducerClipboardIpcController ipcController = new ProducerClipboardIpcController(clipboard))
                    {
                        WebProject sourceProject = ipcController.WebProject;

                        // okCount decides the return value, and success decides whether
                        // symlink-forbidden articles alone cause an exception. Both rise together
                        // for each pasted article.
                        int okCount = 0;
                        int forbidInheritance = 0;
                        int success = 0;

                        // A recycler clipboard holds one deleted item, found through
                        // RecyclerFolderPath, rather than a list of article IDs.
                        if (clipboard.IsFromRecycler)
                        {
                            // paste from recycler cannot be symlink
                            addInformation.AsSymlink = false;

                            // paste recycle bin element
                            RecyclerItemDeserializationController recyclerController = new RecyclerItemDeserializationController(destinationWebProject);
                            NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models.RecyclerDeletedItemModel deletedItem = new RecyclerController(destinationWebProject).GetDeletedItem(new ZlpDirectoryInfo(clipboard.RecyclerFolderPath));
                            
                            // The model is only peeked here, so the area and symlink checks run
                            // before anything is imported. A null model skips the recycler path
                            // entirely and nothing is counted.
                            var articleModel = recyclerController.PeekArticleModel(deletedItem);
                            if (articleModel != null)
                            {
                                if (destinationWebProject.WidgetSelectionCacheManager.IsArticleStyleAllowedForPageInArea(addInformation.Page, addInformation.AreaName, articleModel.StyleName, true))
                                {
                                    if (ForbiddenArticleOperationsSymlinkChecker.AllowPasteArticle(articleModel))
                                    {
                                        // Only after both checks pass is the item imported into
                                        // the destination page.
                                        WebArticle target = recyclerController.ImportArticle(deletedItem, addInformation.Page, null, null, null);

                                        // Position 0 places the pasted article first in the
                                        // destination column before insertion.
                                        target.OrderPosition = 0;
                                        InsertArticle(target, addInformation);
                                        okCount++;

                                        // After a successful recycler paste the clipboard is
                                        // cleared and the deleted item is removed from the
                                        // recycler. A failed check leaves both in place.
                                        System.Windows.Forms.Clipboard.Clear();

                                        var x = new RecyclerController(destinationWebProject);
                                        x.DeleteDeletedItem(deletedItem);
                                    
                                        success++;
                                    }
                                    else
                                    {
                                        forbidInheritance++;
                                    }
                                }
                                else
                                {
                                    // An area-forbidden recycler item only shows a message box. It
                                    // is not counted, so no exception follows and the method
                                    // returns false.
                                    MainHost.Instance.MessageBoxShow((IWin32Window)this._owner, Resources.ArticlePasteAreaForbiddenSingle, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                        }
                        else
                        {
                            // All non-recycler pastes start from a clone of StoreInformation.All,
                            // configured with ConfigureForMassSymlinkOperations(false).
                            StoreInformation storeInformation = StoreInformation.All.Clone();
                            storeInformation.ConfigureForMassSymlinkOperations(false);

                            // IDs are resolved in the source project. An ID that yields a null or
                            // empty article is skipped without any message.
                            foreach (int articleID in clipboard.ElementIDs)
                            {
                                WebArticle sourceArticle = sourceProject.ArticleManager.GetArticleByID(articleID);
                                if (!sourceArticle.IsNullOrEmpty())
                                {
                                    // Unlike the Check methods, a failing area check here shows
                                    // one message box per article and moves on. Three forbidden
                                    // articles produce three boxes, while allowed ones are still
                                    // pasted.
                                    if (destinationWebProject.WidgetSelectionCacheManager.IsArticleStyleAllowedForPageInArea(addInformation.Page, addInformation.AreaName, sourceArticle.StyleName, true))
                                    {
                                        if (ForbiddenArticleOperationsSymlinkChecker.AllowPasteArticle(sourceArticle))
                                        {
                                            // A copy clipboard or a symlink request creates a new
                                            // article in the destination project. Otherwise the
                                            // source article itself is moved.
                                            if (ipcController.IsCopy(clipboard) || addInformation.AsSymlink)
                                            {
                                                WebArticle target = sourceArticle.Clone(storeInformation, destinationWebProject);
                                                // The deep copy, including assets, is made for the
                                                // destination page, and AsSymlink is passed through
                                                // to it.
                                                ArticleCloneController.CopyAndStoreDeepIncludingAssets(target, sourceArticle, addInformation.Page, null, storeInformation, addInformation.AsSymlink);

                                                // set destination sort order from neutral sort order to first position in destination paragraph column
                                                target.OrderPosition = 0;

                                                InsertArticle(target, addInformation);

                                                okCount++;

                                                // avoid that later discrete partial render task includes the just copied source element; because it it already rendered, the discreet partial render task must not do it further
                                                storeInformation = storeInformation.Clone();
                                                storeInformation.SymlinkRelated.ClearProcessedLists();
                                                // The symlink refresh runs on the target's column
                                                // with a freshly cloned storeInformation whose
                                                // processed lists were just cleared. That clone also
                                                // carries over to later iterations.
                                                new EntitySymlinkUpToDateEnsurer(addInformation.WebProject).EnsurePossibleSymlinksUpToDate(storeInformation, target.ParagraphColumn, ThreadPoolUsage.Default, false);
                                            }
                                            else
                                            {
                                                // The old column is captured before the article's
                                                // location changes, so it can be checked for
                                                // emptiness after the move.
                                                WebParagraphColumn oldParagraphColumn = sourceArticle.ParagraphColumn;
                                                sourceArticle.AreaName = addInformation.AreaName;
                                                sourceArticle.PageID = addInformation.Page.ID;
                                                sourceArticle.OrderPosition = 0;

                                                InsertArticle(sourceArticle, addInformation);

                                                okCount++;
                                                // Only the move and recycler paths clear the
                                                // clipboard. The copy and symlink path leaves it
                                                // untouched.
                                                System.Windows.Forms.Clipboard.Clear();

                                                ParagraphColumnDeletionController.CheckDeleteEmptyColumn(oldParagraphColumn);

                                                // avoid that later discrete partial render task includes the just copied source element; because it it already rendered, the discreet partial render task must not do it further
                                                storeInformation = storeInformation.Clone();
                                                // The move path enables processed lists before
                                                // clearing them and passes true to the refresh,
                                                // where the copy path passes false.
                                                storeInformation.SymlinkRelated.AllowProcessedLists = true;
                                                storeInformation.SymlinkRelated.ClearProcessedLists();
                                                new EntitySymlinkUpToDateEnsurer(addInformation.WebProject).EnsurePossibleSymlinksUpToDate(storeInformation, sourceArticle.ParagraphColumn, ThreadPoolUsage.Default, true);
                                            }
                                            success++;
                                        }
                                        else
                                        {
                                            forbidInheritance++;
                                        }
                                    }
                                    else
                                    {
                                        MainHost.Instance.MessageBoxShow((IWin32Window)this._owner, Resources.ArticlePasteAreaForbiddenSingle, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                            }
                        }

                        // The inherited-article exception is thrown only when nothing was pasted.
                        // For example, 2 symlink-forbidden and 1 pasted article return true
                        // without an exception. Throwing here skips the cleanup below.
                        if (forbidInheritance > 0 && !(success > 0))
                        {
                            throw new MessageBoxException(Resources.SR_ForbidMovingInheritedArticles, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        // Removes containers, paragraphs and columns left empty on the destination
                        // page after the inserts.
                        ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(addInformation.Page);
                        return okCount > 0;
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
