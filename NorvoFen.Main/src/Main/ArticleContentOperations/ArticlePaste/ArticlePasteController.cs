/*
 * Pastes articles whose IDs were read from the clipboard into the page and area described by an
 * ArticleAddInformation. The flag returned with the IDs decides between inserting deep copies and
 * moving the originals. Each article must pass an area style check and an inheritance check before
 * it goes through InsertArticle from the base controller. Style rejections show a warning box,
 * while inheritance rejections are only counted.
 */
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticlePaste
{
    using System.Windows.Forms;
    using global::NorvoFen.RuntimeBase.Collections;
    using global::NorvoFen.RuntimeBase.Configuration;
    using global::NorvoFen.RuntimeBase.Model;
    using global::NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
    using global::NorvoFen.Main.AppHost;
    using global::NorvoFen.Main.Main.ArticleContentOperations.Base;
    using global::NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
    using global::NorvoFen.Main.Properties;
    using global::NorvoFen.Main.App;
    using global::NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using global::NorvoFen.RuntimeGui.MiscTools;

    internal sealed class ArticlePasteController : ArticleAddDiscreteBaseController
    {
        #region Felder
        /// <summary>
        /// Used as the owner of the warning boxes. It is cast to IWin32Window, so the object passed
        /// in must implement that interface or the cast throws.
        /// </summary>
        private readonly IUpdateUI _owner;
        #endregion

        #region Konstruktoren
        public ArticlePasteController(IUpdateUI owner)
        {
            _owner = owner;
        }
        #endregion

        #region Properties
        private static WebProject webProject
        {
            get { return MainHost.Instance.WebProject; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Returns true when at least one article was inserted. Returns false when the clipboard
        /// yields no IDs or every article was skipped. All work runs inside the disposable scope of
        /// the edit-article access check for the target page.
        /// </summary>
        public bool PasteArticle(ArticleAddInformation addInformation)
        {
            using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page))
            {
                IntCollection articleIDs;
                bool modifyID;
                if (ProducerClipboard.GetArticlesFromClipboard(out articleIDs, out modifyID))
                {
                    int count = 0;
                    int cntFailed = 0;
                    int cntSucc = 0;

                    foreach (int id in articleIDs)
                    {
                        var article = webProject.ArticleManager.GetArticleByID(id);
                        // IDs that no longer resolve to an article are skipped and counted neither
                        // as success nor as failure.
                        if (EmptyHelper.IsNullOrEmpty(article))
                            continue;

                        // Darf im Bereich gepastet werden?
                        if (!webProject.WidgetSelectionCacheManager.IsArticleStyleAllowedForPageInArea(addInformation.Page, addInformation.AreaName, article.StyleName, true))
                        {
                            MainHost.Instance.MessageBoxShow((IWin32Window)_owner, Resources.PreviewInlineEditingUserControl_buttonArticlePaste_CannotPaste, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            continue;
                        }

                        // Vererbung beachten:
                        if (!ForbiddenArticleOperationsInheritanceChecker.AllowPasteArticle(article, addInformation.GetDestinationPage()))
                        {
                            // TRANSLATOR: SR_ForbidMovingInheritedArticles
                            // Beim Verschieben eines vererbten Artikels wird angezeigt, dass er nicht verschoben werden kann.
                            cntFailed++;
                            continue;
                        }

                        if (modifyID)
                        {
                            // Copy mode inserts the clone, not the clipboard original, after its
                            // content and assets have been copied for the target page. The source
                            // article stays where it was.
                            var article2 = (WebArticle) article.Clone(StoreInformation.All);
                            article2.CopyAndStoreDeepIncludingAssets(article, addInformation.Page);

                            article2.OrderPosition = 0;
                            InsertArticle(article2, addInformation);
                            count++;
                        }
                        else
                        {
                            // Move mode reads the column before AreaName and PageID are
                            // reassigned, so the variable names the column the article is leaving,
                            // which is checked for emptiness afterwards.
                            var col = article.ParagraphColumn;
                            article.AreaName = addInformation.AreaName;
                            article.PageID = addInformation.Page.ID;
                            article.OrderPosition = 0;
                            InsertArticle(article, addInformation);
                            count++;

                            // The clipboard is cleared after the moved article is inserted. The
                            // loop still walks the ID list it already read, so the remaining
                            // articles of this paste are processed.
                            Clipboard.Clear();

                            // Article has been removed:
                            ParagraphDeletionController.CheckDeleteEmptyColumn(col);
                        }

                        cntSucc++;
                    }

                    // Only inheritance rejections raise cntFailed. For example, three articles
                    // that all fail inheritance give cntFailed 3 and cntSucc 0, so the warning
                    // exception is thrown instead of returning false. A single success suppresses
                    // it.
                    if (cntFailed > 0 && cntSucc <= 0)
                        throw new MessageBoxException(Resources.SR_ForbidMovingInheritedArticles, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return count > 0;
                }

                return false;
            }
        }
        #endregion
    }
}
