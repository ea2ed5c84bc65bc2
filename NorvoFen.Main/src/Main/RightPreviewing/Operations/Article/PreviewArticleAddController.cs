/*
 * Converts the preview's parameter dictionary into an ArticleAddInformation, runs the add through
 * ArticleAddController, and then refreshes the preview from a thread-pool work item. Parse reads
 * the selected page from the main form, so the main window must exist before it is called.
 * AddArticle goes on only when the add returned at least one article. It then queues
 * coreAddArticles, which chooses between a fast-insert notification to the preview and a full
 * rebuild of the current page. The persisted FastInsertOverrideMode can force or forbid fast
 * insert regardless of the article group's preference.
 */
using System;
using System.Linq;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article.FastUpdateInsertDelete;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using ZetaLongPaths;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
    /// <summary>
    /// This class combines all code for adding a article from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewArticleAddController
    {
        /// <summary>
        /// UI owner handed to ArticleAddController and asked to refresh after a successful add.
        /// </summary>
        readonly IUpdateUI _owner;

        public PreviewArticleAddController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Copies the named keys into the result, passing Article as the default for Context and
        /// Bottom for Direction. IgnoreMarked is always set to true, and the whole dictionary is
        /// kept in RawParameters for later consumers.
        /// </summary>
        public static ArticleAddInformation Parse(StringStringDictionary parameters)
        {
            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            var ai = new ArticleAddInformation
                     {
                         // File Metadata
                         Page = mainForm.PageTreeControl.TreeView.SelectedPage,

                         // Main params
                         AreaName = parameters["AreaName"],
                         Context = ConvertHelper.ToEnum(parameters["Context"], ArticleAddContext.Article),
                         ContextID = ConvertHelper.ToInt32(parameters["ID"]),
                         Direction = ConvertHelper.ToEnum(parameters["Direction"], ArticleAddDirection.Bottom),
                         AsSymlink = ConvertHelper.ToBoolean(parameters["AsSymlink"]),

                         // Fast edit style overrides
                         ArticleStyleName = parameters["ArticleStyle"].TrimIntelligent(),
                         ArticleGroupName = parameters["ArticleGroup"].TrimIntelligent(),
                         ColumnInlineCss = parameters["ColumnInlineCss"].TrimIntelligent(),
                         ColumnCssClass = parameters["ColumnCssClass"].TrimIntelligent(),
                         NoGui = ConvertHelper.ToBoolean(parameters["NoGui"]),
                         IgnoreMarked = true, // Intelligente Positionierung einschalten

                         RawParameters = parameters,
                     };

            // Field values (from fast edit)
            var fieldValues = new StringStringDictionary();
            // Each key with the "Field-" prefix becomes a field value with the prefix stripped and
            // the value trimmed. For example "Field-Title" = " Hello " gives Title = "Hello", and
            // a null value becomes an empty string.
            foreach (var kvp in parameters)
            {
                if (kvp.Key.StartsWithNoCase("Field-"))
                {
                    fieldValues.Add(kvp.Key.Substring("Field-".Length), kvp.Value?.Trim() ?? string.Empty);
                }
            }
            ai.FieldValues = fieldValues;

            // ContextArticleID
            int articleIDFromParams = ConvertHelper.ToInt32(parameters["ArticleID"]);
            // An explicit ArticleID above zero wins. For example ArticleID "0", Context Article
            // and ID "42" give ContextArticleID 42. Any other context without an ArticleID leaves
            // ContextArticleID unset.
            if (articleIDFromParams > 0)
            {
                ai.ContextArticleID = articleIDFromParams;
            }
            else if (ai.Context == ArticleAddContext.Article)
            {
                ai.ContextArticleID = ai.ContextID;
            }


            return ai;
        }

        public void AddArticle(ArticleAddInformation addInformation)
        {
            // A null result or an empty article list ends here, with nothing queued and no UI
            // update.
            ArticleAddResult result = new ArticleAddController(_owner).AddArticle(addInformation);
            if (result?.Articles != null && result.Articles.Any())
            {
                coreAddArticles(addInformation, result.Containers, result.Articles, result.Images, result.Files);
                // This runs right after queueing, so the UI refresh does not wait for the page
                // generation or the fast insert.
                _owner.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Read from persisted storage on every access. A missing or unparsable value yields
        /// Automatic, and parsing ignores case, so "always" gives Always.
        /// </summary>
        private static FastInsertOverrideMode fastInsertOverride
        {
            get
            {
                var persistedString = PersistanceHelper.RestoreValue("FastInsertOverrideMode") as string;
                return Enum.TryParse(persistedString, true, out FastInsertOverrideMode result) ? result : FastInsertOverrideMode.Automatic;
            }
        }

        private enum FastInsertOverrideMode
        {
            Automatic,
            Always,
            Never
        }

        /// <summary>
        /// Core-Method für PreviewArticleAdd.
        /// </summary>
        private void coreAddArticles(ArticleAddInformation addInformation, WebContainer[] containers, WebArticle[] articles, RuntimeBusinessLogic.Webbing.Assets.Images.WebImageAsset[] images, RuntimeBusinessLogic.Webbing.Assets.Files.WebFileAsset[] files)
        {
            // The work item captures the add information and the result arrays; it runs later on a
            // pool thread, not on the caller's thread.
            ThreadPoolManager.Instance.QueueWorkItem("Generierung der Seite oder des Artikels nach dem Hinzufügen eines neuen Artikels.", parameters =>
            {
                // FastInsert?
                bool preferFastInsert = false;
                var useFastInsert = fastInsertOverride;
                // Only an article-group add consults the group's FastInserts flag, looked up by
                // name through the first article's project.
                if (addInformation.IsArticleGroup())
                {
                    var articleGroup = articles.First().WebProject.StyleManager.GetArticleGroupByName(addInformation.ArticleGroupName);
                    preferFastInsert = articleGroup.FastInserts;
                }
                bool replicateEverythingSuccess = false;
                // Always forces fast insert and Never forbids it. Automatic uses fast insert when
                // the group prefers it or CanFastInsert accepts the articles. For example,
                // Automatic with FastInserts false and CanFastInsert true still fast-inserts.
                var fastInserted = (useFastInsert == FastInsertOverrideMode.Automatic && (preferFastInsert || PreviewFastUpdateOrInsertOrDeleteNotificationController.CanFastInsert(articles))) || useFastInsert == FastInsertOverrideMode.Always;
                if (fastInserted)
                {
                    replicateEverythingSuccess = PreviewFastUpdateOrInsertOrDeleteNotificationController.NotifyPreviewAboutFastInsertArticleEdited(addInformation, containers?.FirstOrDefault(), articles.First(), images, files);
                }

                // Determine, if creation of target or hosting page is necessary
                if (!replicateEverythingSuccess)
                {
                    // This rebuilds the current page when fast insert was not tried or reported
                    // failure, passing the first new article as the "article" argument.
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("article", articles.First()));
                }
            });
        }
    }
}
