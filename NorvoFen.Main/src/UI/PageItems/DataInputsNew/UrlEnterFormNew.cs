/*
 * Lets the author choose a link target on one of three tabs: a site page or one of its articles, a
 * typed external address with a stored history list and a test link, or a file or image asset
 * picked through the asset dialogs. The caller sets Url, Target and NoFollow before showing the
 * form, and urlEnterForm_Load detects the object type of Url to pick and set up the matching tab;
 * the other tabs are set up on first selection through the InitializeTabPage handler. Each tab has
 * its own target and no-follow controls, and their values are copied across whenever the tab
 * changes. buttonOK_Click writes the active tab's values back into the fields, while the No link
 * button clears them so the public properties read null or false. DoUpdateUI enables OK only when
 * the active tab holds a usable selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using NorvoFen.Main.UI.Main.PageSection;
using MessageBoxExLib;
using NorvoFen.RuntimeBusinessLogic.Globalization;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.Controls.Dialogs;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.Main.UI.Assets.ImagesNew.Main;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.Properties;
using PageObjectType=NorvoFen.RuntimeBusinessLogic.Webbing.ObjectType;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Common;
using Ralvenor.EnterpriseLibrary.Globalization;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Assets;
using NorvoFen.RuntimeBusinessLogic.ModelLayer.Managers;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.Main.Code.Web.ExternalEditing;

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    public partial class UrlEnterFormNew : DevExpressXtraFormBase
    {
        #region --Fields--

        /// <summary>
        /// Before Load this holds the incoming link; after OK it holds the chosen one, either an
        /// object ID string that WebHelper.DetectObjectType recognises or a plain external address.
        /// </summary>
        private string _url;
        private string _target;
        private bool _noFollow;
        private string _visualName;
        /// <summary>
        /// Set only by buttonNoLink_Click; once true, the Url, Target and VisualName getters return
        /// null and NoFollow returns false, whatever the backing fields still hold.
        /// </summary>
        private bool _closedWithNoUrl;

        /// <summary>
        /// Current selected tab page
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage _currentTabPage;

        /// <summary>
        /// Each flag defaults to true and is read and written through its matching Can* property.
        /// </summary>
        private bool _canSelectPages = true;
        private bool _canSelectPageItems = true;
        private bool _canSelectFileAssets = true;
        private bool _canSelectLinkAssets = true;
        private bool _canEnterGenericUrl = true;
        private bool _canEnterLinkTarget = true;

        /// <summary>
        /// ObjectID of the selected object in media tab. Can be null.
        /// </summary>
        private string _assetObjectID;

        /// <summary>
        /// One controller instance, built with a fixed key, is shared by fillHistory, the Delete
        /// key handler and FormClosing, which read, remove, add and save entries.
        /// </summary>
        private readonly ExternalUrlHistoryController _historyController = new ExternalUrlHistoryController("urlEnterForm");

        /// <summary>
        /// Indicates if history selection changed shall be invoked
        /// </summary>
        private bool _allowHistorySelectionChangedEvent = true;

        /// <summary>
        /// History entry last chosen in the list before its selection was cleared. Can be null.
        /// </summary>
        private string _lastHistoryItem;

        #endregion

        #region --ctor--

        /// <summary>
        /// Constructor
        /// </summary>
        public UrlEnterFormNew()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                // The tree is switched to simple mode before any filling happens in
                // initializeInternTabPage.
                this.pageTreeControl.TreeView.IsSimpleMode = true;
                // The OK state is refreshed first so that a double-click on a node that is not a
                // page does not accept the dialog.
                this.pageTreeControl.ExternalDoubleClickHandler = () => {
                    this.PerformUpdateUI();
                    if( this.buttonOK.Enabled )
                        this.buttonOK.PerformClick();
                };
                // Suggestions come from the system URL sources, independent of the history list
                // below the text box.
                this.externUrlTextBox.MakeAutoComplete(AutoCompleteMode.SuggestAppend, AutoCompleteSource.AllUrl);
                // Ties the splitter's minimum to the list box's minimum height, 85 in the
                // designer, so dragging cannot shrink the list below it.
                this.historySplitter.MinSize = this.historyListBox.MinimumSize.Height;
            }
        }

        #endregion

        #region --Overrides--

        /// <summary>
        /// Update the UI.
        /// </summary>
        /// <param name="information">Information about what was updated.</param>
        public override void DoUpdateUI(RuntimeGui.Code.UIUpdating.UpdateUIInformation information)
        {
            // All UI work is skipped while the host is shutting down, because the checks below
            // reach into the host's project and controls.
            if (!MainHost.Current.IsExiting)
            {
                // ShouldProcess filters the update notifications; only accepted ones run the base
                // update and recompute the OK button.
                if (this.UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    if (this.tabControl.SelectedTabPage == this.internTabPage)
                    {
                        // A node must be selected and the tree's selection mode must be Page; any
                        // other kind of node keeps OK disabled.
                        this.buttonOK.Enabled =
                            this.pageTreeControl.TreeView.SelectedNode != null &&
                            this.pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page;
                    }
                    else if (this.tabControl.SelectedTabPage == this.externTabPage)
                    {
                        // Whitespace-only text counts as empty, matching the trimming done in
                        // buttonOK_Click.
                        this.buttonOK.Enabled = !string.IsNullOrEmpty(this.externUrlTextBox.Text.Trim());
                    }
                    else if (this.tabControl.SelectedTabPage == this.mediaTabPage)
                    {
                        string nothing;
                        // A null _assetObjectID or any object type other than file or image asset
                        // keeps OK disabled.
                        PageObjectType type = WebHelper.DetectObjectType(_assetObjectID, out nothing);
                        this.buttonOK.Enabled = type == PageObjectType.FileAsset || type == PageObjectType.ImageAsset;
                    }
                    else
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        #endregion

        #region --Public Properties--

        public string FilterName { get; set; }
        public string FilterCategory { get; set; }

        public bool CanEnterGenericUrl
        {
            get { return _canEnterGenericUrl; }
            set { _canEnterGenericUrl = value; }
        }

        public bool CanEnterLinkTarget
        {
            get { return _canEnterLinkTarget; }
            set { _canEnterLinkTarget = value; }
        }

        public bool CanSelectFileAssets
        {
            get { return _canSelectFileAssets; }
            set { _canSelectFileAssets = value; }
        }

        public bool CanSelectLinkAssets
        {
            get { return _canSelectLinkAssets; }
            set { _canSelectLinkAssets = value; }
        }

        public bool CanSelectPageItems
        {
            get { return _canSelectPageItems; }
            set { _canSelectPageItems = value; }
        }

        public bool CanSelectPages
        {
            get { return _canSelectPages; }
            set { _canSelectPages = value; }
        }

        [Browsable(false)]
        public string Url
        {
            // Returns null after No link, so callers can tell "remove the link" apart from an
            // accepted link.
            get { return _closedWithNoUrl ? null : _url; }
            set
            {
                _url = value;
                // The stored value is the result of AdjustImageLinks in Stop and Absolute mode,
                // not the raw value passed in.
                _url = WebExternEditManager.AdjustImageLinks(_url, ExternalEditStartStopMode.Stop, ExternalEditPathMode.Absolute, new OutputInformation());
            }
        }

        [Browsable(false)]
        public string Target
        {
            get { return _closedWithNoUrl ? null : _target; }
            set { _target = value; }
        }

        [Browsable(false)]
        public bool NoFollow
        {
            // False after No link regardless of the checkbox state that was stored.
            get { return !_closedWithNoUrl && _noFollow; }
            set { _noFollow = value; }
        }

        [Browsable(false)]
        public string VisualName
        {
            // Has no setter; buttonOK_Click fills it with the page or article name, the external
            // address without its protocol, or the readable asset name.
            get { return _closedWithNoUrl ? null : _visualName; }
        }

        #endregion

        #region --Private Methods--

        /// <summary>
        /// Looks for the article combo entry whose ID matches and selects it; when none matches it
        /// falls back to the first entry (the whole page) or to no selection when the list is
        /// empty.
        /// </summary>
        private void selectArticleByID(int articleID)
        {
            // One entry or fewer means only the whole-page entry is present, so the list is reset
            // and the selected page's items are appended before searching. Example: with just
            // "whole page" (ID 0) present, the items of the selected page are added, then ID 42 is
            // searched among them.
            if (this.articleComboBox.Properties.Items.Count <= 1)
            {
                this.fillPageItemsList();
                this.fillPageItemsListOthers();
            }

            // Entries are pairs of display text and page item ID; ID 0 is reserved for the
            // whole-page entry added by fillPageItemsList.
            foreach (Pair<string, int> pair in this.articleComboBox.Properties.Items)
                if (pair.Second == articleID)
                {
                    this.articleComboBox.SelectedItem = pair;
                    return;
                }

            if (this.articleComboBox.Properties.Items.Count > 0)
                this.articleComboBox.SelectedIndex = 0;
            else
                this.articleComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Sync options from old check edit
        /// </summary>
        private void syncOptionsFrom(TargetComboBoxNew target, DevExpress.XtraEditors.CheckEdit noFollow)
        {
            // Copies the given tab's target and no-follow values into all three tabs, the source
            // included, so the newly shown tab carries the same choice.
            this.externTargetComboBox.Target = target.Target;
            this.internTargetComboBox.Target = target.Target;
            this.mediaTargetComboBox.Target = target.Target;

            this.externNoFollowCheckEdit.Checked = noFollow.Checked;
            this.internNoFollowCheckEdit.Checked = noFollow.Checked;
            this.mediaNoFollowCheckEdit.Checked = noFollow.Checked;

            // Re-applies the shared persisted visibility, because a toggle on one tab only updated
            // its own panel.
            this.expandCollapsePanel1(UrlEnterFormNew.wantShowOptions);
            this.expandCollapsePanel2(UrlEnterFormNew.wantShowOptions);
            this.expandCollapsePanel3(UrlEnterFormNew.wantShowOptions);
        }

        // ReSharper disable InconsistentNaming
        private void updateMediaTabDisplay()
        {
            // Shows the readable name for an image or file asset ID; anything else, including a
            // null ID or a page ID, disables the box and shows the no-element text.
            bool foundSomething = false;

            string assetID;
            // The asset ID out value is not needed here; only the object type decides what is
            // shown.
            PageObjectType objectType = WebHelper.DetectObjectType(_assetObjectID, out assetID);
            if (objectType == PageObjectType.ImageAsset)
            {
                this.mediaElementTextBox.Enabled = true;
                this.mediaElementTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject, new OutputInformation(VersioningVersion.Version1));
                foundSomething = true;
            }
            else if (objectType == PageObjectType.FileAsset)
            {
                this.mediaElementTextBox.Enabled = true;
                this.mediaElementTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject, new OutputInformation(VersioningVersion.Version1));
                foundSomething = true;
            }

            if (!foundSomething)
            {
                this.mediaElementTextBox.Enabled = false;
                this.mediaElementTextBox.Text = Resources.Str_UIPageItems_NoElementSelected;
            }
        }

        // ReSharper restore InconsistentNaming

        private void articleComboBox_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The page items are loaded when the dropdown opens and only the whole-page entry is
            // there, rather than on every tree selection.
            if (this.articleComboBox.Properties.Items.Count <= 1)
                this.fillPageItemsListOthers();
        }

        /// <summary>
        /// Resets the combo to a single whole-page entry with ID 0 and selects it; it runs on every
        /// tree selection, so an article chosen for one page never carries over to another.
        /// </summary>
        private void fillPageItemsList()
        {
            this.articleComboBox.Properties.Items.Clear();
            this.articleComboBox.Properties.Items.Add(new Pair<string, int>(Resources.Str_UIPageItems_TheWholePage, 0));
            this.articleComboBox.SelectedIndex = 0;
        }

        private void fillPageItemsListOthers()
        {
            // Appends to the existing entries and adds nothing when no page node is selected or
            // the page cannot be found.
            if (this.pageTreeControl.TreeView.IsPageSelected)
            {
                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(this.pageTreeControl.TreeView.SelectedPageID);
                if (!page.IsNullOrEmpty())
                {
                    WebPageItemCollection pageItems = MainHost.Current.WebProject.PageItemManager.GetPageItems(page, VersioningVersion.Version1);
                    if (pageItems != null)
                    {
                        foreach (WebPageItem item in pageItems)
                        {
                            string name = item.Name;
                            // An unnamed item falls back to its ObjectID. Example: name "  News "
                            // becomes "News", and if the item is inactive it is shown as "[X]
                            // News"; an item with neither name nor ObjectID is left out.
                            name = string.IsNullOrEmpty(name) ? item.ObjectID : name.Trim();
                            if (!string.IsNullOrEmpty(name))
                            {
                                if (!item.IsActive)
                                    name = string.Format("[X] {0}", name.Trim());

                                this.articleComboBox.Properties.Items.Add(new Pair<string, int>(name, item.ID));
                            }
                        }
                    }
                }
            }
        }

        // ReSharper disable InconsistentNaming
        private static string removeProtocol(string url)
        {
            if (string.IsNullOrEmpty(url))
                return url;

            url = url.Trim();

            // Everything before the first "://" is dropped, whatever scheme it names.
            if (url.Contains("://") && !url.EndsWith("://"))
                return url.Substring(url.IndexOf("://") + "://".Length);
            if (url.StartsWith("mailto:") && !url.EndsWith("mailto:"))
                return url.Substring("mailto:".Length);

            return url;
        }
        // ReSharper restore InconsistentNaming

        #endregion

        private void urlEnterForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Saved window state is restored before the form is centred on its parent.
                this.RestoreState();
                this.CenterToParent();
                // Hooks up the base form's tab initialising events, which reach
                // UrlEnterFormNew_InitializeTabPage; the tab set up directly below is then passed
                // to MarkTabAsInitialized.
                this.ConnectTabControlInitializingEvents(this.tabControl);
                // Restores the saved history height, using the current designer height when
                // nothing is stored.
                this.historyListBox.Height = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("historyHeight.UrlEnter", this.historyListBox.Height));
                // If the list and splitter would not fit the panel, the height drops to 85, the
                // list box minimum. Example: client height 120, splitter 5 and stored 200 gives
                // 205 > 120, so 85 is used.
                if (this.historyListBox.Height + this.historySplitter.Height > this.historyPanel.ClientSize.Height)
                    this.historyListBox.Height = 85;

                // The designer already selects the intern tab, so only its content needs setting
                // up here.
                if (string.IsNullOrEmpty(_url))
                {
                    // No initial URL, default to the page intern URL tab
                    this.initializeInternTabPage();
                    this.MarkTabAsInitialized(this.internTabPage);
                }
                else
                {
                    string nothing;
                    // Page and article IDs open the intern tab, file and image IDs the media tab,
                    // and anything else, including a plain address, the external tab.
                    PageObjectType type = WebHelper.DetectObjectType(_url, out nothing);
                    switch (type)
                    {
                        case PageObjectType.Page:
                        case PageObjectType.PageItem:
                            this.tabControl.SelectedTabPage = this.internTabPage;
                            this.initializeInternTabPage();
                            this.MarkTabAsInitialized(this.internTabPage);
                            break;
                        case PageObjectType.FileAsset:
                        case PageObjectType.ImageAsset:
                            this.tabControl.SelectedTabPage = this.mediaTabPage;
                            this.initializeMediaTabPage();
                            this.MarkTabAsInitialized(this.mediaTabPage);
                            break;
                        default:
                            this.tabControl.SelectedTabPage = this.externTabPage;
                            this.initializeExternTabPage();
                            this.MarkTabAsInitialized(this.externTabPage);
                            break;
                    }
                }
                // Recorded only after the tab has been chosen; while SelectedTabPage was being set
                // above this field was still null, so tabControl_SelectedPageChanged copied no
                // options.
                _currentTabPage = this.tabControl.SelectedTabPage;

                // The incoming target and no-follow values go to all three tabs so every tab
                // starts with the same choice.
                this.internTargetComboBox.Target = _target;
                this.externTargetComboBox.Target = _target;
                this.mediaTargetComboBox.Target = _target;
                this.internNoFollowCheckEdit.Checked = _noFollow;
                this.externNoFollowCheckEdit.Checked = _noFollow;
                this.mediaNoFollowCheckEdit.Checked = _noFollow;

                this.expandCollapsePanel1(UrlEnterFormNew.wantShowOptions);
                this.expandCollapsePanel2(UrlEnterFormNew.wantShowOptions);
                this.expandCollapsePanel3(UrlEnterFormNew.wantShowOptions);

                // Called directly so the test link visibility matches any text the external tab
                // set up placed in the box; PerformUpdateUI then sets the OK state.
                this.externUrlTextBox_TextChanged(null,null);
                this.PerformUpdateUI();
            }
        }

        private void initializeMediaTabPage()
        {
            // The incoming link is copied even when it is not an asset; updateMediaTabDisplay then
            // shows the no-element text for it.
            _assetObjectID = _url;
            this.updateMediaTabDisplay();
        }

        private void initializeExternTabPage()
        {
            // The history list is filled whether or not an initial link exists.
            this.fillHistory();
            if (!string.IsNullOrEmpty(_url))
            {
                string nothing;
                PageObjectType type = WebHelper.DetectObjectType(_url, out nothing);
                // Only an address of unknown type goes into the text box, so a page or asset ID is
                // never shown as external text.
                if (type == PageObjectType.Unknown)
                    this.externUrlTextBox.Text = _url;

                externUrlTextBox_TextChanged(null,null);
            }
        }

        private void fillHistory()
        {
            // Selection-changed handling is suppressed while the list is rebuilt, and the previous
            // flag value, not true, is restored so a caller that had already suppressed it stays
            // suppressed.
            bool oldAllow = _allowHistorySelectionChangedEvent;
            _allowHistorySelectionChangedEvent = false;

            // Update history listbox
            string[] history = _historyController.GetOrderedHistory();
            // ReSharper disable AccessToModifiedClosure
            this.historyListBox.Items.Clear();
            foreach (string text in history)
                this.historyListBox.Items.Add(text);
            // ReSharper restore AccessToModifiedClosure
            this.historyPanel.Visible = history.Length > 0;

            // Leaves no entry selected after refilling, so the first click on any entry still
            // raises a selection change.
            this.clearHistorySelection();

            _allowHistorySelectionChangedEvent = oldAllow;
        }

        private void clearHistorySelection()
        {
            // Uses the same save and restore pattern as fillHistory, because the mode switch below
            // raises SelectedIndexChanged and must not copy text.
            bool oldAllow = _allowHistorySelectionChangedEvent;
            _allowHistorySelectionChangedEvent = false;

            // Force de-selection using a very ugly hack
            SelectionMode oldMode = this.historyListBox.SelectionMode;
            // Setting the mode to None and back drops the current selection while keeping the
            // configured mode.
            this.historyListBox.SelectionMode = SelectionMode.None;
            this.historyListBox.SelectionMode = oldMode;

            // Repaints so the removed highlight disappears at once.
            this.historyListBox.Refresh();

            _allowHistorySelectionChangedEvent = oldAllow;
        }

        private void initializeInternTabPage()
        {
            // Copies the page tree from the main window; the second argument is true only when the
            // main tree's root mode is Normal.
            this.pageTreeControl.TreeView.FillFromOther(
                MainHost.Current.MainForm.PageTreeControl.TreeView,
                MainHost.Current.MainForm.PageTreeControl.TreeView.RootMode == TreeRootMode.Normal);

            if (!string.IsNullOrEmpty(_url))
            {
                string directUrl;
                // directUrl receives the ID part that the page and page item managers look up.
                PageObjectType type = WebHelper.DetectObjectType(_url, out directUrl);
                if (type == PageObjectType.Page)
                {
                    WebPage page = MainHost.Current.WebProject.PageManager.GetPageByObjectID(directUrl);
                    if (!page.IsNullOrEmpty())
                        this.pageTreeControl.TreeView.SelectPage(new PageSelectInformation {PageID = page.ID, Source = PageSelectSource.Dialog});
                }
                else if (type == PageObjectType.PageItem)
                {
                    // For an article, its page is selected in the tree first and then the article
                    // in the combo; selectArticleByID loads the page's items itself when the list
                    // holds only the whole-page entry.
                    WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByObjectID(directUrl, VersioningVersion.Version1);
                    if (!pageItem.IsNullOrEmpty())
                    {
                        WebPage page = pageItem.Page;
                        if (!page.IsNullOrEmpty())
                        {
                            this.pageTreeControl.TreeView.SelectPage(new PageSelectInformation { PageID = page.ID, Source = PageSelectSource.Dialog });
                            this.selectArticleByID(pageItem.ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so this runs before the form closes and decides what
        /// the properties return.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTabPage == this.internTabPage)
            {
                WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(this.pageTreeControl.TreeView.SelectedPageID);
                Pair<string, int> pageItem = (Pair<string, int>)this.articleComboBox.SelectedItem;
                // A positive ID means an article was chosen; the whole-page entry has ID 0 and
                // yields the page's object ID and name.
                if (pageItem.Second != 0 && pageItem.Second > 0)
                {
                    WebPageItem item = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(pageItem.Second, VersioningVersion.Version1);
                    _url = WebHelper.BuildObjectIDString(item);
                    _visualName = item.Name;
                }
                else
                {
                    _url = WebHelper.BuildObjectIDString(page);
                    _visualName = page.Name;
                }
                this._target = this.internTargetComboBox.Target;
                this._noFollow = this.internNoFollowCheckEdit.Checked;
            }
            else if (this.tabControl.SelectedTabPage == this.externTabPage)
            {
                // The display name is taken from the trimmed text before AdjustProtocol rewrites
                // _url by reference.
                _url = this.externUrlTextBox.Text.Trim();
                _target = this.externTargetComboBox.Target;
                _noFollow = this.externNoFollowCheckEdit.Checked;
                _visualName = UrlEnterFormNew.removeProtocol(_url);
                WebHelper.AdjustProtocol(ref _url);
            }
            else if (this.tabControl.SelectedTabPage == this.mediaTabPage)
            {
                // The asset object ID built by the select buttons becomes the link itself.
                _url = _assetObjectID;
                _target = this.mediaTargetComboBox.Target;
                _noFollow = this.mediaNoFollowCheckEdit.Checked;
                _visualName = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject, new OutputInformation(VersioningVersion.Version1));
            }
            else
                throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Focus moves to the main input of the intern or external tab; the media tab has no such
        /// control.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == internTabPage)
            {
                this.pageTreeControl.Focus();
                this.pageTreeControl.Select();
            }
            else if (e.Page == externTabPage)
            {
                this.externUrlTextBox.Focus();
                this.externUrlTextBox.Select();
            }

            // Options are copied from the tab being left, which _currentTabPage still names at
            // this point, before it is updated below.
            if (_currentTabPage == this.internTabPage)
                this.syncOptionsFrom(internTargetComboBox, this.internNoFollowCheckEdit);
            else if (_currentTabPage == this.externTabPage)
                this.syncOptionsFrom(externTargetComboBox, this.externNoFollowCheckEdit);
            else if (_currentTabPage == this.mediaTabPage)
                this.syncOptionsFrom(mediaTargetComboBox, this.mediaNoFollowCheckEdit);

            _currentTabPage = this.tabControl.SelectedTabPage;
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Selects parent2 and scrolls it into view only when it is a direct child of parent1, then
        /// selects active only when it is a direct child of parent2.
        /// </summary>
        private static void activateControl(DevExpress.XtraEditors.XtraScrollableControl parent1, Control parent2, Control active)
        {
            if (parent1.Controls.Contains(parent2))
            {
                parent2.Select();
                parent1.ScrollControlIntoView(parent2);
                if (parent2.Controls.Contains(active))
                    active.Select();
            }
        }

        #region --Event Handlers--

        /// <summary>
        /// Every new page selection resets the article list to the whole-page entry and
        /// re-evaluates OK.
        /// </summary>
        private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
        {
            this.fillPageItemsList();
            this.PerformUpdateUI();
        }

        /// <summary>
        /// The caller sees DialogResult OK, but with _closedWithNoUrl set the properties read null
        /// or false, which means the link should be removed.
        /// </summary>
        private void buttonNoLink_Click(object sender, EventArgs e)
        {
            _closedWithNoUrl = true;
            _url = null;
            _target = null;
            _noFollow = false;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void externUrlTextBox_TextChanged(object sender, EventArgs e)
        {
            string text = this.externUrlTextBox.Text.Trim().ToLowerInvariant();
            if (!string.IsNullOrEmpty(text) && (
                   text.StartsWith("http://")
                || text.StartsWith("https://")
                || text.StartsWith("ftp://")
                || text.StartsWith("www.")
                || text.StartsWith("ftp.")
                || text.StartsWith("mailto:")))
            {
                this.instantTestLinkLabel.Visible = true;
            }
            else
            {
                this.instantTestLinkLabel.Visible = false;
            }
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Open extern URL in the current browser.
        /// </summary>
        private void instantTestLinkLabel_Properties_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Opens the trimmed text as typed, without the protocol adjustment that buttonOK_Click
            // applies.
            MainHost.Current.ShellExecute(this.externUrlTextBox.Text.Trim(), new OutputInformation());
        }

        private void buttonSelectImage_Click(object sender, EventArgs e)
        {
            // ReSharper disable InconsistentNaming
            WebImageAsset asset;
            string assetID;
            // The current image is preselected in the dialog only when the media selection is an
            // image asset; otherwise the dialog starts empty.
            PageObjectType type = WebHelper.DetectObjectType(_assetObjectID, out assetID);
            if (type == PageObjectType.ImageAsset)
                asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(assetID, new OutputInformation(VersioningVersion.Version1));
            else
                asset = null;
            // ReSharper restore InconsistentNaming

            using (AssetManagementImagesFormNew dialog = new AssetManagementImagesFormNew())
            {
                dialog.SelectedAsset = asset;
                dialog.SelectionMode = AssetSelectionMode.SingleSelect;
                // The selection changes only when the dialog returns OK and also reports
                // WasClosedWithOK; a null or empty asset clears the selection.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.WasClosedWithOK)
                {
                    asset = (WebImageAsset)dialog.SelectedAsset;
                    if (asset == null || asset.IsNullOrEmpty())
                        _assetObjectID = null;
                    else
                        _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, PageObjectType.ImageAsset);
                    this.updateMediaTabDisplay();
                    this.PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Restore and save show options visibility
        /// </summary>
        private static bool wantShowOptions
        {
            // One persisted flag, default false, shared by all three options panels and by every
            // instance of this dialog.
            get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("UrlEnterFormNew.ShowOptions", false)); }
            set { PersistanceHelper.SaveValue("UrlEnterFormNew.ShowOptions", value); }
        }

        private void expandCollapsePanel1(bool expand)
        {
            if (expand)
            {
                // Only the intern tab resizes a control: the tree ends 9 pixels above the options
                // panel when expanded, or 9 pixels above the options button when collapsed.
                this.pageTreeControl.Height = this.panelOptions1.Top - this.pageTreeControl.Top - 9;
                this.buttonOptions1.Image = this.optionsButtonImageCollection.Images["close-it"];
                this.panelOptions1.Visible = true;
            }
            else
            {
                this.pageTreeControl.Height = this.buttonOptions1.Top - this.pageTreeControl.Top - 9;
                this.buttonOptions1.Image = this.optionsButtonImageCollection.Images["open-it"];
                this.panelOptions1.Visible = false;
            }
        }

        private void expandCollapsePanel2(bool expand)
        {
            if (expand)
            {
                // The external and media tabs only swap the button image and show or hide the
                // panel.
                this.buttonOptions2.Image = this.optionsButtonImageCollection.Images["close-it"];
                this.panelOptions2.Visible = true;
            }
            else
            {
                this.buttonOptions2.Image = this.optionsButtonImageCollection.Images["open-it"];
                this.panelOptions2.Visible = false;
            }
        }

        private void expandCollapsePanel3(bool expand)
        {
            if (expand)
            {
                this.buttonOptions3.Image = this.optionsButtonImageCollection.Images["close-it"];
                this.panelOptions3.Visible = true;
            }
            else
            {
                this.buttonOptions3.Image = this.optionsButtonImageCollection.Images["open-it"];
                this.panelOptions3.Visible = false;
            }
        }

        private void buttonSelectFile_Click(object sender, EventArgs e)
        {
            // ReSharper disable InconsistentNaming
            WebFileAsset asset;
            string assetID;
            PageObjectType type = WebHelper.DetectObjectType(_assetObjectID, out assetID);
            // The current file is preselected only when the media selection is a file asset; the
            // rest mirrors the image selection.
            if (type == PageObjectType.FileAsset)
                asset = MainHost.Current.WebProject.AssetManager.GetFileAssetByObjectID(assetID, new OutputInformation(VersioningVersion.Version1));
            else
                asset = null;
            // ReSharper restore InconsistentNaming

            using (AssetManagementFilesForm dialog = new AssetManagementFilesForm())
            {
                dialog.SelectedAsset = asset;
                dialog.SelectionMode = AssetSelectionMode.SingleSelect;
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.WasClosedWithOK)
                {
                    asset = (WebFileAsset)dialog.SelectedAsset;
                    if (asset == null || asset.IsNullOrEmpty())
                        _assetObjectID = null;
                    else
                        _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, PageObjectType.FileAsset);
                    this.updateMediaTabDisplay();
                    this.PerformUpdateUI();
                }
            }
        }

        private void urlEnterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Window state and history height are saved however the form closes.
            this.SaveState();
            PersistanceHelper.SaveValue("historyHeight.UrlEnter", this.historyListBox.Height);

            // An entry is added and saved only when the external tab is active at closing,
            // whatever button closed the form.
            if (this.tabControl.SelectedTabPage == this.externTabPage)
            {
                _historyController.AddNewHistoryItem(this.externUrlTextBox.Text.Trim());
                _historyController.Save();
            }
        }

        private void buttonOptions1_Click(object sender, EventArgs e)
        {
            // Each toggle flips the shared flag but updates only its own panel; the others follow
            // on the next tab change through syncOptionsFrom.
            UrlEnterFormNew.wantShowOptions = !UrlEnterFormNew.wantShowOptions;
            this.expandCollapsePanel1(UrlEnterFormNew.wantShowOptions);
        }

        private void buttonOptions2_Click(object sender, EventArgs e)
        {
            UrlEnterFormNew.wantShowOptions = !UrlEnterFormNew.wantShowOptions;
            this.expandCollapsePanel2(UrlEnterFormNew.wantShowOptions);
        }

        private void buttonOptions3_Click(object sender, EventArgs e)
        {
            UrlEnterFormNew.wantShowOptions = !UrlEnterFormNew.wantShowOptions;
            this.expandCollapsePanel3(UrlEnterFormNew.wantShowOptions);
        }

        private void UrlEnterFormNew_InitializeTabPage(object sender, DevExpressXtraFormBase.InitializeTabPageEventArgs e)
        {
            // Dispatches lazy set up to the matching tab; any other page throws.
            if (e.TabPage == this.internTabPage)
                this.initializeInternTabPage();
            else if (e.TabPage == this.externTabPage)
                this.initializeExternTabPage();
            else if (e.TabPage == this.mediaTabPage)
                this.initializeMediaTabPage();
            else
                throw new ArgumentException();
        }

        private void historyListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting Text raises the text box change handler, which updates the test link and OK;
            // the selection is then cleared so the same entry can be clicked again.
            if (_allowHistorySelectionChangedEvent && this.historyListBox.SelectedItem != null)
            {
                // Set active URL text
                _lastHistoryItem = this.historyListBox.SelectedItem as string;
                this.externUrlTextBox.Text = _lastHistoryItem;

                // Clear selection quietly
                this.clearHistorySelection();
            }
        }

        private void historyListBox_DoubleClick(object sender, EventArgs e)
        {
            // Copies the entry into the text box and then clicks OK, so the external tab's values
            // are stored through buttonOK_Click.
            int index = this.historyListBox.IndexFromPoint(this.historyListBox.PointToClient(Control.MousePosition));
            if (index >= 0)
            {
                // Set active URL text and click OK
                this.externUrlTextBox.Text = this.historyListBox.Items[index] as string;
                this.buttonOK.PerformClick();
            }
        }

        private void historyListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Removes the selected entry and reloads the list; fillHistory hides the history
                // panel once the list is empty.
                _historyController.RemoveHistoryItem((this.historyListBox.SelectedItem as string) ?? _lastHistoryItem);
                _lastHistoryItem = null;
                this.fillHistory();
            }
        }

        #endregion
    }
}
