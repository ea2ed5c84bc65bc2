/*
 * Answers calls from script running in the edit preview: DispatchScriptCall takes a function name
 * and a key string, sends them to one handler per name, and returns the result as a string. Most
 * handlers parse the key as a JSON object and work on the project's articles, pages, paragraph
 * columns, form fields, global attributes and per-user settings through
 * MainHost.Instance.WebProject. Nearly every handler first checks that the project is loaded and
 * otherwise returns null, the empty string or false without doing anything. The "edit-*" checks in
 * handleCanUI keep their answers in the project's memory cache. Only the reorder and rebuild
 * handlers use the UI owner passed to the constructor.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Article.MoveUpDown;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Paste;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Edit;
using NorvoFen.Main.Main.Previewing.Operations.Article;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Sys.Json;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using System.IO;
using System.Windows.Forms;
using NorvoFen.Main.Clipboard.Models;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.PreviewScriptCommunication
{
    internal sealed class PreviewGetSetScriptCommunicator
    {
        /// <summary>
        /// UI owner handed to the reorder controller and asked to refresh after a page rebuild;
        /// handleChangeArticleOrder and handleRebuildCurrentPage are the only instance handlers,
        /// and every other handler is static.
        /// </summary>
        private readonly IUpdateUI _owner;


        public PreviewGetSetScriptCommunicator(IUpdateUI owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// The key is the call's single argument. Most handlers parse it as JSON,
        /// getGlobalAttribute and getPseudoCookie take it as a plain name, and some calls ignore
        /// it. Yes/no answers come back as "1" or "0", setters and actions return null, and an
        /// unknown function name throws UnhandledHostApiCallException, so each new script function
        /// needs its own case here.
        /// </summary>
        public string DispatchScriptCall(string function, string key)
        {


            switch (function)
            {


                case "canUI":
                    return makeBoolString(handleCanUI(key));


                case "isControlKeyPressed":
                    return makeBoolString(handleIsControlKeyPressed());


                case "getState":
                    return handleGetState(key);


                case "log":
                    handleLog(key);
                    return null;


                case "setGlobalAttribute":
                    handleSetGlobalAttribute(key);
                    return null;


                case "getGlobalAttribute":
                    return handleGetGlobalAttribute(key);


                case "getClipboardArticleId":
                    return handleGetClipboardArticleID();


                case "getPseudoCookie":
                    return handleGetPseudoCookie(key);


                case "setPseudoCookie":
                    handleSetPseudoCookie(key);
                    return null;


                case "changeArticleOrder":
                    return makeBoolString(handleChangeArticleOrder(key));


                case "rebuildCurrentPage":
                    handleRebuildCurrentPage();
                    return null;


                case "getParagraphColumnCssClass":
                    return handleGetParagraphColumnCssClass(key);


                case "setParagraphColumnCssClass":
                    handleSetParagraphColumnCssClass(key);
                    return null;


                case "getHtmlFormFieldData":
                    return handleGetHtmlFormFieldData(key);


                case "setHtmlFormFieldData":
                    handleSetHtmlFormFieldData(key);
                    return null;


                case "getParagraphColumnInlineCss":
                    return handleGetParagraphColumnInlineCss(key);


                case "setParagraphColumnInlineCss":
                    handleSetParagraphColumnInlineCss(key);
                    return null;


                case "markPageAsDirty":
                    handleMarkPageAsDirty(key);
                    return null;


                default:
                    throw new UnhandledHostApiCallException(function);
            }
        }


        /// <summary>
        /// Shared yes/no encoding for canUI, isControlKeyPressed, changeArticleOrder and getState,
        /// so the script side compares against "1" rather than "true".
        /// </summary>
        private static string makeBoolString(bool b)
        {
            return b ? "1" : "0";
        }


        /// <summary>
        /// Expects JSON such as {"cmd":"active","itemArticleID":12} and answers "1" when article 12
        /// exists and is active.
        /// </summary>
        private static string handleGetState(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            // Needs a loaded, non-empty project. Otherwise it returns the empty string, which the
            // script can tell apart from the "0" given for a missing or inactive article.
            if (webProject.IsLoaded && !webProject.IsEmpty == true)
            {


                var jsonString = JObject.Parse(key);
                var command = jsonString.GetString("cmd");
                var itemArticleId = jsonString.GetInt32("itemArticleID");


                switch (command)
                {
                    case "active":
                        var articleById = webProject.ArticleManager.GetArticleByID(itemArticleId);
                        // An unknown article ID gives "0" rather than an error, because a null
                        // article falls back to false.
                        return makeBoolString(articleById?.IsActive ?? false);


                    default:
                        // An unknown command throws instead of answering "0", so a mistyped
                        // command shows up as an error rather than as an inactive article.
                        throw new ZpMainException("Unknown command '" + command + "' to check during 'get' JSON call.");
                }


            }
            return string.Empty;
        }


        /// <summary>
        /// Reads the current modifier-key state at the moment the script asks, so the answer
        /// reflects whatever the user is holding down during the call.
        /// </summary>
        private static bool handleIsControlKeyPressed()
        {
            return Control.ModifierKeys.HasFlag(Keys.Control);
        }


        /// <summary>
        /// Decides whether a context action should be offered. The JSON key carries cmd,
        /// itemArticleID and itemPageID; both IDs are read for every command, even where only one
        /// is used.
        /// </summary>
        private static bool handleCanUI(string checkKey)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded && !webProject.IsEmpty == true)
            {
                var jsonString = JObject.Parse(checkKey);
                var command = jsonString.GetString("cmd");
                var itemArticleId = jsonString.GetInt32("itemArticleID");
                var itemPageId = jsonString.GetInt32("itemPageID");


                // A positive article ID means an article is targeted; 0 or a negative value means
                // a page-level call or no target, which disables cut, copy and delete.
                var isArticle = itemArticleId > 0;


                switch (command)
                {


                    case "cut":
                        return isArticle;


                    case "copy":
                        return isArticle;


                    // The paste answer ignores both IDs and is true as soon as any supported kind
                    // of content (article, paragraph, paragraph column, container, image or text)
                    // can be taken from the clipboard.
                    case "paste":
                        return
                            ProducerClipboard.IsArticleOnClipboard
                            || ProducerClipboard.IsParagraphOnClipboard
                            || ProducerClipboard.IsParagraphColumnOnClipboard
                            || ProducerClipboard.IsContainerOnClipboard
                            || ArticlePasteImageController.CanPasteImageFromClipboard
                            || ArticlePasteTextController.CanPasteTextFromClipboard
                            ;


                    case "delete":
                        return isArticle;


                    case "edit-page-values":
                        {
                            // The cache key includes the page ID because, when the article ID is
                            // not positive, the answer depends on the page instead.
                            var memKey = MemCacheHelper.MakeKey("handleCanUI", command, itemArticleId, itemPageId);
                            var memData = webProject.Context.CachingEnvironment?.MemCacheManager.GetData(memKey, null);
                            // A cached entry is used only when it is a bool. A miss, or a missing
                            // caching environment (the null-conditional yields null), falls
                            // through to computing the answer.
                            if (memData is bool) return (bool)memData;


                            bool result;


                            if (itemArticleId > 0)
                            {
                                var article = webProject.ArticleManager.GetArticleByID(itemArticleId);
                                var articlePage = article?.Page;
                                // The answer is true when the article's page, seen as
                                // IDynamicDialogPartProvider, has an ArticleStyle. A missing
                                // article gives a null page, the cast keeps the null, and the
                                // result is false.
                                result = ((IDynamicDialogPartProvider)articlePage)?.ArticleStyle != null;
                            }
                            else if (itemPageId > 0)
                            {
                                var page = webProject.PageManager.GetPageByID(itemPageId);
                                result = ((IDynamicDialogPartProvider)page)?.ArticleStyle != null;
                            }
                            else
                            {
                                result = false;
                            }


                            // False answers are cached too, so repeated calls with the same IDs
                            // skip the lookups while the entry stays in the memory cache.
                            webProject.Context.CachingEnvironment?.MemCacheManager.SetData(memKey, result);
                            return result;
                        }


                    case "edit-container":
                        {
                            // Keyed only by article ID, so every call without an article shares
                            // the entry for that ID and the controller's verdict on a null
                            // container.
                            var memKey = MemCacheHelper.MakeKey("handleCanUI", command, itemArticleId);
                            var memData = webProject.Context.CachingEnvironment?.MemCacheManager.GetData(memKey, null);
                            if (memData is bool) return (bool)memData;


                            var article = isArticle ? webProject.ArticleManager.GetArticleByID(itemArticleId) : null;
                            var result = ContainerEditController.CanEditContainer(article?.Container);


                            webProject.Context.CachingEnvironment?.MemCacheManager.SetData(memKey, result);
                            return result;
                        }


                    case "edit-paragraph":
                        {
                            var memKey = MemCacheHelper.MakeKey("handleCanUI", command, itemArticleId);
                            var memData = webProject.Context.CachingEnvironment?.MemCacheManager.GetData(memKey, null);
                            if (memData is bool) return (bool)memData;


                            var article = isArticle ? webProject.ArticleManager.GetArticleByID(itemArticleId) : null;
                            var result = ParagraphEditController.CanEditParagraph(article?.Paragraph);


                            webProject.Context.CachingEnvironment?.MemCacheManager.SetData(memKey, result);
                            return result;
                        }


                    case "edit-paragraph-column":
                        {
                            var memKey = MemCacheHelper.MakeKey("handleCanUI", command, itemArticleId);
                            var memData = webProject.Context.CachingEnvironment?.MemCacheManager.GetData(memKey, null);
                            if (memData is bool) return (bool)memData;


                            var article = isArticle ? webProject.ArticleManager.GetArticleByID(itemArticleId) : null;
                            var result = ParagraphColumnEditController.CanEditParagraphColumn(article?.ParagraphColumn);


                            webProject.Context.CachingEnvironment?.MemCacheManager.SetData(memKey, result);
                            return result;
                        }


                    default:
                        throw new ZpMainException("Unknown command '" + command + "' to check during 'canUI' JSON call.");
                }
            }


            // An unloaded or empty project answers false, so no action is offered.
            return false;
        }


        /// <summary>
        /// Returns null when the project is not loaded. It returns the empty string when the
        /// article, its paragraph column or the class is missing, so the script can tell "no
        /// project" from "no value".
        /// </summary>
        private static string handleGetParagraphColumnCssClass(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {


                var jsonString = JObject.Parse(key);
                var articleId = jsonString.GetInt32("articleID");
                var articleById = webProject.ArticleManager.GetArticleByID(articleId);
                var paragraphColumn = articleById?.ParagraphColumn;
                return paragraphColumn?.CssClass ?? string.Empty;
            }
            return null;
        }


        /// <summary>
        /// Looks up one form field by the 64-bit fieldID among the models read from the article's
        /// values. A missing article or field gives the empty string.
        /// </summary>
        private static string handleGetHtmlFormFieldData(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {


                var jsonString = JObject.Parse(key);
                var articleId = jsonString.GetInt32("articleID");
                var fieldId = jsonString.GetInt64("fieldID");
                var articleById = webProject.ArticleManager.GetArticleByID(articleId);
                var models = articleById == null ? null : HtmlFormController.GetModelsFromArticle(articleById.Values);
                // When several models share an ID, only the first one is used; the setter below
                // picks the same one.
                var model = models?.FirstOrDefault(m => m.ID == fieldId);
                return model?.Data ?? string.Empty;
            }
            return null;
        }


        /// <summary>
        /// Same lookup and null/empty-string rules as handleGetParagraphColumnCssClass, reading
        /// InlineCss instead.
        /// </summary>
        private static string handleGetParagraphColumnInlineCss(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {


                var jsonString = JObject.Parse(key);
                var articleId = jsonString.GetInt32("articleID");
                var articleById = webProject.ArticleManager.GetArticleByID(articleId);
                var paragraphColumn = articleById?.ParagraphColumn;
                return paragraphColumn?.InlineCss ?? string.Empty;
            }
            return null;
        }


        /// <summary>
        /// The article ID takes priority, and pageID is read only when articleID is not positive.
        /// For example, {"articleID":5,"pageID":9} marks the page holding article 5, and page 9 is
        /// ignored.
        /// </summary>
        private static void handleMarkPageAsDirty(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {


                var jsonString = JObject.Parse(key);
                var articleId = jsonString.GetInt32("articleID");
                if (articleId > 0)
                {


                    var article = webProject.ArticleManager.GetArticleByID(articleId);
                    var page = article?.Page;
                    // A positive article ID whose article or page cannot be found throws rather
                    // than falling back to pageID.
                    if (page == null)
                    {
                        throw new ZpMainException(string.Format("Seite für Artikel mit ID {0} wurde nicht gefunden.", articleId));
                    }


                    webProject.PageManager.StorePageBuildState(page, PageBuildState.Dirty, StoreInformation.All);
                }
                else
                {


                    var pageId = jsonString.GetInt32("pageID");
                    if (pageId > 0)
                    {
                        var page = webProject.PageManager.GetPageByID(pageId);
                        if (page != null)
                        {
                            webProject.PageManager.StorePageBuildState(page, PageBuildState.Dirty, StoreInformation.All);
                        }
                        else
                        {
                            throw new ZpMainException(string.Format("Seite mit ID {0} wurde nicht gefunden.", pageId));
                        }
                    }
                    else
                    {
                        // Throws when neither ID is positive, so a call that names no target
                        // surfaces as an error.
                        throw new ZpMainException("Weder Artikel-ID noch Seiten-ID angegeben.");
                    }
                }
            }
        }


        /// <summary>
        /// Replaces the Data of one form field in an article. All the field models are read from
        /// the article's values, the matching one is changed, and the whole list is written back
        /// before the article is stored.
        /// </summary>
        private static void handleSetHtmlFormFieldData(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {


                var jsonString = JObject.Parse(key);
                var articleId = jsonString.GetInt32("articleID");
                var fieldId = jsonString.GetInt64("fieldID");
                var data = jsonString.GetString("data");
                var articleById = webProject.ArticleManager.GetArticleByID(articleId);
                var models = articleById == null ? null : HtmlFormController.GetModelsFromArticle(articleById.Values);
                var model = models?.FirstOrDefault(m => m.ID == fieldId);
                // An unknown article or field ID changes and stores nothing.
                if (model != null)
                {
                    model.Data = data;
                    HtmlFormController.PutModelsToArticle(articleById.Values, models);
                    articleById.Store(null);
                }
            }
        }


        private static void handleSetParagraphColumnCssClass(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {


                var jsonString = JObject.Parse(key);
                var articleId = jsonString.GetInt32("articleID");
                var newValue = jsonString.GetString("cssClass") ?? string.Empty;
                var articleById = webProject.ArticleManager.GetArticleByID(articleId);
                var paragraphColumn = articleById?.ParagraphColumn;
                // A null stored class counts as empty, and a missing JSON value becomes empty.
                // Storing happens only on a real change: a stored null with an incoming "" causes
                // no write.
                if (paragraphColumn != null && (paragraphColumn.CssClass ?? string.Empty) != newValue)
                {
                    paragraphColumn.CssClass = newValue;
                    paragraphColumn.Store(null);
                }
            }
        }


        private static void handleSetParagraphColumnInlineCss(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {
                var jsonString = JObject.Parse(key);
                var articleId = jsonString.GetInt32("articleID");
                var newValue = jsonString.GetString("inlineCss") ?? string.Empty;
                var articleById = webProject.ArticleManager.GetArticleByID(articleId);
                var paragraphColumn = articleById?.ParagraphColumn;
                // Same rules as the CSS class setter: null counts as empty, and Store runs only
                // when the inline CSS actually differs.
                if (paragraphColumn != null && (paragraphColumn.InlineCss ?? string.Empty) != newValue)
                {
                    paragraphColumn.InlineCss = newValue;
                    paragraphColumn.Store(null);
                }
            }
        }


        /// <summary>
        /// Moves an article between or within areas. The JSON "start*" keys describe where it came
        /// from and the "update*" keys where it goes. Returns the controller's result, or false
        /// when the project is not loaded.
        /// </summary>
        private bool handleChangeArticleOrder(string key)
        {
            var webProject = MainHost.Instance.WebProject;
            if (webProject.IsLoaded)
            {


                var jsonString = JObject.Parse(key);


                var operatorControll = new PreviewArticleChangeOrderController(_owner);
                return operatorControll.ReorderArticles(new ArticlesReorderInformation
                {
                    StartAreaName = jsonString.GetString("startAreaName"),
                    StartArticleIDs = jsonString.GetInt32Array("startArticleIDs"),
                    StartParagraphColumnID = jsonString.GetInt32("startColumnID"),
                    StartParagraphID = jsonString.GetInt32("startParagraphID"),
                    DestinationAreaName = jsonString.GetString("updateAreaName"),
                    DestinationArticleIDs = jsonString.GetInt32Array("updateArticleIDs"),
                    DestinationParagraphColumnID = jsonString.GetInt32("updateColumnID"),
                    DestinationParagraphID = jsonString.GetInt32("updateParagraphID"),
                    MovedArticleID = jsonString.GetInt32("itemArticleID")
                });


            }
            return false;
        }


        /// <summary>
        /// Builds the current page through the command routing engine first, then asks the owner to
        /// refresh the UI so the refresh reflects the rebuilt page.
        /// </summary>
        private void handleRebuildCurrentPage()
        {
            UICommandRoutingEngine.Current.ExecuteCommand(CommandRouting.AppCommandTypes.BuildWebsiteCurrentPage);
            _owner.PerformUpdateUI(null);
        }


        /// <summary>
        /// The key is the attribute name itself, not JSON. An empty name or an unloaded project
        /// gives null.
        /// </summary>
        private static string handleGetGlobalAttribute(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (MainHost.Instance.WebProject.IsLoaded)
                {
                    return MainHost.Instance.WebProject.AttributeManager.GetGlobalAttribute(name, "", true, true);
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the ID of the first article on the clipboard as a string, or null when the
        /// clipboard holds no articles, when the articles came from the recycler, or when they
        /// belong to another project.
        /// </summary>
        private static string handleGetClipboardArticleID()
        {
            var clipboardData = ProducerClipboard.GetArticlesFromClipboard();
            if (clipboardData.HasElements() && !clipboardData.IsFromRecycler)
            {


                var localProject = ProducerClipboardIpcController.IsSameProject(clipboardData);
                if (!localProject) return null;


                // Only the first element's ID is returned, even when several articles are on the
                // clipboard.
                var id = clipboardData.FirstElementID();
                return id.ToString();


            }
            return null;
        }


        /// <summary>
        /// Expects JSON with "text" and "file". Each call appends one line to the file, creating
        /// the file first when it does not exist.
        /// </summary>
        private static void handleLog(string rawJson)
        {
            if (!string.IsNullOrEmpty(rawJson))
            {
                if (MainHost.Instance.WebProject.IsLoaded)
                {
                    var jsonString = JObject.Parse(rawJson);
                    var text = jsonString.GetString("text");
                    var fileName = jsonString.GetString("file");


                    // The file name is passed through the project's CompletePaths before use.
                    fileName = MainHost.Instance.WebProject.CompletePaths(fileName);


                    using (var stream = File.Exists(fileName) ? File.AppendText(fileName) : File.CreateText(fileName))
                    {
                        // Each line is prefixed with the current local time, formatted as "[time]
                        // text".
                        stream.WriteLine(string.Format("[{0}] {1}", DateTime.Now, text));
                    }
                }
            }
        }


        /// <summary>
        /// The key is the setting name itself. A value stored under that name that is not a string
        /// reads back as null because of the "as string" cast.
        /// </summary>
        private static string handleGetPseudoCookie(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (MainHost.Instance.WebProject.IsLoaded)
                {
                    return MainHost.Instance.WebProject.SettingsDynamicUser[name] as string;
                }
            }
            return null;
        }


        /// <summary>
        /// Expects JSON with "name" and "value" and passes them to SetGlobalAttribute with two null
        /// extra arguments. An empty key or an unloaded project does nothing.
        /// </summary>
        private static void handleSetGlobalAttribute(string key)
        {
            if (!string.IsNullOrEmpty(key))
            {
                if (MainHost.Instance.WebProject.IsLoaded)
                {


                    var jsonString = JObject.Parse(key);
                    var name = jsonString.GetString("name");
                    var value = jsonString.GetString("value");
                    MainHost.Instance.WebProject.AttributeManager.SetGlobalAttribute(name, value, null, null);


                }
            }
        }


        /// <summary>
        /// Expects JSON with "name" and "value" and stores the value in the project's per-user
        /// settings, where handleGetPseudoCookie reads it back by name.
        /// </summary>
        private static void handleSetPseudoCookie(string key)
        {
            if (!string.IsNullOrEmpty(key))
            {
                if (MainHost.Instance.WebProject.IsLoaded)
                {


                    var jsonString = JObject.Parse(key);
                    var name = jsonString.GetString("name");
                    var value = jsonString.GetString("value");
                    MainHost.Instance.WebProject.SettingsDynamicUser[name] = value;


                }
            }
        }
    }
}
