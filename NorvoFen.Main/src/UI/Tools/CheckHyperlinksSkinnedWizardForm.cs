using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.ErrorHandling;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Data.Caching;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeGui.Forms.Base;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.UI.Base;

namespace NorvoFen.Main.UI.Tools
{
    public partial class CheckHyperlinksSkinnedWizardForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        /// <summary>
        /// Last error worth showing in detail: set from the parser's LastError when external link
        /// extraction throws, or from e.Error when the worker fails; mySimpleButton1_Click turns it
        /// into a trace message.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Static, so it outlives each dialog instance: the lower-cased base folder of the project
        /// seen at the last load, used to decide whether CacheForLastScanResult still belongs to
        /// the open project.
        /// </summary>
        private static string _cacheForLastProjectPath;

        /// <summary>
        /// Set only by buttonGoto_Click; while it is null, PageID and PageItemID both return 0.
        /// </summary>
        private ProgressInfo _gotoItem;

        /// <summary>
        /// Returns 0 when no row was chosen or the chosen row has no page.
        /// </summary>
        public int PageID
        {
            get
            {
                if (_gotoItem != null && _gotoItem.Page != null)
                    return _gotoItem.Page.ID;
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 for page-level rows, because those rows are created with PageItem set to null.
        /// </summary>
        public int PageItemID
        {
            get
            {
                if (_gotoItem != null  && _gotoItem.PageItem != null)
                    return _gotoItem.PageItem.ID;
                return 0;
            }
        }

        /// <summary>
        /// Snapshot of the two checkboxes, taken on the UI thread in doCheckHyperlinks and passed
        /// as the worker argument, so checkStream reads this copy rather than the controls.
        /// </summary>
        private class ScanInfo
        {
            public bool CheckInternalHyperLinks { get; set; }
            public bool CheckExternalHyperLinks { get; set; }
        }


        /// <summary>
        /// One grid row per page or item with at least one problem; for items, Item and PageItem
        /// are the same object and Page is the page that contains it, while for pages Item and Page
        /// are the page.
        /// </summary>
        private class ProgressInfo
        {
            public object Item { get; set; }
            public IWebPage Page { get; set; }
            public WebPageItem PageItem { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Static and shared by every instance of the dialog: cleared at the start of each scan and
        /// when the project folder changed, filled on the worker thread, and read on the UI thread
        /// after the scan ends or when the results page is selected.
        /// </summary>
        private static readonly List<ProgressInfo> CacheForLastScanResult = new List<ProgressInfo>();

        public CheckHyperlinksSkinnedWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Per-instance cache keyed by the URL's OriginalString; reachable URLs are stored as null
        /// too, so TryGetValue still hits and each URL gets at most one HEAD request per dialog
        /// instance.
        /// </summary>
        private readonly Dictionary<string, string> _cacheForExternalHyperlinkResults = new Dictionary<string, string>();
        /// <summary>
        /// Set when the user confirms cancelling a running scan; it disables Cancel on the progress
        /// page and makes RunWorkerCompleted close the dialog even if the worker finished without
        /// seeing the cancellation.
        /// </summary>
        private bool _closeOnCancel;
        

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Buttons are reset first, so each branch below only changes what differs from the
                // defaults for its page.
                wizardControl.ResetButtons();           

                if (wizardControl.SelectedTabPage == welcomeWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    // Starting needs at least one kind of check; with both boxes unchecked the
                    // Start button is disabled.
                    wizardControl.NextButton.Enabled = internalHyperlinksCheckBox.Checked || externalHyperlinksCheckBox.Checked;
                    wizardControl.NextButton.Text = Resources.CheckHyperlinksWizardForm_wizardControl_CustomizeCommandButtons_Start;
                    // The defaults button is shown while at least one box is unchecked;
                    // CmdDefaults_Click checks both, which hides it again.
                    CmdDefaults.Visible = !internalHyperlinksCheckBox.Checked || !externalHyperlinksCheckBox.Checked;
                    
                }
                else if (wizardControl.SelectedTabPage == progressWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    if (_closeOnCancel)
                        wizardControl.CancelButton.Enabled = false;
                }
                else if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
                {
                    wizardControl.NextButton.Enabled = false;
                }
                else if (wizardControl.SelectedTabPage == successWizardPage)
                {
                    wizardControl.PreviousButton.Visible = false;
                    wizardControl.NextButton.Visible = false;
                    wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
                }
                else if (wizardControl.SelectedTabPage == invalidHyperlinksWizardPage)
                {
                    wizardControl.NextButton.Visible = false;
                    wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
                    // Next is hidden here, so Previous takes its place and is relabelled; Previous
                    // from this page returns to the welcome page to start another scan.
                    wizardControl.PreviousButton.Location = wizardControl.NextButton.Location;
                    wizardControl.PreviousButton.Text = Resources.CheckHyperlinksSkinnedWizardForm_CheckAgain;

                    // Goto needs exactly one selected row, and that row must be a data row rather
                    // than a group row, because buttonGoto_Click casts the first selected row to
                    // ProgressInfo.
                    buttonGoto.Enabled = linksGridView.SelectedRowsCount == 1 &&
                                         linksGridView.IsDataRow(linksGridView.GetSelectedRows()[0]);
                }
                else
                {
                    // Any page not handled above is treated as an invalid state.
                    throw new Exception();
                }
            }
        }

        private void CheckHyperlinksWizardForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.CenterToParent();

                InitiallyFillLists();
                
                FillItemToControls();

                PersistanceHelper.RestoreState(internalHyperlinksCheckBox);
                PersistanceHelper.RestoreState(externalHyperlinksCheckBox);

                // Lower-cased so the folder comparison below ignores case, e.g. "C:\Web\A" and
                // "c:\web\a" count as the same project.
                string currentProjectPath = MainHost.Current.WebProject.SettingsGeneral.BaseFolder.FullName.ToLowerInvariant();
                // Earlier results are reused when no folder was recorded or the folder matches;
                // for a different project they are cleared and the wizard stays on the welcome
                // page.
                if (CacheForLastScanResult.Count > 0)
                {
                    if (_cacheForLastProjectPath == null || _cacheForLastProjectPath == currentProjectPath)
                    {
                        // Jumping to the results page triggers the SelectedPageChanging handler,
                        // which binds the grid to the cached list.
                        this.wizardControl.SelectedTabPage = this.invalidHyperlinksWizardPage;
                    }
                    else
                    {
                        CacheForLastScanResult.Clear();
                    }
                }
                // Recorded only after the comparison, so the next load compares against this
                // project.
                _cacheForLastProjectPath = currentProjectPath;

                PerformUpdateUI();
            }
        }

