/*
 * Opens a modal editing dialog for one article and writes the edits back only when the user
 * confirms. EditArticle calls doEditArticle, which runs inside the access-control Edit check,
 * clones the article, and looks up its style by name. It stops early for shop styles and missing
 * styles. Otherwise it asks ArticleEditDialogHelper.DecideForm for the dialog class matching the
 * style's editor type and shows it on the clone. On OK the clone is copied into the live article
 * and stored. On Cancel the code may jump to another article the dialog asked to edit.
 * CanEditArticle is a separate predicate that opens no dialog.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericHtmlArticleEditor;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Normal;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.PageHeader;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.ArticleDetails;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.Basket;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.Category;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.PromotedArticle;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.SearchResults;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Tabs;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.ContentOperations.Article.Edit
{
    /// <summary>
    /// Maps an editor type to its concrete dialog class, so each new ArticleEditorType value needs
    /// a case here or it reaches the default throw.
    /// </summary>
    internal static class ArticleEditDialogHelper
    {
        /// <summary>
        /// Each case only constructs the form, and InitializeTheForm(info) runs once after the
        /// switch, so every returned form is already initialized. The edit path passes null for
        /// info.
        /// </summary>
        public static ArticleEditFormBase DecideForm(ArticleEditorType editorType, ArticleEditFormContextInformation info)
        {
            ArticleEditFormBase ret;
            switch (editorType)
            {
                case ArticleEditorType.Normal:
                    ret = new ArticleEditForm();
                    break;

                case ArticleEditorType.ImageAlbum:
                    ret = new ImageAlbumEditForm();
                    break;

                case ArticleEditorType.SingleImage:
                    ret = new ArticleSingleImageEditForm();
                    break;

                case ArticleEditorType.PageHeader:
                    ret = new PageHeaderEditForm();
                    break;

                case ArticleEditorType.Tabs:
                    ret = new TabsEditForm();
                    break;

                case ArticleEditorType.HtmlForm:
                    ret = new HtmlFormEditForm();
                    break;
                
                case ArticleEditorType.GenericHtmlArticleEditor:
                    ret = new GenericHtmlArticleEditForm();
                    break;
                
                case ArticleEditorType.GenericListArticleEditor:
                    ret = new GenericListArticleEditForm();
                    break;

                case ArticleEditorType.Shop_ArticleDetailsWidget:
                    ret = new ShopArticleDetailsWidgetEditForm();
                    break;

                case ArticleEditorType.Shop_RegularArticle:
                    ret = new ShopPromotedArticleWidgetEditForm();
                    break;

                case ArticleEditorType.Shop_BasketWidget:
                    ret = new ShopBasketWidgetEditForm();
                    break;

                case ArticleEditorType.Shop_CategoryWidget:
                    ret = new ShopCategoryWidgetEditForm();
                    break;

                case ArticleEditorType.Shop_SearchResults:
                    ret = new ShopSearchResultsWidgetEditForm();
                    break;

                // Any editor type without a case ends up here, and no form is created.
                default:
                    throw new ArgumentOutOfRangeException(nameof(editorType), editorType, null);
            }
            // Initialization happens here rather than in the callers, so callers must not call
            // InitializeTheForm again before setting Article.
            ret.InitializeTheForm(info);
            return ret;
        }
    }

    internal sealed class ArticleEditController
    {
        private readonly IUpdateUI _owner;

        public ArticleEditController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns false for a null article or one without a resolved ArticleStyle. The
        /// access-control query runs only when checkAcl is true and the style exists. For example,
        /// an article with a style and checkAcl false returns true without consulting access
        /// control.
        /// </summary>
        public static bool CanEditArticle(WebArticle article, bool checkAcl)
        {
            if (article == null) return false;

            bool ret = article.ArticleStyle != null;
            if (ret && checkAcl)
            {
                ret = MainHost.Instance.Project.AccessControlCentral.Can(AccessOperation.Edit, article);
            }

            return ret;
        }

        /// <summary>
        /// True only for DialogResult.OK. Cancel, including the case that navigates to another
        /// article, returns false.
        /// </summary>
        public bool EditArticle(WebArticle article, long formFieldID = 0)
        {
            DialogResult ret = doEditArticle(article, formFieldID);
            return ret == DialogResult.OK;
        }

        /// <summary>
        /// The whole edit runs inside the disposable returned by the Edit access check, so that
        /// object is released after the dialog closes or after any exception thrown below.
        /// </summary>
        private static DialogResult doEditArticle(WebArticle article, long formFieldID)
        {
            WebProject project = MainHost.Instance.Project;

            using (project.AccessControlCentral.Check(AccessOperation.Edit, article))
            {
                Control owner = MainHost.GetIntelligentActiveForm();
                
                // The dialog edits this clone, not the live article, so cancelling leaves the
                // original untouched.
                WebArticle articleBackup = article.Clone(StoreInformation.All, project);

                // The style is looked up by the clone's StyleName through the clone's own project,
                // and the result may be null if no style of that name is cached.
                WebArticleStyle style = articleBackup.WebProject.StyleManager.GetArticleStyleByNameCached(articleBackup.StyleName);

                // Shop handling comes first. A missing style whose name is a shop style, or a
                // found style in the ShopMessaging zone, goes to the shop-specific check before
                // the generic missing-style error below.
                if ((style == null && ShopStyleHelper.IsShopStyle(project, articleBackup.StyleName)) || (style != null && style.Zone == StyleZone.ShopMessaging))
                {
                    ShopArticleEditFormBase.CheckThrowCannotEdit();
                }

                // Any non-shop article whose style name resolves to nothing stops here with a
                // message box exception naming the style, so no dialog opens.
                if (style == null)
                {
                    throw new MessageBoxException("Sie können das Element nicht bearbeiten, weil der Stil „" + articleBackup.StyleName + "“ nicht gefunden wurde.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // allow unselected widget styles to be used in widgets pages
                WebArticleManager.FillDefaultValuesFromStyle(articleBackup, style);
                
                // The dialog type follows the resolved style's EditorType, not the article's own
                // ArticleStyle. The using block disposes the form on every exit path, including
                // the return below.
                using (var form = ArticleEditDialogHelper.DecideForm(style.EditorType, null))
                {
                    // Article is assigned before the border check and the form field ID are
                    // applied, so both act on the clone. A formFieldID of 0 is the default when
                    // the caller passes none.
                    form.Article = articleBackup;
                    form.CheckApplyBorder();
                    form.SetFormFieldID(formFieldID);

                    DialogResult diaRet = form.DoShowDialog(owner);

                    switch (diaRet)
                    {
                        case DialogResult.OK:

                            // success: an OK result means the user anyway wants to have changed the article; so it is okay to store some edited properties to the actual object
                            article.CopyFrom(articleBackup, StoreInformation.All);

                            // DecideAndStore receives the live article, which has just taken the
                            // clone's values, so storing acts on the real object rather than the
                            // discarded clone.
                            form.DecideAndStore(article);

                            // The articleEdited notification is sent only after the copy and the
                            // store, and only for OK results.
                            WebNotificationsController.Instance.AsyncNotifyEvent("articleEdited", project, null);

                            break;

                        // On Cancel nothing is copied back. If the dialog set WantEditArticle, the
                        // tree navigates to that article's page and ID with EditArticle true, so
                        // that article opens for editing without the locus effect.
                        case DialogResult.Cancel:
                            if (form.WantEditArticle != null)
                            {
                                TreeGotoController.Goto(new SelectInfo { PageID = form.WantEditArticle.PageID, ID = form.WantEditArticle.ID, Type = AreaNodeType.Article, EditArticle = true, ShowLocusEffect = false });
                            }
                            break;
                    }

                    // Any result other than OK or Cancel skips both branches and is returned
                    // unchanged.
                    return diaRet;
                }
            }
        }
    }
}
