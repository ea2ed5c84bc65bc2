/*
 * Hosts an embedded browser that previews the website project. A selection set through
 * SelectionInfo either shows a root or project-folder start page, filled with project and folder
 * statistics, or passes the selected page to ShowPage. ShowPage works out the page's preview paths
 * and runs a build dialog first when the output file is missing or the page's build state is
 * Active. It then shows the file, a rendering-error page or a not-found page. _lastPreviewFilePath
 * holds a key for whatever is on screen, so a repeated request for the same content skips
 * navigation.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Tools;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.BuildPublish.Common;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBusinessLogic.Code.Process.BackendIO.Processes;
using NorvoFen.RuntimeBusinessLogic.Code.Rendering.Core;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeGui.UI.ExtendedWebBrowser;

#endregion

namespace NorvoFen.Main.UI.Main.AreaSection.General
{
	/// <summary>
	/// Acts as the browser's event sink, so OnNavigating sees every navigation and can map clicked
	/// links to pages in the tree. It also registers as a command routing target whose handlers
	/// always pass commands on.
	/// </summary>
	public class AreaWebBrowserUserControl :
		UserControlBase, IExtendedWebBrowserEventSink, IUICommandRoutingTarget
	{
		private System.ComponentModel.IContainer components;
		private WebBrowserUserControl webBrowser;
		/// <summary>
		/// A one-shot delay: it starts on Navigating and stops when navigation ends, so the main
		/// form's progress indicator appears only when a load outlasts the 800 ms interval.
		/// </summary>
		private System.Windows.Forms.Timer progressTriggerTimer;
		/// <summary>
		/// The last selection set through SelectionInfo, read by replaceHtmlPlaceholders and
		/// OnNavigating; it stays null until the first assignment, and OnNavigating checks for
		/// that.
		/// </summary>
		private PageTreeSelectionInformation _selectionInfo;
		/// <summary>
		/// Re-entrancy guard for ShowPage. The build dialog and Application.DoEvents pump messages,
		/// so ShowPage could otherwise be entered again while a build is running.
		/// </summary>
		private bool _isDuringFillPage;
		/// <summary>
		/// ID of the page ShowPage last handled. Zero means none yet, which makes
		/// CheckDoReShowCurrentPage do nothing.
		/// </summary>
		private int _lastDisplayedPageID;

		/// <summary>
		/// Disposing the designer container also disposes progressTriggerTimer, because the timer
		/// was created with that container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.webBrowser = new WebBrowserUserControl();
			this.progressTriggerTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = DockStyle.Fill;
			this.webBrowser.Location = new Point(0, 0);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new Size(150, 150);
			this.webBrowser.TabIndex = 0;
			// 
			// progressTriggerTimer
			// 
			this.progressTriggerTimer.Interval = 800;
			this.progressTriggerTimer.Tick += new System.EventHandler(this.progressTriggerTimer_Tick);
			// 
			// AreaWebBrowserUserControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.webBrowser);
			this.Name = "AreaWebBrowserUserControl";
			this.Load += new System.EventHandler(this.areaWebBrowserUserControl_Load);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// The string fields start empty rather than null, so the key comparisons in the show
		/// methods and the anchor test in ShowPage work before anything is shown.
		/// _previewFilePathDate starts at MinValue, so any existing file counts as newer the first
		/// time showFile sees it.
		/// </summary>
		public AreaWebBrowserUserControl()
		{
			_needFollowLinksIntoTree = true;
			_lastDisplayedAnchorName = string.Empty;
			_lastPreviewFilePath = string.Empty;
			_lastPreviewFileOrHttpUrl = string.Empty;
			_previewFilePathDate = DateTime.MinValue;
			_anchorNameToDisplay = string.Empty;

			InitializeComponent();

			// In design mode the control skips the browser sink, the status-text forwarding and
			// registration with the global routing engine.
			if (!DesignMode)
			{
				WebBrowser.EventSink = this;
				webBrowser.WebBrowser.StatusTextChanged +=
					new System.EventHandler(this.webBrowser_StatusTextChanged);

				UICommandRoutingEngine.Current.AddTarget(this);
			}
		}

		#region IUICommandRoutingTarget Members

		/// <summary>
		/// Never changes isEnabled and always lets routing continue, so this target has no effect
		/// on whether a command is enabled.
		/// </summary>
		public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
		{
			return UICommandResultInformation.ContinueRouting;
		}

		/// <summary>
		/// Likewise executes nothing and hands every command on to the next target.
		/// </summary>
		public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
		{
			return UICommandResultInformation.ContinueRouting;
		}

		#endregion IUICommandRoutingTarget Members

		#region Properties

		/// <summary>
		/// The same inner browser that WebBrowser returns, typed as a plain Control.
		/// </summary>
		public Control ObservableControl
		{
			get
			{
				return webBrowser.WebBrowser;
			}
		}

		#endregion

		/// <summary>
		/// True except while this control navigates or refreshes on its own. OnNavigating maps a
		/// navigation to a tree page only when this is true, so the control's own loads never
		/// reselect the tree.
		/// </summary>
		private bool	_needFollowLinksIntoTree;
		/// <summary>
		/// Anchor of the last shown page, set by ShowPage and by clicked links in OnNavigating, and
		/// reused when CheckDoReShowCurrentPage shows the page again.
		/// </summary>
		private string	_lastDisplayedAnchorName;
		private	string	_lastPreviewFilePath;
		/// <summary>
		/// URL that showFile last received, kept so that CheckDoUpdatePreview can check the same
		/// file again.
		/// </summary>
		private	string	_lastPreviewFileOrHttpUrl;
		/// <summary>
		/// Last write time of the previewed file when it was shown; a newer time on disk makes
		/// showFile navigate again.
		/// </summary>
		private	DateTime _previewFilePathDate;
		/// <summary>
		/// Pending anchor that ShowPage(WebPage) uses once and then resets to empty.
		/// </summary>
		private string _anchorNameToDisplay;

		/// <summary>
		/// Also refreshes the main form whenever a host and a main form exist.
		/// </summary>
		public override void UpdateUI()
		{
			base.UpdateUI ();
            if ((Host.Current != null) &&
                (Host.Current.MainForm != null))
            {
			    Host.Current.MainForm.UpdateUI ();
            }
		}

		public void Clear()
		{
			if (WebBrowser != null)
			{
				WebBrowser.Clear();
			}
		}

		/// <summary>
		/// The value must not be null, because SelectionMode is read right away. The field is
		/// stored first because the start-page getters read it through replaceHtmlPlaceholders. A
		/// page selection goes through UpdatePreview, which does nothing while the control is
		/// hidden.
		/// </summary>
		public PageTreeSelectionInformation SelectionInfo
		{
			set
			{
				_selectionInfo = value;

				if (_selectionInfo.SelectionMode == TreeSelectionMode.Root)
				{
					showHtmlCode(this.rootStartPageHtmlCode);
				}
				else if (_selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
				{
					showHtmlCode(this.projectFolderStartPageHtmlCode);
				}
				else if (_selectionInfo.SelectionMode == TreeSelectionMode.Page)
				{
					PreviewUpdateResult result = UpdatePreview(_selectionInfo.Page);
				}
			}
		}

		/// <summary>
		/// Picks the desktop or the standard root template, then fills its placeholders. For a root
		/// selection, the folder statistics come from the first active backend project folder.
		/// </summary>
		private string rootStartPageHtmlCode
		{
			get
			{
				string htmlFileName;

				if (Host.Current.IsDesktopInstallation == true)
				{
					htmlFileName = "DesktopStartPageRoot.html";
				}
				else
				{
					htmlFileName = "StartPageRoot.html";
				}

				string html = Host.Current.ReadHtmlResourceFile(htmlFileName);
				return this.replaceHtmlPlaceholders(html);
			}
		}

		/// <summary>
		/// Same pattern as the root page, but the folder statistics come from the currently
		/// selected project folder.
		/// </summary>
		private string projectFolderStartPageHtmlCode
		{
			get
			{
				string htmlFileName;

				if (Host.Current.IsDesktopInstallation == true)
				{
					htmlFileName = "DesktopStartPageProjectFolder.html";
				}
				else
				{
					htmlFileName = "StartPageProjectFolder.html";
				}

				string html = Host.Current.ReadHtmlResourceFile(htmlFileName);
				return this.replaceHtmlPlaceholders(html);
			}
		}

		public ExtendedWebBrowserControl WebBrowser
		{
			get
			{
				return this.webBrowser.WebBrowser;
			}
		}

		/// <summary>
		/// Null or empty templates come back unchanged. Any selection mode other than root, folder
		/// or page passes a null folder, which gives zero folder counts and the "never" date texts.
		/// </summary>
		private string replaceHtmlPlaceholders(string html)
		{
			if (string.IsNullOrEmpty(html))
			{
				return html;
			}

			html = BackendHelper.ExpandDispatchUrlPlaceholder(html);

			WebProjectFolder webProjectFolder;
			if (_selectionInfo.SelectionMode == TreeSelectionMode.Root)
			{
				webProjectFolder = Host.Current.WebProject.PageManager.GetFirstProjectFolder
					(PageRetrieveActiveMode.ActiveOnly, PageRetrieveVisibilityMode.ForBackend);
			}
			else if (_selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
			{
				webProjectFolder = _selectionInfo.ProjectFolder;
			}
			else if (_selectionInfo.SelectionMode == TreeSelectionMode.Page)
			{
				webProjectFolder = _selectionInfo.Page.ProjectFolder;
			}
			else
			{
				webProjectFolder = null;
			}

			html = doReplaceHtmlPlaceholders(html, Host.Current.WebProject, webProjectFolder);

			return html;
		}

		/// <summary>
		/// Replaces {Object.Property} tokens one by one. A missing project, folder or statistics
		/// object gives an empty name, a count of 0 or the "never published"/"never modified" text.
		/// For example, with webProject null, {WebProject.TotalPagesCount} becomes "0" and
		/// {WebProject.Name} becomes empty.
		/// </summary>
		private static string doReplaceHtmlPlaceholders(
			string html, WebProject webProject, WebProjectFolder projectFolder)
		{
			WebProjectStatistics webProjectStatistics;
            if (webProject != null)
            {
                webProjectStatistics = webProject.Statistics;
            }
            else
            {
                webProjectStatistics = null;
            }
			html = html.Replace("{WebProject.Name}",
				(webProject == null) ? (string.Empty) : (webProject.Settings.Title) );
			html = html.Replace("{WebProject.TotalPagesCount}",
				Convert.ToString((webProjectStatistics == null) ? (0) : (webProjectStatistics.TotalPagesCount) ) );
			html = html.Replace("{WebProject.ActivePagesCount}",
				Convert.ToString(( webProjectStatistics == null) ? (0) : (webProjectStatistics.ActivePagesCount) ));
			html = html.Replace("{WebProject.InactivePagesCount}",
				Convert.ToString((webProjectStatistics == null) ? (0) : (webProjectStatistics.InactivePagesCount) ));
			html = html.Replace("{WebProject.ImageAssetsCount}",
				Convert.ToString((webProjectStatistics == null) ? (0) : (webProjectStatistics.ImageAssetsCount) ));
			html = html.Replace("{WebProject.FileAssetsCount}",
				Convert.ToString((webProjectStatistics == null) ? (0) : (webProjectStatistics.FileAssetsCount) ));

			// ProjectFolder.Name
			string projectFolderName = (projectFolder == null) ? (null) : (projectFolder.Name);
			// A folder with no name falls back to the project title; for example, a null folder in
			// a titled project shows that title.
			if (string.IsNullOrEmpty(projectFolderName))
			{
				projectFolderName = (webProject == null) ? (string.Empty) : (webProject.Settings.Title);
			}
			html = html.Replace("{ProjectFolder.Name}", projectFolderName);

			// ProjectFolder.ObjectID
			html = html.Replace("{ProjectFolder.ObjectID}",
				ProducerPathHelper.UrlEncode(( projectFolder == null) ? (string.Empty) : (projectFolder.ObjectID)) );

			// ProjectFolder.Total/Active/InactivePages.Count
			WebProjectFolderStatistics projectFolderStatistics =
				(projectFolder == null) ? (null) : (projectFolder.Statistics);
			html = html.Replace("{ProjectFolder.TotalPagesCount}",
				Convert.ToString((projectFolderStatistics == null) ? (0) : (projectFolderStatistics.TotalPagesCount) ) );
			html = html.Replace("{ProjectFolder.ActivePagesCount}",
				Convert.ToString((projectFolderStatistics == null) ? (0) : (projectFolderStatistics.ActivePagesCount) ) );
			html = html.Replace("{ProjectFolder.InactivePagesCount}",
				Convert.ToString((projectFolderStatistics == null) ? (0) : (projectFolderStatistics.InactivePagesCount) ) );

			// ProjectFolder.Last*Date
			if ((projectFolderStatistics == null) ||
				(projectFolderStatistics.LastPublishedDate <= DateTime.MinValue))
			{
				// A date at or below DateTime.MinValue counts as "never happened", so the
				// localized "never" text goes in place of a formatted date. The same rule holds
				// for the three blocks below.
				html = html.Replace("{ProjectFolder.LastPublishedDate}",
					Resources.Str_UIMain_NeverPublished);
			}
			else
			{
				html = html.Replace("{ProjectFolder.LastPublishedDate}",
					ProducerStringHelper.FormatDateAndTime(projectFolderStatistics.LastPublishedDate));
			}

			if ((projectFolderStatistics == null) ||
				(projectFolderStatistics.LastModifiedDate <= DateTime.MinValue))
			{
				html = html.Replace("{ProjectFolder.LastModifiedDate}",
					Resources.Str_UIMain_NeverModified);
			}
			else
			{
				html = html.Replace("{ProjectFolder.LastModifiedDate}",
					ProducerStringHelper.FormatDateAndTime(projectFolderStatistics.LastModifiedDate));
			}

			// Project.Last*Date
			if ((webProjectStatistics == null) ||
				(webProjectStatistics.LastPublishedDate <= DateTime.MinValue))
			{
				html = html.Replace("{WebProject.LastPublishedDate}",
					Resources.Str_UIMain_NeverPublished);
			}
			else
			{
				html = html.Replace("{WebProject.LastPublishedDate}",
					ProducerStringHelper.FormatDateAndTime(webProjectStatistics.LastPublishedDate));
			}

            if ((webProjectStatistics == null) ||
                (webProjectStatistics.LastModifiedDate <= DateTime.MinValue))
            {
                html = html.Replace("{WebProject.LastModifiedDate}",
                    Resources.Str_UIMain_NeverModified);
            }
            else
            {
                html = html.Replace("{WebProject.LastModifiedDate}",
                    ProducerStringHelper.FormatDateAndTime(webProjectStatistics.LastModifiedDate));
            }

			// File-path macros are expanded last, after every token above has been substituted.
			html = LogCentral.ExpandFilePathMacros(html);

			return html;
		}

		/// <summary>
		/// Does nothing when about:blank is already the current key. Link following is off during
		/// Navigate, so OnNavigating does not treat the blank load as a click, and the finally
		/// block turns it back on even if Navigate throws.
		/// </summary>
		private void showBlankPage()
		{
			if (_lastPreviewFilePath == "about:blank")
			{
				return;
			}

			try
			{
				_needFollowLinksIntoTree = false;

				_lastPreviewFilePath = "about:blank";
				this.WebBrowser.Navigate("about:blank");
			}
			finally
			{
				_needFollowLinksIntoTree = true;
			}
		}

		/// <summary>
		/// Runs ShowPage again for the remembered page and anchor, which rebuilds the page if
		/// needed. It reports PreviewNotUpdated while the control is hidden or before any page has
		/// been shown.
		/// </summary>
		public PreviewUpdateResult CheckDoReShowCurrentPage()
		{
			if ((_lastDisplayedPageID > 0) &&
				(this.Visible == true))
			{
				return this.ShowPage(_lastDisplayedPageID, _lastDisplayedAnchorName);
			}

			return PreviewUpdateResult.PreviewNotUpdated;
		}

		/// <summary>
		/// Uses the pending anchor once and clears it, so later calls do not jump to it again.
		/// </summary>
		public PreviewUpdateResult ShowPage(WebPage page)
		{
			string anchorName = _anchorNameToDisplay;
			_anchorNameToDisplay = string.Empty;

			return this.ShowPage(page, anchorName);
		}

		public PreviewUpdateResult ShowPage(int pageID)
		{
			WebPage page = Host.Current.WebProject.PageManager.GetPageByID(pageID);
			return this.ShowPage(page);
		}

		public PreviewUpdateResult ShowPage(int pageID, string anchorName)
		{
			WebPage page = Host.Current.WebProject.PageManager.GetPageByID(pageID);
			return this.ShowPage(page, anchorName);
		}

		/// <summary>
		/// Returns PreviewNotUpdated on re-entry. Otherwise the result says whether a build ran
		/// before the preview was shown.
		/// </summary>
		public PreviewUpdateResult ShowPage(WebPage page, string anchorName)
		{
			if (_isDuringFillPage == true)
			{
				// Avoid recursive calls to this function
				return PreviewUpdateResult.PreviewNotUpdated;
			}

			try
			{
				_isDuringFillPage = true;

				// Both values are project settings completed for this page and the latest version.
				// The URL is what the browser loads; the file path decides whether a build is
				// needed and whether the file exists.
				string previewFileOrHttpUrl = Host.Current.WebProject.CompletePaths(Host.Current.WebProject.Settings.LocalPreviewFileOrHttpUrl, page, VersioningVersion.Latest);
				string previewFilePath = Host.Current.WebProject.CompletePaths(Host.Current.WebProject.Settings.LocalPreviewFilePath, page, VersioningVersion.Latest);

                // An existing local path is turned into a file URL before any anchor is added; for
                // example, anchor "intro" appends "#intro".
                if (ProducerFileHelper.IsFilePath(previewFileOrHttpUrl) &&
                    File.Exists(previewFileOrHttpUrl))
                {
                    previewFileOrHttpUrl = ProducerPathHelper.ConvertFilePathToFileUrl(previewFileOrHttpUrl);
                }

                if (string.IsNullOrEmpty(anchorName) == false)
				{
					previewFileOrHttpUrl += "#" + anchorName;
				}

				bool rendered = false;
				bool renderingError = false;
				PreviewUpdateResult previewUpdateResult;
				// A missing output file, or a page whose build state is Active, triggers a build.
				// The browser is blanked first, and DoEvents lets the blank page appear before the
				// modal build dialog opens.
				if ((File.Exists(previewFilePath) == false) ||
					(page.BuildState == PageBuildState.Active))
				{
					this.showBlankPage();
					Application.DoEvents();

					// The build is limited to this page's ID and the predefined dirty copy jobs,
					// with non-copy jobs off and warnings not treated as errors.
					SimpleBuildParameterInfo parameterInfo =
						new SimpleBuildParameterInfo(VersioningVersion.Latest, this);
					parameterInfo.CheckAndSetVisibilities(CheckAndSetVisibilityMode.All);
					parameterInfo.PageID = page.ID;
					parameterInfo.JobsToCopy = RenderEngineParameterInfo.GetPredefinedDirtyCopyJobs(parameterInfo.VersioningVersion);
					parameterInfo.WantProcessNonCopyJobs = false;
					parameterInfo.TreatWarningsAsErrors = false;
					using (SimpleBuildPublishForm form = new SimpleBuildPublishForm())
					{
						form.Initialize(parameterInfo);
                        form.ShowDialog(this.FindForm());

						// Only results other than NotExecutedYet, Success and Warnings count as
						// errors, so a dialog that never ran still leads to showing the file.
						renderingError =
							((form.Result != BuildResult.NotExecutedYet) &&
								(form.Result != BuildResult.Success) &&
								(form.Result != BuildResult.Warnings));
					}

					// rendered makes showFile navigate even when the path and the write time look
					// unchanged.
					rendered = true;
					previewUpdateResult = PreviewUpdateResult.PreviewUpdatedWithPageRendering;
				}
				else
				{
					previewUpdateResult = PreviewUpdateResult.PreviewUpdatedWithoutPageRendering;
				}

				// The page is remembered even after a rendering error, so CheckDoReShowCurrentPage
				// retries that same page.
				_lastDisplayedPageID = page.ID;
				_lastDisplayedAnchorName = anchorName;

				if (renderingError == true)
				{
					this.showRenderingError(page);
				}
				else
				{
					this.showFile(previewFilePath, previewFileOrHttpUrl, rendered);
				}

				return previewUpdateResult;
			}
			finally
			{
				// Cleared in finally, so an exception during the build or the display cannot leave
				// ShowPage blocked for good.
				_isDuringFillPage = false;
			}
		}

		/// <summary>
		/// Navigates when the lower-cased path differs from the current key, when a build just ran,
		/// or when the file was written after it was last shown. For example, the same path with no
		/// build and an unchanged write time keeps the current document.
		/// </summary>
		private void showFile(
			string previewFilePath, string previewFileOrHttpUrl, bool rendered)
		{
			if (File.Exists(previewFilePath) == true)
			{
				string lower = previewFilePath.ToLowerInvariant();

				bool doNavigate =
					( (_lastPreviewFilePath != lower) ||
					(rendered == true) ||
					(_previewFilePathDate < File.GetLastWriteTime(previewFilePath)) );

				// Key, URL and date are recorded whether or not navigation happens.
				_lastPreviewFilePath = lower;
				_lastPreviewFileOrHttpUrl = previewFileOrHttpUrl;
				_previewFilePathDate = File.GetLastWriteTime(previewFilePath);

				if (doNavigate == true)
				{
					try
					{
						_needFollowLinksIntoTree = false;
                        this.WebBrowser.Navigate(previewFileOrHttpUrl);
					}
					finally
					{
						_needFollowLinksIntoTree = true;
					}
				}
			}
			else
			{
				// A missing file shows an error page instead; its key comes from a hash of the
				// message, so the same missing path is not loaded twice in a row.
				this.showErrorMessagePage(
					string.Format(Resources.Str_UIMain_TheFileWasNotFound, previewFilePath));
			}
		}

		/// <summary>
		/// The key holds the page ID, so repeated failures for the same page keep the error page
		/// already shown.
		/// </summary>
		private void showRenderingError(WebPage page)
		{
			string pageName = "internal://RenderingError_Page_" + page.ID;

			bool doNavigate = (_lastPreviewFilePath != pageName);

			if (doNavigate == true)
			{
				_lastPreviewFilePath = pageName;

				string html = this.getPagePreviewFailedHtml(page);
				this.WebBrowser.DocumentText = html;
			}
		}

		/// <summary>
		/// The key holds the HTML's hash code, so assigning the same start page again does not
		/// reload it. Setting DocumentText loads about:blank, which OnNavigating ignores through
		/// its about: prefix check.
		/// </summary>
		private void showHtmlCode(string html)
		{
			string htmlCodeName = "internal://HtmlCode_" + html.GetHashCode();

			bool doNavigate = (_lastPreviewFilePath != htmlCodeName);

			if (doNavigate == true)
			{
				_lastPreviewFilePath = htmlCodeName;
				this.WebBrowser.DocumentText = html;
			}
		}

		/// <summary>
		/// The key holds StringHelper.GenerateHash of the message, so each distinct message is
		/// loaded once in a row.
		/// </summary>
		private void showErrorMessagePage(string message)
		{
			string messageName = "internal://ErrorMessage_" + StringHelper.GenerateHash(message);

			bool doNavigate = (_lastPreviewFilePath != messageName);

			if (doNavigate == true)
			{
				_lastPreviewFilePath = messageName;

				string html = this.getErrorMessageHtml(message);
				this.WebBrowser.DocumentText = html;
			}
		}

		/// <summary>
		/// Fills the page tokens first, URL-encoding the object ID, then the shared project and
		/// folder tokens.
		/// </summary>
		private string getPagePreviewFailedHtml(WebPage page)
		{
			string html = Host.Current.ReadHtmlResourceFile("PagePreviewFailed.html");
			html = html.Replace("{Page.Name}", page.Name);
            html = html.Replace("{Page.ObjectID}", ProducerPathHelper.UrlEncode(page.ObjectID));

			return this.replaceHtmlPlaceholders(html);
		}

		/// <summary>
		/// Inserts the message unchanged into the template, then fills the shared tokens.
		/// </summary>
		private string getErrorMessageHtml(string message)
		{
			string html = Host.Current.ReadHtmlResourceFile("HtmlErrorMessage.html");
			html = html.Replace("{Error.Message}", message);

			return this.replaceHtmlPlaceholders(html);
		}

		public PreviewUpdateResult UpdatePreview(WebPage page)
		{
			return this.UpdatePreview(page, false);
		}

		/// <summary>
		/// A hidden control skips the preview unless force is set; otherwise it returns whatever
		/// ShowPage reports.
		/// </summary>
		public PreviewUpdateResult UpdatePreview(WebPage page, bool force)
		{
			if ((this.Visible == true) || (force == true))
			{
				return this.ShowPage(page);
			}

			return PreviewUpdateResult.PreviewNotUpdated;
		}

		/// <summary>
		/// Passes the current key and URL back through showFile, so a file rewritten on disk is
		/// reloaded without a build.
		/// </summary>
		public void CheckDoUpdatePreview()
		{
			if (this.Visible == true)
			{
				this.showFile(_lastPreviewFilePath, _lastPreviewFileOrHttpUrl, false);
			}
		}

		public void ReloadPreview(bool completely)
		{
			// Refresh would double-navigate, so prevent this
			try
			{
				// Link following is off during Refresh so the reload is not mapped into the tree;
				// the finally block turns it back on.
				_needFollowLinksIntoTree = false;

				if (completely == true)
				{
					this.WebBrowser.Refresh(WebBrowserRefreshOption.Completely);
				}
				else
				{
					this.WebBrowser.Refresh();
				}
			}
			finally
			{
				_needFollowLinksIntoTree = true;
			}
		}

		/// <summary>
		/// Acts only while a page is selected. A navigation counts as a clicked link when following
		/// is on, neither the URL nor the target frame contains nopreviewfollow, the URL has no
		/// .frame. part, and it does not start with about:. Always returns EventHandled.No;
		/// cancelling is done through e.Cancel.
		/// </summary>
		public EventHandled OnNavigating(ExtendedWebBrowserControl sender, WebBrowserNavigatingEventArgs e)
		{
			if ((_selectionInfo != null) &&
				(_selectionInfo.SelectionMode == TreeSelectionMode.Page))
			{
				string urlOriginal = e.Url.ToString();
				string url = urlOriginal.ToLowerInvariant();
				string targetFrameName = e.TargetFrameName.ToLowerInvariant().Trim();

				bool isNoPreviewFollowStep = ((url.IndexOf("nopreviewfollow") >= 0) ||
					((targetFrameName.IndexOf("nopreviewfollow") >= 0)));

				if ((_needFollowLinksIntoTree == true) &&
					(isNoPreviewFollowStep == false) &&
					(url.IndexOf(".frame.") < 0) &&
					(url.IndexOf("about:") != 0))
				{
					string anchorName;
					string urlWithoutAnchor = urlOriginal;
					// The anchor is the text after the last '#'. For example, "a/b.html#top" gives
					// anchor "top" and URL "a/b.html". The anchor is stored even when no page
					// matches.
					int anchorStart = urlWithoutAnchor.LastIndexOf('#');
					if (anchorStart >= 0)
					{
						anchorName = urlWithoutAnchor.Substring(anchorStart + 1);
						urlWithoutAnchor = urlWithoutAnchor.Substring(0, anchorStart);
						urlWithoutAnchor = urlWithoutAnchor.Trim();
					}
					else
					{
						anchorName = string.Empty;
					}
					_lastDisplayedAnchorName = anchorName;

					string urlToCheck = urlWithoutAnchor;
					if (urlToCheck.IndexOf("file://") == 0)
					{
						urlToCheck = ProducerPathHelper.ConvertFileUrlToFilePath(urlToCheck);
						urlToCheck = PathHelper.UrlDecode(urlToCheck);
					}
					string pageFileUrl = urlToCheck.ToLowerInvariant();

					// A link to the file already on screen is not redirected into the tree.
					if ((string.IsNullOrEmpty(pageFileUrl) == false) &&
						(_lastPreviewFilePath != pageFileUrl))
					{
						if (Host.Current.WebProject.IsEmpty == false)
						{
							string webaseFolderPath =
								Host.Current.WebProject.CompletePaths("$(WebOutputBaseFolder)").ToLowerInvariant();

							// Strips the lower-cased output base folder and any leading or
							// trailing slashes, and switches to forward slashes. For example, base
							// c:\out and c:\out\docs\a.html give docs/a.html; a URL outside the
							// base folder is looked up unchanged.
							string relativeUrl = pageFileUrl;
							if (relativeUrl.IndexOf(webaseFolderPath) == 0)
							{
								relativeUrl = relativeUrl.Substring(webaseFolderPath.Length);
								relativeUrl = relativeUrl.Trim(new char[] { '\\', '/' });
								relativeUrl = relativeUrl.Replace('\\', '/');
							}

							WebPage page =
								Host.Current.WebProject.PageManager.GetPageByUrl(relativeUrl, VersioningVersion.Latest);

							// The browser navigation is cancelled only when a page matches and the
							// tree actually selects it; otherwise the browser follows the link
							// normally.
							if ((DBObjectBase.IsNullOrEmpty(page) == false) &&
								(Host.Current.MainForm.PageTreeControl.TreeView.SelectPageByID(page.ID, anchorName) == true))
							{
								e.Cancel = true;
							}
						}
					}
				}
			}

			return EventHandled.No;
		}

		public void OnSelectionChange(ExtendedWebBrowserControl source, mshtml.IHTMLEventObj evt)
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

		/// <summary>
		/// The timer starts on Navigating. Navigated, DocumentCompleted and NavigateError each stop
		/// it and hide the indicator, so a fast load never shows the indicator at all.
		/// </summary>
		private void areaWebBrowserUserControl_Load(object sender, EventArgs e)
		{
			this.WebBrowser.Navigating +=
				new WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
			this.WebBrowser.DocumentCompleted +=
				new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			this.WebBrowser.Navigated +=
				new WebBrowserNavigatedEventHandler(this.webBrowser_Navigated);
			this.WebBrowser.NavigateError +=
				new EventHandler<BrowserExtendedNavigateErrorEventArgs>(this.webBrowser_NavigateError);
		}

		private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// A hidden control never starts the timer, so loads in the background never show the
			// indicator.
			if (this.Visible == true)
			{
				this.progressTriggerTimer.Enabled = true;
			}
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			this.progressTriggerTimer.Enabled = false;

			Host.Current.MainForm.IsProgressIndicatorVisible = false;
		}

		private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			this.progressTriggerTimer.Enabled = false;

			Host.Current.MainForm.IsProgressIndicatorVisible = false;
		}

		private void webBrowser_NavigateError(object sender, BrowserExtendedNavigateErrorEventArgs e)
		{
			// Navigation errors are only logged as warnings with the URL and status code; no error
			// page is shown.
			LogCentral.Current.LogWarn("Error during web browser navigation to URL '" + e.Url + "': " + e.StatusCode);

			this.progressTriggerTimer.Enabled = false;

			Host.Current.MainForm.IsProgressIndicatorVisible = false;
		}

		/// <summary>
		/// Mirrors the browser's status text in the main form's status bar as it changes.
		/// </summary>
		private void webBrowser_StatusTextChanged(object sender, System.EventArgs e)
		{
			Host.Current.MainForm.StatusBarMainText = this.WebBrowser.StatusText;
		}

		private void progressTriggerTimer_Tick(object sender, System.EventArgs e)
		{
			// Disables itself, so the indicator is switched on once per navigation until one of
			// the end events hides it.
			progressTriggerTimer.Enabled = false;

			Host.Current.MainForm.IsProgressIndicatorVisible = true;
		}
	}
}
