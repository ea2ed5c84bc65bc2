/*
 * Deletes a set of articles after the user confirms in a deletion dialog and, when the articles
 * are symlink targets, in a second warning. For each article, under a delete access check, it asks
 * ArticleDeletionController which enclosing element the deletion removes, notifies the recycler
 * about that element and the article, deletes the article and then checks whether its column
 * became empty. The result tells the caller whether the articles were deleted, the operation was
 * canceled, or the user chose to go to a specific page and article instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Main.ContentOperations.Symlink.Delete;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;

namespace NorvoFen.Main.Main.ContentOperations.Article.Delete
{
    internal sealed class ArticleDeleteController
    {
        /// <summary>
        /// Cast to IWin32Window and used as the parent of both the deletion dialog and the symlink
        /// warning.
        /// </summary>
        private readonly IUpdateUI _owner;

        public ArticleDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// An empty array returns WasCanceled without showing any dialog; info may be null, and the
        /// extra count shown in the dialog then defaults to 0.
        /// </summary>
        public ArticleDeleteResultInformation DeleteArticles(WebArticle[] articles,
            ArticleDeleteInformation info = null)
        {
            if (articles.Length > 0)
            {
                using (var dialog = new DeleteUsedElementForm())
                {
                    dialog.Initialize(info);
                    dialog.SetCount(info?.AdditionalCount ?? 0);

                    dialog.SetElement(
                        articles.ToList());
                    var dialogResult = dialog.ShowDialog((IWin32Window)_owner);

                    switch (dialogResult)
                    {
                        case DialogResult.OK:
                            {
                                // The symlink-target check is passed as a lambda, so the warner
                                // decides whether it runs; only a Continue result goes on to
                                // deletion, and any other result reports WasCanceled.
                                var warnResult =
                                    SymlinkDeleteTargetsWarner.CheckWarnDeleteTarget((IWin32Window)_owner, articles.Length,
                                        () => new ArticleSymlinkTargetChecker().DoesContainSymlinkTargetArticles(articles));

                                if (warnResult == SymlinkDeleteWarnResult.Continue)
                                {
                                    // Wirklich löschen.
                                    foreach (var article in articles)
                                    {
                                        // Each article gets its own access check, held while that
                                        // article is notified and deleted.
                                        using (var up = article.WebProject.AccessControlCentral.Check(AccessOperation.Delete,
                                                   article))
                                        {
                                            // The parents are captured before Delete because the
                                            // recycler notifications and the empty-column check
                                            // below still use them.
                                            var oldColumn = article.ParagraphColumn;
                                            var paragraph = article.Paragraph;
                                            var container = article.Container;

                                            // The effect is computed before anything is removed
                                            // and says whether only the article goes or also its
                                            // paragraph, column or container.
                                            var deleteResult = ArticleDeletionController.CalcResultOnFutureDeletion(article);

                                            // When only the article goes, it is notified with
                                            // forceNoJournalize set; in the other cases the
                                            // enclosing element is notified first with
                                            // forceNoJournalize and the article afterwards with
                                            // the default setting.
                                            switch (deleteResult.What)
                                            {
                                                case ArticleDeletionEffect.DeleteArticle:
                                                    new RecyclerItemDeletionNotifier(article.WebProject).
                                                        NotifyAboutToDelete(article,
                                                            forceNoJournalize: true);
                                                    break;
                                                case ArticleDeletionEffect.DeleteParagraph:
                                                    new RecyclerItemDeletionNotifier(article.WebProject).
                                                        NotifyAboutToDelete(paragraph,
                                                            forceNoJournalize: true);
                                                    new RecyclerItemDeletionNotifier(article.WebProject).
                                                        NotifyAboutToDelete(article);
                                                    break;
                                                case ArticleDeletionEffect.DeleteParagraphColumn:
                                                    new RecyclerItemDeletionNotifier(article.WebProject).
                                                        NotifyAboutToDelete(oldColumn,
                                                            forceNoJournalize: true);
                                                    new RecyclerItemDeletionNotifier(article.WebProject).
                                                        NotifyAboutToDelete(article);
                                                    break;
                                                case ArticleDeletionEffect.DeleteContainer:
                                                    new RecyclerItemDeletionNotifier(article.WebProject).
                                                        NotifyAboutToDelete(container,
                                                            forceNoJournalize: true);
                                                    new RecyclerItemDeletionNotifier(article.WebProject).
                                                        NotifyAboutToDelete(article);
                                                    break;
                                                default:
                                                    // Any effect value outside the four handled cases
                                                    // throws before the article is deleted.
                                                    throw new ArgumentOutOfRangeException("What", deleteResult.What,
                                                        string.Empty);
                                            }

                                            // The article is deleted only after every notification
                                            // for it has been sent, and the captured column is
                                            // checked only after the deletion.
                                            article.Delete();
                                            // HINWEIS: Durch barocke Gültigkeit von Artikeln in bestimmten Layers, 
                                            //          lösche ich die Säule je nachdem, ob sie ohne Artikel ist überflüssig wird. 
                                            ParagraphColumnDeletionController.CheckDeleteEmptyColumn(oldColumn);
                                        }
                                    }

                                    // Returned once every article in the array has been processed.
                                    return new ArticleDeleteResultInformation
                                    {
                                        DeleteResult = ArticleDeleteResult.WasDeleted
                                    };
                                }

                                return new ArticleDeleteResultInformation
                                {
                                    DeleteResult = ArticleDeleteResult.WasCanceled
                                };
                            }
                        // Retry from the dialog means the user wants to navigate to an article;
                        // the dialog's PageID and ArticleID are passed back for that.
                        case DialogResult.Retry:
                            return new ArticleDeleteResultInformation
                            {
                                DeleteResult = ArticleDeleteResult.WantGoto,
                                PageID = dialog.PageID,
                                ArticleID = dialog.ArticleID
                            };
                        // Any other dialog result, such as Cancel, is reported as canceled.
                        default:
                            return new ArticleDeleteResultInformation
                            {
                                DeleteResult = ArticleDeleteResult.WasCanceled
                            };
                    }
                }
            }

            return new ArticleDeleteResultInformation
            {
                DeleteResult = ArticleDeleteResult.WasCanceled
            };
        }
    }
}
