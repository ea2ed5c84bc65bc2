/*
 * Adds an article to a page area, either by letting the user pick a style or group in a selection
 * form or by looking one up by name, then building the new article from that style and inserting
 * it. AddArticle runs inside an access check for editing articles and routes to InsertNewArticle
 * for a style or to ArticleGroupAddController for a group. InsertNewArticle fills the article in a
 * fixed order (default template, style data, a position after the highest one, style defaults,
 * then the caller's values), checks that the area allows the style, and resolves the target
 * container, paragraph and column. It then inserts directly when NoGui is set, or shows an edit
 * form and inserts only on OK; each insert is followed by a symlink refresh and an
 * "articleCreated" notification.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Edit;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.PageContent.Articles.Selection;
using NorvoFen.Main.Project;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.ContentOperations.Article.Add
{
    internal sealed class ArticleAddController : ArticleAddDiscreteBaseController
    {
        /// <summary>
        /// UI owner used as the parent window for dialogs when it is an IWin32Window; otherwise the
        /// active form from MainHost is used.
        /// </summary>
        private readonly IUpdateUI _owner;

        public ArticleAddController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns a one-element array holding the inserted article, or null when the edit form
        /// closes without OK. Throws ZpMainException naming addInformation.ArticleStyleName when
        /// articleStyleToInsert is null, and MessageBoxException when the area restricts styles and
        /// this one is not allowed.
        /// </summary>
        public IEnumerable<WebArticle> InsertNewArticle(
            ArticleAddInformation addInformation,
            WebArticleStyle articleStyleToInsert,
            StringObjectDictionary additionalValues = null)
        {
            if (articleStyleToInsert == null)
            {
                throw new ZpMainException($"Artikelstil „{addInformation.ArticleStyleName}“ wurde nicht gefunden.");
            }

            // The article is tied to the target page and area and takes its style name and editor
            // type from the style; the editor type later picks which edit form is shown.
            var article = new WebArticle(addInformation.Page)
            {
                PageID = addInformation.Page.ID,
                AreaName = addInformation.AreaName,
                StyleName = articleStyleToInsert.Name,
                EditorType = articleStyleToInsert.EditorType
            };

            // First set the default, standard-compliant item template.
            article.SetDefaultItemTemplate();
            //NOTE: HEre are the Style-proper ItemTemplates.
            article.FillThingsFromStyle(articleStyleToInsert);

            var project = addInformation.WebProject;

            // Places the new article after every existing one in the same page area: if the
            // highest position there is 4, the new article gets 5.
            article.OrderPosition = project.ArticleManager.GetHighestArticlePosition(addInformation.Page,
                                        addInformation.AreaName) + 1;

            // Style defaults are filled before the caller's values, and addInformation.FieldValues
            // is applied after additionalValues, so the caller's values are written last.
            WebArticleManager.FillDefaultValuesFromStyle(article, null);
            WebArticleManager.FillInitialValues(article, additionalValues);
            WebArticleManager.FillInitialValues(article, addInformation.FieldValues);

            // The style check runs on the fully built article but before any object lookup or
            // dialog, so a disallowed style fails before the user sees the edit form.
            doCheckThrowInsertionAllowed(addInformation, article);

            // Resolves ContextID into Container, Paragraph and Column so the context information
            // below carries the future parents of the article.
            addInformation.FillObjects();

            var contextInformation =
                new ArticleEditFormContextInformation
                {
                    FutureParentContainer = addInformation.Container,
                    FutureParentParagraph = addInformation.Paragraph,
                    FutureParentParagraphColumn = addInformation.Column,
                };

            // Without a GUI the article is inserted as built and the edit form is skipped.
            if (addInformation.NoGui)
            {
                InsertArticle(article, addInformation);

                // Runs only after InsertArticle and passes the article's resulting ParagraphColumn
                // together with a clone of StoreInformation.All.
                var allInfo = StoreInformation.All.Clone();
                new EntitySymlinkUpToDateEnsurer(addInformation.WebProject)
                    .EnsurePossibleSymlinksUpToDate(allInfo, article.ParagraphColumn);

                WebNotificationsController.Instance.AsyncNotifyEvent("articleCreated",
                    MainHost.Instance.Project);

                return new[] { article };
            }

            // The edit form type is chosen from the style's editor type; the using block disposes
            // the form on every path out, including the returns and the throw.
            using (var form = ArticleEditDialogHelper.DecideForm(articleStyleToInsert.EditorType, contextInformation))
            {
                // The form is marked as new and given the unsaved article before it is shown.
                form.IsNew = true;
                form.Article = article;
                form.CheckApplyBorder();
                var dialogResult = form.DoShowDialog(
                    _owner as IWin32Window ?? MainHost.GetIntelligentActiveForm());
                switch (dialogResult)
                {
                    case DialogResult.OK:
                        // The form's values are stored onto the article before insertion, so the
                        // inserted article holds what the user entered; the steps after it repeat
                        // the NoGui path.
                        form.DecideAndStore(article);
                        InsertArticle(article, addInformation);

                        var allInfo = StoreInformation.All.Clone();
                        new EntitySymlinkUpToDateEnsurer(addInformation.WebProject)
                            .EnsurePossibleSymlinksUpToDate(allInfo, article.ParagraphColumn);

                        WebNotificationsController.Instance.AsyncNotifyEvent("articleCreated",
                            MainHost.Instance.Project);

                        return new[] { article };
                    case DialogResult.Cancel:
                    {
                        // On cancel, a form that asks to edit an article throws; a plain cancel
                        // breaks out and ends in the null return.
                        if (form.WantEditArticle != null)
                        {
                            throw new NotImplementedException("Unexpected CANCEL dialog result when adding a new article.");
                        }

                        break;
                    }
                }
            }

            // Reached on a plain Cancel and on any dialog result other than OK or Cancel;
            // ArticleAddResult.Create turns this null into an empty article array.
            return null;
        }

        /// <summary>
        /// An empty list of valid style names means the area accepts any style; otherwise the style
        /// name must match an entry exactly and case-sensitively, so with the list [A, B] a style C
        /// throws a MessageBoxException with an asterisk icon.
        /// </summary>
        private static void doCheckThrowInsertionAllowed(
            ArticleAddInformation addInformation, WebArticle article)
        {
            var validAreaStyleNames = new List<string>(addInformation.WebProject.PageManager.GetValidArticleStyleNames(addInformation.Page,
                addInformation.AreaName, useStyleOnFirstPageNoSlash: true));
            if (validAreaStyleNames.Count > 0)
            {
                if (!validAreaStyleNames.Contains(article.StyleName))
                {
                    throw new MessageBoxException(Properties.Resources.Str_UIMain_ArticleStyleNotAllowed,
                        MessageBoxIcon.Asterisk);
                }
            }
        }


        /// <summary>
        /// Thin public entry point; all logic is in doAddArticle.
        /// </summary>
        public ArticleAddResult AddArticle(ArticleAddInformation addInformation)
        {
            var result = doAddArticle(addInformation);
            return result;
        }

        /// <summary>
        /// Chooses one of three paths: with neither style nor group name set a selection form is
        /// shown; with a style name set that style is inserted, even if a group name is also set;
        /// with only a group name set that group is inserted. All paths run inside the access check
        /// for editing articles on the page, which is disposed when the method returns or throws.
        /// </summary>
        private ArticleAddResult doAddArticle(ArticleAddInformation addInformation)
        {
            using (addInformation.WebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle,
                       addInformation.Page))
            {
                // Suchen
                if (string.IsNullOrEmpty(addInformation.ArticleStyleName) &&
                    string.IsNullOrEmpty(addInformation.ArticleGroupName))
                {
                    // "Steuerung" durchlaufen lassen
                    using (var articleSelectForm = new InsertWidgetForm())
                    {
                        articleSelectForm.Initialize(addInformation.Page, addInformation.AreaName, addInformation.IgnoreMarked);

                        // Having nothing to select is reported as an error, not as a null result.
                        if (articleSelectForm.GetHasNoArticleStylesToSelect())
                        {
                            throw new ZpMainException(
                                Properties.Resources.NoArticleStylesToInsert);
                        }

                        // With exactly one style available the || short-circuits, the dialog is
                        // not shown, and ArticleStyleToInsert is read as it stands after
                        // Initialize.
                        if (articleSelectForm.GetHasOnlyOneStyleToSelect() || articleSelectForm.ShowDialog(_owner as IWin32Window ?? MainHost.GetIntelligentActiveForm()) ==
                            DialogResult.OK)
                        {
                            // The selection can be a style, a group or nothing; a style's articles
                            // are wrapped with ArticleAddResult.Create, while the group controller
                            // returns its own result.
                            switch (articleSelectForm.ArticleStyleToInsert)
                            {
                                case WebArticleStyle style:
                                    return ArticleAddResult.Create(InsertNewArticle(
                                        addInformation, style));
                                case global::NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup articleGroup:
                                    return ArticleGroup.Add.ArticleGroupAddController
                                        .InsertNewArticleGroup(addInformation, articleGroup);
                                case null:
                                    return null;
                                default:
                                    throw new ZpMainException(
                                        $"Typ „{articleSelectForm.ArticleStyleToInsert}“ ist weder Artikelstil noch Artikelgruppe.");
                            }
                        }

                        // Reached when the user does not confirm the selection form.
                        return null;
                    }
                }

                // Direkt versuchen einzufügen
                if (!string.IsNullOrEmpty(addInformation.ArticleStyleName))
                {
                    // The style is looked up by name in the current project's StyleManager; a null
                    // lookup result makes InsertNewArticle throw.
                    var result = InsertNewArticle(addInformation,
                        MainHost.Instance.Project.StyleManager.GetArticleStyleByName(addInformation.ArticleStyleName));
                    return ArticleAddResult.Create(result);
                }

                {
                    // Reached only when the style name is empty and the group name is not.
                    var result = ArticleGroup.Add.ArticleGroupAddController.InsertNewArticleGroup(addInformation,
                        MainHost.Instance.Project.StyleManager.GetArticleGroupByName(addInformation.ArticleGroupName));
                    return result;
                }
            }
        }
    }
}