        private void CheckHyperlinksWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A UserClosing close is refused while the scan runs; the user has to go through
            // Cancel, which asks for confirmation first.
            if (e.CloseReason == CloseReason.UserClosing && this.scanningBackgroundWorker.IsBusy)
            {
                e.Cancel = true;
                return;
            }

            // For any other close, the worker is told to stop and is waited for before the
            // checkbox states are saved.
            this.checkStopScanningBackgroundWorker(true);

            FillControlsToItem();
            PersistanceHelper.SaveState(internalHyperlinksCheckBox);
            PersistanceHelper.SaveState(externalHyperlinksCheckBox);
        }

        private void scanningBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared first so the list holds only this run's findings; a run cancelled part-way
            // leaves only what it found so far.
            CacheForLastScanResult.Clear();
            ScanInfo scanInfo = (ScanInfo)e.Argument;

            IntCollection pageIDs = MainHost.Current.WebProject.PageManager.GetAllPageIDs(PageRetrieveActiveMode.Active, PageRetrieveDirtyMode.Dirty, OutputInformation.All);
            foreach (int id in pageIDs)
            {
                // Cancellation is checked before each page and each item, so it takes effect
                // between items, not during an item's lookups or HEAD requests.
                if (this.scanningBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(id, DataCacheUsage.Default);

                // The percentage is always 0; ProgressChanged uses only the text.
                this.scanningBackgroundWorker.ReportProgress(0, string.Format(Resources.Str_UITools_CheckingPage, page.Name));

                string description;

                // The page's own text is checked first; a row is added only when at least one
                // problem was found.
                if (processItem(page, out description, scanInfo))
                {
                    CacheForLastScanResult.Add(new ProgressInfo
                    {
                        Item = page,
                        Page = page,
                        PageItem = null,
                        Description = makeSingleLineDescription(description),
                        Name = string.Format(Resources.Str_UITools_Page, page.Name)
                    });
                }
                {
                    // The page's items are scanned whether or not the page itself had problems.
                    WebPageItemCollection pageItems = page.GetPageItems(PageRetrieveActiveMode.Active);
                    if (pageItems != null)
                    {
                        foreach (WebPageItem item in pageItems)
                        {
                            if (this.scanningBackgroundWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // Only articles and databases are expected here; any other item type
                            // throws, which the worker reports as e.Error, and the error page is
                            // shown.
                            if (item.Type == PageItemType.Article)
                            {
                                NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles.WebArticle article = (NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles.WebArticle)item;

                                if (processItem(article, out description, scanInfo))
                                {
                                 
                                    CacheForLastScanResult.Add(new ProgressInfo
                                    {
                                        Item = article,
                                        PageItem = article,
                                        Page = page,
                                        Description = makeSingleLineDescription(description),
                                        Name = string.Format(Resources.Str_UITools_Article, article.Name)
                                    });
                                }
                            }
                            else if (item.Type == PageItemType.Database)
                            {
                                WebDatabase database = (WebDatabase)item;
                                if (processItem(database, out description, scanInfo))
                                {
                                    CacheForLastScanResult.Add(new ProgressInfo
                                    {
                                        Item = database,
                                        PageItem = database,
                                        Page = page,
                                        Description = makeSingleLineDescription(description),
                                        Name = string.Format(Resources.Str_UITools_Database, database.Name)
                                    });
                                }
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a multi-line problem list into one grid-friendly line of at most 200 characters;
        /// null or empty input is returned unchanged.
        /// </summary>
        private static string makeSingleLineDescription(string description)
        {
            if (string.IsNullOrEmpty(description))
                return description;

            // CRLF is replaced before lone CR, so a Windows line break becomes one space instead
            // of two.
            description = description.Replace("\r\n", "\n");
            description = description.Replace('\r', '\n');
            description = description.Replace("\n", " ");

            // Two passes collapse runs of up to four spaces into one: four spaces become two, then
            // one; five spaces end as two.
            description = description.Replace("  ", " ");
            description = description.Replace("  ", " ");
            
            int descriptionDesiredLength = 200;
            if (description.Length <= descriptionDesiredLength)
                return description;

            // Longer text keeps 197 characters plus "...", e.g. a 250-character description
            // becomes exactly 200 characters.
            return description.Substring(0, descriptionDesiredLength-"...".Length) + "...";
        }

        /// <summary>
        /// The three processItem overloads differ only in where the text comes from (Excerpt for
        /// pages, CalcExcerpt for items); each returns true when at least one problem was found and
        /// hands back the joined description.
        /// </summary>
        private bool processItem(NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPage page, out string description, ScanInfo scanInfo)
        {
            string stream = page.Excerpt;
            Set<string> invalidDescriptions = checkStream(stream, scanInfo);
            description = createDescription(invalidDescriptions);

            return invalidDescriptions.Count > 0;
        }

        private bool processItem(NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles.WebArticle article, out string description, ScanInfo scanInfo)
        {
            string stream = article.CalcExcerpt();

            Set<string> invalidDescriptions = checkStream(stream, scanInfo);
            description = createDescription(invalidDescriptions);

            return invalidDescriptions.Count > 0;
        }

        private bool processItem(NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases.WebDatabase database, out string description, ScanInfo scanInfo)
        {
            string stream = database.CalcExcerpt();

            Set<string> invalidDescriptions = checkStream(stream, scanInfo);
            description = createDescription(invalidDescriptions);

            return invalidDescriptions.Count > 0;
        }

        /// <summary>
        /// Collects one message per problem found in the text; with null or empty text, or with
        /// both checks off, the result is an empty set and no lookups or requests are made.
        /// </summary>
        private Set<string> checkStream(string stream, ScanInfo scanInfo)
        {
            Set<string> invalidDescriptions = new Set<string>();

            if (!string.IsNullOrEmpty(stream))
            {
                if (scanInfo.CheckInternalHyperLinks)
                {
                    System.Text.RegularExpressions.MatchCollection internalUrlMatches = System.Text.RegularExpressions.Regex.Matches(stream, @"\boid://(?:([^\./]+?)\.)?(\w+?)/([\w/$ÖÄÜöäüß\.\{\}\-]+)");
                    foreach (System.Text.RegularExpressions.Match match in internalUrlMatches)
                    {
                        List<System.Text.RegularExpressions.Group> matchGroups = ProducerStringHelper.GetEffectiveMatchGroups(match);
                        string templateName;
                        string itemType;
                        string objectID;
                        // Three groups mean the optional prefix did not take part and four mean it
                        // did; any other count throws.
                        if (matchGroups.Count == 3)
                        {
                            templateName = null;
                            itemType = matchGroups[1].Value;
                            objectID = matchGroups[2].Value;
                        }
                        else if (matchGroups.Count == 4)
                        {
                            templateName = matchGroups[1].Value;
                            itemType = matchGroups[2].Value;
                            objectID = matchGroups[3].Value;
                        }
                        else
                        {
                            throw new Exception();
                        }
                        // Only the type is lower-cased, so "Image" matches "image", while the
                        // object ID is looked up exactly as written.
                        itemType = itemType.ToLowerInvariant();

                        // Without a template prefix, image, file, form, page and article links are
                        // checked; any other type word adds nothing.
                        if (string.IsNullOrEmpty(templateName))
                        {
                            if (itemType == "image")
                            {
                                WebImageAsset imageAsset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
                                if (EmptyHelper.IsNullOrEmpty(imageAsset))
                                {
                                    string desc = string.Format(Resources.Str_UITools_ImageLinkNotFound, objectID);
                                    invalidDescriptions.Add(desc);
                                }
                            }
                            else if (itemType == "file")
                            {
                                WebFileAsset fileAsset = MainHost.Current.WebProject.AssetManager.GetFileAssetByObjectID(objectID);
                                if (EmptyHelper.IsNullOrEmpty(fileAsset))
                                {
                                    string desc = string.Format(Resources.Str_UITools_FileLinkNotFound, objectID);
                                    invalidDescriptions.Add(desc);
                                }
                            }
                            else if (itemType == "form")
                            {
                                WebFormAsset formAsset = MainHost.Current.WebProject.AssetManager.GetFormAssetByObjectID(objectID);
                                if (EmptyHelper.IsNullOrEmpty(formAsset))
                                {
                                    string desc = string.Format(Resources.Str_UITools_FormLinkNotFound, objectID);
                                    invalidDescriptions.Add(desc);
                                }
                            }
                            else if (itemType == "page")
                            {
                                // Pages count as broken both when missing and when the page
                                // manager reports them inactive.
                                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByObjectID(objectID);
                                if (EmptyHelper.IsNullOrEmpty(page))
                                {
                                    string desc = string.Format(Resources.Str_UITools_PageLinkNotFound, objectID);
                                    invalidDescriptions.Add(desc);
                                }
                                else if (!MainHost.Current.WebProject.PageManager.IsPageActive(page))
                                {
                                    string desc = string.Format(Resources.Str_UITools_PageLinkToAnInactivePage, objectID);
                                    invalidDescriptions.Add(desc);
                                }
                            }
                            else if (itemType == "article")
                            {
                                // Article links are resolved through the page item manager, and
                                // missing and inactive items get separate messages.
                                WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByObjectID(objectID);
                                if (EmptyHelper.IsNullOrEmpty(pageItem))
                                {
                                    string desc = string.Format(Resources.Str_UITools_ArticleLinkNotFound, objectID);
                                    invalidDescriptions.Add(desc);
                                }
                                else if (!MainHost.Current.WebProject.PageItemManager.IsItemActive(pageItem))
                                {
                                    string desc = string.Format(Resources.Str_UITools_LinkToAnInactiveArticledatabase, objectID);
                                    invalidDescriptions.Add(desc);
                                }
                            }
                        }
                        else
                        {
                            // With a template prefix only page links are checked, and the messages
                            // also name the template.
                            if (itemType == "page")
                            {
                                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByObjectID(objectID);
                                if (EmptyHelper.IsNullOrEmpty(page))
                                {
                                    string desc = string.Format(Resources.Str_UITools_PageLinkToInTemplateNotFound, objectID, templateName);
                                    invalidDescriptions.Add(desc);
                                }
                                else if (!MainHost.Current.WebProject.PageManager.IsPageActive(page))
                                {
                                    string desc = string.Format(Resources.Str_UITools_TemplateProjectLinksToAnInactivePage, objectID, templateName);
                                    invalidDescriptions.Add(desc);
                                }
                            }
                        }
                    }
                }

                if (scanInfo.CheckExternalHyperLinks)
                {
                    HyperlinkParser parser = new HyperlinkParser();

                    IList<Uri> uris;
                    try
                    {
                        // If extraction throws, its message is recorded as a problem and the
                        // parser's LastError is kept for the details button; this text then gets
                        // no external checks.
                        uris = parser.ExtractAllHyperlinks(stream);
                    }
                    catch (Exception exception)
                    {
                        uris = null;
                        invalidDescriptions.Add(exception.Message);
                        _exception = parser.LastError;
                    }

                    if (uris != null)
                    {
                        foreach (Uri uri in uris)
                        {
                            // Only absolute URIs are checked, and relative links are skipped.
                            if (uri.IsAbsoluteUri)
                            {
                                string description = checkExternalHyperlink(uri);
                                if (!string.IsNullOrEmpty( description))
                                {
                                    invalidDescriptions.Add(description);
                                }
                            }
                        }
                    }
                }
            }

            return invalidDescriptions;
        }

        /// <summary>
        /// Joins the messages with a comma and a line break, e.g. {"A", "B"} gives "A," + newline +
        /// "B", which makeSingleLineDescription later turns into "A, B"; an empty or null
        /// collection gives an empty string.
        /// </summary>
        private static string createDescription(ICollection<string> invalidDescriptions)
        {
            string description = string.Empty;

            if (invalidDescriptions != null && invalidDescriptions.Count > 0)
            {
                foreach (string invalidDescription in invalidDescriptions)
                {
                    if (!string.IsNullOrEmpty(description))
                        description += "," + Environment.NewLine;
                    description += invalidDescription;
                }
            }
            return description;
        }

        /// <summary>
        /// Returns null when the link is fine or not http/https, otherwise a message; this runs on
        /// the worker thread and blocks for each uncached URL.
        /// </summary>
        private string checkExternalHyperlink(Uri absoluteUri)
        {
            if (absoluteUri.Scheme == Uri.UriSchemeHttp || absoluteUri.Scheme == Uri.UriSchemeHttps)
            {
                string value;
                // A cached null means the URL was already found reachable, and it is returned
                // as-is.
                if (_cacheForExternalHyperlinkResults.TryGetValue(absoluteUri.OriginalString, out value))
                    return value;

                LogCentral.Current.LogInfo("Reading HEAD from URL '" + absoluteUri + "'.");
                System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(absoluteUri);
                // HEAD asks only for the status and headers, so no response body is downloaded.
                webRequest.Method = "HEAD";

                System.Net.IWebProxy httpProxy = MainHost.Current.HttpProxy;
                if (httpProxy != null)
                {
                    webRequest.Proxy = httpProxy;
                }

                try
                {
                    using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)webRequest.GetResponse())
                    {
                        System.Net.HttpStatusCode resultStatusCode = response.StatusCode;
                        // The status code is only logged; any response that GetResponse returns
                        // without throwing counts as reachable.
                        LogCentral.Current.LogInfo(resultStatusCode.ToString());

                        value = null;
                    }
                }
                catch (System.Net.ProtocolViolationException exception)
                {
                    value = exception.Message;
                }
                catch (System.Net.WebException exception)
                {
                    // HttpWebRequest throws WebException for error statuses such as 404 as well as
                    // for network failures; the attached response is closed to release its
                    // connection.
                    if (exception.Response != null)
                    {
                        exception.Response.Close();
                    }
                    value = string.Format(Resources.Str_UITools_URL, absoluteUri.OriginalString, exception.Message);
                }

                // Failures are cached as well as successes, so a URL linked from many pages is
                // reported each time but requested once; exception types not caught above escape
                // and end the scan as e.Error.
                _cacheForExternalHyperlinkResults[absoluteUri.OriginalString] = value;
                return value;
            }

            return null;
        }

        private void scanningBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread: shows the worker's "checking page" text and keeps the log box
            // hidden.
            string s = e.UserState as string;
            if (string.IsNullOrEmpty(s))
            {
                this.progressControl.Text = s;
                this.progressControl.SetLogTextBoxInvisible();
            }
            else
            {
                this.progressControl.Text = s;
                this.progressControl.SetLogTextBoxInvisible();
            }
        }

        private void scanningBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancellation is checked first, including _closeOnCancel, so a confirmed cancel
            // closes the dialog even if the worker finished normally.
            if (e.Cancelled || ExceptionHelper.IsCancelOperationException(e.Error) || _closeOnCancel)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (e.Error != null)
            {
                // Kept for the details button on the error page.
                this._exception = e.Error;
                errorTextMemoEdit.Text = e.Error.Message;
                this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
                PerformUpdateUI();
            }
            else
            {
                // No findings lead to the success page, and one or more lead to the results page.
                this.wizardControl.SelectedTabPage = (0 < CacheForLastScanResult.Count) ? this.invalidHyperlinksWizardPage : this.successWizardPage;
                PerformUpdateUI();
            }
        }

        private void doCheckHyperlinks()
        {
            ScanInfo scanInfo = new ScanInfo();
            scanInfo.CheckInternalHyperLinks = internalHyperlinksCheckBox.Checked;
            scanInfo.CheckExternalHyperLinks = externalHyperlinksCheckBox.Checked;

            // The UI is refreshed before and after the worker starts, so the progress page's
            // buttons are set while the scan runs.
            PerformUpdateUI();

            this.scanningBackgroundWorker.RunWorkerAsync(scanInfo);

            PerformUpdateUI();
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == progressWizardPage)
            {
                // A confirmed cancel only requests the stop; DialogResult.None keeps the dialog
                // open until RunWorkerCompleted sees _closeOnCancel and closes it.
                if (!_closeOnCancel && MainHost.Current.MessageBoxShow(this, Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation, RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (checkStopScanningBackgroundWorker(false))
                    {
                        _closeOnCancel = true;
                        this.DialogResult = DialogResult.None;
                    }
                }
                else
                {
                    // Declining the question, or cancelling again once a stop is pending, leaves
                    // the dialog open.
                    this.DialogResult = DialogResult.None;
                }
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                // Closing from the success page counts as OK; from the welcome, error or results
                // page it counts as Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            PerformUpdateUI();
        }

        private void wizardControl_NextButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == welcomeWizardPage)
            {
                // The page is switched before the scan starts, so DoUpdateUI hides Previous and
                // Next while it runs.
                wizardControl.SelectedTabPage = progressWizardPage;
                doCheckHyperlinks();
            }
            else if (wizardControl.SelectedTabPage == invalidHyperlinksWizardPage)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// The error, success and results pages all go back to the welcome page; on the results
        /// page this button is labelled as checking again.
        /// </summary>
        private void wizardControl_PreviousButtonClick(object sender, EventArgs e)
        {
            if (wizardControl.SelectedTabPage == errorOccurredWizardPage)
            {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }
            else if (wizardControl.SelectedTabPage == successWizardPage)
            {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }
            else if (wizardControl.SelectedTabPage == invalidHyperlinksWizardPage)
            {
                wizardControl.SelectedTabPage = welcomeWizardPage;
            }

            PerformUpdateUI();
        }

        /// <summary>
        /// Returns true only when a stop was requested without waiting; returns false when no scan
        /// was running or the wait completed.
        /// </summary>
        private bool checkStopScanningBackgroundWorker(bool wait)
        {
            if (this.scanningBackgroundWorker.IsBusy)
            {
                this.scanningBackgroundWorker.CancelAsync();
                if (wait)
                {
                    // BackgroundWorker delivers its completion on the UI thread, so messages are
                    // pumped every 200 ms; without DoEvents, IsBusy would never clear in this
                    // loop.
                    while (this.scanningBackgroundWorker.IsBusy)
                    {
                        System.Threading.Thread.Sleep(200);
                        Application.DoEvents();
                    }

                    return false;
                }

                return true; // cancel not finished here
            }

            return false; // no cancel was needed => cancel is finished here 
        }

        private void wizardControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
        }

        private void wizardControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page == this.invalidHyperlinksWizardPage)
            {
                // The grid gets an array copy of the static list, so a later scan clearing the
                // list does not change the rows on display until the page is selected again.
                this.linksGridControl.DataSource = CacheForLastScanResult.ToArray();
                this.linksGridView.RefreshData();
                PerformUpdateUI();
            }
        }

        private void mySimpleButton1_Click(object sender, EventArgs e)
        {
            // Shows the full trace of the last recorded error in a text box dialog.
            string message = Logger.MakeTraceMessage(_exception);
            using (TextBoxForm form = new TextBoxForm(message, Resources.SR_ErrorMessage))
            {
                form.ShowDialog( this);
            } 
        }

        private void publishToFtpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void ftpServerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Focus and selection changes refresh the enabled state of the Goto button.
        /// </summary>
        private void linksGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void linksGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Safe to index [0] only because Goto is enabled just for a single selected data row;
            // DialogResult.Abort closes the modal dialog, and PageID and PageItemID then come from
            // this row.
            _gotoItem = (ProgressInfo) linksGridView.GetRow(linksGridView.GetSelectedRows()[0]);
            this.DialogResult = DialogResult.Abort;
        }

        private void CmdDefaults_Click(object sender, EventArgs e)
        {
            // Both checks are turned on, which also hides the defaults button in DoUpdateUI.
            internalHyperlinksCheckBox.Checked = true;
            externalHyperlinksCheckBox.Checked = true;
            PerformUpdateUI();
        }

        private void linksGridView_DoubleClick(object sender, EventArgs e)
        {
            // repair situation when you double-click but nothing is selected yet; so update to this situation first
            PerformUpdateUI();
            // Goto runs only when the refreshed state allows it, i.e. exactly one data row is
            // selected.
            if (buttonGoto.Enabled)
            {
                buttonGoto.PerformClick();
            }
        }
    }
}
