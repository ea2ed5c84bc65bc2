using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using mshtml;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Common;
using ZetaLongPaths;
using NorvoFen.LicensingV11;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Attributes;
using NorvoFen.Main.UI.BuildPublish.Central;
using NorvoFen.Main.UI.LayoutDesigner.Main;
using NorvoFen.Main.UI.Main.AreaSection.Combined;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.UI.Main.AreaSection.Preview
{
	public partial class PreviewInlineEditingUserControl : DevExpressXtraUserControlBase, IExtendedWebBrowserEventSink, IUICommandRoutingTarget
	{
        #region Main

        /// <summary>
        /// Set by SetSelectionInfo and null until then. OnNavigating only syncs the tree while it
        /// is non-null and in Page mode, and the no-item paste path uses its Page as the target
        /// page.
        /// </summary>
        private ExtendedPageTreeSelectionInformation _selectionInfo;
		/// <summary>
		/// Re-entrancy guard for ShowFile. While it is true, nested ShowFile calls return without
		/// doing anything. It is reset in a finally block.
		/// </summary>
		private bool _isDuringFillPage;

		/// <summary>
		/// While false, the next navigation is not mirrored into the page tree. ShowFile clears it
		/// just before its own navigation, and OnNavigating sets it back to true after every
		/// navigating event, so the suppression lasts one event.
		/// </summary>
		private bool _needFollowLinksIntoTree;
		private string _lastPreviewFilePath;
		/// <summary>
		/// HTTP URL that belongs to _lastPreviewFilePath. CheckDoUpdatePreview reuses it to
		/// navigate again to the same page.
		/// </summary>
		private string _lastPreviewHttpUrl;
		/// <summary>
		/// Last write time of the previewed file when it was last shown. A newer time on disk
		/// forces ShowFile to reload even if the path is unchanged.
		/// </summary>
		private DateTime _previewFilePathDate;

		public PreviewInlineEditingUserControl()
		{
			_needFollowLinksIntoTree = true;
			_lastPreviewFilePath = string.Empty;
			_lastPreviewHttpUrl = string.Empty;
			_previewFilePathDate = DateTime.MinValue;

			_protector = new AppCommandDoubleCallProtector();
			InitializeComponent();
			// The browser hooks, the routing registration and the popup helpers are only set up
			// outside the forms designer.
			if(!DesignMode)
			{
				WebBrowser.EventSink = this;
				WebBrowser.StatusTextChanged += webBrowser_StatusTextChanged;

				WebBrowser.AppCommand += webBrowser_AppCommand;
				WebBrowser.ScriptValueGet += webBrowser_ScriptValueGet;
				WebBrowser.ScriptValueSet += webBrowser_ScriptValueSet;
				// The app setting "inlineEditing.suppressScriptErrors" overrides the designer's
				// ScriptErrorsSuppressed value, with true passed as the fallback.
				WebBrowser.ScriptErrorsSuppressed = ConvertHelper.ToBoolean(
					System.Configuration.ConfigurationManager.AppSettings["inlineEditing.suppressScriptErrors"], true);
				WebBrowser.WebBrowserShortcutsEnabled = false;

				// Registering with the routing engine is what makes CheckCommandEnabled and
				// ExecuteCommand below take part in command routing.
				UICommandRoutingEngine.Current.AddTarget(this);

				new PopupMenuCloseHelper(articlePopupMenu);
				new PopupMenuCloseHelper(noItemPopupMenu);
				new PopupMenuCloseHelper(pagePopupMenu);
			}
		}

		/// <summary>
		/// Answers the page script's request for the "want-show-hint-tooltip" value. The value
		/// starts as "false" and becomes "true" only if the hint controller invokes the callback
		/// for the current browser URL. Any other key leaves e.Value untouched.
		/// </summary>
		private void webBrowser_ScriptValueGet(object sender, ScriptValueGetEventArgs e)
		{
			if (e.Key == "want-show-hint-tooltip")
			{
				e.Value = "false";
				Uri uri = webBrowser.Url;
				PreviewTooltipHintController.CheckShowInlineEditingInlineTooltip(uri, delegate {e.Value = "true";});
			}
		}

		/// <summary>
		/// Stores the hint-tooltip preference that the page script writes back, after converting
		/// the script string to a boolean. Other keys are ignored.
		/// </summary>
		private void webBrowser_ScriptValueSet(object sender, ScriptValueSetEventArgs e)
		{
			if (e.Key == "want-show-hint-tooltip")
			{
				PreviewTooltipHintController.SetShowInlineEditingInlineTooltip(ConvertHelper.ToBoolean(e.Value));
			}
		}

		/// <summary>
		/// Clears the IE cache entries under both preview server base URLs, core and output. With
		/// async true the work is queued on the host thread pool and the method returns at once.
		/// With async false both clears run on the calling thread before it returns.
		/// </summary>
		public void ClearPreviewCache(bool async)
		{
			if (async)
			{
				MainHost.Current.ThreadPoolManager.QueueWorkItem(
					delegate
						{
							string url = MainHost.Current.PreviewWebServer.CoreBaseUrl;
							new IECacheClearer().ClearCache(url);
							url = MainHost.Current.PreviewWebServer.OutputBaseUrl;
							new IECacheClearer().ClearCache(url);
						});
				return;
			}
			string urlCore = MainHost.Current.PreviewWebServer.CoreBaseUrl;
			new IECacheClearer().ClearCache(urlCore);
			string urlIole = MainHost.Current.PreviewWebServer.OutputBaseUrl;
			new IECacheClearer().ClearCache(urlIole);
		}

		/// <summary>
		/// Recomputes the enabled state of every context-menu button, then forwards the same update
		/// to the main form. It exits early in design mode, while the host is exiting, or when the
		/// update controller declines the update information.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignMode)
			{
				return;
			}
			if (MainHost.Current.IsExiting)
			{
				return;
			}
			if (!UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);

			var ctx = MainHost.Current.CommonUIStateContext;

			// The article, database and no-item variants of a button share one value each. Most
			// values come from the routing engine, which consults CheckCommandEnabled below along
			// with any other registered targets.
			buttonArticleNewArticle.Enabled = buttonDatabaseNewArticle.Enabled = buttonNoItemNewArticle.Enabled =
				UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewArticle);

			// Paste depends only on a loaded project and a page item on the producer clipboard. It
			// does not depend on the right-clicked item.
			buttonArticlePaste.Enabled = buttonDatabasePaste.Enabled = buttonNoItemPaste.Enabled = ctx.IsWebProjectLoaded && ProducerClipboard.IsPageItemOnClipboard;
			buttonArticleReadBackExternal.Enabled = buttonDatabaseReadBackExternally.Enabled =
				buttonNoItemReadBackExternalArticle.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ReadBackExternallyEditedArticle);

			buttonArticleMoveUp.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);
			buttonArticleMoveDown.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);
			buttonArticleProperties.Enabled = buttonDatabaseProperties.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);
			buttonArticleCut.Enabled = buttonDatabaseCut.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);
			buttonArticleCopy.Enabled = buttonDatabaseCopy.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);
			buttonArticleDelete.Enabled = buttonDatabaseDelete.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);
			// Active/inactive is decided locally: a loaded project plus a context-menu page item
			// ID greater than 0. It does not go through the routing engine.
			buttonArticleSetActiveInactive.Enabled = buttonDatabaseSetActiveInactive.Enabled = ctx.IsWebProjectLoaded &&
				_inlineEditingContextMenuPageItemID > 0;
			buttonArticleCopyUrl.Enabled = buttonDatabaseCopyUrl.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CopyUrl);
			buttonArticleMoveUp.Enabled = buttonDatabaseMoveUp.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);
			buttonArticleMoveDown.Enabled = buttonDatabaseMoveDown.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);

			buttonArticleEditExternally.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditArticleExternally);

			if (MainHost.Current != null && MainHost.Current.ApplicationContext.MainForm != null)
			{
				((MainForm)MainHost.Current.ApplicationContext.MainForm).DoUpdateUI(information);
			}
		}

		/// <summary>
		/// Stores the selection first, because startPageHtmlCode reads _selectionInfo when it fills
		/// in placeholders. Root and ProjectFolder show the generated start page. Page routes a
		/// ShowPageInPreview command, passing the page under "page". None and ExternalLink leave
		/// the browser as it is, and any other mode throws.
		/// </summary>
		public void SetSelectionInfo(ExtendedPageTreeSelectionInformation value)
		{
			_selectionInfo = value;
			switch (_selectionInfo.SelectionMode)
			{
				case TreeSelectionMode.Root:
					showHtmlCode(startPageHtmlCode);
					break;
				case TreeSelectionMode.ProjectFolder:
					showHtmlCode(startPageHtmlCode);
					break;
				case TreeSelectionMode.Page:
					UICommandArgs args = new UICommandArgs();
					args.Values["page"] = _selectionInfo.Page;
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, args);
					break;
				case TreeSelectionMode.None:
					break;
				case TreeSelectionMode.ExternalLink:
					break;
				default:
					throw new Exception(string.Format("Unexpected selection mode '{0}'.", _selectionInfo.SelectionMode));
			}
		}

		/// <summary>
		/// Exposes the designer-created browser. The constructor and the show methods reach the
		/// browser through this property.
		/// </summary>
		public ExtendedWebBrowserControl WebBrowser
		{
			get { return webBrowser; }
		}

		/// <summary>
		/// Restores the preview tracking fields to their constructor values. Because the path
		/// becomes empty, the next ShowFile of an existing file always navigates.
		/// _previewFilePathDate is left as it is.
		/// </summary>
		private void resetStates()
		{
			_needFollowLinksIntoTree = true;
			_isDuringFillPage = false;
			_lastPreviewFilePath = string.Empty;
			_lastPreviewHttpUrl = string.Empty;
		}

		/// <summary>
		/// Rebuilt on every read: the StartPage.html resource is loaded and its placeholders are
		/// replaced for the current selection.
		/// </summary>
		private string startPageHtmlCode
		{
			get
			{
				string html = MainHost.Current.ReadHtmlResourceFile("StartPage.html");
				html = replaceHtmlPlaceholders(html);
				return html;
			}
		}

		private void syncPageTreeToExternalUrl(Uri uri, string targetFrameName)
		{
			string url = uri.ToString();
			string urlLowerCase = url.ToLowerInvariant();
			string frameTargetNameLowerCase = targetFrameName.ToLowerInvariant().Trim();
			bool noSync = urlLowerCase.StartsWith("about:blank") ||
						  urlLowerCase.StartsWith("javascript:") ||
						  urlLowerCase.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0 ||
						  frameTargetNameLowerCase.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0 ||
						  containsNoFollowFragment(urlLowerCase) ||
						  !string.IsNullOrEmpty(frameTargetNameLowerCase);
			if (_needFollowLinksIntoTree && !noSync)
			{
				// Project URLs with "page-id=" and URLs on the local preview server are left to
				// synchronizePageTreeToUrl and are never added as external entries.
				if (!urlLowerCase.Contains("page-id=") && // don't sync project URL schema
				    !isLocalHttpPreviewServerUrl(urlLowerCase)) // don't sync dispatch URLs into PT
				{
					_lastPreviewFilePath = urlLowerCase;
					MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
					mainForm.PageTreeControl.TreeView.SelectExternalUrl(uri.ToString().ToLowerInvariant());
				}
			}
		}

		/// <summary>
		/// Plain substring test for embedded players and comment widgets whose frame loads should
		/// not move the tree. Callers pass lower-case URLs, so the match is effectively
		/// case-insensitive.
		/// </summary>
		private static bool containsNoFollowFragment(string url)
		{
			return !string.IsNullOrEmpty(url) &&
				   (url.Contains("mediacdn.disqus.com") ||
				    url.Contains("youtube-nocookie.com/embed") ||
				    url.Contains("youtube.com/embed") ||
				    url.Contains("player.vimeo.com/video") ||
				    url.Contains("myvideo.de/embed"));
		}

		/// <summary>
		/// Case-insensitive prefix test against the preview server's CoreBaseUrl. A null or empty
		/// URL returns false.
		/// </summary>
		private static bool isLocalHttpPreviewServerUrl(string urlLowerCase)
		{
			if (string.IsNullOrEmpty(urlLowerCase))
			{
				return false;
			}
			string coreBaseUrl = MainHost.Current.PreviewWebServer.CoreBaseUrl;
			return urlLowerCase.StartsWith(coreBaseUrl, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Tries to map a navigated URL to a project page and select it in the tree. It returns
		/// true only when a SelectPage call reports success. It does nothing when following is off,
		/// when "nopreviewfollow" appears in the URL or frame name, when the URL contains
		/// ".frame.", or when it starts with "about:".
		/// </summary>
		private bool synchronizePageTreeToUrl(Uri uri, string targetFrameName, PageSelectSource pageSelectSource)
		{
			string url = uri.ToString();
			string urlLowerCase = url.ToLowerInvariant();
			string frameTargetNameLowerCase = targetFrameName.ToLowerInvariant().Trim();
			bool noSync = urlLowerCase.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0 ||
						  frameTargetNameLowerCase.IndexOf("nopreviewfollow", StringComparison.Ordinal) >= 0;
			if (_needFollowLinksIntoTree && !noSync)
			{
				if (urlLowerCase.IndexOf(".frame.", StringComparison.Ordinal) < 0 &&
					urlLowerCase.IndexOf("about:", StringComparison.Ordinal) != 0)
				{
					String anchorName;
					{
						String originalUrl = url;
						// The anchor is the text after the last '#', and it is cut from the URL
						// used for matching. For "…?page-id=42#top", anchorName becomes "top" and
						// the rest is matched.
						int poundIdx = originalUrl.LastIndexOf('#');
						if (poundIdx >= 0)
						{
							// extract the anchor name
							//
							anchorName = originalUrl.Substring(poundIdx + 1);
							// remove anchor from URL
							//
							originalUrl = originalUrl.Substring(0, poundIdx);
							originalUrl = originalUrl.Trim();
						}
						else
						{
							anchorName = String.Empty;
						}
						String urlForMatch = originalUrl;
						MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
						// First strategy: the project URL scheme carries the page ID directly.
						// "page-id=42" selects page 42. An ID of 0 or a failed selection falls
						// through to the file-path match below, not to the URL lookup.
						if (urlForMatch.Contains("page-id="))
						{
							Match match = Regex.Match(urlForMatch, @"page-id=([0-9]+)");
							if (match.Success)
							{
								int pageId = ConvertHelper.ToInt32(match.GetEffectiveMatchGroups()[1].Value);
								if (pageId > 0)
								{
									PageSelectInformation selectInfo = new PageSelectInformation
									                                   	{ PageID = pageId, AnchorName = anchorName, Source = pageSelectSource };
									{
										if (mainForm.PageTreeControl.TreeView.SelectPage(selectInfo))
										{
											return true;
										}
									}
								}
							}
						}
						else
						{
							// Second strategy, for URLs without "page-id=": ask the main form's
							// page URL lookup for an ID. A result of 0 or less means no match.
							int pageId = mainForm.PageUrlLookup.GetPageIDForUrl(url);
							if (pageId > 0)
							{
								PageSelectInformation selectInfo = new PageSelectInformation
								                                   	{ PageID = pageId, AnchorName = anchorName, Source = pageSelectSource };
								{
									if (mainForm.PageTreeControl.TreeView.SelectPage(selectInfo))
									{
										return true;
									}
								}
							}
						}
						if (urlForMatch.IndexOf("file://", StringComparison.Ordinal) == 0)
						{
							urlForMatch = NorvoFen.RuntimeBase.Sys.ProducerPathHelper.ConvertFileUrlToFilePath(urlForMatch);
							urlForMatch = PathHelper.UrlDecode(urlForMatch);
						}

						string urlForMatchLowerCase = urlForMatch.ToLowerInvariant();

						// The file that ShowFile just displayed is stored in the same lower-case
						// form. Skipping it here keeps the preview's own load from re-selecting
						// its page.
						if (!string.IsNullOrEmpty(urlForMatchLowerCase) &&
						    _lastPreviewFilePath != urlForMatchLowerCase)
						{
							if (!MainHost.Current.WebProject.IsEmpty)
							{
								// Makes the path relative to $(WebPreviewBaseFolder) with forward
								// slashes before the page lookup. For example, base "c:\preview"
								// and file "c:\preview\sub\page.html" give "sub/page.html". A path
								// outside the base folder is looked up unchanged.
								string baseFolderLowerCase =
									MainHost.Current.WebProject.CompletePaths("$(WebPreviewBaseFolder)").ToLowerInvariant();
								string treeUrlLowerCase = urlForMatchLowerCase;
								if (treeUrlLowerCase.IndexOf(baseFolderLowerCase, StringComparison.Ordinal) == 0)
								{
									treeUrlLowerCase = treeUrlLowerCase.Substring(baseFolderLowerCase.Length);
									treeUrlLowerCase = treeUrlLowerCase.Trim('\\', '/');
									treeUrlLowerCase = treeUrlLowerCase.Replace('\\', '/');
								}
								WebPage page = MainHost.Current.WebProject.PageManager.GetPageByUrl(treeUrlLowerCase);
								if (!EmptyHelper.IsNullOrEmpty(page))
								{
									PageSelectInformation selectInfo = new PageSelectInformation
									                                   	{ PageID = page.ID, AnchorName = anchorName, Source = pageSelectSource };
									{
										if (mainForm.PageTreeControl.TreeView.SelectPage(selectInfo))
										{
											return true;
										}
									}
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Fills the placeholders of a generated page for the current selection. The HTML is
		/// returned unchanged when it is empty or no project is loaded. Root uses the first active,
		/// visible project folder, Page uses the page's folder, and None and ExternalLink use no
		/// folder. Any other mode throws.
		/// </summary>
		private string replaceHtmlPlaceholders(string html)
		{
			if (string.IsNullOrEmpty(html) ||
				(!MainHost.Current.WebProject.IsLoaded))
			{
				return html;
			}

			html = BackendHelper.ExpandDispatchUrlPlaceholder(html);

			WebProjectFolder folder;
			switch (_selectionInfo.SelectionMode)
			{
				case TreeSelectionMode.Root:
					folder = MainHost.Current.WebProject.PageManager.GetFirstProjectFolder(PageRetrieveActiveMode.ActiveOnly,
					                                                                       PageRetrieveVisibilityMode.
					                                                                       	VisibleOnly);
					break;
				case TreeSelectionMode.ProjectFolder:
					folder = _selectionInfo.ProjectFolder;
					break;
				case TreeSelectionMode.Page:
					folder = _selectionInfo.Page.ProjectFolder;
					break;
				case TreeSelectionMode.ExternalLink:
					folder = null;
					break;
				case TreeSelectionMode.None:
					folder = null;
					break;
				default:
					throw new Exception(String.Format("Unexpected selection mode '{0}'.", _selectionInfo.SelectionMode));
			}
			return doReplaceHtmlPlaceholders(html, MainHost.Current.WebProject, folder);
		}

		/// <summary>
		/// Replaces the {WebProject.*} and {ProjectFolder.*} tokens with text values. A null
		/// project or folder yields an empty string or 0 instead of failing, and unknown tokens
		/// stay in the HTML. File-path macros are expanded last.
		/// </summary>
		private static string doReplaceHtmlPlaceholders(string html, WebProject webProject, WebProjectFolder projectFolder)
		{
			WebProjectStatistics webProjectStatistics = webProject == null ? null : webProject.Statistics;
			WebProjectFolderStatistics projectFolderStatistics = projectFolder == null ? null : projectFolder.Statistics;

			html = html.Replace("{WebProject.Name}", webProject == null ? string.Empty : webProject.SettingsGeneral.Title);
			html = html.Replace("{WebProject.TotalPagesCount}",
								Convert.ToString(webProjectStatistics == null ? 0 : webProjectStatistics.TotalPagesCount));
			html = html.Replace("{WebProject.ActivePagesCount}",
								Convert.ToString(webProjectStatistics == null ? 0 : webProjectStatistics.ActivePagesCount));
			html = html.Replace("{WebProject.InactivePagesCount}",
								Convert.ToString(webProjectStatistics == null ? 0 : webProjectStatistics.InactivePagesCount));
			html = html.Replace("{WebProject.ImageAssetsCount}",
								Convert.ToString(webProjectStatistics == null ? 0 : webProjectStatistics.ImageAssetsCount));
			html = html.Replace("{WebProject.FileAssetsCount}",
								Convert.ToString(webProjectStatistics == null ? 0 : webProjectStatistics.FileAssetsCount));

			// The folder name falls back to the project title when there is no folder or its name
			// is empty. Both name tokens receive the same value.
			string projectFolderName = projectFolder == null ? null : projectFolder.Name;
			if (string.IsNullOrEmpty(projectFolderName))
			{
				projectFolderName = webProject == null ? string.Empty : webProject.SettingsGeneral.Title;
			}
			html = html.Replace("{ProjectFolder.Name}", projectFolderName);
			html = html.Replace("{WebProjectOrProjectFolder.Name}", projectFolderName);
			html = html.Replace("{ProjectFolder.ObjectID}",
								ProducerPathHelper.UrlEncode(projectFolder == null ? string.Empty : projectFolder.ObjectID));
			html = html.Replace("{ProjectFolder.TotalPagesCount}",
								Convert.ToString(projectFolderStatistics == null ? 0 : projectFolderStatistics.TotalPagesCount));
			html = html.Replace("{ProjectFolder.ActivePagesCount}",
								Convert.ToString(projectFolderStatistics == null ? 0 : projectFolderStatistics.ActivePagesCount));
			html = html.Replace("{ProjectFolder.InactivePagesCount}",
								Convert.ToString(projectFolderStatistics == null ? 0 : projectFolderStatistics.InactivePagesCount));
			// A date at or below DateTime.MinValue means the event never happened and is shown
			// with the "never" resource text. Folder dates show only the formatted date. Project
			// dates below show "relative (absolute)".
			if (projectFolderStatistics == null || projectFolderStatistics.LastPublishedDate <= DateTime.MinValue)
			{
				html = html.Replace("{ProjectFolder.LastPublishedDate}", Resources.Str_UIMain_NeverPublished);
			}
			else
			{
				html = html.Replace("{ProjectFolder.LastPublishedDate}", projectFolderStatistics.LastPublishedDate.
					FormatDateAndTime());
			}
			if (projectFolderStatistics == null || projectFolderStatistics.LastModifiedDate <= DateTime.MinValue)
			{
				html = html.Replace("{ProjectFolder.LastModifiedDate}", Resources.Str_UIMain_NeverModified);
			}
			else
			{
				html =
					html.Replace("{ProjectFolder.LastModifiedDate}", projectFolderStatistics.LastModifiedDate.FormatDateAndTime());
			}
			if (webProjectStatistics == null || webProjectStatistics.LastPublishedDate <= DateTime.MinValue)
			{
				html = html.Replace("{WebProject.LastPublishedDate}", Resources.Str_UIMain_NeverPublished);
			}
			else
			{
				html = html.Replace("{WebProject.LastPublishedDate}", string.Format("{0} ({1})",
																					webProjectStatistics.LastPublishedDate.
																						FormatAgo(true),
																					webProjectStatistics.LastPublishedDate.
																						FormatDateAndTime()));
			}
			if (webProjectStatistics == null || webProjectStatistics.LastModifiedDate <= DateTime.MinValue)
			{
				html = html.Replace("{WebProject.LastModifiedDate}", Resources.Str_UIMain_NeverModified);
			}
			else
			{
				html = html.Replace("{WebProject.LastModifiedDate}", string.Format("{0} ({1})",
																				   webProjectStatistics.LastModifiedDate.
																					   FormatAgo(true),
																				   webProjectStatistics.LastModifiedDate.
																					   FormatDateAndTime()));
			}
			html = LogCentral.ExpandFilePathMacros(html);
			return html;
		}

		/// <summary>
		/// Loads a preview file into the browser by its HTTP URL, with the anchor appended. Nothing
		/// happens while another fill is running or while the control is hidden, and a missing file
		/// shows an error page instead. A reload happens when the path changes, when rendered is
		/// true, or when the file on disk is newer than the recorded time. The same path with
		/// rendered false and an unchanged write time does not navigate again.
		/// </summary>
		public void ShowFile(string previewFilePath, string previewHttpUrl, bool rendered, string anchorName)
		{
			if (!_isDuringFillPage)
			{
				if (Visible)
				{
					_isDuringFillPage = true;
					try
					{
						if (ZlpIOHelper.FileExists(previewFilePath))
						{
							string previewFilePathLowerCase = previewFilePath.ToLowerInvariant();
							bool changedPreviewFilePath =
								_lastPreviewFilePath != previewFilePathLowerCase ||
								rendered ||
								_previewFilePathDate < ZlpIOHelper.GetFileLastWriteTime(previewFilePath);
							_lastPreviewFilePath = previewFilePathLowerCase;
							_lastPreviewHttpUrl = previewHttpUrl;
							_previewFilePathDate = ZlpIOHelper.GetFileLastWriteTime(previewFilePath);
							if (changedPreviewFilePath)
							{
								// Cleared before navigating so that OnNavigating does not treat
								// this programmatic load as a user link and reselect the tree.
								_needFollowLinksIntoTree = false;
								// The navigation is posted to the browser's thread. A busy browser
								// is stopped first so the new URL replaces the load that is
								// running.
								WebBrowser.SyncBeginInvoke(delegate
								                           	{
																if (WebBrowser.IsBusy)
																{
																	WebBrowser.Stop();
																}
								                           		WebBrowser.Navigate(BuildPublishCentral.AppendAnchor(previewHttpUrl, anchorName));
								                           	});
							}
						}
						else
						{
							showErrorMessagePage(String.Format(Resources.Str_UIMain_TheFileWasNotFound, previewFilePath));
						}
					}
					finally
					{
						_isDuringFillPage = false;
					}
				}
			}
		}

		public void ShowRenderingError(WebPage page)
		{
			string fakeFilePath = string.Format(@"internal://RenderingError_Page_{0}", page.ID);
			bool changedPreviewFilePath = _lastPreviewFilePath != fakeFilePath;

			if (changedPreviewFilePath)
			{
				_lastPreviewFilePath = fakeFilePath;
				string html = getPagePreviewFailedHtml(page);
				WebBrowser.DocumentText = html;
			}
		}

		/// <summary>
		/// Resets the tracking state before clearing the browser, so the next ShowFile of the same
		/// file loads again.
		/// </summary>
		public void Clear()
		{
			resetStates();
			if (WebBrowser != null)
			{
				WebBrowser.Clear();
			}
		}

		/// <summary>
		/// The key is built from html.GetHashCode(), so showing an identical HTML string twice in a
		/// row does not rewrite the document.
		/// </summary>
		private void showHtmlCode(string html)
		{
			string fakeFilePath = string.Format(@"internal://HtmlCode_{0}", html.GetHashCode());
			bool changedPreviewFilePath = _lastPreviewFilePath != fakeFilePath;
			if (changedPreviewFilePath)
			{
				_lastPreviewFilePath = fakeFilePath;
				WebBrowser.DocumentText = html;
			}
		}

		/// <summary>
		/// The key comes from a hash of the message, so the same error shown twice in a row is not
		/// reloaded.
		/// </summary>
		private void showErrorMessagePage(string message)
		{
			string fakeFilePath = string.Format(@"internal://ErrorMessage_{0}", StringHelper.GenerateHash(message));
			bool changedPreviewFilePath = _lastPreviewFilePath != fakeFilePath;
			if (changedPreviewFilePath)
			{
				_lastPreviewFilePath = fakeFilePath;
				string html = getErrorMessageHtml(message);
				WebBrowser.DocumentText = html;
			}
		}

		/// <summary>
		/// Fills the page-specific tokens first, then the shared project and folder placeholders.
		/// </summary>
		private string getPagePreviewFailedHtml(WebPage page)
		{
			string html = MainHost.Current.ReadHtmlResourceFile("PagePreviewFailed.html");
			html = html.Replace("{Page.Name}", page.Name);
			html = html.Replace("{Page.ObjectID}", ProducerPathHelper.UrlEncode(page.ObjectID));
			html = replaceHtmlPlaceholders(html);
			return html;
		}

		/// <summary>
		/// Inserts the message into the error template as it is, then applies the shared
		/// placeholders.
		/// </summary>
		private string getErrorMessageHtml(string message)
		{
			string html = MainHost.Current.ReadHtmlResourceFile("HtmlErrorMessage.html");
			html = html.Replace("{Error.Message}", message);
			html = replaceHtmlPlaceholders(html);
			return html;
		}

		public void ShowBuildStarted()
		{
		}

		public void CheckDoUpdatePreview(string anchorName)
		{
			FormHelper.SyncInvoke(this, delegate
			                            	{
												if (Visible && ZlpIOHelper.FileExists(_lastPreviewFilePath))
												{
													ShowFile(_lastPreviewFilePath, _lastPreviewHttpUrl, false, anchorName);
												}
			                            	});
		}

		#endregion

		#region IExtendedWebBrowserEventSink interface implementation

		/// <summary>
		/// Acts only while a page is selected in the tree. A URL that maps to a project page is
		/// cancelled, because selecting the page shows it anyway. An "app:" URL is cancelled and
		/// run as an app command. Anything else is synced as an external URL and allowed to load.
		/// Link following is re-enabled on every path through here.
		/// </summary>
		public EventHandled OnNavigating(ExtendedWebBrowserControl sender, WebBrowserNavigatingEventArgs e)
		{
			if (_selectionInfo != null)
			{
				if (_selectionInfo.SelectionMode == TreeSelectionMode.Page)
				{
					EventHandled eventHandled;
					if (synchronizePageTreeToUrl(e.Url, e.TargetFrameName, PageSelectSource.OnNavigatingHandler))
					{
						e.Cancel = true;
						eventHandled = EventHandled.Handled;
					}
					else if (e.Url.OriginalString.StartsWith("app:"))
					{
						e.Cancel = true;
						webBrowser_AppCommand(sender, new AppCommandEventArgs(e.Url));
						eventHandled = EventHandled.Handled;
					}
					else
					{
						syncPageTreeToExternalUrl(e.Url, e.TargetFrameName);
						eventHandled = EventHandled.NotHandled;
					}
					_needFollowLinksIntoTree = true;
					return eventHandled;
				}
			}
			return EventHandled.NotHandled;
		}

		public void OnSelectionChange(ExtendedWebBrowserControl source, IHTMLEventObj evt)
		{
		}

		public void OnUpdateUI(ExtendedWebBrowserControl source)
		{
		}

		public void OnDocumentComplete(ExtendedWebBrowserControl source, int count)
		{
		}

		public void OnNavigateComplete(ExtendedWebBrowserControl source, int count)
		{
		}

		#endregion

		#region IUICommandRoutingTarget Members

		/// <summary>
		/// Reports the enabled state for the edit commands this control knows and passes every
		/// other command on. pageItemContext is true only while a context-menu item ID is set. That
		/// happens between a context-menu command and the closing of the article menu.
		/// </summary>
		public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
		{
			// Loaded means a project is open and is not empty. This is stricter than the
			// IsWebProjectLoaded check used in DoUpdateUI.
			bool isLoaded = MainHost.Current.WebProject.IsLoaded && (!MainHost.Current.WebProject.IsEmpty);
			bool pageItemContext = _inlineEditingContextMenuPageItemID > 0;

			if (command == AppCommandTypes.Copy)
			{
				isEnabled = pageItemContext;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Cut)
			{
				isEnabled = pageItemContext;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Paste)
			{
				isEnabled = ProducerClipboard.IsPageItemOnClipboard;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Delete)
			{
				isEnabled = pageItemContext;
				return UICommandResultInformation.WasProcessed;
			}
			// External editing is enabled only for an existing page item whose type is Article.
			// Without a loaded project or a context item it stays false.
			if (command == AppCommandTypes.EditArticleExternally)
			{
				bool external = false;
				if (pageItemContext)
				{
					if (isLoaded)
					{
						WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
						external = pageItem != null && pageItem.Type == PageItemType.Article;
					}
				}
				isEnabled = external;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.InsertNewArticle)
			{
				isEnabled = isLoaded;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.MoveDown)
			{
				isEnabled = isLoaded && pageItemContext;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.MoveUp)
			{
				isEnabled = isLoaded && pageItemContext;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.SetActiveInactive)
			{
				isEnabled = pageItemContext;
				return UICommandResultInformation.WasProcessed;
			}
			if (command == AppCommandTypes.Properties)
			{
				isEnabled = isLoaded && pageItemContext;
				return UICommandResultInformation.WasProcessed;
			}
			return UICommandResultInformation.ContinueRouting;
		}

		/// <summary>
		/// Never executes a routed command itself. Every command continues to the other targets.
		/// </summary>
		public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
		{
			return UICommandResultInformation.ContinueRouting;
		}

		#endregion

		#region IUICommandRouter Members

		/// <summary>
		/// The control reported to the routing engine for this target is the browser, not the user
		/// control.
		/// </summary>
		public Control ObservableControl
		{
			get { return webBrowser; }
		}

		#endregion

		#region Inline Editing

		/// <summary>
		/// Filters duplicate InlineEditing app commands. It is cleared on every DocumentCompleted.
		/// </summary>
		private readonly AppCommandDoubleCallProtector _protector;
		/// <summary>
		/// Page item the open context menu acts on, or 0 when there is none. Set by ExtPageItem and
		/// ContextMenuPageItem, set to 0 by the area and page menus, and reset when the article
		/// menu closes.
		/// </summary>
		private int _inlineEditingContextMenuPageItemID;
		/// <summary>
		/// Area the open context menu acts on, or null after the page menu or after the article
		/// menu closes.
		/// </summary>
		private string _inlineEditingContextMenuAreaName;

		/// <summary>
		/// Attaches the navigation handlers that drive the progress indicator, the
		/// duplicate-command protector and the scroll restore.
		/// </summary>
		private void previewInlineEditingUserControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				webBrowser.Navigating += webBrowser_Navigating;
				webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
				webBrowser.Navigated += webBrowser_Navigated;
				webBrowser.NavigateError += webBrowser_NavigateError;
			}
		}

		/// <summary>
		/// Copies the browser status text to the main status bar with each ampersand doubled
		/// exactly once. "&amp;&amp;" is collapsed before doubling, so "A &amp; B" and "A
		/// &amp;&amp; B" both become "A &amp;&amp; B".
		/// </summary>
		private void webBrowser_StatusTextChanged(object sender, EventArgs e)
		{
			string statusText = WebBrowser.StatusText;
			if (!string.IsNullOrEmpty(statusText))
			{
				statusText = statusText.Replace("&&", "&");
				statusText = statusText.Replace("&", "&&");
			}
			((MainForm)MainHost.Current.ApplicationContext.MainForm).StatusBarMainText = statusText;
		}

		/// <summary>
		/// Dispatches "InlineEditing" app commands by their "Cmd" parameter, and ignores other
		/// command names and unknown Cmd values. The event is marked handled before the duplicate
		/// check, so a rejected duplicate is logged and dropped rather than passed on.
		/// </summary>
		private void webBrowser_AppCommand(object sender, AppCommandEventArgs e)
		{
			if (e.CommandName == "InlineEditing")
			{
				e.Handled = true;

				if (_protector.CheckAllow(e))
				{
					string cmd = e.CommandParameters["Cmd"];
					switch (cmd)
					{
						// Inserts a new item in the area next to the item given by "ID".
						// AfterAreaAddPageItem below passes 0 instead, so no existing item is
						// selected.
						case "AddPageItem":
						{
							string areaName = e.CommandParameters["AreaName"];
							int comesFromPageItemID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
							addPageItem(areaName, comesFromPageItemID);
						}
							break;
						case "AfterAreaAddPageItem":
						{
							string areaName = e.CommandParameters["AreaName"];
							addPageItem(areaName, 0);
						}
							break;
						case "MovePageItemUp":
						{
							int pageItemID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
							movePageItemUp(pageItemID);
						}
							break;
						case "EditPageTitle":
						{
							int pageID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
							editPageTitle(pageID);
						}
							break;
						case "EditWebProjectTitle":
						{
							editWebProjectTitle();
						}
							break;
						case "EditWebProjectLogoImage":
						{
							editWebProjectLogo();
						}
							break;
						case "EditWebProjectLayoutLogoImage":
						{
							string uniqueLayoutItemId = e.CommandParameters["UniqueID"];
							editWebProjectLayoutLogoImage(uniqueLayoutItemId);
						}
							break;
						case "EditAttribute":
						{
							string attributeName = e.CommandParameters["Name"];
							int contextPageId = ConvertHelper.ToInt32(e.CommandParameters["PageID"]);
							editAttribute(attributeName, contextPageId);
						}
							break;
						case "MovePageItemDown":
						{
							int pageItemID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
							movePageItemDown(pageItemID);
						}
							break;
						case "EditPageItem":
						{
							int pageItemID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
							editPageItem(pageItemID);
						}
							break;
						case "ExtPageItem":
						{
							// The ID and area are stored before ShowPopup. The menu's BeforePopup
							// handler refreshes button states, and CheckCommandEnabled reads these
							// fields.
							_inlineEditingContextMenuPageItemID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
							_inlineEditingContextMenuAreaName = e.CommandParameters["AreaName"];
							// Ext* commands carry browser-client coordinates from the page,
							// converted here to screen coordinates, and show the reduced menu
							// without Properties and New. ContextMenu* commands use the current
							// mouse position and show the full menu.
							Point pt =
								webBrowser.PointToScreen(new Point(ConvertHelper.ToInt32(e.CommandParameters["x"]),
								                                   ConvertHelper.ToInt32(e.CommandParameters["y"])));
							showHideFullArticlePopupMenuUI(false);
							articlePopupMenu.ShowPopup(pt);
						}
							break;
						case "ContextMenuPageItem":
						{
							_inlineEditingContextMenuPageItemID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
							_inlineEditingContextMenuAreaName = e.CommandParameters["AreaName"];
							Point pt = MousePosition;
							showHideFullArticlePopupMenuUI(true);
							articlePopupMenu.ShowPopup(pt);
						}
							break;
						case "ExtAfterArea":
						{
							// After-area menus have no item, so the ID is 0 and only the area name
							// identifies the target.
							_inlineEditingContextMenuPageItemID = 0;
							_inlineEditingContextMenuAreaName = e.CommandParameters["AreaName"];
							Point pt =
								webBrowser.PointToScreen(new Point(ConvertHelper.ToInt32(e.CommandParameters["x"]),
								                                   ConvertHelper.ToInt32(e.CommandParameters["y"])));
							showHideFullAfterAreaPopupMenuUI(false);
							noItemPopupMenu.ShowPopup(pt);
						}
							break;
						case "ContextMenuAfterArea":
						{
							_inlineEditingContextMenuPageItemID = 0;
							_inlineEditingContextMenuAreaName = e.CommandParameters["AreaName"];
							Point pt = MousePosition;
							showHideFullAfterAreaPopupMenuUI(true);
							noItemPopupMenu.ShowPopup(pt);
						}
							break;
						case "ContextMenuPage":
						{
							// The page menu has no item or area. Refresh, Properties and View
							// Source work on the browser itself.
							_inlineEditingContextMenuPageItemID = 0;
							_inlineEditingContextMenuAreaName = null;
							Point pt = MousePosition;
							pagePopupMenu.ShowPopup(pt);
						}
							break;
					}
				}
				else
				{
					LogCentral.Current.LogInfo(String.Format("Ignoring double inline editing command '{0}'.", e.CommandName));
					return;
				}
			}
		}

		/// <summary>
		/// Opens the area list's editor for an item. It throws when the item or its area list is
		/// missing. On OK it regenerates the current page, passing the item as "page-item", and
		/// refreshes button states.
		/// </summary>
		private void editPageItem(int pageItemID)
		{
			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(pageItemID);
			checkPageItemExists(pageItemID, pageItem);

			AreaPageItemListUserControl areaList = ((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CombinedAreaLists.GetAreaListByName(pageItem.AreaName);

			checkAreaExists(pageItem.AreaName, areaList);

			if (areaList != null)
			{
				areaList.SelectListViewItemByPageItemID(pageItemID);
				ListViewItem listViewItem = areaList.GetListViewItemByPageItemID(pageItemID);
				if (areaList.EditPageItem(listViewItem) == DialogResult.OK)
				{
					// rebuild... to be able to show the edited item in preview
					//
					UICommandArgs args = new UICommandArgs();
					args.Values["page-item"] = pageItem;
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage, args);

					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// The thrown exception carries the current browser URL in Data["URL"], or null when the
		/// browser has no URL.
		/// </summary>
		private void checkAreaExists(string areaName, AreaPageItemListUserControl areaList)
		{
			if (areaList == null)
			{
				Exception ex = new Exception(string.Format(Resources.PreviewInlineEditingUserControl_checkAreaExists, areaName));
				ex.Data["URL"] = webBrowser != null && webBrowser.Url != null ? webBrowser.Url.OriginalString : null;
				throw ex;
			}
		}

		/// <summary>
		/// Throws with the requested ID when the item is null or empty.
		/// </summary>
		private static void checkPageItemExists(int pageItemID, WebPageItem pageItem)
		{
			if (EmptyHelper.IsNullOrEmpty(pageItem))
			{
				throw new Exception(String.Format(Resources.PreviewInlineEditingUserControl_checkPageItemExists, pageItemID));
			}
		}

		/// <summary>
		/// Selects the originating item before InsertNewPageItem, or clears the selection when the
		/// ID is 0. It throws when the area has no list. A null result, which the code treats as no
		/// item created, skips regeneration.
		/// </summary>
		private void addPageItem(string areaName, int comesFromPageItemID)
		{
			AreaPageItemListUserControl areaList = ((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CombinedAreaLists.GetAreaListByName(areaName);

			checkAreaExists(areaName, areaList);

			if (comesFromPageItemID > 0)
			{
				areaList.SelectListViewItemByPageItemID(comesFromPageItemID);
			}
			else
			{
				areaList.SelectListViewItemSelectNone();
			}
			WebPageItem pageItem = areaList.InsertNewPageItem(areaName, false);
			if (pageItem != null)
			{
				UICommandArgs args = new UICommandArgs();
				args.Values["page-item"] = pageItem;
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage, args);

				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Moves the item down through its area list, then regenerates the current page and
		/// refreshes button states. Missing items or areas throw first.
		/// </summary>
		private void movePageItemDown(int pageItemID)
		{
			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(pageItemID);
			checkPageItemExists(pageItemID, pageItem);

			AreaPageItemListUserControl areaList = ((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CombinedAreaLists.GetAreaListByName(pageItem.AreaName);

			checkAreaExists(pageItem.AreaName, areaList);

			areaList.MovePageItemDown(pageItem);
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Mirror of movePageItemDown for moving an item up.
		/// </summary>
		private void movePageItemUp(int pageItemID)
		{
			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(pageItemID);
			checkPageItemExists(pageItemID, pageItem);

			AreaPageItemListUserControl areaList = ((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CombinedAreaLists.GetAreaListByName(pageItem.AreaName);

			checkAreaExists(pageItem.AreaName, areaList);

			areaList.MovePageItemUp(pageItem);
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Project-wide changes mark every page dirty before the current page is regenerated.
		/// Nothing happens when the edit dialog reports no change.
		/// </summary>
		private void editWebProjectTitle()
		{
			if (MainFormHelper.EditWebProjectTitle())
			{
				MainHost.Current.WebProject.DependencyManager.SetAllPagesDirty(null);
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Edits the layout logo item with the fixed ID "logo". editWebProjectLayoutLogoImage
		/// passes the ID sent by the page instead.
		/// </summary>
		private void editWebProjectLogo()
		{
			if (LayoutDesignerHelper.EditWebProjectLogo(MainHost.Current, MainHost.Current.WebProject, "logo"))
			{
				MainHost.Current.WebProject.DependencyManager.SetAllPagesDirty(null);
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		private void editWebProjectLayoutLogoImage(string uniqueLayoutItemID)
		{
			if (LayoutDesignerHelper.EditWebProjectLogo(MainHost.Current, MainHost.Current.WebProject, uniqueLayoutItemID))
			{
				MainHost.Current.WebProject.DependencyManager.SetAllPagesDirty(null);
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Regenerates the current page only when the attribute helper reports a change.
		/// </summary>
		private void editAttribute(string attributeName, int contextPageID)
		{
			if (AttributeEditHelper.EditAttribute(attributeName, contextPageID))
			{
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Asks the page tree to edit the title, and regenerates the current page only on success.
		/// </summary>
		private void editPageTitle(int pageID)
		{
			WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(pageID);
			MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;

			if (mainForm.PageTreeControl.EditPageTitle(page, false))
			{
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// full true shows Properties and New article in the article menu. false hides them for the
		/// reduced Ext menu.
		/// </summary>
		private void showHideFullArticlePopupMenuUI(bool full)
		{
			BarItemVisibility vis = full ? BarItemVisibility.Always : BarItemVisibility.Never;
			buttonArticleProperties.Visibility = vis;
			buttonArticleNewArticle.Visibility = vis;
		}

		/// <summary>
		/// Shows or hides the New article entry of the empty-area menu, in the same way as the
		/// article menu above.
		/// </summary>
		private void showHideFullAfterAreaPopupMenuUI(bool full)
		{
			BarItemVisibility vis = full ? BarItemVisibility.Always : BarItemVisibility.Never;
			buttonNoItemNewArticle.Visibility = vis;
		}

		#endregion

		#region WebBrowser events

		/// <summary>
		/// Cancels any "app:" navigation while the control is visible. Running those URLs as
		/// commands is done in OnNavigating.
		/// </summary>
		private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			if (Visible)
			{
				if (e.Url.OriginalString.StartsWith("app:"))
				{
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// Ends a load. It stops the progress timer, hides the indicator, and clears the
		/// duplicate-command protector so the new document can send any command again.
		/// </summary>
		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			progressTriggerTimer.Enabled = false;
			((MainForm)MainHost.Current.ApplicationContext.MainForm).IsProgressIndicatorVisible = false;
			_protector.Clear();

#pragma warning disable 0420
			// CompareExchange with 0 and 0 is an atomic read. A stored position above 0 is applied
			// once and then reset to 0. For example, 350 saved by SetWantKeepScrollPos is restored
			// after the next load only.
			int tmp = System.Threading.Interlocked.CompareExchange(ref _scrollPosToRestore, 0, 0);
			{
				if(tmp > 0)
				{
					int scrollPos = _scrollPosToRestore;
					_scrollPosToRestore = 0;
					webBrowser.SetScrollPosition(scrollPos);
				}
			}
#pragma warning restore 0420
		}

		/// <summary>
		/// Navigation finished, so the pending progress trigger is cancelled and the indicator is
		/// hidden.
		/// </summary>
		private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			progressTriggerTimer.Enabled = false;
			((MainForm)MainHost.Current.ApplicationContext.MainForm).IsProgressIndicatorVisible = false;
		}

		/// <summary>
		/// Logs the failed URL and status code as a warning and hides the progress indicator, just
		/// as a successful load does.
		/// </summary>
		private void webBrowser_NavigateError(object sender, BrowserExtendedNavigateErrorEventArgs e)
		{
			LogCentral.Current.LogWarn(String.Format("Error during web browser navigation to URL '{0}': {1}", e.Url, e.StatusCode));
			progressTriggerTimer.Enabled = false;
			((MainForm)MainHost.Current.ApplicationContext.MainForm).IsProgressIndicatorVisible = false;
		}

		#endregion

		/// <summary>
		/// Disables itself on its first tick, so it fires once per enabling, then shows the main
		/// form's progress indicator. The navigation handlers above cancel it and hide the
		/// indicator.
		/// </summary>
		private void progressTriggerTimer_Tick(object sender, EventArgs e)
		{
			progressTriggerTimer.Enabled = false;
			((MainForm)MainHost.Current.ApplicationContext.MainForm).IsProgressIndicatorVisible = true;
		}

		/// <summary>
		/// Puts the context item on the producer clipboard as a cut, with copy set to false. The
		/// page and item access checks wrap the operation as using scopes. NotifyStateDirty lets
		/// paste buttons re-evaluate.
		/// </summary>
		private void buttonArticleCut_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();

			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
			checkPageItemExists(_inlineEditingContextMenuPageItemID, pageItem);

			using (MainHost.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, pageItem.Page))
			{
				IntCollection pageItemIDs = new IntCollection();
				using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
				{
					pageItemIDs.Add(pageItem.ID);
				}
				ProducerClipboard.PutPageItemsOnClipboard(pageItemIDs, false);
				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		/// <summary>
		/// Same as cut but with copy set to true, and without the access checks.
		/// </summary>
		private void buttonArticleCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();

			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
			checkPageItemExists(_inlineEditingContextMenuPageItemID, pageItem);

			IntCollection pageItemIDs = new IntCollection { pageItem.ID };
			ProducerClipboard.PutPageItemsOnClipboard(pageItemIDs, true);

			UICommandRoutingEngine.Current.NotifyStateDirty();
		}

		/// <summary>
		/// Pastes clipboard items at the end of the context area. When the context ID is 0, as from
		/// the empty-area menu, the target page is the selected tree page. Otherwise it is the page
		/// of the context item.
		/// </summary>
		private void buttonArticlePaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_inlineEditingContextMenuPageItemID != 0)
			{
				checkThrowInlineEditingContextMenuPageItemID();
			}

			WebProject webProject = MainHost.Current.WebProject;

			WebPageItem pageItem = webProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
			bool changed = false;

			WebPage page = EmptyHelper.IsNullOrEmpty(pageItem) ? _selectionInfo.Page : pageItem.Page;
			using (webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, page))
			{
				IntCollection pageItemIDs;
				bool wantCopy;
				if (ProducerClipboard.GetPageItemsFromClipboard(out pageItemIDs, out wantCopy))
				{
					checkThrowInlineEditingContextMenuAreaName();
					// New positions continue after the area's highest position. If the highest is
					// 3, two pasted items get 4 and 5.
					int position = webProject.PageItemManager.GetHighestPageItemPosition(page, _inlineEditingContextMenuAreaName) + 1;
					foreach (int pageItemID in pageItemIDs)
					{
						WebPageItem pageItemFromClipboard = webProject.PageItemManager.GetPageItemByID(pageItemID);
						if (!EmptyHelper.IsNullOrEmpty(pageItemFromClipboard))
						{
							if (webProject.PageItemSelectionCacheManager.IsArticleStyleAllowedForPageInArea(page, _inlineEditingContextMenuAreaName,
																											pageItemFromClipboard.StyleName))
							{
								// A copy clones the item deeply into the target page. Widget
								// styles first pass the license limit check for widgets per
								// project.
								if (wantCopy)
								{
									// copy
									//
									WebPageItem toBeInsertedPageItem =
										(WebPageItem)pageItemFromClipboard.Clone(OutputInformation.All);
									if (toBeInsertedPageItem.WebProject.StyleManager.IsWidgetStyle(toBeInsertedPageItem.StyleName))
									{
										MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.MaximumWidgetUserWidgetsPerWebProject);
									}
									toBeInsertedPageItem.CopyAndStoreDeepFrom(pageItemFromClipboard, pageItemFromClipboard.Page,
																			  OutputInformation.All);
									toBeInsertedPageItem.OrderPosition = position;
									toBeInsertedPageItem.PageID = page.ID;
									position++;
									toBeInsertedPageItem.Store(OutputInformation.All);
									changed = true;
								}
								else // cut
								{
									// A cut moves the existing item. If the page and area are both
									// unchanged, the item is left as it is and nothing counts as
									// changed.
									if (page.ID != pageItemFromClipboard.PageID ||
										_inlineEditingContextMenuAreaName != pageItemFromClipboard.AreaName)
									{
										// cut
										//
										int oldPageID = pageItemFromClipboard.PageID;
										string oldAreaName = pageItemFromClipboard.AreaName;
										pageItemFromClipboard.AreaName = _inlineEditingContextMenuAreaName;
										pageItemFromClipboard.PageID = page.ID;
										pageItemFromClipboard.OrderPosition = position;
										position++;
										pageItemFromClipboard.Store(OutputInformation.All);
										// need to remove the cut item from its old area list?
										//
										if (pageItemFromClipboard.PageID == oldPageID)
										{
											if (pageItemFromClipboard.AreaName != oldAreaName)
											{ // cut and put area into a new area in the same page
												AreaPageItemListUserControl oldAreaList =
													((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CombinedAreaLists.GetAreaListByName(oldAreaName);
												checkAreaExists(oldAreaName, oldAreaList);
												ListViewItem listViewItem = oldAreaList.GetListViewItemByPageItemID(pageItemFromClipboard.ID);
												listViewItem.Remove();
											}
										}
										Clipboard.Clear();
										changed = true;
									}
								}
								// The target area list is refilled after each allowed item. A
								// style not allowed in the area shows a warning per item and skips
								// it.
								AreaPageItemListUserControl areaList =
									((MainForm)MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CombinedAreaLists.GetAreaListByName(_inlineEditingContextMenuAreaName);
								checkAreaExists(_inlineEditingContextMenuAreaName, areaList);
								areaList.Refill();
							}
							else
							{
								MainHost.Current.MessageBoxShow(this, Resources.PreviewInlineEditingUserControl_buttonArticlePaste_CannotPaste,
																RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
																MessageBoxIcon.Warning);
							}
						}
					}
				}
			}
			// Regeneration happens only if at least one item was actually copied or moved.
			if (changed)
			{
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Throws when no context-menu item is set, that is when the ID is 0 or less.
		/// </summary>
		private void checkThrowInlineEditingContextMenuPageItemID()
		{
			if (_inlineEditingContextMenuPageItemID <= 0)
			{
				throw new Exception(Resources.PreviewInlineEditingUserControl_MissingInlineEditingID);
			}
		}

		/// <summary>
		/// Throws when no context-menu area is set, that is when the name is null or empty.
		/// </summary>
		private void checkThrowInlineEditingContextMenuAreaName()
		{
			if (string.IsNullOrEmpty(_inlineEditingContextMenuAreaName))
			{
				throw new Exception(Resources.PreviewInlineEditingUserControl_MissingInlineEditingArea);
			}
		}

		/// <summary>
		/// Deletion goes through the shared delete dialog, and only OK regenerates the page.
		/// </summary>
		private void buttonArticleDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();

			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
			checkPageItemExists(_inlineEditingContextMenuPageItemID, pageItem);

			DialogResult dlgRes = MainFormHelper.DeletePageItem(pageItem);
			if (dlgRes == DialogResult.OK)
			{
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Flips IsActive on the context item inside the page and item edit checks, stores it, then
		/// regenerates the current page.
		/// </summary>
		private void buttonArticleSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();

			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
			checkPageItemExists(_inlineEditingContextMenuPageItemID, pageItem);

			using (MainHost.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, pageItem.Page))
			{
				using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
				{
					pageItem.IsActive = !pageItem.IsActive;
					pageItem.Store(OutputInformation.All);
				}
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Copies the object-ID string of the context item, cast to WebArticle, to the Windows
		/// clipboard as text.
		/// </summary>
		private void buttonArticleCopyUrl_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();

			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
			checkPageItemExists(_inlineEditingContextMenuPageItemID, pageItem);

			Clipboard.SetText(WebHelper.BuildObjectIDString(pageItem as WebArticle));
		}

		/// <summary>
		/// Starts external editing only when the context item is an Article. Other types do nothing
		/// after the page access check.
		/// </summary>
		private void buttonArticleEditExternally_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();

			WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(_inlineEditingContextMenuPageItemID);
			checkPageItemExists(_inlineEditingContextMenuPageItemID, pageItem);

			using (MainHost.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, pageItem.Page))
			{
				if (pageItem.Type == PageItemType.Article)
				{
					using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
					{
						MainHost.Current.ExternEditManager.StartEditingItem(pageItem as WebArticle);
					}
				}
			}
		}

		/// <summary>
		/// Reads the external edit back, then regenerates the current page and refreshes button
		/// states.
		/// </summary>
		private void buttonArticleReadBackExternal_ItemClick(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ReadBackExternallyEditedArticle);
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Refreshes button states just before the article menu opens, while the context ID and
		/// area are set.
		/// </summary>
		private void articlePopupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Clears the context when the article menu closes, which disables the item-bound commands
		/// in CheckCommandEnabled.
		/// </summary>
		private void articlePopupMenu_CloseUp(object sender, EventArgs e)
		{
			_inlineEditingContextMenuPageItemID = 0;
			_inlineEditingContextMenuAreaName = null;
		}

		private void buttonArticleProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();
			editPageItem(_inlineEditingContextMenuPageItemID);
		}

		/// <summary>
		/// Requires both an item and an area, and inserts next to the right-clicked item.
		/// </summary>
		private void buttonArticleNewArticle_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();
			checkThrowInlineEditingContextMenuAreaName();

			addPageItem(_inlineEditingContextMenuAreaName, _inlineEditingContextMenuPageItemID);
		}

		private void buttonArticleMoveUp_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();
			movePageItemUp(_inlineEditingContextMenuPageItemID);
		}

		private void buttonArticleMoveDown_ItemClick(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuPageItemID();
			movePageItemDown(_inlineEditingContextMenuPageItemID);
		}

		/// <summary>
		/// Unlike the article menu's version, this runs only the read-back command, with no
		/// regeneration.
		/// </summary>
		private void readBackExternallyEditedArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ReadBackExternallyEditedArticle);
		}

		/// <summary>
		/// Inserts into the context area with no originating item, so the area's selection is
		/// cleared first.
		/// </summary>
		private void insertNewArticleToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			checkThrowInlineEditingContextMenuAreaName();
			addPageItem(_inlineEditingContextMenuAreaName, 0);
		}

		/// <summary>
		/// Reuses the article paste. The context ID is 0 here, so the selected tree page is the
		/// target.
		/// </summary>
		private void pasteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			buttonArticlePaste_ItemClick(sender, e);
		}

		/// <summary>
		/// Completely forces a full reload of the current document rather than a normal refresh.
		/// </summary>
		private void buttonRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			webBrowser.Refresh(WebBrowserRefreshOption.Completely);
		}

		/// <summary>
		/// Shows the properties dialog for the current browser URL, modal to this control.
		/// </summary>
		private void buttonProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (HtmlPagePropertiesForm form = new HtmlPagePropertiesForm())
			{
				form.Initialize(webBrowser.Url.OriginalString);
				form.ShowDialog(this);
			}
		}

		private void buttonViewSource_ItemClick(object sender, ItemClickEventArgs e)
		{
			webBrowser.ExecuteViewSource();
		}

		/// <summary>
		/// Saves the current scroll position atomically so that the next DocumentCompleted restores
		/// it once.
		/// </summary>
		public void SetWantKeepScrollPos()
		{
#pragma warning disable 0420
			System.Threading.Interlocked.Exchange(ref _scrollPosToRestore, webBrowser.GetScrollPosition());
#pragma warning restore 0420
		}

		/// <summary>
		/// Scroll position waiting to be restored, where 0 means nothing is pending. It is written
		/// by SetWantKeepScrollPos and consumed in webBrowser_DocumentCompleted.
		/// </summary>
		private int _scrollPosToRestore;
	}
}
