/*
 * Hosts the internal preview browser: it shows either a project file served over HTTP, generated
 * start or error HTML, or an external link, and keeps the page tree selection in step with where
 * the user navigates. ShowFile and the internal-HTML helpers record what is on screen in
 * _lastPreviewFilePath, which lets repeated requests for the same content be skipped and lets
 * CheckDoUpdatePreview replay the last request. Navigation events run the reverse path:
 * OnStartNavigate maps a clicked URL back to a page (page-id query, URL lookup, then file path
 * under the preview folder) and selects it in the tree, or selects an external URL.
 * _needFollowLinksIntoTree is cleared before a load the program starts itself, so that navigation
 * does not reselect the tree, and set again once a navigation begins. Keyboard input, status text,
 * script errors and script-to-host calls are forwarded to the main form or the script
 * communicator.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Common.Profiling;
using EltaTor.Logging;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Html.InternetExplorer;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer;
using NorvoFen.Main.Main.Previewing.PreviewScriptCommunication;
using NorvoFen.Main.Main.Previewing.PreviewScriptCommunication.ApiInterfaces;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl
{
  public class PreviewWebBrowserControl : NorvoFenInternetExplorerWebBrowserControl
  {
    public PreviewWebBrowserControl()
    {
      // In the designer, the protector, dispatcher and progress controller are not created and
      // stay null.
      if (!DesignMode)
      {
        Protector = new AppCommandDoubleCallProtector();

        _apiCallDispatcher = new PreviewGetSetScriptCommunicator(this);
        _progressTriggerController = new ProgressTriggerController();
      }
    }


    #region Properties

    internal AppCommandDoubleCallProtector Protector { get; }

    private const int WMKeydown = 0x100;

    /// <summary>
    /// Rebuilt on every read, so counts and dates reflect the project at the moment the start page
    /// is shown; it reads _selectionInfo through replaceHtmlPlaceholders.
    /// </summary>
    private string startPageHtmlCode { get { return replaceHtmlPlaceholders(PreviewResources.PreviewStartPage); } }

    /// <summary>Leert das Webcontrol in diesem Control.</summary>
    public override void Clear()
    {
      ResetStates();
      base.Clear();
    }

    /// <summary>
    /// Returns the tracking fields to their initial values, so the next ShowFile or internal page
    /// is treated as new content and link following is active again.
    /// </summary>
    private void ResetStates()
    {
      _needFollowLinksIntoTree = true;
      _isDuringFillPage = false;
      _lastPreviewFilePath = string.Empty;
      _lastPreviewHttpUrl = string.Empty;
    }

    /// <summary>
    /// Answers calls made from page script into the host; see OnScriptCall.
    /// </summary>
    private readonly PreviewGetSetScriptCommunicator _apiCallDispatcher;
    private readonly ProgressTriggerController _progressTriggerController;
    /// <summary>
    /// Guards ShowFile against re-entry while it decides what to load; it is cleared in the finally
    /// block before the queued load actually runs.
    /// </summary>
    private bool _isDuringFillPage;
    private string _lastPreviewFilePath = string.Empty;
    private string _lastPreviewHttpUrl = string.Empty;
    /// <summary>
    /// When false, the next navigation is not mapped back into the page tree; OnStartNavigate sets
    /// it to true again after the check.
    /// </summary>
    private bool _needFollowLinksIntoTree = true;
    /// <summary>
    /// Last write time of the shown file, compared in ShowFile so a file rewritten at the same path
    /// is reloaded.
    /// </summary>
    private DateTime _previewFilePathDate = DateTime.MinValue;
    /// <summary>
    /// Scroll position captured by SetWantKeepScrollPos and applied once on the next completed
    /// document; zero means nothing to restore.
    /// </summary>
    private int _scrollPosToRestore;
    /// <summary>
    /// Current page tree selection; SetSelectionInfo and replaceHtmlPlaceholders dereference it,
    /// and OnStartNavigate only syncs the tree when it is in Page mode.
    /// </summary>
    private ExtendedPageTreeSelectionInformation _selectionInfo;

    #region Invokes from JS

    protected override void OnScriptCall(ScriptCallEventArgs args)
    {
      base.OnScriptCall(args);

      // The dispatcher's return value is handed back to the calling script through args.Value.
      args.Value = _apiCallDispatcher.DispatchScriptCall(args.Function, args.Key);
    }

    #endregion

    /// <summary>Verarbeitung für WebBrowser-Tastenabhandlungen.
    /// Die eigentliche Objektfunktionalität wird danach noch im Anschluss aufgerufen.
    /// Der Rückgabewert liegt bei S_OK = 0, damit der Tastendruck nicht mehr weiter verarbeitet wird.</summary>
    /// <param name="msg">Messageparameter.</param>
    /// <param name="group">Für die Gruppe zuständige.</param>
    /// <param name="nCmdID">Tastencode.</param>
    /// <returns>Rückgabewert.</returns>
    public override int TranslateAccelerator(ref NativeMethods.MSG msg, ref Guid group, int nCmdID)
    {
      // Key handling is skipped during application exit and for any message other than key down;
      // those fall through to the base implementation.
      if (!MainHost.Instance.IsExiting)
        if (msg.message == WMKeydown)
        {
          try
          {
            Keys key;
            // The low byte of wParam is the virtual key code, combined with the currently held
            // modifiers, e.g. wParam 0x41 with Ctrl held gives Keys.A | Keys.Control.
            key = (Keys) Convert.ToByte(msg.wParam.ToInt32() & 0xFF);
            key |= ModifierKeys;
           
            var mainForm = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
            // Returning S_OK marks the key as consumed, so a shortcut the main form handled is not
            // also processed by the browser.
            if (mainForm.HandleKey(key))
              return NativeMethods.SRESULTS.S_OK;
          }
          catch (Exception x)
          {
            MainHost.Instance.NotifyAboutException(x);
            // An exception is reported and the key is still treated as consumed rather than passed
            // on to the browser.
            return NativeMethods.SRESULTS.S_OK;
          }
        }

      return base.TranslateAccelerator(ref msg, ref group, nCmdID);
    }

    /// <summary>Statusmeldung geändert.</summary>
    /// <param name="e"></param>
    protected override void OnStatusTextChanged(EventArgs e)
    {
      base.OnStatusTextChanged(e);

      if (!MainHost.Instance.IsExiting)
      {
        string statusText = StatusText;
        if (!string.IsNullOrEmpty(statusText))
        {
          // Collapsing "&&" first and then doubling every "&" leaves each literal ampersand
          // doubled exactly once, e.g. "A & B" and "A && B" both become "A && B", so the status
          // bar shows an ampersand instead of a mnemonic prefix.
          statusText = statusText.Replace("&&", "&");
          statusText = statusText.Replace("&", "&&");
        }

        var mainForm = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
        // The status bar update is queued asynchronously on the control's UI thread.
        FormHelper.SyncOrAsyncInvoke(this, AsyncMode.ASync, () => { mainForm.StatusBarMainText = statusText; });
      }
    }

    protected override void OnScriptError(ScriptErrorEventArgs e)
    {
      var mainForm = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
      mainForm.NotifyScriptError(e);

      // The setting defaults to true when absent or not convertible; scripts keep running either
      // way, and only whether the browser's own error dialog is suppressed depends on it.
      var suppressErrors = ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["inlineEditing.suppressScriptErrors"], true);
      e.ContinueScripts = true;
      e.Handled = suppressErrors;
      base.OnScriptError(e);
    }

    protected override void OnStartNavigate(BrowserExtendedNavigatingEventArgs e)
    {
      // Only navigations of a visible control are synced, and "app:" URLs are skipped entirely.
      if (Visible && !e.Url.OriginalString.StartsWith("app:"))
      {
        var mainForm = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
        // Passing null clears the script error state shown by the main form for the page being
        // left.
        mainForm.NotifyScriptError(null);
          
        if (_selectionInfo != null && _selectionInfo.SelectionMode == TreeSelectionMode.Page)
        {
          // If the URL maps to a project page and the tree selection succeeds, this navigation is
          // cancelled; otherwise the URL is tried as an external link.
          if (synchronizePageTreeToInternalUrl(e.Url, e.Frame, PageSelectSource.OnNavigatingHandler))
            e.Cancel = true;
          else
            syncPageTreeToExternalUrl(e.Url, e.Frame, e.IsInsideFrame);

          // Restores link following after a load the control started itself had switched it off in
          // ShowFile.
          _needFollowLinksIntoTree = true;
        }
      }

      base.OnStartNavigate(e);
    }

    /// <summary>Wird wenn der WebBrowser seine Seite geladen hat aufgerufen ruft dann das normale Event.</summary>
    /// <param name="e">Klasse mit Fortschrittsparameter.</param>
    protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
    {
      base.OnDocumentCompleted(e);
      _progressTriggerController.Stop();
      // Double-call protection is reset once a document has finished loading.
      Protector.Clear();

      if (_scrollPosToRestore > 0)
      {
        // The field is cleared before scrolling so later DocumentCompleted events, such as those
        // from frames, do not apply the position again.
        int pos = _scrollPosToRestore;
        _scrollPosToRestore = 0;
        SetScrollPosition(pos);
      }
    }

    protected override void OnNavigated(WebBrowserNavigatedEventArgs e)
    {
      base.OnNavigated(e);
      _progressTriggerController.Stop();
    }

    private void syncPageTreeToExternalUrl([NotNull] Uri uri, [NotNull] string targetFrameName, bool isInsideFrame)
    {
      targetFrameName = targetFrameName ?? string.Empty;

      string url = uri.ToString();
      string urlLower = url.ToLowerInvariant();
      string frameNameLower = targetFrameName.ToLowerInvariant().Trim();

      // Any of these conditions means the URL is not treated as an external link: frame
      // navigations, blank or script URLs, an explicit "nopreviewfollow" marker, known
      // embedded-widget hosts, any named target frame, or a URL that is an iframe source of the
      // current document.
      bool noFollow = isInsideFrame
                      || urlLower.StartsWith("about:blank")
                      || urlLower.StartsWith("javascript:")
                      || urlLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0
                      || frameNameLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0
                      || containsNoFollowFragment(urlLower)
                      || !String.IsNullOrEmpty(frameNameLower)
                      || complexCheckForIFrameUrl(this, urlLower);

      if (_needFollowLinksIntoTree && !noFollow)
      {
        // URLs carrying a page-id or pointing at the local preview server belong to the project
        // and are handled by synchronizePageTreeToInternalUrl, not selected as external links.
        if (!urlLower.Contains("page-id=") && !isLocalHttpPreviewServerUrl(urlLower))
        {
          // Stored lower-cased so a following ShowFile compares against the same key.
          _lastPreviewFilePath = urlLower;

          var mainForm = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
          mainForm.PageTreeControl.TreeView.SelectExternalUrl(urlLower);
        }
      }
    }

    /// <summary>
    /// Reports whether the URL matches an iframe source found in the current document's HTML, first
    /// exactly and then with query strings removed; both comparisons ignore case.
    /// </summary>
    private static bool complexCheckForIFrameUrl([NotNull] WebBrowser sender, [NotNull] string url)
    {
      if (sender == null || string.IsNullOrEmpty(url))
        return false;

      string code = sender.DocumentText;
      string[] iframesURL = InlineFrameHelper.ExtractIFrameUrls(code);

      if (iframesURL == null || iframesURL.Length == 0)
        return false;

      var matchFound = iframesURL.Any(iFrameUrl => string.Equals(url, iFrameUrl, StringComparison.InvariantCultureIgnoreCase));
      if (matchFound)
        return true;

      string urlWithoutQueryString;
      int index = url.IndexOf('?');
      urlWithoutQueryString = index < 0 ? url : url.Substring(0, index);

      for (int i = 0; i < iframesURL.Length; i++)
      {
        string iframeUrl = iframesURL[i];

        string iframeUrlWithoutQueryString;
        index = iframeUrl.IndexOf('?');
        iframeUrlWithoutQueryString = index < 0 ? iframeUrl : iframeUrl.Substring(0, index);

        if (string.Equals(urlWithoutQueryString, iframeUrlWithoutQueryString, StringComparison.InvariantCultureIgnoreCase))
          return true;
      }

      return false;
    }

    /// <summary>
    /// True for URLs of common embedded players and social widgets, which load inside the page and
    /// should not move the tree selection; null or empty gives false.
    /// </summary>
    private static bool containsNoFollowFragment([UsedImplicitly] string url)
    {
      if (!string.IsNullOrEmpty(url))
        url = url.ToLowerInvariant();

      return !string.IsNullOrEmpty(url) && (url.Contains("facebook.com/plugins")
                                            || url.Contains("mediacdn.disqus.com")
                                            || url.Contains("disqus.com/embed")
                                            || url.Contains("youtube-nocookie.com/embed")
                                            || url.Contains("youtube.com/embed")
                                            || url.Contains("player.vimeo.com/video")
                                            || url.Contains("myvideo.de/embed")
                                            || url.Contains("gmodules.com/gadgets")
                                            || url.Contains("platform.twitter.com/widgets"));
    }

    private static bool isLocalHttpPreviewServerUrl([NotNull] string urlLowerCase)
    {
      if (string.IsNullOrEmpty(urlLowerCase))
        return false;

      string baseUrl = MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl;
      // A URL counts as local when it starts with the preview web server's base URL, ignoring
      // case.
      return urlLowerCase.StartsWithNoCase(baseUrl);
    }

    /// <summary>
    /// Tries to map a URL to a project page and select it in the tree, returning true only when a
    /// SelectPage call succeeds; the page-id query, then the URL lookup, then the file path under
    /// the preview folder are tried in turn.
    /// </summary>
    private bool synchronizePageTreeToInternalUrl([NotNull] Uri uri, [NotNull] string targetFrameName, PageSelectSource pageSelectSource)
    {
      targetFrameName = targetFrameName ?? string.Empty;

      string url = uri.ToString();
      string urlLower = url.ToLowerInvariant();
      string targetFrameNameLower = targetFrameName.ToLowerInvariant().Trim();

      bool noFollow = urlLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0 ||
                      targetFrameNameLower.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0;

      if (_needFollowLinksIntoTree && !noFollow)
      {
        // www.example.com#anchor -> www.example.com + #anchor
        if (urlLower.IndexOf("about:", StringComparison.Ordinal) != 0)
        {
          string anchor;
          string resourcePath = url;
          int pos = resourcePath.LastIndexOf('#');
          if (pos >= 0)
          {
            anchor = resourcePath.Substring(pos+1);
            resourcePath = resourcePath.Substring(0, pos);
            resourcePath = resourcePath.Trim();
          }
          else
          {
            anchor = string.Empty;
          }

          string path = resourcePath;

          var mainForm = (MainForm) MainHost.Instance.ApplicationContext.MainForm;

          if (path.Contains("page-id="))
          {
            // example:
            //   /dsm/_preview-html?page-id=2143
            // or
            //   http://localhost:51699/some-folder/some-page.html?page-id=2143&amp;
            Match m = Regex.Match(path, "page-id=([0-9]+)");
            if (m.Success)
            {
              // The second entry of the effective match groups is read as the page ID digits; a
              // value of zero or less selects nothing.
              Match[] matches = ProducerStringHelper.GetEffectiveMatchGroups(m);

              string pageIDStr = matches[1].Value;
              int pageID = ConvertHelper.ToInt32(pageIDStr);
              if (pageID > 0)
              {
                var selectPageInfoTyped = new PageSelectInformation
                                          {
                                            PageID      = pageID,
                                            AnchorName  = anchor,
                                            Source      = pageSelectSource
                                          };

                // If selection fails, the code still falls through to the file path check below.
                if (mainForm.PageTreeControl.TreeView.SelectPage(selectPageInfoTyped))
                  return true;
              }
            }
          }
          else
          {
            // page-id was not contained, maybe regular link or static link
            int pageID = mainForm.PageUrlLookup.GetPageIDForUrl(url);
            if (pageID > 0)
            {
              var selectPageInfoTyped = new PageSelectInformation
                                        {
                                          PageID       = pageID,
                                          AnchorName   = anchor,
                                          Source       = pageSelectSource
                                        };

              if (mainForm.PageTreeControl.TreeView.SelectPage(selectPageInfoTyped))
                return true;
            }
          }

          // File URLs are turned into decoded local paths so they can be compared with the preview
          // base folder.
          if (path.IndexOf("file://", StringComparison.Ordinal) == 0)
          {
            path = ProducerPathHelper.ConvertFileUrlToFilePath(path);
            path = PathHelper.UrlDecode(path);
          }

          string pathLower = path.ToLowerInvariant();
          // A path equal to the one already shown is not reselected, which avoids reselecting the
          // page that ShowFile just loaded.
          if (!string.IsNullOrEmpty(pathLower) && _lastPreviewFilePath != pathLower)
          {
            WebProject webProject = MainHost.Instance.WebProject;
            if (!webProject.IsEmpty)
            {
              string basePath = webProject.CompletePaths("$(WebPreviewBaseFolder)").ToLowerInvariant();
              string relativeFilePath = pathLower;
              // Only a path inside the preview base folder is made relative, e.g. base
              // "c:\preview" and "c:\preview\sub\page.html" give "sub/page.html"; other paths are
              // looked up unchanged.
              if (relativeFilePath.IndexOf(basePath, StringComparison.Ordinal) == 0)
              {
                relativeFilePath = relativeFilePath.Substring(basePath.Length);
                relativeFilePath = relativeFilePath.Trim(new[] {'\\', '/'});
                relativeFilePath = relativeFilePath.Replace('\\', '/');
              }

              WebPage webPage = webProject.PageManager.GetPageByUrl(relativeFilePath);
              if (!webPage.IsNullOrEmpty())
              {
                var selectPageInfoTyped = new PageSelectInformation
                                          {
                                            PageID      = webPage.ID,
                                            AnchorName  = anchor,
                                            Source      = pageSelectSource
                                          };

                if (mainForm.PageTreeControl.TreeView.SelectPage(selectPageInfoTyped))
                  return true;
              }
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Stores the selection before acting on it because the start page HTML reads _selectionInfo; a
    /// null value fails at the switch.
    /// </summary>
    public void SetSelectionInfo(ExtendedPageTreeSelectionInformation value)
    {
      _selectionInfo = value;

      switch (_selectionInfo.SelectionMode)
      {
        case TreeSelectionMode.Root:
        case TreeSelectionMode.ProjectFolder:
          showHtmlCode(startPageHtmlCode);
          break;

        case TreeSelectionMode.Page:
          // Page selections are not rendered here but routed as a command carrying the page.
          UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, 
            new UICommandArgs().SetValue("page", _selectionInfo.Page));
          break;

        case TreeSelectionMode.None:
        case TreeSelectionMode.ExternalLink:
          break;

        default:
          // Any selection mode not listed is rejected with an exception.
          throw new ZpMainException(string.Format("Unexpected selection mode '{0}'.", _selectionInfo.SelectionMode));
      }
    }

    private string replaceHtmlPlaceholders([NotNull] string html)
    {
      WebProject webProject = MainHost.Instance.WebProject;
      // With empty HTML or no loaded project only the CSS marker is filled; otherwise
      // _selectionInfo must already be set, as the switch reads it.
      if (string.IsNullOrEmpty(html) || !webProject.IsLoaded)
        return replaceCss(html);

      html = BackendHelper.ExpandBackendUrlPlaceholder(html);

      WebProjectFolder projectFolder;
      switch (_selectionInfo.SelectionMode)
      {
        case TreeSelectionMode.Root:
          // The project root uses the first project folder, counting inactive and invisible pages.
          projectFolder = webProject.PageManager.GetFirstProjectFolder(PageActiveMode.ActiveOrInactive, PageVisibleMode.VisibleAndInvisible);
          break;

        case TreeSelectionMode.ProjectFolder:
          projectFolder = _selectionInfo.ProjectFolder;
          break;

        case TreeSelectionMode.Page:
          projectFolder = _selectionInfo.Page.ProjectFolder;
          break;

        case TreeSelectionMode.ExternalLink:
          projectFolder = null;
          break;

        case TreeSelectionMode.None:
          projectFolder = null;
          break;

        default:
          throw new ZpMainException(string.Format("Unexpected selection mode '{0}'.", _selectionInfo.SelectionMode));
      }

      return replaceCss(doReplaceHtmlPlaceholders(html, webProject, projectFolder));
    }

    private static string replaceCss(string html)
    {
      if (!string.IsNullOrEmpty(html))
      {
        html = html.Replace("/*{CSS}*/", PreviewResources.PreviewStyles);
      }

      return html;
    }

    [NotNull]
    private static string doReplaceHtmlPlaceholders([NotNull] string html, [CanBeNull] WebProject webProject, [CanBeNull] WebProjectFolder projectFolder)
    {
      // Null project or folder is allowed: counts then become 0, names empty, and dates the
      // "never" text.
      WebProjectStatistics webProjectStats = webProject == null ? null : new WebProjectStatistics(webProject);
      WebProjectFolderStatistics projectFolderStats = projectFolder == null ? null : projectFolder.Statistics;

      html = html.Replace("{WebProject.Name}", webProject == null ? string.Empty : webProject.SettingsGeneral.Title);

      html = html.Replace("{WebProject.TotalPagesCount}", Convert.ToString(webProjectStats == null ? 0 : webProjectStats.TotalPagesCount));
      html = html.Replace("{WebProject.ActivePagesCount}", Convert.ToString(webProjectStats == null ? 0 : webProjectStats.ActivePagesCount));
      html = html.Replace("{WebProject.InactivePagesCount}", Convert.ToString(webProjectStats == null ? 0 : webProjectStats.InactivePagesCount));

      html = html.Replace("{WebProject.ImageAssetsCount}", Convert.ToString(webProjectStats == null ? 0 : webProjectStats.ImageAssetsCount));
      html = html.Replace("{WebProject.FileAssetsCount}", Convert.ToString(webProjectStats == null ? 0 : webProjectStats.FileAssetsCount));

      string name = projectFolder == null ? null : projectFolder.Name;

      // Without a folder name the project title is used, so both name placeholders always receive
      // a value.
      if (string.IsNullOrEmpty(name))
        name = webProject == null ? string.Empty : webProject.SettingsGeneral.Title;

      html = html.Replace("{ProjectFolder.Name}", name);
      html = html.Replace("{WebProjectOrProjectFolder.Name}", name);

      html = html.Replace("{ProjectFolder.ObjectID}", ProducerPathHelper.UrlEncode(projectFolder == null ? string.Empty : projectFolder.ObjectID));
      html = html.Replace("{ProjectFolder.TotalPagesCount}", Convert.ToString(projectFolderStats == null ? 0 : projectFolderStats.TotalPagesCount));
      html = html.Replace("{ProjectFolder.ActivePagesCount}", Convert.ToString(projectFolderStats == null ? 0 : projectFolderStats.ActivePagesCount));
      html = html.Replace("{ProjectFolder.InactivePagesCount}", Convert.ToString(projectFolderStats == null ? 0 : projectFolderStats.InactivePagesCount));

      // Dates at or below DateTime.MinValue mean the event never happened and show the localized
      // "never" text; folder dates are shown as absolute time only.
      if (projectFolderStats == null || projectFolderStats.LastPublishedDate <= DateTime.MinValue)
        html = html.Replace("{ProjectFolder.LastPublishedDate}", Resources.Str_UIMain_NeverPublished);
      else
        html = html.Replace("{ProjectFolder.LastPublishedDate}", ProducerStringHelper.FormatDateAndTime(projectFolderStats.LastPublishedDate));

      if (projectFolderStats == null || projectFolderStats.LastModifiedDate <= DateTime.MinValue)
        html = html.Replace("{ProjectFolder.LastModifiedDate}", Resources.Str_UIMain_NeverModified);
      else
        html = html.Replace("{ProjectFolder.LastModifiedDate}", ProducerStringHelper.FormatDateAndTime(projectFolderStats.LastModifiedDate));

      if (webProjectStats == null || webProjectStats.LastPublishedDate <= DateTime.MinValue)
        html = html.Replace("{WebProject.LastPublishedDate}", Resources.Str_UIMain_NeverPublished);
      else
        html = html.Replace("{WebProject.LastPublishedDate}", FormattingHelperLanguageAware.FormatAgo(webProjectStats.LastPublishedDate, true)
                                                               + " (" + ProducerStringHelper.FormatDateAndTime(webProjectStats.LastPublishedDate) + ")");

      if (webProjectStats == null || webProjectStats.LastModifiedDate <= DateTime.MinValue)
        html = html.Replace("{WebProject.LastModifiedDate}", Resources.Str_UIMain_NeverModified);
      else
        html = html.Replace("{WebProject.LastModifiedDate}", FormattingHelperLanguageAware.FormatAgo(webProjectStats.LastModifiedDate, true)
                                                              + " (" + ProducerStringHelper.FormatDateAndTime(webProjectStats.LastModifiedDate) + ")");

      return LogCentral.ExpandFilePathMacros(html);
    }

    /// <summary>
    /// Loads a project file into the preview, switching to the .php variant when needed, and shows
    /// an error page if no file path can be decided; unchanged files already on screen are not
    /// reloaded.
    /// </summary>
    public void ShowFile(string previewFilePath, string previewHttpUrl, bool rendered, string anchorName, bool needPhp)
    {
      if (!_isDuringFillPage)
      {
        // Calls on a hidden control, or while another call is inside this method, are ignored
        // without queueing.
        if (Visible)
        {
          _isDuringFillPage = true;

          try
          {
            string initialPreviewFilePath = previewFilePath;
            // Both the file path and the URL are switched to .php, e.g. "page.html?x=1" becomes
            // "page.php?x=1"; the "?" and "#" forms are replaced first.
            if (needPhp && !previewFilePath.EndsWith(".php"))
            {
              previewFilePath = ZlpPathHelper.ChangeExtension(previewFilePath, ".php");
              previewHttpUrl = previewHttpUrl.Replace(".html?", ".php?");
              previewHttpUrl = previewHttpUrl.Replace(".html#", ".php#");
              previewHttpUrl = previewHttpUrl.Replace(".html", ".php");
            }

            string previewFilePathAdapted = previewFilePath;
            previewFilePath = PreviewWebServer.DecideFilePath(previewFilePath);

            if (previewFilePath != null)
            {
              string previewFilePathKey = previewFilePath.ToLowerInvariant();
              DateTime previewFilePathDate = ZlpIOHelper.GetFileLastWriteTime(previewFilePath);
              bool sameFile = (_lastPreviewFilePath != null) && (_lastPreviewFilePath == previewFilePathKey);
              // A reload happens when the file differs from the last one, when the caller says it
              // was rendered, or when its write time is newer than the one recorded.
              bool doResolveRelativeUrls = ((_lastPreviewFilePath != previewFilePathKey) || rendered || _previewFilePathDate < previewFilePathDate);

              _lastPreviewFilePath = previewFilePathKey;
              _lastPreviewHttpUrl = previewHttpUrl;
              _previewFilePathDate = previewFilePathDate;
              if (doResolveRelativeUrls)
              {
                // Keeps the navigation caused by this load from reselecting the page tree.
                _needFollowLinksIntoTree = false;

                FormHelper.AsyncInvoke(this, () =>
                                             {
                                               // The load runs later on the UI thread; any
                                               // navigation still in progress is stopped first.
                                               if (IsBusy)
                                                 Stop();

                                               // A random part is appended so each load uses a
                                               // distinct URL.
                                               previewHttpUrl = ProducerUrlHelper.AppendRandom(previewHttpUrl);
                                               loadUrl(previewHttpUrl, anchorName, sameFile);
                                             });
              }
            }
            else
            {
              LogCentral.Current.Info("Zeige Vorschau-Fehlermeldung, weil initialer Vorschau-Dateipfad '" + initialPreviewFilePath + "' → '" + previewFilePathAdapted + "' nicht vorhanden oder leer ist.");

              string path = "'" + initialPreviewFilePath + "'" + "  →  " + "'" + previewFilePathAdapted + "'" + " →  " + "'" + "(null)" + "'" + ".";
              // The details show the requested path and the adapted path, followed by "(null)" for
              // the undecided result.
              showErrorMessagePage(Resources.Str_UIMain_TheFileWasNotFound, path);
            }
          }
          finally
          {
            _isDuringFillPage = false;
          }
        }
      }
    }

    /// <summary>
    /// For the same file the page's own "inlineEditingLoadUrl" script loads the URL inside the
    /// current document, and the anchor is not applied; otherwise the anchor is appended and the
    /// browser navigates.
    /// </summary>
    private void loadUrl([NotNull] string url, string anchor, bool sameFile)
    {
      if (sameFile)
      {
        SafeInvokeScript("inlineEditingLoadUrl", new object[] {url});
      }
      else
      {
        string completedUrl = BuildPublishCentral.AppendAnchor(url, anchor);
        Navigate(completedUrl);
      }
    }

    private void showHtmlCode([NotNull] string html)
    {
      // The key is built from the HTML's hash, so assigning identical HTML again is skipped and
      // the shown page stays as it is.
      string previewFilePathKey = string.Format("internal://HtmlCode_{0}", html.GetHashCode());
      bool doResolveRelativeUrls = (_lastPreviewFilePath != previewFilePathKey);
      if (doResolveRelativeUrls)
      {
        _lastPreviewFilePath = previewFilePathKey;
        DocumentText = html;
      }
    }

    private void showErrorMessagePage(string message, string details)
    {
      // The key is a hash of message plus details, so the same error shown twice is rendered only
      // once.
      var iDetails = string.Format("internal://ErrorMessage_{0}", StringHelper.GenerateHash(message + details));

      string previewFilePathKey = iDetails;

      bool doResolveRelativeUrls = _lastPreviewFilePath != previewFilePathKey;

      if (doResolveRelativeUrls)
      {
        _lastPreviewFilePath = previewFilePathKey;
        string html = getErrorMessageHtml(message, details);
        DocumentText = html;
      }
    }

    [NotNull]
    private string getPagePreviewFailedHtml([NotNull] WebPage page, Exception x)
    {
      string html = PreviewResources.PreviewPagePreviewFailed;
      html = html.Replace("{Page.Name}", page.Name);
      html = html.Replace("{Page.ObjectID}", ProducerPathHelper.UrlEncode(page.ObjectID));
      // The exception becomes a trace message, or an empty string when none is given.
      html = html.Replace("{Exception}", (x == null) ? string.Empty : Logger.MakeTraceMessage(x));

      return replaceHtmlPlaceholders(html);
    }

    [NotNull]
    private string getErrorMessageHtml([NotNull] string message, [CanBeNull] string details)
    {
      string html = PreviewResources.PreviewHtmlErrorMessage;

      html = html.Replace("{Error.Message}", message);
      html = html.Replace("{Error.Details}", details);

      return replaceHtmlPlaceholders(html);
    }

    public void CheckDoUpdatePreview(string anchorName, bool needPhp)
    {
      // Re-runs the last preview request asynchronously on the UI thread, and only when the
      // control is visible.
      FormHelper.SyncOrAsyncInvoke(this, AsyncMode.ASync, () =>
                                                          {
                                                            if (Visible)
                                                            {
                                                              // Generated pages are rebuilt from the current
                                                              // selection, and only replaced if the resulting HTML
                                                              // differs; files are reloaded through ShowFile with
                                                              // rendered false, so only a newer write time or a
                                                              // changed path loads again.
                                                              if (_lastPreviewFilePath.StartsWithNoCase("internal://"))
                                                                SetSelectionInfo(_selectionInfo);
                                                              else
                                                                ShowFile(_lastPreviewFilePath, _lastPreviewHttpUrl, false, anchorName, needPhp);
                                                            }
                                                          });
    }

    public void ShowRenderingError([NotNull] WebPage page, Exception x)
    {
      // One key per page ID, so a second rendering error for the same page keeps the first error
      // page even if the exception differs.
      string previewFilePathKey = string.Format("internal://RenderingError_Page_{0}", page.ID);

      bool doResolveRelativeUrls = _lastPreviewFilePath != previewFilePathKey;
      if (doResolveRelativeUrls)
      {
        _lastPreviewFilePath = previewFilePathKey;
        string html = getPagePreviewFailedHtml(page, x);
        DocumentText = html;
      }
    }

    public void SetWantKeepScrollPos()
    {
      // The captured position is applied on the next OnDocumentCompleted and then cleared.
      _scrollPosToRestore = GetScrollPosition();
    }

    #endregion
  }
}
