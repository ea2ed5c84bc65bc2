/*
 * Answers named calls that script in the embedded Chromium preview makes into the host
 * application, each call being a function name plus one string argument that is JSON for most
 * functions. DispatchScriptCall maps each known name to a handler. The handler reads or changes
 * the loaded project (pages, articles, paragraph columns, form fields, global attributes, per-user
 * settings) or drives the main window, then returns a string result or null. Names the switch does
 * not know are offered in turn to the time-planning, on-page-editing and caching communicators,
 * and an exception is raised when none accepts the name. Booleans go back to script as "1" or "0",
 * and structured answers as JSON.
 */
using CefSharp.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Article.Edit;
using NorvoFen.Main.Main.ContentOperations.Article.MoveUpDown;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.Main.Main.ContentOperations.Container.Edit;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Edit;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Edit;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.Caching;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.TimePlanning;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article;
using NorvoFen.Main.Updating.Cumulated;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication
{
    /// <summary>
    /// Handlers that need the owner, window or browser are instance methods. The rest are static
    /// and reach the application through MainHost.Instance each time they run.
    /// </summary>
    internal sealed class PreviewGetSetScriptCommunicator
    {
        /// <summary>
        /// Reads the current project through the host on every access, so handlers see whichever
        /// project is loaded at call time rather than one captured at construction.
        /// </summary>
        private static WebProject Project {
            get { return MainHost.Instance.Project; }
        }

        /// <summary>
        /// Casts the application context's main form to MainForm on each access; the cast throws if
        /// that form is of another type.
        /// </summary>
        private static MainForm RealMainForm
        {
            get { return (MainForm)MainHost.Instance.ApplicationContext.MainForm; }
        }

        // FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //// FIELDS //

        private readonly IUpdateUI _owner;
        /// <summary>
        /// These two are not used by the handlers here. They are passed on to the on-page-editing
        /// communicator that DispatchScriptCall creates for names this class does not handle.
        /// </summary>
        private readonly IWin32Window _win32Owner;
        private readonly ChromiumWebBrowser _browser;

        // CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //// CTOR //

        public PreviewGetSetScriptCommunicator(
            IUpdateUI owner,
            IWin32Window win32Owner,
            ChromiumWebBrowser browser)
        {
            // The owner is used later by the article-reorder and rebuild handlers, which need it
            // to refresh the UI after they change content.
            _owner = owner;
            _win32Owner = win32Owner;
            _browser = browser;
        }

        /// <summary>
        /// Returns the handler's string, or null for calls that only have an effect. The key is
        /// JSON for most functions, but getGlobalAttribute and getPseudoCookie take it as a bare
        /// name, and makeValidFileName and openOnlineCommand take it as plain text.
        /// </summary>
        public string DispatchScriptCall(string function, string key)
        {
            // Matching is exact and case-sensitive, so a name such as "GetState" misses every case
            // and falls through to the other communicators.
            switch (function)
            {
                // Must be called using JavaScript prompt("changeLayoutUI");
                case "changeLayoutUI":
                    handleChangeLayoutUI();
                    return null;
                // Must be called using JavaScript prompt("resetLayoutUI");
                case "resetLayoutUI":
                    handleResetLayoutUI();
                    return null;

                // The pseudo cookie pair keeps strings in the project's per-user dynamic settings:
                // the getter takes the bare name, the setter a JSON object with name and value.
                case "getPseudoCookie":
                    return handleGetPseudoCookie(key);
                case "setPseudoCookie":
                    handleSetPseudoCookie(key);
                    return null;

                case "markPageAsDirty":
                    handleMarkPageAsDirty(key);
                    return null;

                case "getParagraphColumnCssClass":
                    return handleGetParagraphColumnCssClass(key);
                case "setParagraphColumnCssClass":
                    handleSetParagraphColumnCssClass(key);
                    return null;

                case "getParagraphColumnInlineCss":
                    return handleGetParagraphColumnInlineCss(key);
                case "setParagraphColumnInlineCss":
                    handleSetParagraphColumnInlineCss(key);
                    return null;

                case "getHtmlFormFieldData":
                    return handleGetHtmlFormFieldData(key);
                case "setHtmlFormFieldData":
                    handleSetHtmlFormFieldData(key);
                    return null;

                case "getArticleInlineCss":
                    return handleGetArticleInlineCss(key);
                case "setArticleInlineCss":
                    handleSetArticleInlineCss(key);
                    return null;

                // The reorder controller's boolean is sent back as "1" or "0" through
                // makeBoolString.
                case "changeArticleOrder":
                    return makeBoolString(this.handleChangeArticleOrder(key));

                case "log":
                    handleLog(key);
                    return null;

                // The two rebuild calls differ. The first builds the selected page only when it is
                // not in the Published state and reports the outcome as JSON. The second always
                // runs the build-current-page command and returns nothing.
                case "rebuildCurrentPageOutputIfNeeded":
                    return this.handleRebuildCurrentPageOutputIfNeeded();
                case "rebuildCurrentPage":
                    this.handleRebuildCurrentPage();
                    return null;

                case "openOnlineCommand":
                    handleOpenOnlineCommand(key);
                    return null;

                case "isControlKeyPressed":
                    return makeBoolString(handleIsControlKeyPressed());

                case "openExternalBrowser":
                    handleOpenExternalBrowser(key);
                    return null;
                case "openExternalPreview":
                    handleOpenExternalPreview();
                    return null;

                case "getState":
                    return handleGetState(key);

                case "canUI":
                    return makeBoolString(handleCanUI(key));

                case "getSkinName":
                    return handleGetSkinName();

                case "getCurrentPageId":
                    return handleGetCurrentPageId();
                case "getCurrentPageProperties":
                    return handleGetCurrentPageProperties();
                case "getMainWindowLeftTabIndex":
                    // Answers the fixed string "0" whatever the key holds.
                    return 0.ToString();

                case "getGlobalAttribute":
                    return handleGetGlobalAttribute(key);
                case "setGlobalAttribute":
                    handleSetGlobalAttribute(key);
                    return null;

                case "getClipboardArticleId":
                    return handleGetClipboardArticleID();

                case "getPageNameForPage":
                    return handleGetPageNameForPage(key);

                case "makeValidFileName":
                    return handleMakeValidFileName(key);

                case "displayLocusEffectAt":
                    handleDisplayLocusEffectAt(key);
                    return null;

                case "getImageOidForPath":
                    return handleGetImageOidForPath(key);

                case "domReady":
                    handleDomReady();
                    return null;
            }
            // Each communicator is created fresh for this call and returns true when it recognised
            // the name, putting its result in the out parameter. The first match wins, so a name
            // known to two of them goes to the earlier one.
            string resultOther;
            if (new TimePlanningScriptCommunicator().DispatchScriptCall(function, key, out resultOther))
                return resultOther;
            string resultEditing;
            if (new OnPageEditingScriptCommunicator(_win32Owner, _browser).DispatchScriptCall(function, key, out resultEditing))
                return resultEditing;
            string resultCaching;
            if (new CachingScriptCommunicator().DispatchScriptCall(function, key, out resultCaching))
                return resultCaching;
            // Reached when no communicator claims the name, so script calling an unknown function
            // gets an exception rather than a null result.
            throw new UnhandledHostApiCallException(function);
        }

        // .. helpers .. //// .. helpers .. //// .. helpers .. //// .. helpers .. //// .. helpers .. //// .. helpers .. //// .. helpers .. //

        private static string makeBoolString(bool b)
        {
            // This is the boolean encoding script sees: true becomes "1" and false "0". The
            // getState, canUI, changeArticleOrder and isControlKeyPressed results all pass through
            // here.
            return b ? "1" : "0";
        }

        // only to be run inside UI thread!
        private static string handleGetSkinName()
        {
            return ProducerSkinManager.Instance.CurrentSkin.InternalNameShort;
        }

        private static string handleGetCurrentPageId()
        {
            // The page ID comes from the selection in the page tree, and the int is formatted with
            // the current culture.
            return RealMainForm.PageTreeControl.TreeView.SelectedPageID.ToString();
        }
        private static string handleGetCurrentPageProperties()
        {
            var pageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;
            return getPageProperties(pageId);
        }

        /// <summary>
        /// Serialises a page for script: { success: false } when the ID matches no page, otherwise
        /// { success: true, item: {...} } with names, SEO fields, URL, path to root, modification
        /// time and flags.
        /// </summary>
        private static string getPageProperties(int pageId)
        {
            var page = Project.PageManager.GetPageByID(pageId);
            if (page == null)
            {
                return JsonConvert.SerializeObject(new { success = false });
            }

            string previewUrl, uploadUrl;
            // Both URLs are computed, but only uploadUrl goes into the result, under the name url.
            BuildPublishCentral.MakePageExternalBrowserPreviewUrl(out previewUrl, out uploadUrl, page);
            // ModifyDate is written with the round-trip "O" format and the invariant culture, so
            // script gets an ISO 8601 string with fractional seconds that does not depend on the
            // user's locale.
            var prop = new
            {
                id = page.ID,
                name = page.Name,
                title = page.Title,
                titleOrName = page.TitleOrName,
                description = page.Description,
                seoKeywords = page.SeoKeywords,
                url = uploadUrl,
                pathToRoot = new WebPageController(Project).GetPathToRoot(page),
                modifiedDateTime = page.ModifyDate.ToString("O", CultureInfo.InvariantCulture),
                isVisible = page.IsVisible,
                isActive = page.IsActive,
            };

            return JsonConvert.SerializeObject(new { success = true, item = prop });
        }

        // only to be run inside UI thread!
        private static string handleGetState(string key)
        {
            var project = MainHost.Instance.Project;
            // Returns an empty string, neither "1" nor "0", while no project is loaded or the
            // project is empty, so script sees a third value in that case.
            if (!(project.IsLoaded && !project.IsEmpty))
                return String.Empty;

            // key looks like { cmd: "active", itemArticleID: 123 }. JObject.Parse throws on
            // malformed text, and that exception propagates out of DispatchScriptCall.
            var data = JObject.Parse(key);
            string cmd = data.GetString("cmd");
            int itemArticleID = data.GetInt32("itemArticleID");
            bool stateResult;
            switch (cmd)
            {
                // "active" is the single command here. An article that cannot be found answers "0"
                // rather than raising an error.
                case "active":
                    var article = project.ArticleManager.GetArticleByID(itemArticleID);
                    stateResult = article == null ? false : article.IsActive;
                    break;
                default:
                    // Any other cmd throws, so supporting a new state means adding a case to this
                    // switch.
                    throw new ZpMainException(String.Concat("Unknown command „", cmd, "“ to check during 'get' JSON call."));
            }

            return makeBoolString(stateResult);
        }

        private static bool handleIsControlKeyPressed()
        {
            // Reads the live keyboard modifier state when the call arrives, not when the script
            // event fired. Control held together with Shift or Alt still gives true, because
            // HasFlag tests only the Control bit.
            return Control.ModifierKeys.HasFlag(Keys.Control);
        }

        /// <summary>
        /// e.g. edit, cut, copy, paste, delete, move
        /// - for now it's only used for style editing
        /// </summary>
        /// <param name="checkKey">
        /// e.g. { cmd: "edit", itemArticleID: 123 }
        /// { cmd: "edit", itemPageID: 123 }
        /// </param>
        private static bool handleCanUI(string checkKey)
        {
            var project = MainHost.Instance.Project;
            // With no project loaded or a blank project, every command is refused. This includes
            // unknown commands, which would otherwise throw in the default case below.
            if (!(project.IsLoaded && !project.IsEmpty))
                return false;

            var data = JObject.Parse(checkKey);
            string cmd = data.GetString("cmd");
            int itemArticleID = data.GetInt32("itemArticleID");  // 0: no article ID
            int itemPageID = data.GetInt32("itemPageID");        // 0: no page ID
            // A positive article ID counts as given. Cut, copy and delete depend on nothing else,
            // so they answer true even for an ID whose article no longer exists.
            bool isElementIDGiven = itemArticleID > 0;
            switch (cmd)
            {
                case "cut":
                case "copy":
                case "delete":
                    return isElementIDGiven;

                case "paste":
                    {
                        bool bRslt = false;
                        // The check runs through FormHelper in SyncOnly mode against the main
                        // form. bRslt is assigned inside the delegate and read after the invoke
                        // returns.
                        FormHelper.SyncOrAsyncInvoke(MainHost.Instance.ApplicationContext.MainForm, AsyncMode.SyncOnly,
                            delegate
                            {
                                // Paste is offered for any article, paragraph, paragraph column or
                                // container on the producer clipboard. It is also offered for an
                                // image or text that the article paste controllers report they can
                                // take.
                                bRslt = ProducerClipboard.IsArticleOnClipboard
                                    || ProducerClipboard.IsParagraphOnClipboard
                                    || ProducerClipboard.IsParagraphColumnOnClipboard
                                    || ProducerClipboard.IsContainerOnClipboard
                                    || ArticlePasteImageController.CanPasteImageFromClipboard
                                    || ArticlePasteTextController.CanPasteTextFromClipboard;
                            }
                        );
                        return bRslt;
                    }

                case "paste-as-symlink":
                    {
                        bool bRslt = false;
                        FormHelper.SyncOrAsyncInvoke(MainHost.Instance.ApplicationContext.MainForm, AsyncMode.SyncOnly,
                            delegate
                            {
                                // Same checks as paste but without the image and text sources, so
                                // plain clipboard text or images do not enable paste-as-symlink.
                                bRslt = ProducerClipboard.IsArticleOnClipboard
                                    || ProducerClipboard.IsParagraphOnClipboard
                                    || ProducerClipboard.IsParagraphColumnOnClipboard
                                    || ProducerClipboard.IsContainerOnClipboard;
                            }
                        );
                        return bRslt;
                    }

                case "edit-page-values":
                    {
                        // The cache key includes both IDs because this command accepts either one;
                        // the other edit commands key on the article ID alone.
                        var key = MemCacheHelper.MakeKey("handleCanUI", cmd, itemArticleID, itemPageID);
                        // When CachingEnvironment is null, the whole chain yields null and the
                        // is-bool test fails, so the value is computed every time; SetData is
                        // likewise skipped.
                        var cacheValue = project.Context.CachingEnvironment?.MemCacheManager.GetData(key, null);
                        // A stored true or false is reused as is. A missing entry, or one that is
                        // not a bool, causes the value to be computed again.
                        if (cacheValue is bool) return (bool)cacheValue;

                        bool? rslt;
                        // An article ID takes precedence over a page ID, and the answer is true
                        // when the relevant page has an article style. Example: itemArticleID 0
                        // and itemPageID 7 looks up page 7 directly; with both zero the answer is
                        // false.
                        if (itemArticleID > 0)
                        {
                            var article = project.ArticleManager.GetArticleByID(itemArticleID);
                            var page = article?.Page;
                            rslt = page?.ArticleStyle != null;
                        }
                        else if (itemPageID > 0)
                        {
                            var page = project.PageManager.GetPageByID(itemPageID);
                            rslt = page?.ArticleStyle != null;
                        }
                        else
                        {
                            rslt = false;
                        }
                        // rslt always holds a value at this point. A bool? with a value boxes as a
                        // plain bool, so the is-bool check above finds it on the next call.
                        project.Context.CachingEnvironment?.MemCacheManager.SetData(key, rslt);

                        return rslt.GetValueOrDefault();
                    }
                case "edit-container":
                    {
                        var key = MemCacheHelper.MakeKey("handleCanUI", cmd, itemArticleID);
                        var cacheValue = project.Context.CachingEnvironment?.MemCacheManager.GetData(key, null);
                        if (cacheValue is bool) return (bool)cacheValue;

                        // With no positive article ID, the controller receives null. Its answer
                        // for null is cached under that ID like any other.
                        var article = isElementIDGiven ? project.ArticleManager.GetArticleByID(itemArticleID) : null;
                        bool ret = ContainerEditController.CanEditContainer(article?.Container, checkAcl: true);
                        project.Context.CachingEnvironment?.MemCacheManager.SetData(key, ret);

                        return ret;
                    }
                // The paragraph, article and paragraph-column cases follow the same cache-then-ask
                // pattern as edit-container. Each passes the matching part of the article to its
                // own edit controller with the ACL check switched on.
                case "edit-paragraph":
                    {
                        var key = MemCacheHelper.MakeKey("handleCanUI", cmd, itemArticleID);
                        var cacheValue = project.Context.CachingEnvironment?.MemCacheManager.GetData(key, null);
                        if (cacheValue is bool) return (bool)cacheValue;

                        var article = isElementIDGiven ? project.ArticleManager.GetArticleByID(itemArticleID) : null;
                        bool ret = ParagraphEditController.CanEditParagraph(article?.Paragraph, checkAcl: true);
                        project.Context.CachingEnvironment?.MemCacheManager.SetData(key, ret);

                        return ret;
                    }
                case "edit-article":
                    {
                        var key = MemCacheHelper.MakeKey("handleCanUI", cmd, itemArticleID);
                        var cacheValue = project.Context.CachingEnvironment?.MemCacheManager.GetData(key, null);
                        if (cacheValue is bool) return (bool)cacheValue;

                        var article = isElementIDGiven ? project.ArticleManager.GetArticleByID(itemArticleID) : null;
                        bool ret = ArticleEditController.CanEditArticle(article, checkAcl: true);
                        project.Context.CachingEnvironment?.MemCacheManager.SetData(key, ret);

                        return ret;
                    }
                case "edit-paragraph-column":
                    {
                        var key = MemCacheHelper.MakeKey("handleCanUI", cmd, itemArticleID);
                        var cacheValue = project.Context.CachingEnvironment?.MemCacheManager.GetData(key, null);
                        if (cacheValue is bool) return (bool)cacheValue;

                        var article = isElementIDGiven ? project.ArticleManager.GetArticleByID(itemArticleID) : null;
                        bool ret = ParagraphColumnEditController.CanEditParagraphColumn(article?.ParagraphColumn, checkAcl: true);
                        project.Context.CachingEnvironment?.MemCacheManager.SetData(key, ret);

                        return ret;
                    }

                default:
                    // Unknown commands throw only after the project checks above have passed.
                    throw new ZpMainException("Unknown command „" + cmd + "“ to check during 'canUI' JSON call.");
            }
        }

        private static string handleGetParagraphColumnCssClass(string key)
        {
            var project = MainHost.Instance.Project;
            // Returns null when no project is loaded. Once a project is loaded, a missing article
            // or paragraph column gives an empty string instead, so script can tell the two cases
            // apart.
            if (!project.IsLoaded)
                return null;

            var data = JObject.Parse(key);
            int articleID = data.GetInt32("articleID");
            var article = project.ArticleManager.GetArticleByID(articleID);
            var pc = article?.ParagraphColumn;
            return pc?.CssClass ?? string.Empty;
        }

        private static string handleGetHtmlFormFieldData(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return null;

            var data = JObject.Parse(key);
            int articleID = data.GetInt32("articleID");
            // The field ID is read as a 64-bit value and compared with the IDs of the article's
            // form field models; the first model with that ID supplies the data.
            long fieldID = data.GetInt64("fieldID");
            var article = project.ArticleManager.GetArticleByID(articleID);
            // Form field models are decoded from the article's values. For an unknown article,
            // decoding is skipped and the result is an empty string.
            var models = article == null ? null : HtmlFormController.GetModelsFromArticle(article.Values);
            var model = models?.FirstOrDefault(m => m.ID == fieldID);
            return model?.Data ?? string.Empty;
        }

        /// <param name="key">
        /// {
        ///   "cmd": "fetch-element-info",
        ///   "articleID": 123,
        /// }
        /// </param>
        private static string handleGetArticleInlineCss(string key)
        {
            // Same null-versus-empty rule as the paragraph column getters; the cmd field in the
            // JSON is not read.
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return null;

            var data = JObject.Parse(key);
            int articleID = data.GetInt32("articleID");
            var article = project.ArticleManager.GetArticleByID(articleID);
            return article?.InlineCss ?? string.Empty;
        }

        /// <param name="key">
        /// {
        ///   "cmd": "fetch-element-info",
        ///   "articleID": 123,
        /// }
        /// </param>
        private static string handleGetParagraphColumnInlineCss(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return null;

            var data = JObject.Parse(key);
            int articleID = data.GetInt32("articleID");
            var article = project.ArticleManager.GetArticleByID(articleID);
            var pc = article?.ParagraphColumn;
            return pc?.InlineCss ?? string.Empty;
        }

        // only to be run inside UI thread!
        private static void handleChangeLayoutUI()
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return;
        }
        // only to be run inside UI thread!
        private static void handleResetLayoutUI()
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return;
        }

        // only to be run inside UI thread!
        private static void handleMarkPageAsDirty(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return;

            // Takes either articleID or pageID. A positive articleID wins and pageID is then not
            // read. Example: { articleID: 0, pageID: 12 } marks page 12.
            var data = JObject.Parse(key);
            var articleID = data.GetInt32("articleID");
            if (articleID > 0)
            {
                var article = project.ArticleManager.GetArticleByID(articleID);
                var page = article?.Page;
                if (page == null)
                {
                    // An article that cannot be found, or one without a page, throws, as does an
                    // unknown page ID further down. The messages are in German.
                    throw new ZpMainException($"Seite für Artikel mit ID {articleID} wurde nicht gefunden.");
                }

                // Sets the page's build state to ContentChanged.
                // handleRebuildCurrentPageOutputIfNeeded builds any page that is not Published, so
                // a page marked here is built on that call.
                project.PageManager.StorePageBuildState(page, PageBuildState.ContentChanged, StoreInformation.All);
            }
            else
            {
                var pageID = data.GetInt32("pageID");
                if (pageID > 0)
                {
                    var page = project.PageManager.GetPageByID(pageID);
                    if (page != null) {
                        project.PageManager.StorePageBuildState(page, PageBuildState.ContentChanged, StoreInformation.All);
                    } else {
                        throw new ZpMainException($"Seite mit ID {pageID} wurde nicht gefunden.");
                    }
                } else {
                    // Reached when neither ID is positive.
                    throw new ZpMainException("Weder Artikel-ID noch Seiten-ID angegeben.");
                }
            }
        }

        private void handleDomReady()
        {
            // Forwards the preview's DOM-ready signal to the actions controller of the preview
            // control in the main form's area tab control.
            var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
            form.AreaTabControl.PreviewControl.ActionsController
                .NotifyDomReady();
        }

        private void handleOpenExternalBrowser(string key)
        {
            // key is JSON with a url field, and the host's ShellExecute receives that string as
            // read.
            var data = JObject.Parse(key);
            var url = data.GetString("url");
            MainHost.Instance.ShellExecute(url);
        }

        private void handleOpenExternalPreview()
        {
            // Runs the local preview command only while the routing engine reports it enabled;
            // otherwise the call does nothing and still returns null.
            if (UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowWebsiteLocalPreview))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteLocalPreview);
            }
        }

        private void handleDisplayLocusEffectAt(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return;

            // x and y are treated as client coordinates of the preview control, and PointToScreen
            // turns them into screen coordinates for the effect. Example: (10, 20) on a control
            // whose client origin is at screen (300, 150) becomes (310, 170).
            var data = JObject.Parse(key);
            var x = data.GetInt32("x");
            var y = data.GetInt32("y");
            var form = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
            // AsyncOnly queues the effect on the form's thread, so the script call can return
            // without waiting for the effect to show.
            FormHelper.SyncOrAsyncInvoke(form, AsyncMode.AsyncOnly, delegate
            {
                var uc = form.AreaTabControl.PreviewControl;
                var screenPoint = uc.PointToScreen(new Point(x, y));
                LocusEffectsHelper.ShowLocusEffect(form, screenPoint, LocusEffectsHelper.HtmlPreviewLocusEffect);
            });
        }

        // only to be run inside UI thread!
        private static void handleSetHtmlFormFieldData(string key)
        {
            // The whole update runs inside a start/end log scope labelled for the CEF/JS interop.
            using (new StartEndLogger("CEF/JS interop", "handleSetHtmlFormFieldData"))
            {
                var project = MainHost.Instance.Project;
                if (!project.IsLoaded)
                    return;

                var data = JObject.Parse(key);
                int articleID = data.GetInt32("articleID");
                long fieldID = data.GetInt64("fieldID");
                string fieldData = data.GetString("data");
                var article = project.ArticleManager.GetArticleByID(articleID);
                var models = article == null ? null : HtmlFormController.GetModelsFromArticle(article.Values);
                var model = models?.FirstOrDefault(m => m.ID == fieldID);
                // Only an existing field is written: the changed model list is put back into the
                // article's values and the article is stored. An unknown article or field ID
                // changes nothing and reports nothing.
                if (model != null)
                {
                    model.Data = fieldData;
                    HtmlFormController.PutModelsToArticle(article.Values, models);
                    article.Store();
                }
            }
        }

        /// <param name="key">
        /// {
        ///   "cmd": "set-paragraph-column-class",
        ///   "articleID": 123,
        ///   "cssClass": "my-style my-other-style"
        /// }
        /// </param>
        private static void handleSetParagraphColumnCssClass(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return;

            var data = JObject.Parse(key);
            int articleID = data.GetInt32("articleID");
            // A missing cssClass is treated as empty, which clears the class on the column.
            string cssClass = data.GetString("cssClass") ?? String.Empty;
            var article = project.ArticleManager.GetArticleByID(articleID);
            var pc = article?.ParagraphColumn;
            // Stores only when the value differs, with null and empty counted as equal, so
            // repeating an identical call causes no write.
            if (pc != null && (pc.CssClass ?? String.Empty) != cssClass)
            {
                pc.CssClass = cssClass;
                pc.Store();
            }
        }

        /// <param name="key">
        /// {
        ///   "cmd": "set-paragraph-column-inline-css",
        ///   "articleID": 123,
        ///   "inlineCss": "width:20em;"
        /// }
        /// </param>
        private static void handleSetParagraphColumnInlineCss(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return;

            var data = JObject.Parse(key);
            int articleID = data.GetInt32("articleID");
            // A missing inlineCss field counts as empty and so clears the column's inline CSS.
            string inlineCss = data.GetString("inlineCss") ?? String.Empty;
            var article = project.ArticleManager.GetArticleByID(articleID);
            var pc = article?.ParagraphColumn;
            // Same compare-then-store rule as the CSS class setter, applied to the column's inline
            // CSS.
            if (pc != null && (pc.InlineCss ?? String.Empty) != inlineCss)
            {
                pc.InlineCss = inlineCss;
                pc.Store();
            }
        }

        /// <param name="key">
        /// {
        ///   "cmd": "set-article-inline-css",
        ///   "articleID": 123,
        ///   "inlineCss": "width:20em;"
        /// }
        /// </param>
        private static void handleSetArticleInlineCss(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return;

            var data = JObject.Parse(key);
            int articleID = data.GetInt32("articleID");
            string inlineCss = data.GetString("inlineCss") ?? String.Empty;
            var article = project.ArticleManager.GetArticleByID(articleID);
            // The article-level variant of the same rule: it writes and stores the article only
            // when the inline CSS actually changes.
            if (article != null && (article.InlineCss ?? String.Empty) != inlineCss)
            {
                article.InlineCss = inlineCss;
                article.Store();
            }
        }

        // only to be run inside UI thread!
        // returns a boolean indicating that at least one operation was successful
        bool handleChangeArticleOrder(string key)
        {
            var project = MainHost.Instance.Project;
            if (!project.IsLoaded)
                return false;

            // The JSON describes both ends of the move: the source area, article IDs, column and
            // paragraph, and the same set with the "update" prefix for the destination.
            // itemArticleID names the moved article.
            var data = JObject.Parse(key);
            return
                new PreviewArticleChangeOrderController(_owner).ReorderArticles(
                    new ArticlesReorderInformation
                    {
                        StartAreaName = data.GetString("startAreaName"),
                        StartArticleIDs = data.GetInt32Array("startArticleIDs"),
                        StartParagraphColumnID = data.GetInt32("startColumnID"),
                        StartParagraphID = data.GetInt32("startParagraphID"),
                        DestinationAreaName = data.GetString("updateAreaName"),
                        DestinationArticleIDs = data.GetInt32Array("updateArticleIDs"),
                        DestinationParagraphColumnID = data.GetInt32("updateColumnID"),
                        DestinationParagraphID = data.GetInt32("updateParagraphID"),
                        MovedArticleID = data.GetInt32("itemArticleID"),
                    }
                );
        }

        // only to be run inside UI thread!
        private void handleRebuildCurrentPage()
        {
            // Runs the build-current-page command through the routing engine without asking
            // whether it is enabled, then has the owner refresh its UI.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

            _owner.PerformUpdateUI(null);
        }
        // only to be run inside UI thread!
        private string handleRebuildCurrentPageOutputIfNeeded()
        {
            // Uses the page selected in the tree. Every path answers with JSON holding success and
            // message, and the messages are in German.
            var currentPageId = RealMainForm.PageTreeControl.TreeView.SelectedPageID;
            var page = Project.PageManager.GetPageByID(currentPageId);
            if (page == null) {
                return JsonConvert.SerializeObject(new { success = false, message = $"Seite mit ID {currentPageId} nicht gefunden." });
            }
            // A page already in the Published state returns success at once without building.
            if (page.OutputBuildState == PageBuildState.Published) {
                return JsonConvert.SerializeObject(new { success = true, message = $"Seite war bereits erstellt." });
            }

            var form = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            // The completion callback sets this event. success and message are meaningful only
            // after it has been set.
            var isFinished = new ManualResetEventSlim(false);
            var success = false;
            string message = null;
            // GeneratePage runs with the legacy output flavor. The callback passed before the
            // completion handler asks the alert controller to show its before-generate-page alert.
            BuildPublishCentralImplementation.GeneratePage(page, new StoreInformation(OutputFlavor.Legacy), true, () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeGeneratePage), delegate (AfterBuiltInformation info)
            {
                // On error the message is the error text, falling back to the success text when
                // that text is empty; success is true exactly when info.Error is null.
                message = (info.Error?.Message).IfNullOrEmpty($"Seite mit ID {currentPageId} erfolgreich erstellt.");
                success = info.Error == null;
                isFinished.Set();
            });

            // If the callback already ran during GeneratePage, the event is set and there is no
            // wait. Otherwise the method waits up to 5000 ms, and if that time passes first it
            // returns { success: false, message: null }.
            if (!isFinished.IsSignaled())
            {
                isFinished.SafeWaitOne(5000);
            }

            return JsonConvert.SerializeObject(new { success = success, message = message });
        }

        private static string handleGetGlobalAttribute(string name)
        {
            // name is the raw key, not JSON; an empty name or no loaded project gives null.
            if (String.IsNullOrEmpty(name)) return null;
            if (!MainHost.Instance.Project.IsLoaded) return null;

            // Passes an empty string as the default argument and two true flags to the attribute
            // manager as given.
            return MainHost.Instance.Project.AttributeManager.GetGlobalAttribute(name, string.Empty, true, true);
        }

        private static string handleGetClipboardArticleID()
        {
            string rslt = string.Empty;
            // Reads the clipboard synchronously through the main form, like the paste checks in
            // handleCanUI.
            FormHelper.SyncOrAsyncInvoke(MainHost.Instance.ApplicationContext.MainForm, AsyncMode.SyncOnly,
                delegate
                {
                    var clip = ProducerClipboard.GetArticlesFromClipboard();
                    // Gives the first article ID only for a non-empty clipboard that did not come
                    // from the recycler and belongs to this project; every other case yields null
                    // once the delegate has run.
                    if (clip.HasElements && !clip.IsFromRecycler)
                    {
                        rslt = ProducerClipboardIpcController.IsSameProject(clip)
                            ? clip.FirstElementID.ToString()
                            : null;
                    }
                    else
                        rslt = null;
                }
            );
            return rslt;
        }

        /// <param name="rawJson">
        /// {
        ///   "file": "$(secure)logs/myspecification_log.txt",
        ///   "text": "!Detected extra output after the body."
        /// }
        /// </param>
        private static void handleLog(string rawJson)
        {
            if (String.IsNullOrEmpty(rawJson)) return;
            if (!MainHost.Instance.Project.IsLoaded) return;

            // file may hold placeholders such as the one in the parameter example, which the
            // project's CompletePaths expands. Each call opens the file, appends one line stamped
            // with the local time in the current culture's format, and closes it again.
            var data = JObject.Parse(rawJson);
            var text = data.GetString("text");
            var file = data.GetString("file");
            file = MainHost.Instance.Project.CompletePaths(file);
            // A missing folder in the completed path makes opening the file throw, and the text is
            // then not written.
            using (StreamWriter logFile = File.Exists(file) ? File.AppendText(file) : File.CreateText(file))
            {
                logFile.WriteLine($"[{DateTime.Now}] {text}");
            }
        }

        private static string handleGetPseudoCookie(string name)
        {
            if (String.IsNullOrEmpty(name)) return null;
            if (!MainHost.Instance.Project.IsLoaded) return null;

            // A stored value that is not a string comes back as null through the as-cast.
            return MainHost.Instance.Project.SettingsDynamicUser[name] as string;
        }

        /// <param name="key">
        /// {
        ///   "pageId": "the page obj ID"
        /// }
        /// </param>
        private static string handleGetPageNameForPage(string key)
        {
            if (String.IsNullOrEmpty(key)) return string.Empty;
            if (!MainHost.Instance.Project.IsLoaded) return string.Empty;

            var data = JObject.Parse(key);
            var pageId = data.GetString("pageId");
            // pageId is an object ID string rather than the numeric page ID used elsewhere. It is
            // resolved through the lazy object-ID lookup, and a missing page gives an empty name.
            var page = MainHost.Instance.Project.PageManager.GetPageByObjectIDLazy(pageId);
            return page?.Name ?? string.Empty;
        }

        private static string handleMakeValidFileName(string key)
        {
            // key is passed straight through as the text to turn into a file name; no JSON is
            // parsed.
            return ProducerStringHelper.MakeValidFileName(key);
        }

        private static void handleOpenOnlineCommand(string key)
        {
            // The raw key is the command handed to the host; no JSON is parsed here.
            MainHost.Instance.ExecuteOnlineCommand(key);
        }

        /// <param name="key">
        /// {
        ///   "pathFromRoot": "PathFromRoot"
        /// }
        /// </param>
        /// <returns>the image object id - or an empty string (to represent a null object id)</returns>
        private static string handleGetImageOidForPath(string key)
        {
            if (String.IsNullOrEmpty(key)) return string.Empty;
            if (!MainHost.Instance.Project.IsLoaded) return string.Empty;

            var data = JObject.Parse(key);
            var pathFromRoot = data.GetString("pathFromRoot");
            // Maps the path back to an image asset through the reverse-calculation helper and
            // returns its ObjectID.
            var imageAsset = new ImageReverseCalculationHelper(Project).GetImageOidFromPath(pathFromRoot);
            return imageAsset == null ? string.Empty : imageAsset.ObjectID;
        }

        /// <param name="key">
        /// {
        ///   "name": "Name",
        ///   "value": "Value"
        /// }
        /// </param>
        private static void handleSetGlobalAttribute(string key)
        {
            if (String.IsNullOrEmpty(key)) return;
            if (!MainHost.Instance.Project.IsLoaded) return;

            var data = JObject.Parse(key);
            var attrName = data.GetString("name");
            var attrValue = data.GetString("value");
            // Unlike the getter, which takes a bare name, the setter expects a JSON object with
            // name and value.
            MainHost.Instance.Project.AttributeManager.SetGlobalAttribute(attrName, attrValue);
        }

        /// <param name="key">
        /// {
        ///   "name": "Name",
        ///   "value": "Value"
        /// }
        /// </param>
        private static void handleSetPseudoCookie(string key)
        {
            if (String.IsNullOrEmpty(key)) return;
            if (!MainHost.Instance.Project.IsLoaded) return;

            var data = JObject.Parse(key);
            var prefsName = data.GetString("name");
            var prefsValue = data.GetString("value");
            // Overwrites any existing per-user setting of that name; handleGetPseudoCookie reads
            // it back by the bare name.
            MainHost.Instance.Project.SettingsDynamicUser[prefsName] = prefsValue;
        }
    }
}
