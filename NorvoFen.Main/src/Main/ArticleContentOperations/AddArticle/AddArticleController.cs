/*
 * Adds a new article to an area of a page through a sequence of modal dialogs. AddArticle checks
 * edit access, then takes the style either from a given style name or from a style-selection
 * dialog. An inherited style is routed to AddInheritedPageItem, which copies content from a chosen
 * parent article. Any other style goes to InsertNewArticle, which builds the article from the
 * style, validates it against the area and opens the editor that matches its editor type. The
 * public entry points return the resulting article, or null when the user cancels or nothing can
 * be added.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Articles.Selection;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Upgrading.ArticleContentChange;
using NorvoFen.Main.UploadBackup.UploadBackupTransaction;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.CommonInterfaces;
using SolsaRel.Specialized.MessageBox;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.New;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.Main.ArticleContentOperations.AddArticle
{

    internal sealed class AddArticleController : AddDiscreteControllerBase
	{
        /// <summary>
        /// Serves as the dialog parent when it is an IWin32Window; otherwise the active form from
        /// MainHost is used. The inherited path casts it directly, so there it must be an
        /// IWin32Window.
        /// </summary>
        private readonly IUpdateUI _owner;

        public AddArticleController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Builds, edits and inserts an article of the given style, returning it on OK and null
        /// otherwise. The optional additionalValues are handed to FillInitialValues after the style
        /// defaults are applied.
        /// </summary>
        public WebArticle InsertNewArticle(AddArticleInformation addInformation,
            WebArticleStyle articleStyleToInsert,
            StringObjectDictionary additionalValues = null)
        {
            // doAddArticle passes the result of a style lookup straight in, so an unknown style
            // name ends here with an exception that names it.
            if (articleStyleToInsert == null)
            {
                throw new Exception(string.Format("Artikelstil '{0}' wurde nicht gefunden.", addInformation.ArticleStyleName));
            }

            var newArticle = new WebArticle(addInformation.Page)
            {
                PageID = addInformation.Page.ID,
                AreaName = addInformation.AreaName,
                StyleName = articleStyleToInsert.Name,
                EditorType = articleStyleToInsert.EditorType,
            };
            newArticle.SetDefaultItemTemplate();


            newArticle.FillRssFlagFromStyle(articleStyleToInsert.IncludePageItemInRssFeed);

            WebProject webProject = addInformation.WebProject;

            // Places the article after every existing one in the same area: if the highest
            // position is 4, the new article gets 5.
            newArticle.OrderPosition = webProject.ArticleManager.GetHighestArticlePosition(addInformation.Page, addInformation.AreaName) + 1;

            WebArticleManager.FillDefaultValuesFromStyle(newArticle);

            WebArticleManager.FillInitialValues(newArticle, additionalValues);

            // The style check runs before any dialog is created, so a disallowed style never opens
            // an editor.
            doCheckThrowInsertionAllowed(addInformation, newArticle);

            ArticleEditFormBase dialog;
            // Picks the editor form matching the style's editor type; Inherited and any other
            // unlisted type fall to the default branch and throw.
            switch (articleStyleToInsert.EditorType)
            {
                case ArticleEditorType.Default:
                    dialog = new ArticleEditForm();
                    break;
                case ArticleEditorType.ImageAlbum:
                    dialog = new ImageAlbumEditForm();
                    break;
                case ArticleEditorType.SingleImage:
                    dialog = new ArticleSingleImageEditForm();
                    break;
                case ArticleEditorType.PageHeader:
                    dialog = new PageHeaderEditForm();
                    break;
                case ArticleEditorType.Tabs:
                    dialog = new TabsEditForm();
                    break;
                case ArticleEditorType.HtmlFormular:
                    dialog = new HtmlFormEditForm();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // The using block disposes the form whichever way the dialog ends.
            using (dialog)
            {
                dialog.IsNew = true;
                dialog.Article = newArticle;
                dialog.CheckApplyBorder();

                // Only OK and Cancel are handled; any other result leaves the switch and returns
                // null.
                switch (dialog.DoShowDialog(_owner as IWin32Window ?? MainHost.GetIntelligentActiveForm()))
                {
                    case DialogResult.OK:
                        // The dialog's values are stored into the article before Insert, and the
                        // notification is sent only after the insertion.
                        dialog.DecideAndStore(newArticle);

                        Insert(newArticle, addInformation, false);
                        WebNotificationsController.Instance.AsyncNotifyEvent("articleCreated", MainHost.Instance.WebProject, null);
                        return newArticle;
                    case DialogResult.Cancel:
                        // A plain Cancel yields no insertion; a Cancel with WantEditArticle set is
                        // rejected with an exception.
                        if (dialog.WantEditArticle != null)
                        {
                            throw new NotImplementedException("Unexpected CANCEL dialog result when adding a new article.");
                        }
                        break;
                }
            }
            return null;
        }


        /// <summary>
        /// An empty list of valid style names means the area puts no restriction on styles.
        /// Otherwise the article's style must be in the list: with valid names {A, B}, style C
        /// throws a message-box exception, while style A passes.
        /// </summary>
        private static void doCheckThrowInsertionAllowed(AddArticleInformation addInformation, WebArticle article)
        {
            PageManager pageManager = addInformation.WebProject.PageManager;
            var validStyleNames = pageManager.GetValidArticleStyleNames(addInformation.Page, addInformation.AreaName, true).ToList();
            if (validStyleNames.Count > 0)
            {
                if (!validStyleNames.Contains(article.StyleName))
                {
                    throw new MessageBoxException(Resources.Str_UIMain_ArticleStyleNotAllowed, MessageBoxIcon.Asterisk);
                }
            }
        }

        public WebArticle AddInheritedPageItem(AddArticleInformation addInformation)
        {
            return doAddInheritedPageItem(addInformation);
        }

        private WebArticle doAddInheritedPageItem(AddArticleInformation addInformation)
        {
            // The access check stays in force for the whole selection, including the dialog.
            using (addInformation.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, addInformation.Page))
            {
                IWin32Window owner = (IWin32Window)_owner;
                using (var dialogSelect = new SelectInheritanceParentArticleForm())
                {
                    dialogSelect.Initialize(addInformation.Page, addInformation.AreaName);
                    // When there is no parent article to inherit from, an informational message is
                    // shown instead of the dialog and null is returned.
                    if (dialogSelect.Has)
                    {
                        WebArticle article;
                        if (dialogSelect.ShowDialog(owner) == DialogResult.OK)
                        {
                            article = dialogSelect.SelectedItem;
                        }
                        else
                        {
                            return null;
                        }
                        // The dialog can close with OK but no selection, which is treated like a
                        // cancel.
                        if (article == null)
                        {
                            return null;
                        }
                        // The copied article is returned as produced by CopyContent; no Insert
                        // call or creation notification happens on this path.
                        return ArticleInheritanceContentCopier.CopyContent(addInformation.Page, article);
                    }
                    MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                                                         {
                                                             Owner = owner,
                                                             Text = Resources.NoInheritedArticles,
                                                             Caption =
                                                                 RuntimeBaseConfiguration.ApplicationTitle,
                                                             Buttons = MessageBoxButtons.OK,
                                                             Icon = MessageBoxIcon.Asterisk
                                                         });
                    return null;
                }
            }
        }

        public WebArticle AddArticle(AddArticleInformation addInformation)
        {
            return doAddArticle(addInformation);
        }

        /// <summary>
        /// Chooses the style by name or by dialog, then routes to the inherited or the regular
        /// insertion flow within one edit-access check.
        /// </summary>
        private WebArticle doAddArticle(AddArticleInformation addInformation)
        {
            using (addInformation.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, addInformation.Page))
            {
                // A non-empty style name skips the selection dialog entirely, even when that style
                // is not offered in the dialog.
                if (!string.IsNullOrEmpty(addInformation.ArticleStyleName))
                {
                    return InsertNewArticle(addInformation, MainHost.Instance.WebProject.StyleManager.GetArticleStyleByName(addInformation.ArticleStyleName));
                }
                using (var dialog = new SelectArticleToInsertForm())
                {
                    dialog.Initialize(addInformation.Page, addInformation.AreaName, addInformation.IgnoreMarked);
                    // Having no selectable style is reported as an error rather than as a null
                    // result.
                    if (dialog.GetHasNoArticleStylesToSelect())
                    {
                        throw new Exception(Resources.AreaPageItemListUserControl_InsertNewPageItem_NoArticleStyles);
                    }
                    // When exactly one style is available, the short-circuit skips showing the
                    // dialog and uses its ArticleStyleToInsert directly.
                    if ((dialog.GetHasOnlyOneStyleToSelect()) || dialog.ShowDialog(_owner as IWin32Window ?? MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                    {
                        // A null style skips this branch and reaches InsertNewArticle, which
                        // throws for a null style.
                        if (dialog.ArticleStyleToInsert != null && dialog.ArticleStyleToInsert.EditorType == ArticleEditorType.Inherited)
                        {
                            return AddInheritedPageItem(addInformation);
                        }
                        return InsertNewArticle(addInformation, dialog.ArticleStyleToInsert);
                    }
                } return null;
            }
        }
    }
}
