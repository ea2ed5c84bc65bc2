using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Skins;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Logging;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Windows;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeGui.BaseControls;

namespace NorvoFen.Main.UI.Tools
{
    public partial class CheckHyperlinksForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// States of one scan. Start moves Initial, Cancelled or Finished to Running; Stop or Goto
        /// during a run moves Running to Canceling; RunWorkerCompleted always ends in Finished,
        /// whether the scan completed, was cancelled or failed. DoUpdateUI, the Start/Stop and Goto
        /// handlers and FormClosing all branch on it.
        /// </summary>
        private enum StateMachineState
        {
            Initial,
            Running,
            Canceling,
            Cancelled,
            Finished,
        }

        /// <summary>
        /// Tells how ItemInfo.ID is read: for Page rows it is a page ID, for PageItem rows
        /// (articles and databases) a page item ID, which PageID and PageItemID resolve
        /// differently.
        /// </summary>
        private enum ItemType
        {
            Page,
            PageItem,
        }

        private const int LastSelectedItem = 0;

        /// <summary>
        /// Current scan state; written and read on the UI thread only, in the click handlers,
        /// stopBackgroundProcessing, FormClosing, DoUpdateUI and RunWorkerCompleted.
        /// </summary>
        private StateMachineState _state;
        /// <summary>
        /// Error taken from the hyperlink parser when extracting external links throws; it is set
        /// on the worker thread and read in RunWorkerCompleted, where it takes precedence over the
        /// worker's own error. Start resets it to null.
        /// </summary>
        private Exception _x;
        /// <summary>
        /// Set when Goto is pressed during a scan, so RunWorkerCompleted clicks Goto again once the
        /// worker has stopped; Start resets it.
        /// </summary>
        private bool _wantGoto;

        #region DoUpdateUI

