/*
 * An embedded browser shows the live preview of generated pages and keeps the page tree selection
 * in step with where the browser navigates. SetSelectionInfo either shows a start page built from
 * an HTML resource or routes a show-page command, and ShowFile loads a preview file over HTTP only
 * when something changed. Navigations raised inside the browser go through OnStartNavigate, which
 * maps the URL to a page by page-id, URL lookup or file path, and otherwise may mark an external
 * link. _lastPreviewFilePath and _needFollowLinksIntoTree are shared by these paths. Keys, status
 * text and script calls are forwarded to the main form or a dispatcher.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EltaTor.Data.DatabaseCore.ListeningPostChangingUi;
using EltaTor.Logging;
using EltaTor.Tools;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.WinForms.Common;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.CommandCenter;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Html.InternetExplorer;
using NorvoFen.Main.Main.Editing;
using NorvoFen.Main.Main.EditorCommUrl;
using NorvoFen.Main.Main.Previewing.PreviewScriptCommunication;
using NorvoFen.Main.Main.Previewing.PreviewWebServer;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.MiscServices;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.OtherNativeTools;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.DatabaseRegularWeb;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.RuntimeGui.TransitionsSupport;
using NorvoFenCommonInterfaces;
using NorvoFen.Main.Main.MainWindow;

namespace NorvoFen.Main.Main.Previewing.PreviewControl
{
    using NorvoFen.Main.BuildPublish.Central;
    using NorvoFenCommonInterfaces.EditorCommUrl;
    using NorvoFen.Assets.FileTypes.Code;
    using NorvoFen.RuntimeBase.Temporary;
    using System.Linq;


    /// <summary>
    /// Webbrowser-Control zur Liveansicht der generierten Seite
    /// </summary>
    public class PreviewWebBrowserControl : NorvoFenInternetExplorerWebBrowserControl
    {
        /// <summary>
        /// The Windows WM_KEYDOWN message number, checked in TranslateAccelerator.
        /// </summary>
        private const int WMKeydown = 0x100;

        /// <summary>
        /// Answers script calls made from the page in OnScriptCall; created only outside design
        /// mode, so it is null in the designer.
        /// </summary>
        private readonly PreviewGetSetScriptCommunicator _apiCallDispatcher;
        /// <summary>
        /// Re-entrancy guard for ShowFile: while set, a nested ShowFile call returns without doing
        /// anything.
        /// </summary>
        private bool _isDuringFillPage;
        private string _lastPreviewFilePath = String.Empty;
        /// <summary>
        /// HTTP URL of the last file shown; CheckDoUpdatePreview passes it back into ShowFile
        /// together with the path.
        /// </summary>
        private string _lastPreviewHttpUrl = String.Empty;
        /// <summary>
        /// While false, navigations do not move the tree selection. ShowFile clears it before its
        /// own load, and OnStartNavigate and ResetStates set it back to true.
        /// </summary>
        private bool _needFollowLinksIntoTree = true;
        /// <summary>
        /// Scroll position saved by SetWantKeepScrollPos and applied once after the next document
        /// completes; zero means nothing to restore.
        /// </summary>
        private int _scrollPosToRestore;
        /// <summary>
        /// Last selection passed to SetSelectionInfo; null until then, and OnStartNavigate syncs
        /// the tree only when it is a page selection.
        /// </summary>
        private ExtendedPageTreeSelectionInformation _selectionInfo;
        /// <summary>
        /// Last write time of the shown file; a newer time on disk makes ShowFile reload even for
        /// an unchanged path.
        /// </summary>
        private DateTime _previewFilePathDate = DateTime.MinValue;
        private readonly ProgressTriggerController _progressTriggerController;

        public PreviewWebBrowserControl()
        {
            // In the designer none of the helpers are created, so Protector, the dispatcher and
            // the progress controller stay null there.
            if (!DesignMode)
            {
                Protector = new AppCommandDoubleCallProtector();
                _apiCallDispatcher = new PreviewGetSetScriptCommunicator(this);
                _progressTriggerController = new ProgressTriggerController();
            }
        }

        internal AppCommandDoubleCallProtector Protector { get; private set; }

        /// <summary>
        /// Read from the resource on each access and filled by replaceHtmlPlaceholders, which reads
        /// _selectionInfo, so a selection must already be set.
        /// </summary>
        private string startPageHtmlCode
        {
            get
            {
                string html = MainHost.Current.ReadHtmlResourceFile("StartPage.html");
                return replaceHtmlPlaceholders(html);
            }
        }

        public override void Clear()
        {
            // Resetting first means the next ShowFile or generated page counts as changed, even
            // for the same path.
            ResetStates();
            base.Clear();
        }

        internal void ResetStates()
        {
            _needFollowLinksIntoTree = true;
            _isDuringFillPage = false;
            _lastPreviewFilePath = String.Empty;
            _lastPreviewHttpUrl = String.Empty;
        }

        protected override void OnScriptCall(ScriptCallEventArgs args)
        {
            base.OnScriptCall(args);

            // The dispatcher's string is handed back to the calling script as the call's result.
            string resultValue = _apiCallDispatcher.DispatchScriptCall(args.Function, args.Key);
            args.Value = resultValue;
        }

        public override int TranslateAccelerator(ref NativeMethods.MSG msg, ref Guid group, int nCmdID)
        {
            if (!MainHost.Current.IsExiting)
            {
                if (msg.message == WMKeydown)
                {
                    // The low byte of wParam is the virtual key code; adding the current modifier
                    // state gives the Keys value the main form expects, e.g. Ctrl+S becomes Keys.S
                    // | Keys.Control.
                    Keys keyData = (Keys) Convert.ToByte(msg.wParam.ToInt32() & 0xff);
                    keyData |= ModifierKeys;

                    MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
                    // Returning S_OK tells the browser the key was consumed, so it does not also
                    // act on it.
                    if (mainForm.HandleKey(keyData))
                    {
                        return NativeMethods.SRESULTS.S_OK;
                    }
                }
            }

            return base.TranslateAccelerator(ref msg, ref group, nCmdID);
        }

        protected override void OnStatusTextChanged(EventArgs e)
        {
            base.OnStatusTextChanged(e);

            // Nothing is forwarded while the application is exiting.
            if (!MainHost.Current.IsExiting)
            {
                string text = StatusText;
                if (!String.IsNullOrEmpty(text))
                {
                    // Collapses "&&" to "&" and then doubles every "&", so each ampersand shows
                    // literally instead of acting as a mnemonic prefix, e.g. "A & B && C" becomes
                    // "A && B && C".
                    text = text.Replace("&&", "&");
                    text = text.Replace("&", "&&");
                }

                MainForm mainForm = (MainForm) MainHost.Current.ApplicationContext.MainForm;
                // Posted through AsyncInvoke on this control rather than set directly from the
                // event.
                FormHelper.AsyncInvoke(this, () => mainForm.StatusBarMainText = text);
            }
        }

        protected override void OnScriptError(ScriptErrorEventArgs e)
        {
            MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
            // The main form is told about every error; then the setting
            // "inlineEditing.suppressScriptErrors", falling back to true, decides whether the
            // browser's own error handling is suppressed, while scripts keep running either way.
            mainForm.NotifyScriptError(e);

            bool suppress = ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["inlineEditing.suppressScriptErrors"], true);
            e.ContinueScripts = true;
            e.Handled = suppress;

            base.OnScriptError(e);
        }

        protected override void OnStartNavigate(BrowserExtendedNavigatingEventArgs e)
        {
            // A hidden control does not touch the tree or the script-error notice.
            if (Visible)
            {
                // "app:" URLs are passed straight to the base class without any tree sync.
                if (!e.Url.OriginalString.StartsWith("app:"))
                {
                    MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
                    // Called with null at the start of each other navigation, before any new
                    // script error for the new page can arrive.
                    mainForm.NotifyScriptError(null);

                    if (_selectionInfo != null)
                    {
                        if (_selectionInfo.SelectionMode == TreeSelectionMode.Page)
                        {
                            // When the URL maps to a page that the tree accepts, the browser
                            // navigation is cancelled, so loading is left to whatever that tree
                            // selection triggers.
                            if (synchronizePageTreeToInternalUrl(e.Url, e.Frame, PageSelectSource.OnNavigatingHandler))
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                // Otherwise the URL may be an outside link, which gets recorded
                                // and marked in the tree.
                                syncPageTreeToExternalUrl(e.Url, e.Frame, e.IsInsideFrame);
                            }
                            // Set back to true after both sync attempts; the navigation caused by
                            // ShowFile therefore reaches them with the flag false and syncs
                            // nothing, while later user navigations sync again.
                            _needFollowLinksIntoTree = true;
                        }
                    }
                }
            }

            base.OnStartNavigate(e);
        }

        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            base.OnDocumentCompleted(e);

            // Loading has ended, so the progress controller stops and Protector is cleared.
            _progressTriggerController.Stop();
            Protector.Clear();

            if (_scrollPosToRestore > 0)
            {
                // Copied and zeroed before restoring, so a later document load does not apply the
                // same position again.
                int scrollPos = _scrollPosToRestore;
                _scrollPosToRestore = 0;

                SetScrollPosition(scrollPos);
            }
        }

        protected override void OnNavigated(WebBrowserNavigatedEventArgs e)
        {
            base.OnNavigated(e);

            _progressTriggerController.Stop();
        }

        private void syncPageTreeToExternalUrl(Uri uri, string targetFrameName, bool isInsideFrame)
        {
            targetFrameName = targetFrameName ?? String.Empty;
            string url = uri.ToString();

            string urlLower = url.ToLowerInvariant();
            string frameLower = targetFrameName.ToLowerInvariant().Trim();

            // Sync is off for navigations inside a frame, blank and script pseudo-URLs, the
            // "nopreviewfollow" marker in URL or frame name, known embed hosts, any named target
            // frame, and URLs found as iframe sources in the current HTML.
            bool disableSync = isInsideFrame ||
                urlLower.StartsWith("about:blank") ||
                urlLower.StartsWith("javascript:") ||
                (urlLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0) ||
                (frameLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0) ||
                containsNoFollowFragment(urlLower) ||
                (!String.IsNullOrEmpty(frameLower)) ||
                (complexCheckForIFrameUrl(this, urlLower));

            //
            // Wenn wir in die PageTree syncen und die URL keine tatsächliche Preview-URL ist
            // ("nopreviewfollow") und auch keine "about:" URL.
            //

            if ((_needFollowLinksIntoTree) && (!disableSync))
            {
                // "page-id=" URLs belong to synchronizePageTreeToInternalUrl, and URLs of the
                // local preview server are not external links.
                if (!urlLower.Contains("page-id="))
                {
                    if (!isLocalHttpPreviewServerUrl(urlLower))
                    {

                        //
                        // Externe URL
                        // 
                        // Hier gilt nun:
                        //   - die URL ist nicht "about:"
                        //   - die URL ist kein "page-id" das ohnehin schon gesucht wurden sollte
                        //   - die URL ist kein "app:" URL (da der Wert unsinnig wäre), das wird aufgefangen
                        //
                        _lastPreviewFilePath = urlLower;

                        // The external URL has just become _lastPreviewFilePath, so a following
                        // ShowFile for any real path still counts as changed.
                        MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
                        mainForm.PageTreeControl.TreeView.SelectExternalUrl(urlLower);
                    }
                }
            }
        }

        private static bool complexCheckForIFrameUrl(WebBrowser sender, string url)
        {
            if ((sender != null) && (!String.IsNullOrEmpty(url)))
            {
                //
                // Anhand von HTML-Code-Analyse feststellen, ob die nebenstehende URL womöglich
                // eine IFRAME URL ist
                //
                string html = sender.DocumentText;
                string[] iFrameUrls = InlineFrameHelper.ExtractIFrameUrls(html);

                if ((iFrameUrls != null) && (iFrameUrls.Length > 0))
                {
                    //
                    // Exakte URL im HTML-Code gefunden
                    //
                    if (iFrameUrls.Any(iFrameUrl => String.Equals(url, iFrameUrl, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        return true;
                    }


                    //
                    // Die URL-Bestandteile abseits des Parameter-Teils vergleichen, um so auch anhand von JavaScript
                    // mit Runtime-Parametern mdoifizierte URLs zu erkennen. Dies ist sehr praktisch... denn inzwischen
                    // sind so viele Social Media und sonstige iFrame-Teile im Web, dass manuell nicht bei jedem 
                    // Eintrag Nicht-Folgen angegeben werden kann.
                    //
                    int lastIndexOfUrl = url.IndexOf('?');
                    // IndexOf finds the first '?', and everything from there on is dropped before
                    // comparing.
                    string urlWithoutParams = (lastIndexOfUrl < 0) ? url : url.Substring(0, lastIndexOfUrl);

                    foreach (string iFrameUrl in iFrameUrls)
                    {
                        int lastIndexOfFrame = iFrameUrl.IndexOf('?');
                        string iFrameUrlWithoutParams = (lastIndexOfFrame < 0) ? iFrameUrl : iFrameUrl.Substring(0, lastIndexOfFrame);

                        if (String.Equals(urlWithoutParams, iFrameUrlWithoutParams, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when the lower-cased URL contains any of a fixed list of embed and widget path
        /// fragments; null or empty gives false.
        /// </summary>
        private static bool containsNoFollowFragment(string url)
        {
            if (!String.IsNullOrEmpty(url))
            {
                url = url.ToLowerInvariant();
            }

            return ((!String.IsNullOrEmpty(url)) && ((url.Contains("facebook.com/plugins")) ||
                                                     (url.Contains("mediacdn.disqus.com")) ||
                                                     (url.Contains("disqus.com/embed")) ||
                                                     (url.Contains("youtube-nocookie.com/embed")) ||
                                                     (url.Contains("youtube.com/embed")) ||
                                                     (url.Contains("player.vimeo.com/video")) ||
                                                     (url.Contains("myvideo.de/embed")) ||
                                                     (url.Contains("gmodules.com/gadgets")) ||
                                                     (url.Contains("platform.twitter.com/widgets"))));
        }

        /// <summary>
        /// True when the URL starts with the preview web server's base URL, compared ignoring case;
        /// null or empty gives false.
        /// </summary>
        private static bool isLocalHttpPreviewServerUrl(string urlLowerCase)
        {
            if (String.IsNullOrEmpty(urlLowerCase))
            {
                return false;
            }

            var wwin = MainHost.Current.PreviewWebServer;
            string coreBaseUrl = wwin.CoreBaseUrl;

            if (urlLowerCase.StartsWith(coreBaseUrl, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries to map a navigation URL to a page and select it in the tree, returning true only
        /// when the tree accepts the selection. It tries an explicit "page-id=" parameter, else the
        /// main form's URL lookup, then a file path relative to the preview base folder. Text after
        /// the last '#' becomes the anchor.
        /// </summary>
        private bool synchronizePageTreeToInternalUrl(Uri uri, string targetFrameName, PageSelectSource pageSelectSource)
        {
            targetFrameName = targetFrameName ?? String.Empty;
            string url = uri.ToString();

            string urlLower = url.ToLowerInvariant();
            string frameLower = targetFrameName.ToLowerInvariant().Trim();

            // Only the "nopreviewfollow" marker disables sync here; "about:" URLs are excluded by
            // the condition below.
            bool disableSync = (urlLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0) ||
                               (frameLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0);

            //
            // Wenn wir in die PageTree syncen und die URL keine tatsächliche Preview-URL ist
            // ("nopreviewfollow") und auch keine "about:" URL.
            //
            if ((_needFollowLinksIntoTree) && (!disableSync) &&
                (urlLower.IndexOf("about:", StringComparison.Ordinal) != 0))
            {
                string anchorName;

                string urlCore = url;
                // E.g. ".../page.html#top" gives anchor "top" and core ".../page.html"; without
                // '#' the anchor is empty.
                int anchorPos = urlCore.LastIndexOf('#');

                if (anchorPos >= 0)
                {
                    anchorName = urlCore.Substring(anchorPos + 1);
                    urlCore = urlCore.Substring(0, anchorPos);
                    urlCore = urlCore.Trim();
                }
                else
                {
                    anchorName = String.Empty;
                }

                string urlOrCore = urlCore;

                MainForm mainForm = (MainForm) MainHost.Current.ApplicationContext.MainForm;

                if (urlOrCore.Contains("page-id="))
                {
                    // The digits after "page-id=" give the page, e.g. "?page-id=42" selects page
                    // 42; a zero or failed parse skips selection, and with "page-id=" present the
                    // URL lookup branch is not tried.
                    var m = Regex.Match(urlOrCore, @"page-id=([0-9]+)", RegexOptions.None);
                    if (m.Success)
                    {
                        int pageID = ConvertHelper.ToInt32(ProducerStringHelper.GetEffectiveMatchGroups(m)[1].Value);
                        if (pageID > 0)
                        {
                            var pi = new PageSelectInformation { PageID = pageID, AnchorName = anchorName, Source = pageSelectSource };

                            if (mainForm.PageTreeControl.TreeView.SelectPage(pi))
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // The lookup receives the full URL including any anchor, not urlCore.
                    int pageID = mainForm.PageUrlLookup.GetPageIDForUrl(url);
                    if (pageID > 0)
                    {
                        var pi = new PageSelectInformation { PageID = pageID, AnchorName = anchorName, Source = pageSelectSource };

                        if (mainForm.PageTreeControl.TreeView.SelectPage(pi))
                        {
                            return true;
                        }
                    }
                }

                //
                // URL ohne #...
                //

                //
                // Get file path from Url if it is a local Url...
                if (urlOrCore.IndexOf("file://", StringComparison.Ordinal) == 0)
                {
                    // File URLs become decoded local paths so they can be compared with the
                    // preview base folder below.
                    urlOrCore = ProducerPathHelper.ConvertFileUrlToFilePath(urlOrCore);
                    urlOrCore = PathHelper.UrlDecode(urlOrCore);
                }

                // Sonst probieren wir, anhand des Dateinamens eine Seite zu ermitteln...
                // Hier gilt noch:
                //   - die URL ist nicht: ""
                //   - die URL ist nicht "about:"
                //   - die URL ist kein "page-id" das ohnehin schon gesucht wurden sollte
                //   - die URL ist kein "app:" URL (da der Wert unsinnig wäre), das wird aufgefangen
                //
                string urlOrCoreLower = urlOrCore.ToLowerInvariant();

                // Skipped for an empty path, for the path already shown, and when no project is
                // loaded.
                if ((!String.IsNullOrEmpty(urlOrCoreLower)) && (_lastPreviewFilePath != urlOrCoreLower) &&
                    (!MainHost.Current.WebProject.IsEmpty))
                {
                    // The base folder prefix is stripped, slashes trimmed and backslashes turned
                    // into '/', e.g. base "c:\prev" and "c:\prev\sub\a.html" give "sub/a.html";
                    // paths outside the base folder are looked up unchanged.
                    string basePath = MainHost.Current.WebProject.CompletePaths("$(WebPreviewBaseFolder)").ToLowerInvariant();

                    string previewLocalRelativePath = urlOrCoreLower;
                    if (previewLocalRelativePath.IndexOf(basePath, StringComparison.Ordinal) == 0)
                    {
                        previewLocalRelativePath = previewLocalRelativePath.Substring(basePath.Length);
                        previewLocalRelativePath = previewLocalRelativePath.Trim('\\', '/');
                        previewLocalRelativePath = previewLocalRelativePath.Replace('\\', '/');
                    }

                    WebPage page = MainHost.Current.WebProject.PageManager.GetPageByUrl(previewLocalRelativePath);

                    if(!EmptyHelper.IsNullOrEmpty(page))
                    {
                        var pi = new PageSelectInformation { PageID = page.ID, AnchorName = anchorName, Source = pageSelectSource };

                        //
                        // PageTree aktualisieren
                        //
                        if (mainForm.PageTreeControl.TreeView.SelectPage(pi))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Stores the selection and updates the preview: root and project folder show the start
        /// page, a page routes the ShowPageInPreview command, external links and None leave the
        /// preview as it is, and any other mode throws. The value must not be null.
        /// </summary>
        public void SetSelectionInfo(ExtendedPageTreeSelectionInformation value)
        {
            _selectionInfo = value;

            switch (_selectionInfo.SelectionMode)
            {
                case TreeSelectionMode.Root:
                case TreeSelectionMode.ProjectFolder:
                    {
                        showHtmlCode(startPageHtmlCode);
                        break;
                    }
                case TreeSelectionMode.Page:
                    {
                        var cmdArgs = new UICommandArgs();
                        cmdArgs.Values["page"] = _selectionInfo.Page;
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, cmdArgs);
                        break;
                    }
                case TreeSelectionMode.ExternalLink:
                    {
                        break;
                    }
                case TreeSelectionMode.None:
                    {
                        break;
                    }
                default:
                    {
                        throw new Exception(String.Format("Unexpected selection mode '{0}'.", _selectionInfo.SelectionMode));
                    }
            }
        }

        /// <summary>
        /// Picks the project folder for the current selection, with the root using the first folder
        /// including deactivated and hidden ones, then fills placeholders. Empty HTML or an
        /// unloaded project returns the input unchanged. Needs _selectionInfo to be set.
        /// </summary>
        private string replaceHtmlPlaceholders(string html)
        {
            var webProject = MainHost.Current.WebProject;

            if (String.IsNullOrEmpty(html) || (!webProject.IsLoaded))
            {
                return html;
            }

            html = BackendHelper.ExpandBackendUrlPlaceholder(html);

            WebProjectFolder projectFolder;

            switch (_selectionInfo.SelectionMode)
            {
                case TreeSelectionMode.Root:
                    {
                        projectFolder = webProject.PageManager.GetFirstProjectFolder(PageRetrieveActiveMode.AllIncludingDeactivated, PageRetrieveVisibilityMode.AllIncludingHidden);
                        break;
                    }
                case TreeSelectionMode.ProjectFolder:
                    {
                        projectFolder = _selectionInfo.ProjectFolder;
                        break;
                    }
                case TreeSelectionMode.Page:
                    {
                        projectFolder = _selectionInfo.Page.ProjectFolder;
                        break;
                    }
                case TreeSelectionMode.ExternalLink:
                    {
                        projectFolder = null;
                        break;
                    }
                case TreeSelectionMode.None:
                    {
                        projectFolder = null;
                        break;
                    }
                default:
                    {
                        throw new Exception(String.Format("Unexpected selection mode '{0}'.", _selectionInfo.SelectionMode));
                    }
            }

            return doReplaceHtmlPlaceholders(html, webProject, projectFolder);
        }

        /// <summary>
        /// Replaces each brace placeholder with project or folder name, counts and dates. A null
        /// project or folder gives empty names, zero counts and the never-published or
        /// never-modified texts. The folder name falls back to the project title when the folder is
        /// null or unnamed.
        /// </summary>
        private static string doReplaceHtmlPlaceholders(string html, WebProject webProject, WebProjectFolder projectFolder)
        {
            var projectStats = webProject == null ? null : webProject.Statistics;

            var projectFolderStats = projectFolder == null ? null : projectFolder.Statistics;

            html = html.Replace("{WebProject.Name}", webProject == null ? String.Empty : webProject.SettingsGeneral.Title);
            html = html.Replace("{WebProject.TotalPagesCount}", Convert.ToString(projectStats == null ? 0 : projectStats.TotalPagesCount));
            html = html.Replace("{WebProject.ActivePagesCount}", Convert.ToString(projectStats == null ? 0 : projectStats.ActivePagesCount));
            html = html.Replace("{WebProject.InactivePagesCount}", Convert.ToString(projectStats == null ? 0 : projectStats.InactivePagesCount));
            html = html.Replace("{WebProject.ImageAssetsCount}", Convert.ToString(projectStats == null ? 0 : projectStats.ImageAssetsCount));
            html = html.Replace("{WebProject.FileAssetsCount}", Convert.ToString(projectStats == null ? 0 : projectStats.FileAssetsCount));

            string projectFolderNameOrProjectName = projectFolder == null ? null : projectFolder.Name;
            if (String.IsNullOrEmpty(projectFolderNameOrProjectName))
            {
                projectFolderNameOrProjectName = webProject == null ? String.Empty : webProject.SettingsGeneral.Title;
            }
            html = html.Replace("{ProjectFolder.Name}", projectFolderNameOrProjectName);
            html = html.Replace("{WebProjectOrProjectFolder.Name}", projectFolderNameOrProjectName);
            // The object ID is URL-encoded before insertion.
            html = html.Replace("{ProjectFolder.ObjectID}", ProducerPathHelper.UrlEncode(projectFolder == null ? String.Empty : projectFolder.ObjectID, PathHelper.UrlEncoding.UTF8, Encoding.Default));
            html = html.Replace("{ProjectFolder.TotalPagesCount}", Convert.ToString(projectFolderStats == null ? 0 : projectFolderStats.TotalPagesCount));
            html = html.Replace("{ProjectFolder.ActivePagesCount}", Convert.ToString(projectFolderStats == null ? 0 : projectFolderStats.ActivePagesCount));
            html = html.Replace("{ProjectFolder.InactivePagesCount}", Convert.ToString(projectFolderStats == null ? 0 : projectFolderStats.InactivePagesCount));

            // Dates at or below DateTime.MinValue count as never set.
            if ((projectFolderStats == null) || (projectFolderStats.LastPublishedDate <= DateTime.MinValue))
            {
                html = html.Replace("{ProjectFolder.LastPublishedDate}", Resources.Str_UIMain_NeverPublished);
            }
            else
            {
                html = html.Replace("{ProjectFolder.LastPublishedDate}", ProducerStringHelper.FormatDateAndTime(projectFolderStats.LastPublishedDate));
            }

            if ((projectFolderStats == null) || (projectFolderStats.LastModifiedDate <= DateTime.MinValue))
            {
                html = html.Replace("{ProjectFolder.LastModifiedDate}", Resources.Str_UIMain_NeverModified);
            }
            else
            {
                html = html.Replace("{ProjectFolder.LastModifiedDate}", ProducerStringHelper.FormatDateAndTime(projectFolderStats.LastModifiedDate));
            }

            if ((projectStats == null) || (projectStats.LastPublishedDate <= DateTime.MinValue))
            {
                html = html.Replace("{WebProject.LastPublishedDate}", Resources.Str_UIMain_NeverPublished);
            }
            else
            {
                // Project dates show a relative "ago" text followed by the formatted date; folder
                // dates show only the formatted date.
                html = html.Replace("{WebProject.LastPublishedDate}", String.Format("{0} ({1})", FormattingHelperLanguageAware.FormatAgo(projectStats.LastPublishedDate, true), ProducerStringHelper.FormatDateAndTime(projectStats.LastPublishedDate)));
            }

            if ((projectStats == null) || (projectStats.LastModifiedDate <= DateTime.MinValue))
            {
                html = html.Replace("{WebProject.LastModifiedDate}", Resources.Str_UIMain_NeverModified);
            }
            else
            {
                html = html.Replace("{WebProject.LastModifiedDate}", String.Format("{0} ({1})", FormattingHelperLanguageAware.FormatAgo(projectStats.LastModifiedDate, true), ProducerStringHelper.FormatDateAndTime(projectStats.LastModifiedDate)));
            }

            // File-path macros are expanded last, after every other placeholder.
            html = LogCentral.ExpandFilePathMacros(html);

            return html;
        }

        /// <summary>
        /// Does nothing while hidden or when re-entered. A null result from DecideFilePath shows
        /// the not-found page. A load happens when the lower-cased path differs from the last one,
        /// rendered is true, or the file's write time is newer than recorded; the stored path, URL
        /// and date are updated either way.
        /// </summary>
        public void ShowFile(string previewFilePath, string previewHttpUrl, bool rendered, string anchorName)
        {
            if ((!_isDuringFillPage) && Visible)
            {
                _isDuringFillPage = true;

                try
                {
                    previewFilePath = PreviewWebServer.PreviewWebServer.DecideFilePath(previewFilePath);
                    if (previewFilePath != null)
                    {
                        string previewLower = previewFilePath.ToLowerInvariant();

                        DateTime dt = ZlpIOHelper.GetFileLastWriteTime(previewFilePath);

                        // A match means loadUrl asks the page's script to load the URL instead of
                        // navigating the whole browser.
                        bool sameFileAlreadyLoaded = (_lastPreviewFilePath != null) && (_lastPreviewFilePath == previewLower);

                        //
                        // Wenn der Dateipfad abweicht (auch wenn abweichend, abzuklären: case-insensitive ist),
                        // oder wenn Rendering nötig ist, dann machen wir den kompletten Ablauf, da hin zum Parsen,
                        // und zum ggf. Rendern.
                        //
                        bool changedOrNeedRender = ((_lastPreviewFilePath != previewLower) || (rendered) || (_previewFilePathDate < dt));
                        _lastPreviewFilePath = previewLower;
                        _lastPreviewHttpUrl = previewHttpUrl;
                        _previewFilePathDate = dt;

                        if (changedOrNeedRender)
                        {
                            // Turned off so the navigation this load causes does not resync the
                            // tree; OnStartNavigate turns it back on.
                            _needFollowLinksIntoTree = false;

                            FormHelper.AsyncInvoke(this, () =>
                                {
                                    // Runs later on the control's thread, first stopping any load
                                    // still in progress.
                                    if (IsBusy)
                                    {
                                        Stop();
                                    }

                                    previewHttpUrl = ProducerUrlHelper.AppendRandom(previewHttpUrl);

                                    loadUrl(previewHttpUrl, anchorName, sameFileAlreadyLoaded);
                                });
                        }
                    }
                    else
                    {
                        showErrorMessagePage(Resources.Str_UIMain_TheFileWasNotFound);
                    }
                }
                finally
                {
                    // The load itself is posted asynchronously, so this guard only covers the
                    // synchronous part of ShowFile.
                    _isDuringFillPage = false;
                }
            }
        }

        /// <summary>
        /// For the same file the page script function "inlineEditingLoadUrl" receives the URL and
        /// the anchor is not used; otherwise the browser navigates to the URL with the anchor
        /// appended.
        /// </summary>
        private void loadUrl(string url, string anchor, bool sameFile)
        {
            if (sameFile)
            {
                SafeInvokeScript("inlineEditingLoadUrl", url);
            }
            else
            {
                string urlWithAnchor = BuildPublishCentral.AppendAnchor(url, anchor);

                Navigate(urlWithAnchor);
            }
        }

        private void showHtmlCode(string html)
        {
            string urlPath = String.Format("internal://HtmlCode_{0}", html.GetHashCode());
            bool changed = (_lastPreviewFilePath != urlPath);

            if (changed)
            {
                _lastPreviewFilePath = urlPath;
                DocumentText = html;
            }
        }

        private void showErrorMessagePage(string message)
        {
            // Same keying as showHtmlCode, with the key built from a hash of the message.
            string urlPath = String.Format("internal://ErrorMessage_{0}", StringHelper.GenerateHash(message));
            bool changed = (_lastPreviewFilePath != urlPath);

            if (changed)
            {
                _lastPreviewFilePath = urlPath;
                string html = getErrorMessageHtml(message);
                DocumentText = html;
            }
        }

        private string getPagePreviewFailedHtml(WebPage page)
        {
            // The page name is inserted as it is and the object ID URL-encoded, then the common
            // project placeholders are filled.
            string html = MainHost.Current.ReadHtmlResourceFile("PagePreviewFailed.html");

            html = html.Replace("{Page.Name}", page.Name);
            html = html.Replace("{Page.ObjectID}", ProducerPathHelper.UrlEncode(page.ObjectID, PathHelper.UrlEncoding.UTF8, Encoding.Default));

            return replaceHtmlPlaceholders(html);
        }

        private string getErrorMessageHtml(string message)
        {
            string html = MainHost.Current.ReadHtmlResourceFile("HtmlErrorMessage.html");

            html = html.Replace("{Error.Message}", message);

            return replaceHtmlPlaceholders(html);
        }

        /// <summary>
        /// Re-runs ShowFile later with the last path and URL and rendered false, so it reloads only
        /// when the path changed or the file on disk got newer.
        /// </summary>
        public void CheckDoUpdatePreview(string anchorName)
        {
            FormHelper.AsyncInvoke(this, () =>
                {
                    if(Visible)
                    {
                        ShowFile(_lastPreviewFilePath, _lastPreviewHttpUrl, false, anchorName);
                    }
                });
        }

        public void ShowRenderingError(WebPage page)
        {
            // Keyed by page ID, so the failure page for one page is built once until something
            // else is shown.
            string urlPath = String.Format("internal://RenderingError_Page_{0}", page.ID);
            bool changed = (_lastPreviewFilePath != urlPath);

            if (changed)
            {
                _lastPreviewFilePath = urlPath;
                string html = getPagePreviewFailedHtml(page);
                DocumentText = html;
            }
        }
        
        /// <summary>
        /// OnDocumentCompleted applies this position after the next load, but only when it is above
        /// zero.
        /// </summary>
        public void SetWantKeepScrollPos()
        {
            _scrollPosToRestore = GetScrollPosition();
        }
    }
}