        /// <summary>
        /// Sets the enabled state, image and caption of the controls from _state. Nothing changes
        /// while the host is exiting or when UuiController declines the update. Start is only
        /// enabled when at least one of the two check boxes is ticked.
        /// </summary>
        public override void DoUpdateUI(NorvoFen.RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
        {
            if (!MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Default before the switch; within the switch only the Canceling branch turns it
                // off.
                buttonGoto.Enabled = true;

                switch (_state)
                {
                    case StateMachineState.Initial:
                    case StateMachineState.Cancelled:
                    case StateMachineState.Finished:
                        {
                            progressTextLabel.Text = String.Empty;

                            internalHyperlinksCheckBox.Enabled = true;
                            externalHyperlinksCheckBox.Enabled = true;
                            progressBar.Enabled = false;

                            // Image 0 is keyed "start" and image 1 "stop" in
                            // buttonImageCollection, so the single button shows Start or Stop
                            // depending on the state.
                            buttonStartStop.Image = buttonImageCollection.Images[0];
                            buttonStartStop.Text = Resources.CheckHyperlinksForm_DoUpdateUI_Start;

                            buttonStartStop.Enabled = (externalHyperlinksCheckBox.Checked || internalHyperlinksCheckBox.Checked);

                            buttonClose.Enabled = true;
                            buttonGoto.Enabled = true;
                        }
                        break;
                    case StateMachineState.Running:
                        {
                            internalHyperlinksCheckBox.Enabled = false;
                            externalHyperlinksCheckBox.Enabled = false;
                            progressBar.Enabled = true;

                            buttonStartStop.Enabled = true;

                            buttonStartStop.Image = buttonImageCollection.Images[1];
                            buttonStartStop.Text = Resources.CheckHyperlinksForm_DoUpdateUI_Stop;
                            buttonClose.Enabled = false;
                            buttonGoto.Enabled = true;
                        }
                        break;
                    case StateMachineState.Canceling:
                        {
                            progressTextLabel.Text = String.Empty;

                            internalHyperlinksCheckBox.Enabled = false;
                            externalHyperlinksCheckBox.Enabled = false;
                            progressBar.Enabled = false;

                            // While stopping, Start/Stop shows a stopping caption with no image
                            // and is disabled; Goto and Close are also disabled until
                            // RunWorkerCompleted moves the state to Finished.
                            buttonStartStop.Enabled = false;
                            
                            buttonStartStop.Image = null;
                            buttonStartStop.Text = Resources.CheckHyperlinksForm_DoUpdateUI_Stopping___;
                            buttonClose.Enabled = false;
                            buttonGoto.Enabled = false;
                        }
                        break;
                }

                {
                    // Goto acts on one row; since the list allows multi-select, zero or several
                    // selected rows disable it whatever the switch allowed.
                    buttonGoto.Enabled = (buttonGoto.Enabled
                                          && elementsListView.Selection.Count == 1);
                }
            }
        }

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// Results of HEAD probes keyed by the URL's original text: null for a link that answered,
        /// otherwise the message shown for it. It lives as long as the form, so a link repeated on
        /// many pages, or met again in a second scan in the same dialog, is requested only once. It
        /// is filled from the worker thread through checkExternalHyperlink.
        /// </summary>
        readonly Dictionary<string, string> _cacheForExternalHyperlinkResults = new Dictionary<string, string>();

        public CheckHyperlinksForm()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Page of the first selected row, or 0 without a selection. A page row returns its own ID;
        /// an article or database row looks up the staging version of the page item and returns the
        /// page that holds it.
        /// </summary>
        public int PageID
        {
            get 
            { 
                if (elementsListView.Selection.Count > 0)
                {
                    ItemInfo info = (ItemInfo) elementsListView.Selection[0].Tag;
                    if (info.ItemType == ItemType.Page)
                    {
                        return info.ID;
                    }
                    else
                    {
                        return MainHost.Current.WebProject.PageItemManager.GetPageItemByID(info.ID, VersioningVersion.Staging).PageID;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Page item ID of the first selected row; 0 when nothing is selected or the row is a page.
        /// </summary>
        public int PageItemID
        {
            get
            {
                if (elementsListView.Selection.Count > 0)
                {
                    ItemInfo info = (ItemInfo)elementsListView.Selection[0].Tag;
                    if (info.ItemType == ItemType.Page)
                    {
                        return 0;
                    }
                    else
                    {
                        return info.ID;
                    }
                }
                return 0;
            }
        }

        #region Methods

        /// <summary>
        /// Appends a page row: the first column uses the page format string, the second the
        /// flattened description, and the tag keeps the full description for the description box.
        /// Image 0 matches the "page" key in elementsImageCollection; the active and visible flags
        /// come from the page argument, which the worker passes as the same object as item.
        /// </summary>
        void add(IWebPage item, string description, IWebPage page)
        {
            var node = elementsListView.AppendNode(new[]
                                              {
                                                  String.Format(Resources.Str_UITools_Page, item.Name),
                                                  MakeSingleLineDescription(description)
                                              }, 
                                              null,
                                              new ItemInfo(ItemType.Page, item.ID, description, page.IsActive, page.IsVisible));
            node.ImageIndex = node.SelectImageIndex = 0;
        }

        /// <summary>
        /// Database row with image 2 ("database"). It counts as active only when both the owning
        /// page and the database are active; visibility comes from the page alone, and
        /// NodeCellStyle colours the row from these flags.
        /// </summary>
        void add(WebDatabase item, string description, IWebPage page)
        {
            var node = elementsListView.AppendNode(new[]
                                              {
                                                  string.Format(Resources.Str_UITools_Database, item.Name),
                                                  MakeSingleLineDescription(description)
                                              },
                                              null,
                                              new ItemInfo(ItemType.PageItem, item.ID, description, page.IsActive && item.IsActive, page.IsVisible));
            node.ImageIndex = node.SelectImageIndex = 2;
        }

        /// <summary>
        /// Article row with image 1 ("article"); the active and visible flags are combined the same
        /// way as for databases.
        /// </summary>
        void add(WebArticle item, string description, IWebPage page)
        {
            var node = elementsListView.AppendNode(new[]
                                              {
                                                  String.Format(Resources.Str_UITools_Article, item.Name),
                                                  MakeSingleLineDescription(description)
                                              },
                                              null,
                                              new ItemInfo(ItemType.PageItem, item.ID, description, page.IsActive && item.IsActive, page.IsVisible));
            node.ImageIndex = node.SelectImageIndex = 1;
        }

        /// <summary>
        /// Turns a multi-line problem list into one line for the list column. CRLF and lone CR
        /// become LF, every LF becomes a space, and two passes replace double spaces, so four
        /// spaces become two and then one, while five become three and then two. For example "A,"
        /// CRLF "B" from CreateDescription becomes "A, B". Null or empty input is returned
        /// unchanged. Results longer than 200 characters are cut to 197 characters plus "...",
        /// giving exactly 200.
        /// </summary>
        static string MakeSingleLineDescription(string description)
        {
            if (string.IsNullOrEmpty(description))
            {
                return description;
            }

            description = description.Replace("\r\n", "\n");
            description = description.Replace('\r', '\n');
            description = description.Replace("\n", " ");
            description = description.Replace("  ", " ");
            description = description.Replace("  ", " ");

            if (description.Length <= 200)
            {
                return description;
            }
            else
            {
                return description.Substring(0, 200 - "...".Length) + "...";
            }
        }

        /// <summary>
        /// Rows found by the last scan, kept in a static list so they outlive the form and are
        /// replayed into a new instance in CheckHyperlinksForm_Shown. Start clears it; storePersist
        /// appends to it from ProgressChanged on the UI thread.
        /// </summary>
        static readonly List<ProgressInfo> CacheForLastScanResult = new List<ProgressInfo>();
        static void storePersist(ProgressInfo info)
        {
            CacheForLastScanResult.Add(info);
        }

        /// <summary>
        /// Checks the page's Excerpt text and returns true when at least one problem was found;
        /// description receives the problems joined by CreateDescription, an empty string when
        /// there are none.
        /// </summary>
        bool processItem(WebPage page, out string description, ScanInfo scanInfo)
        {
            string stream = page.Excerpt;
            Set<string> invalidDescriptions = CheckStream(stream, scanInfo);
            description = CreateDescription(invalidDescriptions);
            return invalidDescriptions.Count > 0;
        }

        /// <summary>
        /// Same as the page overload, but takes the text from the article's CalcExcerpt.
        /// </summary>
        bool processItem(WebArticle article, out string description, ScanInfo scanInfo)
        {
            string stream = article.CalcExcerpt();
            Set<string> invalidDescriptions = CheckStream(stream, scanInfo);
            description = CreateDescription(invalidDescriptions);
            return invalidDescriptions.Count > 0;
        }

        /// <summary>
        /// Same again for a database, using its CalcExcerpt text.
        /// </summary>
        bool processItem(WebDatabase database, out string description, ScanInfo scanInfo)
        {
            string stream = database.CalcExcerpt();
            Set<string> invalidDescriptions = CheckStream(stream, scanInfo);
            description = CreateDescription(invalidDescriptions);
            return invalidDescriptions.Count > 0;
        }

        /// <summary>
        /// Joins the messages in enumeration order with a comma and a line break between them, e.g.
        /// {"A", "B"} gives "A," newline "B". Null or empty input gives an empty string, never
        /// null.
        /// </summary>
        static string CreateDescription(ICollection<string> invalidDescriptions)
        {
            var description = string.Empty;
            if (invalidDescriptions != null
                && invalidDescriptions.Count > 0)
            {
                foreach (var invalidDescription in invalidDescriptions)
                {
                    if (!String.IsNullOrEmpty(description))
                    {
                        description = description + "," + System.Environment.NewLine;
                    }
                    description += invalidDescription;
                }
            }
            return description;
        }

        Set<string> CheckStream(string stream, ScanInfo scanInfo)
        {
            var result = new Set<string>();

            // CheckStream for internal and external hyperlinks
            if (!String.IsNullOrEmpty(stream))
            {
                if (scanInfo.CheckInternalHyperlinks)
                {
                    // CheckStream for internal hyperlinks
                    {
                        var matchCollection = System.Text.RegularExpressions.Regex.Matches(stream,
                                                                                           @"\boid://(?:([^\./]+?)\.)?(\w+?)/([\w/$ÖÄÜöäüß\.\{\}\-]+)");

                        foreach (System.Text.RegularExpressions.Match match in matchCollection)
                        {
                            // ReSharper disable PossibleNullReferenceException
                            var groups = match.GetEffectiveMatchGroups();
                            // ReSharper restore PossibleNullReferenceException
                            string sectionTag = null;
                            string kodnaName;
                            string objectID;
                            // With three groups, entries 1 and 2 are read as kind and id and
                            // sectionTag stays null; with any other count, entry 1 is the prefix
                            // and becomes sectionTag, followed by kind and id.
                            if (groups.Count == 3)
                            {
                                kodnaName = groups[1].Value;
                                objectID = groups[2].Value;
                            }
                            else
                            {
                                sectionTag = groups[1].Value;
                                kodnaName = groups[2].Value;
                                objectID = groups[3].Value;
                            }
                            kodnaName = kodnaName.ToLowerInvariant();

                            // Links without a prefix: image and file assets are looked up in
                            // staging and forms without a version. Pages and articles are also
                            // reported when the target exists but is inactive. Any other kind adds
                            // nothing.
                            if (string.IsNullOrEmpty(sectionTag))
                            {
                                if (kodnaName == "image")
                                {
                                    var imageAsset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(objectID, new OutputInformation(VersioningVersion.Staging));
                                    if (imageAsset.IsNullOrEmpty())
                                    {
                                        var description = string.Format(Resources.Str_UITools_ImageLinkNotFound,
                                                                         objectID);
                                        result.Add(description);
                                    }
                                }
                                else if (kodnaName == "file")
                                {
                                    var fileAsset = MainHost.Current.WebProject.AssetManager.GetFileAssetByObjectID(objectID, new OutputInformation(VersioningVersion.Staging));
                                    if (fileAsset.IsNullOrEmpty())
                                    {
                                        var description = string.Format(Resources.Str_UITools_FileLinkNotFound,
                                                                         objectID);
                                        result.Add(description);
                                    }
                                }
                                else if (kodnaName == "form")
                                {
                                    var formAsset = MainHost.Current.WebProject.AssetManager.GetFormAssetByObjectID(objectID);
                                    if (formAsset.IsNullOrEmpty())
                                    {
                                        var description = string.Format(Resources.Str_UITools_FormLinkNotFound,
                                                                         objectID);
                                        result.Add(description);
                                    }
                                }
                                else if (kodnaName == "page")
                                {
                                    var pageToCheck = MainHost.Current.WebProject.PageManager.GetPageByObjectID(objectID);
                                    if (pageToCheck.IsNullOrEmpty())
                                    {
                                        var description = string.Format(Resources.Str_UITools_PageLinkNotFound,
                                                                         objectID);
                                        result.Add(description);
                                    }
                                    else if (!MainHost.Current.WebProject.PageManager.IsPageActive(pageToCheck))
                                    {
                                        var description = string.Format(Resources.Str_UITools_PageLinkToAnInactivePage,
                                                                         objectID);
                                        result.Add(description);
                                    }
                                }
                                else if (kodnaName == "article")
                                {
                                    // Any page item is looked up by this ID in staging, and its
                                    // active state is checked in staging release mode; the
                                    // inactive-item message is used for whatever page item is
                                    // found.
                                    var pageItemToCheck = MainHost.Current.WebProject.PageItemManager.GetPageItemByObjectID(objectID, VersioningVersion.Staging);
                                    if (pageItemToCheck.IsNullOrEmpty())
                                    {
                                        var description = string.Format(Resources.Str_UITools_ArticleLinkNotFound,
                                                                         objectID);
                                        result.Add(description);
                                    }
                                    else if (!MainHost.Current.WebProject.PageItemManager.IsItemActive(pageItemToCheck, PageItemRetrieveReleaseMode.Staging))
                                    {
                                        var description = string.Format(Resources.Str_UITools_LinkToAnInactiveArticledatabase,
                                                                         objectID);
                                        result.Add(description);
                                    }
                                }
                            }
                            else
                            {
                                // Links with a prefix are only checked when the kind is page, and
                                // the prefix goes into the message as the second argument.
                                // Prefixed links of other kinds add nothing.
                                if (kodnaName == "page")
                                {
                                    var pageToCheck = MainHost.Current.WebProject.PageManager.GetPageByObjectID(objectID);
                                    if (pageToCheck.IsNullOrEmpty())
                                    {
                                        var description = string.Format(Resources.Str_UITools_PageLinkToInTemplateNotFound,
                                                                         objectID, 
                                                                         sectionTag);
                                        result.Add(description);
                                    }
                                    else if (!MainHost.Current.WebProject.PageManager.IsPageActive(pageToCheck))
                                    {
                                        var description = string.Format(Resources.Str_UITools_TemplateProjectLinksToAnInactivePage,
                                                                         objectID,
                                                                         sectionTag);
                                        result.Add(description);
                                    }
                                }
                            }
                        }
                    }
                }

                // CheckStream for external hyperlinks
                {
                    // External links are taken from the whole stream by HyperlinkParser; only
                    // absolute URIs are passed on, and checkExternalHyperlink ignores schemes
                    // other than http and https.
                    if (scanInfo.CheckExternalHyperlinks)
                    {
                        var parser = new HyperlinkParser();

                        IList<Uri> hyperlinks;
                        try
                        {
                            hyperlinks = parser.ExtractAllHyperlinks(stream);
                        }
                        catch (Exception)
                        {
                            // Keeps the parser's own error for RunWorkerCompleted, then rethrows,
                            // so DoWork ends with an error and the scan stops.
                            _x = parser.LastError;
                            throw;
                        }

                        foreach (var hyperlink in hyperlinks)
                        {
                            if (hyperlink.IsAbsoluteUri)
                            {
                                // A non-empty return is a problem message; null means the link
                                // answered or was not checked.
                                var invalidDescription = checkExternalHyperlink(hyperlink);
                                if (!string.IsNullOrEmpty(invalidDescription))
                                {
                                    result.Add(invalidDescription);
                                }
                            }
                        }
                    }
                }
            }

            // Done and return
            return result;
        }

        /// <summary>
        /// Probes an http or https URL and returns null when it answers, or a message when it
        /// fails. Other schemes return null without a request. Results, including null ones, are
        /// cached under the original string, so the first answer for a URL is reused for the rest
        /// of the form's life.
        /// </summary>
        string checkExternalHyperlink(Uri absoluteUri)
        {
            if (absoluteUri.Scheme == Uri.UriSchemeHttp
                || absoluteUri.Scheme == Uri.UriSchemeHttps)
            {
                string invalidDescription;
                if (_cacheForExternalHyperlinkResults.TryGetValue(absoluteUri.OriginalString, out invalidDescription))
                {
                    return invalidDescription;
                }

                // HEAD asks only for headers, so no body is downloaded; when the host has a proxy
                // configured, it replaces the request's default proxy.
                var req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(absoluteUri);
                req.Method = "HEAD";

                var proxy = MainHost.Current.HttpProxy;
                if (proxy != null)
                {
                    req.Proxy = proxy;
                }

                try
                {
                    // HttpWebRequest throws WebException for error status codes such as 404 or
                    // 500, so reaching this block means a success status, which is only logged.
                    using (var res = (System.Net.HttpWebResponse)req.GetResponse())
                    {
                        var httpStatusCode = res.StatusCode;
                        LogCentral.Current.LogInfo(httpStatusCode.ToString());
                        invalidDescription = null;
                    }
                }
                catch (System.Net.ProtocolViolationException x)
                {
                    // The exception's own message becomes the problem text, without the URL.
                    invalidDescription = x.Message;
                }
                catch (System.Net.WebException x)
                {
                    // An error status still carries a response, which is closed here to release
                    // its connection before the message is built from the URL and the exception
                    // text.
                    if (x.Response != null)
                    {
                        x.Response.Close();
                    }
                    invalidDescription = String.Format(Resources.Str_UITools_URL,
                                                        absoluteUri.OriginalString,
                                                        x.Message);
                }

                _cacheForExternalHyperlinkResults[absoluteUri.OriginalString] = invalidDescription;
                return invalidDescription;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Form Event Handling

        /// <summary>
        /// Restores the window, then centres it on its parent. Both check boxes are restored before
        /// the first UI update, so the Start button reflects the saved ticks. Nothing runs in the
        /// designer.
        /// </summary>
        private void CheckHyperlinksForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Restore the window: Because elementsListView has its own zoom settings we need to provide a dedicated RestorInformation
                {
                    var info = new RestoreInformation
                                   {
                                       RespectWindowRatio = false,
                                       SuggestZoomPercent = 80,
                                   };
                    PersistanceHelper.RestoreState(this, info);
                }
                CenterToParent();

                // Rest checkboxes
                {
                    PersistanceHelper.RestoreState(internalHyperlinksCheckBox);
                    PersistanceHelper.RestoreState(externalHyperlinksCheckBox);
                }

                // Update the UI
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Refuses to close while a scan runs or is stopping. This also catches the Cancel result
        /// that Goto sets during a run, so the dialog stays open until RunWorkerCompleted.
        /// Otherwise it saves the window layout and check box ticks, then calls FillControlsToItem.
        /// </summary>
        private void CheckHyperlinksForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_state == StateMachineState.Running || _state == StateMachineState.Canceling)
            {
                e.Cancel = true; // Cancel form close
                return;
            }

            // Save the form layout
            {
                PersistanceHelper.SaveState(this);
                PersistanceHelper.SaveState(internalHyperlinksCheckBox);
                PersistanceHelper.SaveState(externalHyperlinksCheckBox);
            }

            // store item based information
            {
                FillControlsToItem();
            }
        }

        /// <summary>
        /// Replays the last scan's rows from the static cache into this dialog. addProgressInfo is
        /// used instead of the ProgressChanged path, so the rows are not appended to the cache a
        /// second time. The first row is then focused and selected, which fires the list handlers
        /// that fill the description box and update Goto.
        /// </summary>
        private void CheckHyperlinksForm_Shown(object sender, EventArgs e)
        {
            foreach (ProgressInfo info in CacheForLastScanResult)
            {
                addProgressInfo(info);
            }

            if (0 < elementsListView.Nodes.Count)
            {
                elementsListView.FocusedNode = elementsListView.Nodes[0];
                elementsListView.Nodes[0].Selected = true;
            }
        }

        /// <summary>
        /// Refreshes the UI first so buttonGoto.Enabled reflects the row just double-clicked, then
        /// acts as if Goto were pressed. Nothing happens when Goto is disabled, e.g. while stopping
        /// or with several rows selected.
        /// </summary>
        private void elementsListView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI();
            if (buttonGoto.Enabled)
            {
                buttonGoto.PerformClick();
            }
        }

        #endregion

        #region Internal Hyperlinks Event Handling

        /// <summary>
        /// Re-evaluates the Start button, which needs at least one check box ticked.
        /// </summary>
        private void internalHyperlinksCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion

        #region External Hyperlinks Event Handling

        /// <summary>
        /// Same for the external check box.
        /// </summary>
        private void externalHyperlinksCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        #endregion

        #region Button Start Event Handling

        /// <summary>
        /// Start/Stop button. From Initial, Cancelled or Finished it starts a scan; in Running it
        /// requests a stop; in Canceling it does nothing. The state is switched and the UI
        /// refreshed before the old rows and the static cache are cleared and the worker is
        /// started.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            switch (_state)
            {
                case StateMachineState.Initial:
                case StateMachineState.Cancelled:
                case StateMachineState.Finished:
                    {
                        // Start the background task
                        _state = StateMachineState.Running;
                        PerformUpdateUI();

                        elementsListView.Nodes.Clear();
                        CacheForLastScanResult.Clear();

                        // Snapshot of the check boxes passed to the worker, so DoWork never reads
                        // the controls; the boxes stay disabled while Running anyway.
                        var scanInfo = new ScanInfo
                                           {
                                               CheckInternalHyperlinks = internalHyperlinksCheckBox.Checked,
                                               CheckExternalHyperlinks = externalHyperlinksCheckBox.Checked,
                                           };

                        // Clears the previous run's parser error and pending Goto, so they cannot
                        // affect how this run completes.
                        _x = null;
                        _wantGoto = false;

                        scanningBackgroundWorker.RunWorkerAsync(scanInfo);
                    }
                    break;
                case StateMachineState.Running:
                    {
                        stopBackgroundProcessing();
                    }
                    break;
                case StateMachineState.Canceling:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Marks the scan as stopping and only requests cancellation. DoWork checks
        /// CancellationPending before each page and each page item, so the current item, including
        /// any HEAD requests, finishes first. RunWorkerCompleted later sets Finished.
        /// </summary>
        void stopBackgroundProcessing()
        {
            // stop background task
            _state = StateMachineState.Canceling;
            PerformUpdateUI();
            scanningBackgroundWorker.CancelAsync();
        }

        #endregion

        #region Background Scanning

        /// <summary>
        /// Options for one scan, passed as the worker argument and on to CheckStream.
        /// </summary>
        class ScanInfo
        {
            public bool CheckInternalHyperlinks { get; set; }
            public bool CheckExternalHyperlinks { get; set; }
        }

        /// <summary>
        /// One problem row sent from the worker. Item is the WebPage, WebArticle or WebDatabase
        /// with broken links, Page is the page that holds it (the same object for page rows), and
        /// Description holds the joined messages.
        /// </summary>
        class ProgressInfo
        {
            public object Item { get; set; }
            public IWebPage Page { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Worker thread: applies the host culture, then walks all page IDs, active or not and
        /// dirty or not. For each page it reports the page name as status text and checks the page
        /// excerpt. It then checks each active staging page item as an article or, for any other
        /// type, a database. Problems are reported as ProgressInfo with percent 0, which
        /// ProgressChanged ignores. Cancellation is checked before every page and page item and
        /// ends the work with e.Cancel set.
        /// </summary>
        private void wordGenerationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MainHost.Current.ApplyCulture();

            var worker = (BackgroundWorker)sender;
            var scanInfo = (ScanInfo) e.Argument;

            IntCollection pageIDs = MainHost.Current.WebProject.PageManager.GetAllPageIDs(
                PageRetrieveActiveMode.ActiveAndNonActive,
                PageRetrieveDirtyMode.DirtyAndNonDirty,
                new OutputInformation());

            foreach (int pageID in pageIDs)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(pageID);
                // The status text is a plain string, which ProgressChanged tells apart from
                // ProgressInfo by its type.
                worker.ReportProgress(0, string.Format(Resources.Str_UITools_CheckingPage, page.Name));

                string description;
                if (processItem(page, out description, scanInfo))
                {
                    worker.ReportProgress(0, new ProgressInfo { Item = page, Page = page, Description = description });
                }
                {
                    // Only active items of the page are fetched, in staging release mode; a null
                    // list is skipped.
                    var items = page.GetPageItems(PageRetrieveActiveMode.Active, PageItemRetrieveReleaseMode.Staging, new OutputInformation(VersioningVersion.Staging));
                    if (items != null)
                    {
                        foreach (WebPageItem item in items)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            // Any item type other than Article is handled as a database.
                            if (item.Type == PageItemType.Article)
                            {
                                var article = item as WebArticle;
                                string articleDescription;
                                if (processItem(article, out articleDescription, scanInfo))
                                {
                                    worker.ReportProgress(0, new ProgressInfo { Item = article, Page = page, Description = articleDescription });
                                }
                            }
                            else
                            {
                                var database = item as WebDatabase;
                                string databaseDescription;
                                if (processItem(database, out databaseDescription, scanInfo))
                                {
                                    worker.ReportProgress(0, new ProgressInfo { Item = database, Page = page, Description = databaseDescription });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. A ProgressInfo becomes a list row and is also kept in the static
        /// cache; a string replaces the status label. Other payloads are ignored.
        /// </summary>
        private void wordGenerationBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is ProgressInfo)
            {
                var info = (ProgressInfo) e.UserState;
                addProgressInfo(info);
                storePersist(info);
            }
            else if (e.UserState is string)
            {
                progressTextLabel.Text = (string) e.UserState;
            }
        }

        /// <summary>
        /// Picks the add overload by the item's runtime type: WebPage first, then WebArticle, and
        /// anything else is cast to WebDatabase.
        /// </summary>
        void addProgressInfo(ProgressInfo info)
        {
            var page = info.Item as WebPage;
            if (page != null)
            {
                add(page, info.Description, info.Page);
            }
            else
            {
                var article = info.Item as WebArticle;
                if (article != null)
                {
                    add(article, info.Description, info.Page);
                }
                else
                {
                    var database = (WebDatabase) info.Item;
                    add(database, info.Description, info.Page);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. A parser error in _x is reported first,
        /// otherwise a worker error. With neither, a run that was not stopped and produced no rows
        /// shows the all-valid message and closes the dialog with DialogResult.Cancel. The finally
        /// block always sets Finished before closing or replaying Goto, so FormClosing no longer
        /// blocks either. A Goto pressed during the run is replayed last; in Finished it sets
        /// DialogResult.OK.
        /// </summary>
        private void wordGenerationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool closeWithOkCompl = false;

            try
            {
                if (_x == null)
                {
                    if (e.Error == null)
                    {
                        // A stopped run is excluded both by e.Cancelled and by _state, since an
                        // empty list then does not mean every link was checked.
                        if (!e.Cancelled
                            && _state != StateMachineState.Canceling
                            && _state != StateMachineState.Cancelled
                            && elementsListView.Nodes.Count <= 0)
                        {
                            MainHost.Current.MessageBoxShow(this,
                                                            Resources.Str_UITools_AllHyperlinksAreValid,
                                                            RuntimeBaseConfiguration.ApplicationTitle,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                            closeWithOkCompl = true;
                        }
                    }
                    else
                    {
                        LogCentral.Current.LogError("Error during background hyperlink checking.", e.Error);
                        MainHost.Current.NotifyAboutException(e.Error);
                    }
                }
                else
                {
                    LogCentral.Current.LogError("Error during background hyperlink checking.", e.Error);
                    MainHost.Current.NotifyAboutException(_x);
                }
            }
            finally
            {
                _state = StateMachineState.Finished;
                PerformUpdateUI();
            }

            if (closeWithOkCompl)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            if (_wantGoto)
            {
                buttonGoto.PerformClick();
            }
        }

        #endregion

        #region elementsListView Event Handling

        /// <summary>
        /// Shows the full, multi-line description of the first selected row in the read-only box,
        /// or clears it when nothing is selected. The UI is refreshed before and after, so Goto
        /// follows the new selection.
        /// </summary>
        private void attributeListView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            PerformUpdateUI();

            if (elementsListView.Selection.Count > 0)
            {
                ItemInfo info = (ItemInfo)elementsListView.Selection[0].Tag;
                descriptionTextBox.Text = info.Description;
            }
            else
            {
                descriptionTextBox.Text = string.Empty;
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Forwards to the focus handler, which does not use its arguments, so nulls are passed.
        /// </summary>
        private void elementsListView_SelectionChanged(object sender, EventArgs e)
        {
            attributeListView_FocusedNodeChanged(null, null);
        }

        #endregion
        
        #region class ItemInfo

        /// <summary>
        /// Tag stored on each list row: the item kind, its ID, the unflattened description and the
        /// flags that pick the row colour. Its properties are only set in the constructor.
        /// </summary>
        class ItemInfo
        {
            public ItemInfo(ItemType itemType, int id, string description, bool pageIsActive, bool pageIsVisible)
            {
                // not: using accessor here because it is save in this context.
                ItemType = itemType;
                ID = id;
                Description = description;
                PageIsActive = pageIsActive;
                PageIsVisible = pageIsVisible;
            }

            public ItemType ItemType { get; private set; }
            public int ID { get; private set; }
            public string Description { get; private set; }
            public bool PageIsActive { get; private set; }
            public bool PageIsVisible { get; private set; }
        }

        #endregion

        #region Button Goto Event Handling

        /// <summary>
        /// When no scan is active, it sets DialogResult.OK, which closes the dialog when it is
        /// shown modally. During a run, it records the request, stops the worker and sets Cancel.
        /// FormClosing rejects that close because the state is Canceling, and RunWorkerCompleted
        /// clicks Goto again once the state is Finished.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            switch (_state)
            {
                case StateMachineState.Initial: 
                case StateMachineState.Cancelled:
                case StateMachineState.Finished:
                    DialogResult = DialogResult.OK;
                    break;
                case StateMachineState.Running:
                case StateMachineState.Canceling:
                default:
                    _wantGoto = true;
                    stopBackgroundProcessing();
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Colours a row red when it is inactive: for page rows the page, for item rows the page or
        /// the item. Otherwise, rows of hidden pages use the current skin's translation of the
        /// system gray text colour. Active, visible rows keep the default appearance.
        /// </summary>
        private void elementsListView_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            ItemInfo info = (ItemInfo) e.Node.Tag;
            if (!info.PageIsActive)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            else if (!info.PageIsVisible)
            {
                var skin = CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
                e.Appearance.ForeColor = skin.TranslateColor(System.Drawing.SystemColors.GrayText);
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private BackgroundWorker scanningBackgroundWorker;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton buttonStartStop;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraEditors.CheckEdit externalHyperlinksCheckBox;
        private DevExpress.XtraEditors.CheckEdit internalHyperlinksCheckBox;
        private DevExpress.XtraEditors.LabelControl progressTextLabel;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
        private DevExpress.XtraTreeList.TreeList elementsListView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn valueTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton buttonGoto;
        private DevExpress.XtraEditors.MemoEdit descriptionTextBox;
        private DevExpress.Utils.ImageCollection buttonImageCollection;
        private DevExpress.Utils.ImageCollection elementsImageCollection;

        /// <summary>
        /// Disposing components also disposes the two image collections, which InitializeComponent
        /// created with it as their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the worker, list, check box, button and form events to the
        /// handlers above. The Close button is both AcceptButton and CancelButton, so Enter and Esc
        /// close the dialog, and closing is still subject to FormClosing during a scan.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(CheckHyperlinksForm));
            scanningBackgroundWorker = new BackgroundWorker();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            internalHyperlinksCheckBox = new DevExpress.XtraEditors.CheckEdit();
            progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            descriptionTextBox = new DevExpress.XtraEditors.MemoEdit();
            progressTextLabel = new DevExpress.XtraEditors.LabelControl();
            elementsListView = new DevExpress.XtraTreeList.TreeList();
            nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            valueTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            elementsImageCollection = new DevExpress.Utils.ImageCollection(components);
            externalHyperlinksCheckBox = new DevExpress.XtraEditors.CheckEdit();
            buttonStartStop = new DevExpress.XtraEditors.SimpleButton();
            buttonGoto = new DevExpress.XtraEditors.SimpleButton();
            buttonClose = new DevExpress.XtraEditors.SimpleButton();
            buttonImageCollection = new DevExpress.Utils.ImageCollection(components);
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)internalHyperlinksCheckBox.Properties).BeginInit();
            ((ISupportInitialize)progressBar.Properties).BeginInit();
            ((ISupportInitialize)descriptionTextBox.Properties).BeginInit();
            ((ISupportInitialize)elementsListView).BeginInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((ISupportInitialize)elementsImageCollection).BeginInit();
            ((ISupportInitialize)externalHyperlinksCheckBox.Properties).BeginInit();
            ((ISupportInitialize)buttonImageCollection).BeginInit();
            SuspendLayout();

            // scanningBackgroundWorker
            scanningBackgroundWorker.WorkerReportsProgress = true;
            scanningBackgroundWorker.WorkerSupportsCancellation = true;
            scanningBackgroundWorker.DoWork += wordGenerationBackgroundWorker_DoWork;
            scanningBackgroundWorker.ProgressChanged += wordGenerationBackgroundWorker_ProgressChanged;
            scanningBackgroundWorker.RunWorkerCompleted += wordGenerationBackgroundWorker_RunWorkerCompleted;

            // panelControl1
            panelControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(internalHyperlinksCheckBox);
            panelControl1.Controls.Add(progressBar);
            panelControl1.Controls.Add(descriptionTextBox);
            panelControl1.Controls.Add(progressTextLabel);
            panelControl1.Controls.Add(elementsListView);
            panelControl1.Controls.Add(externalHyperlinksCheckBox);
            panelControl1.Controls.Add(buttonStartStop);
            panelControl1.Controls.Add(buttonGoto);
            panelControl1.Controls.Add(buttonClose);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";

            // internalHyperlinksCheckBox
            resources.ApplyResources(internalHyperlinksCheckBox, "internalHyperlinksCheckBox");
            internalHyperlinksCheckBox.Name = "internalHyperlinksCheckBox";
            internalHyperlinksCheckBox.Properties.AutoWidth = true;
            internalHyperlinksCheckBox.Properties.Caption = resources.GetString("internalHyperlinksCheckBox.Properties.Caption");
            internalHyperlinksCheckBox.CheckedChanged += internalHyperlinksCheckBox_CheckedChanged;

            // progressBar
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Name = "progressBar";

            // descriptionTextBox
            resources.ApplyResources(descriptionTextBox, "descriptionTextBox");
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.Properties.ReadOnly = true;

            // progressTextLabel
            resources.ApplyResources(progressTextLabel, "progressTextLabel");
            progressTextLabel.Name = "progressTextLabel";

            // elementsListView
            resources.ApplyResources(elementsListView, "elementsListView");
            elementsListView.Columns.AddRange(new[] { nameTreeListColumn, valueTreeListColumn });
            elementsListView.Name = "elementsListView";
            elementsListView.OptionsBehavior.Editable = false;
            elementsListView.OptionsLayout.AddNewColumns = false;
            elementsListView.OptionsMenu.EnableColumnMenu = false;
            elementsListView.OptionsMenu.EnableFooterMenu = false;
            elementsListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            elementsListView.OptionsSelection.MultiSelect = true;
            elementsListView.OptionsView.EnableAppearanceEvenRow = true;
            elementsListView.OptionsView.ShowButtons = false;
            elementsListView.OptionsView.ShowHorzLines = false;
            elementsListView.OptionsView.ShowIndicator = false;
            elementsListView.OptionsView.ShowRoot = false;
            elementsListView.OptionsView.ShowVertLines = false;
            elementsListView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1 });
            elementsListView.SelectImageList = elementsImageCollection;
            elementsListView.TreeLevelWidth = 12;
            elementsListView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            elementsListView.NodeCellStyle += elementsListView_NodeCellStyle;
            elementsListView.FocusedNodeChanged += attributeListView_FocusedNodeChanged;
            elementsListView.SelectionChanged += elementsListView_SelectionChanged;
            elementsListView.DoubleClick += elementsListView_DoubleClick;

            // nameTreeListColumn
            resources.ApplyResources(nameTreeListColumn, "nameTreeListColumn");
            nameTreeListColumn.FieldName = "Name";
            nameTreeListColumn.Name = "nameTreeListColumn";
            nameTreeListColumn.OptionsColumn.AllowEdit = false;
            nameTreeListColumn.OptionsColumn.AllowFocus = false;

            // valueTreeListColumn
            resources.ApplyResources(valueTreeListColumn, "valueTreeListColumn");
            valueTreeListColumn.FieldName = "Value";
            valueTreeListColumn.Name = "valueTreeListColumn";
            valueTreeListColumn.OptionsColumn.AllowEdit = false;
            valueTreeListColumn.OptionsColumn.AllowFocus = false;

            // repositoryItemCheckEdit1
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

            // elementsImageCollection
            elementsImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("elementsImageCollection.ImageStream");
            elementsImageCollection.Images.SetKeyName(0, "page");
            elementsImageCollection.Images.SetKeyName(1, "article");
            elementsImageCollection.Images.SetKeyName(2, "database");

            // externalHyperlinksCheckBox
            resources.ApplyResources(externalHyperlinksCheckBox, "externalHyperlinksCheckBox");
            externalHyperlinksCheckBox.Name = "externalHyperlinksCheckBox";
            externalHyperlinksCheckBox.Properties.AutoWidth = true;
            externalHyperlinksCheckBox.Properties.Caption = resources.GetString("externalHyperlinksCheckBox.Properties.Caption");
            externalHyperlinksCheckBox.CheckedChanged += externalHyperlinksCheckBox_CheckedChanged;

            // buttonStartStop
            resources.ApplyResources(buttonStartStop, "buttonStartStop");
            buttonStartStop.Image = (System.Drawing.Image)resources.GetObject("buttonStartStop.Image");
            buttonStartStop.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            buttonStartStop.Name = "buttonStartStop";
            buttonStartStop.Click += buttonStart_Click;

            // buttonGoto
            resources.ApplyResources(buttonGoto, "buttonGoto");
            buttonGoto.DialogResult = DialogResult.OK;
            buttonGoto.Name = "buttonGoto";
            buttonGoto.Click += buttonGoto_Click;

            // buttonClose
            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Name = "buttonClose";

            // buttonImageCollection
            buttonImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("buttonImageCollection.ImageStream");
            buttonImageCollection.Images.SetKeyName(0, "start");
            buttonImageCollection.Images.SetKeyName(1, "stop");

            // CheckHyperlinksForm
            AcceptButton = buttonClose;
            Appearance.Font = (System.Drawing.Font)resources.GetObject("CheckHyperlinksForm.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonClose;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckHyperlinksForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += CheckHyperlinksForm_FormClosing;
            Load += CheckHyperlinksForm_Load;
            Shown += CheckHyperlinksForm_Shown;
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)internalHyperlinksCheckBox.Properties).EndInit();
            ((ISupportInitialize)progressBar.Properties).EndInit();
            ((ISupportInitialize)descriptionTextBox.Properties).EndInit();
            ((ISupportInitialize)elementsListView).EndInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((ISupportInitialize)elementsImageCollection).EndInit();
            ((ISupportInitialize)externalHyperlinksCheckBox.Properties).EndInit();
            ((ISupportInitialize)buttonImageCollection).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
