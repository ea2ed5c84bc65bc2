/*
 * Lets the user pick the target of a link and reports it back as a UrlEnterResult. The target can
 * be an external URL, a page or page item of the project, a file asset or an image asset. A caller
 * first passes a UrlEnterInformation to Initialize, which copies the current link into _result and
 * builds the header tabs. Load then removes the tabs that are not allowed, picks the starting tab
 * from the detected object type of the URL and prepares it, while the other tabs are prepared when
 * first opened. Each tab has its own new-window and nofollow check boxes, whose state is copied to
 * the other tabs on every tab change, and the form height is recomputed per tab from heights
 * measured in the constructor. The OK handler writes the chosen link into _result, which GetResult
 * normalizes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Other;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.ExternalEditing;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Specialized.TextTabs;
using NorvoFen.RuntimeGui.ExtendedControls;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Data.Caching;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using Transitions;

namespace NorvoFen.Main.PageItems.PageItemDataInputs.Link
{
    public partial class SelectLinkForm : DevExpressXtraFormBase
    {

        #region Enums

        /// <summary>
        /// Link kinds offered in the header strip. Each header element carries one of these as its
        /// Tag, so a header click can be mapped back to a tab page.
        /// </summary>
        private enum TabType
        {
            External = 0,
            Internal = 1,
            File = 2,
            Image = 3,
        }

        #endregion

        #region constants

        /// <summary>
        /// Gap in pixels used in the height math: between a tab's last fixed control and its
        /// options panel, and between the form top and the tab area when the header strip is
        /// hidden.
        /// </summary>
        private const int Distance = 9;

        #endregion

        #region fields

        /// <summary>
        /// Supplies and stores the autocomplete history for the external URL box, under the key
        /// "urlEnterForm".
        /// </summary>
        private readonly ExternalUrlHistoryController _historyController;

        /// <summary>
        /// Working copy of the link. Initialize fills it, the OK and no-link buttons change it, and
        /// GetResult normalizes it.
        /// </summary>
        private readonly UrlEnterResult _result;
        /// <summary>
        /// Constraints and starting values from the caller. It holds a default instance until
        /// Initialize replaces it.
        /// </summary>
        private UrlEnterInformation _information;

        private readonly bool _recordedHeights;

        /// <summary>
        /// Object ID of the chosen file or image asset, shared by the file and image tabs.
        /// DoUpdateUI only enables OK when the detected type of this ID matches the open tab.
        /// </summary>
        private string _assetObjectID;
        /// <summary>
        /// Tab page that was selected before the current change. It picks the check boxes whose
        /// state is copied to the other tabs.
        /// </summary>
        private XtraTabPage _currentTabPage;

        /// <summary>
        /// Set once the form has been shown. Until then, each per-tab height change also re-centers
        /// the form on its parent.
        /// </summary>
        private bool _everShown;
        /// <summary>
        /// Form heights per tab, with the options panel shown. They are measured in the constructor
        /// and reduced by reorderLinks when the header strip is hidden.
        /// </summary>
        private int _externalHeight;
        private int _fileHeight;
        /// <summary>
        /// Counts option toggles whose height change may still be pending. The form-height paths
        /// reset it to zero, and while it is above zero a tab change reapplies the form height.
        /// </summary>
        private int _heightAccu;
        private int _imageHeightWithPreview;
        private int _imageHeightWithoutPreview;
        private int _internalHeight;

        /// <summary>
        /// True while handleTabPageChangedTo moves the header selection, so the header's own change
        /// event does not select a tab page again.
        /// </summary>
        private bool _ignoreHeaderIndexChanged;

        #endregion

        #region constructors

        public SelectLinkForm()
        {
            _historyController = new ExternalUrlHistoryController("urlEnterForm");

            _result = new UrlEnterResult();
            _information = new UrlEnterInformation();

            InitializeComponent();

            // A designer-hosted instance stops here and skips the runtime wiring and height
            // measuring.
            if (DesignMode) return;

            pageTreeControl.TreeView.IsSimpleMode = true;
            // A double-click in the page tree refreshes the OK state first. The click therefore
            // only counts when the newly selected node is a page that DoUpdateUI accepts.
            pageTreeControl.ExternalDoubleClickHandler = () =>
            {
                PerformUpdateUI(null);
                if (buttonOK.Enabled)
                {
                    buttonOK.PerformClick();
                }
            };

            // Autocomplete suggestions come from a custom source, which fillHistory fills from the
            // history controller.
            DevExpressHelper.MakeAutoComplete(externUrlTextBox, AutoCompleteMode.Suggest, AutoCompleteSource.CustomSource);

            if (_recordedHeights) return;

            _recordedHeights = true;

            // Measures the unused space between each tab's last fixed control and its options
            // panel on the designer layout. External gives 258 - 46 - 9 = 203, file gives 258 - 81
            // - 9 = 168, image with preview gives 258 - 182 - 9 = 67, and image without preview
            // gives 258 - 81 - 9 = 168.
            var externalOptionsHeight = panelOptionsExternal.Top - externUrlTextBox.Bottom - Distance;
            var fileOptionsHeight = panelOptionsFile.Top - buttonImportFile.Bottom - Distance;
            var imageOptionsHeightWithPreview = panelOptionsImage.Top - imagePreviewPanel.Bottom - Distance;
            var imageOptionsHeightWithoutPreview = panelOptionsImage.Top - buttonImportImage.Bottom - Distance;

            // The internal tab keeps the full designed height, because its page tree stretches
            // down to the options panel. The other tabs subtract their unused space, so the
            // external tab is 203 pixels shorter than the designed form.
            _internalHeight = Height;
            _externalHeight = Height - externalOptionsHeight;
            _fileHeight = Height - fileOptionsHeight;
            _imageHeightWithPreview = Height - imageOptionsHeightWithPreview;
            _imageHeightWithoutPreview = Height - imageOptionsHeightWithoutPreview;
        }

        #endregion

        #region properties

        /// <summary>
        /// Whether option panels are shown. It is one persisted setting shared by all four tabs and
        /// all instances, and reads as false when nothing has been saved.
        /// </summary>
        private static bool wantShowOptions
        {
            get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("UrlEnterFormNew.ShowOptions", false)); }
            set { PersistanceHelper.SaveValue("UrlEnterFormNew.ShowOptions", value); }
        }

        #endregion

        #region private

        /// <summary>
        /// Builds the header strip from the kinds the caller allows, in the fixed order external,
        /// page, file, image. headerIndexOf must count in the same order.
        /// </summary>
        private void reorderLinks()
        {
            var items = new System.Collections.Generic.List<TextTabElement>();

            if (_information.CanEnterExternalUrl)
            {
                items.Add(new TextTabElement {Text = "Extern", Tag = TabType.External});
            }
            if (_information.CanSelectPages)
            {
                items.Add(new TextTabElement {Text = "Seite", Tag = TabType.Internal});
            }
            if (_information.CanSelectFileAssets)
            {
                items.Add(new TextTabElement {Text = "Datei", Tag = TabType.File});
            }
            if (_information.CanSelectImageAssets)
            {
                items.Add(new TextTabElement {Text = "Bild", Tag = TabType.Image});
            }

            // With one allowed kind or none, the header strip is hidden and the tab area moves up
            // to Distance. With the designer top of 48, delta is 48 - 9 = 39: the tab area grows
            // by 39, the form shrinks by 39, and every recorded tab height drops by 39 so the
            // later height math stays consistent.
            if (items.Count <= 1)
            {
                textTabsSmallControl1.Visible = false;

                var delta = tabContainerPanel.Top - Distance;
                tabContainerPanel.Top = Distance;
                tabContainerPanel.Height += delta;

                Height -= delta;

                _imageHeightWithPreview -= delta;
                _imageHeightWithoutPreview -= delta;
                _fileHeight -= delta;
                _externalHeight -= delta;
                _internalHeight -= delta;

                // With exactly one kind, no header shows it, so the window title names that kind
                // instead.
                if (items.Count == 1)
                {
                    var t1 = (TabType) items[0].Tag;
                    switch (t1)
                    {
                        case TabType.External: Text = Resources.ExternalLink; break;
                        case TabType.Internal: Text = Resources.InternalLink; break;
                        case TabType.File: Text = Resources.FileLink; break;
                        case TabType.Image: Text = Resources.ImageLink; break;
                    }
                }
            }

            // The header starts on its first element. The actual tab page is chosen later, in
            // Load.
            textTabsSmallControl1.Initialize(items.ToArray(), 0);
        }

        /// <summary>
        /// Enables OK according to the open tab. The internal tab needs a page node that is not the
        /// caller's forbidden page, the external tab needs non-blank text, and the file and image
        /// tabs need an asset ID of their own kind.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode || MainHost.Current.IsExiting) return;
            if (!UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            if (tabControl.SelectedTabPage == internTabPage)
            {
                // A ForbiddenPageID of zero or less means no page is excluded. Otherwise the
                // selected page ID must differ from it.
                buttonOK.Enabled =
                    pageTreeControl.TreeView.SelectedNode != null &&
                    pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page &&
                    (_information.ForbiddenPageID <= 0 ||
                     _information.ForbiddenPageID != pageTreeControl.TreeView.SelectionInfo.PageID);

                // The query string box is editable only while the whole-page entry (index 0) or
                // nothing is chosen in the item list. buttonOK_Click applies the query string text
                // only while this box is enabled.
                queryStringTextEdit.Enabled = articleComboBox.SelectedIndex <= 0;
            }
            else if (tabControl.SelectedTabPage == externTabPage)
            {
                buttonOK.Enabled = !string.IsNullOrEmpty(externUrlTextBox.Text.Trim());
            }
            else if (tabControl.SelectedTabPage == fileTabPage)
            {
                string resourceName;
                // The type is detected from the shared asset ID, so an image ID left over from the
                // image tab keeps OK disabled here.
                var type = WebHelper.DetectObjectType(_assetObjectID, out resourceName);
                buttonOK.Enabled = type == ObjectType.FileAsset;
            }
            else if (tabControl.SelectedTabPage == imageTabPage)
            {
                string resourceName;
                var type = WebHelper.DetectObjectType(_assetObjectID, out resourceName);
                buttonOK.Enabled = type == ObjectType.ImageAsset;
            }
            else
            {
                // Reached only if none of the four known tab pages is selected.
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Must run before the form loads. Load reads _result.Url and the constraints in
        /// _information, and reorderLinks adjusts the recorded heights.
        /// </summary>
        public void Initialize(UrlEnterInformation information)
        {
            _information = information;
            _result.Url = _information.Url;
            _result.NoFollow = _information.NoFollow;
            _result.Target = _information.Target;

            // The incoming URL passes through ImageLinkHtmlEditingAdjuster before any type
            // detection happens on it.
            _result.Url = ImageLinkHtmlEditingAdjuster.AdjustImageLinks(_result.Url, ExternalEditStartStopMode.Stop, ExternalEditPathMode.Absolute);

            // An empty or missing target means the link opens in the same window.
            if (string.IsNullOrEmpty(_information.Target))
            {
                _result.NewWindow = false;
            }
            else
            {
                // A target of "_blank" or "_new" means a new window, in any letter case and with
                // surrounding blanks. For example, " _BLANK " gives true and "_self" gives false.
                var target = _information.Target.Trim().ToLowerInvariant();
                _result.NewWindow = target == "_blank" || target == "_new";
            }

            reorderLinks();
        }

        /// <summary>
        /// Normalizes the shared result object and returns it. After the no-link button, Url and
        /// Target become null and NoFollow false. Otherwise Target is "_blank" for a new window and
        /// an empty string for the same window.
        /// </summary>
        public UrlEnterResult GetResult()
        {
            _result.Url = _result.ClosedWithNoUrl ? null : _result.Url;
            _result.Target = _result.ClosedWithNoUrl ? null :
                (_result.NewWindow ? "_blank" : string.Empty);
            _result.NoFollow = !_result.ClosedWithNoUrl && _result.NoFollow;

            return _result;
        }

        /// <summary>
        /// Called from Load. Hides the no-link button if not wanted, removes the tab pages of kinds
        /// that are not allowed, and trims the internal options panel.
        /// </summary>
        private void applyConstraints()
        {
            if (!_information.HasNoLinkButton)
            {
                buttonNoLink.Visible = false;
            }

            if (!_information.CanEnterExternalUrl)
            {
                tabControl.TabPages.Remove(externTabPage);
            }
            if (!_information.CanSelectFileAssets)
            {
                tabControl.TabPages.Remove(fileTabPage);
            }
            if (!_information.CanSelectImageAssets)
            {
                tabControl.TabPages.Remove(imageTabPage);
            }
            if (!_information.CanSelectPages)
            {
                tabControl.TabPages.Remove(internTabPage);
            }

            // Without page items, the item list is hidden and the internal check boxes move up by
            // the gap between the list and the first check box, 37 - 0 = 37 in the designer. The
            // panel shrinks by 37 and moves down by 37, so its bottom edge stays put.
            if (!_information.CanSelectPageItems)
            {
                var delta = internNewWindowCheckEdit.Top - articleComboBox.Top;

                articleComboBox.Visible = false;
                internNewWindowCheckEdit.Top -= delta;
                internNoFollowCheckEdit.Top -= delta;
                panelOptionsInternal.Height -= delta;
                panelOptionsInternal.Top += delta;

                pageTreeBorderPanel.Height = delta;
            }

            // Without a target choice, the new-window check boxes are hidden on all four tabs.
            if (!_information.CanEnterLinkTarget)
            {
                internNewWindowCheckEdit.Visible = false;
                externNewWindowCheckEdit.Visible = false;
                fileNewWindowCheckEdit.Visible = false;
                imageNewWindowCheckEdit.Visible = false;

                var delta = internNewWindowCheckEdit.Top - internNoFollowCheckEdit.Top;

                internNoFollowCheckEdit.Top -= delta;
                panelOptionsInternal.Height -= delta;
                panelOptionsInternal.Top += delta;

                pageTreeBorderPanel.Height = delta;
            }
        }

        /// <summary>
        /// Selects the list entry for a page item ID, first filling the list if it only holds the
        /// whole-page entry. The tree must already have the item's page selected, because
        /// fillPageItemsListOthers reads that selection.
        /// </summary>
        private void selectArticleByID(int articleID)
        {
            if (articleComboBox.Properties.Items.Count <= 1)
            {
                fillPageItemsList();
                fillPageItemsListOthers();
            }

            // Returns on the first entry whose ID matches the given page item ID.
            foreach (var articleNameIDPair in articleComboBox.Properties.Items.Cast<MyTuple<string, int>>().Where(articleNameIDPair => articleNameIDPair.Item2 == articleID))
            {
                articleComboBox.SelectedItem = articleNameIDPair;
                return;
            }

            // With no match, the whole-page entry at index 0 is selected, or nothing if the list
            // is empty.
            articleComboBox.SelectedIndex = articleComboBox.Properties.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Copies the given tab's check boxes to all four tabs so the choices survive a tab change.
        /// It then re-applies the persisted panel visibility without changing the form height.
        /// </summary>
        private void syncOptionsFrom(CheckEdit newWindow, CheckEdit noFollow)
        {
            externNewWindowCheckEdit.Checked = newWindow.Checked;
            internNewWindowCheckEdit.Checked = newWindow.Checked;
            fileNewWindowCheckEdit.Checked = newWindow.Checked;
            imageNewWindowCheckEdit.Checked = newWindow.Checked;
            externNoFollowCheckEdit.Checked = noFollow.Checked;
            internNoFollowCheckEdit.Checked = noFollow.Checked;
            fileNoFollowCheckEdit.Checked = noFollow.Checked;
            imageNoFollowCheckEdit.Checked = noFollow.Checked;

            expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType.Off, wantShowOptions);
            expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Off, wantShowOptions, false);
            expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Off, wantShowOptions, false);
            expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, false);
        }

        /// <summary>
        /// Shows the readable name of the stored file asset. A missing ID, or one that is not a
        /// file asset, gives a disabled placeholder instead.
        /// </summary>
        private void updateFileTabDisplay()
        {
            var showSomethingSpecific = false;

            string resourceName;
            var type = WebHelper.DetectObjectType(_assetObjectID, out resourceName);

            if (type == ObjectType.FileAsset)
            {
                fileTextBox.Enabled = true;
                fileTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);
                
                showSomethingSpecific = true;
            }

            if (!showSomethingSpecific)
            {
                fileTextBox.Enabled = false;
                fileTextBox.Text = Resources.Str_UIPageItems_NoFileSelected;
            }
        }

        /// <summary>
        /// Shows the readable name of the stored image asset and, where possible, its thumbnail.
        /// Anything that is not an image asset gives a disabled placeholder with no preview.
        /// </summary>
        private void updateImageTabDisplay()
        {
            var showSomethingSpecific = false;

            string resourceName;
            var type = WebHelper.DetectObjectType(_assetObjectID, out resourceName);
            if (type == ObjectType.ImageAsset)
            {
                imageTextBox.Enabled = true;
                imageTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);

                showSomethingSpecific = true;

                var imageAsset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(resourceName);
                // The preview appears only when the asset is found and its thumbnail file exists.
                // That visibility later decides which of the two image heights is used.
                if (imageAsset != null && imageAsset.DoesFileExist(ImageFileVersion.Thumb))
                {
                    imagePreviewControl.DisplayImage(ImageHelper.LoadImage(imageAsset.GetFilePath(ImageFileVersion.Thumb)));
                    imagePreviewPanel.Visible = true;
                }
                else
                {
                    imagePreviewPanel.Visible = false;
                }
            }

            if (!showSomethingSpecific)
            {
                imageTextBox.Enabled = false;
                imageTextBox.Text = Resources.Str_UIPageItems_NoImageSelected;
                imagePreviewPanel.Visible = false;
            }
        }

        /// <summary>
        /// The item list is filled lazily: while it holds only the whole-page entry, opening it
        /// adds the items of the selected page.
        /// </summary>
        private void articleComboBox_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (articleComboBox.Properties.Items.Count <= 1)
            {
                fillPageItemsListOthers();
            }
        }

        /// <summary>
        /// Resets the list to the single whole-page entry, with ID 0, and selects it.
        /// buttonOK_Click treats ID 0 as a link to the page itself.
        /// </summary>
        private void fillPageItemsList()
        {
            articleComboBox.Properties.Items.Clear();
            articleComboBox.Properties.Items.Add(new MyTuple<string, int>(Resources.Str_UIPageItems_TheWholePage, 0));
            articleComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends one entry per item of the selected page. It adds nothing if no page is selected,
        /// the page is not found, or no item list comes back.
        /// </summary>
        private void fillPageItemsListOthers()
        {
            if (!pageTreeControl.TreeView.IsPageSelected) return;

            var page = MainHost.Current.WebProject.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID, DataCacheUsage.Default);
            if (EmptyHelper.IsNullOrEmpty(page)) return;

            var itemsList = MainHost.Current.WebProject.PageItemManager.GetPageItems(page);
            if (itemsList == null) return;

            var x = 0;
            foreach (var pageItem in itemsList)
            {
                var nn = pageItem.Name;
                // An unnamed item gets a numbered caption from its one-based position among all
                // items, so an unnamed third item is formatted with 3. Named items are trimmed.
                nn = string.IsNullOrEmpty(nn) ? string.Format(Resources.UrlEnterForm_fillPageItemsListOthers_Article, x + 1) : nn.Trim();

                // A name made only of blanks trims to empty and is skipped, though it still
                // advances the position counter.
                if (!string.IsNullOrEmpty(nn))
                {
                    if (!pageItem.IsActive)
                    {
                        // Inactive items keep their entry but are marked with a "[X] " prefix.
                        nn = string.Format("[X] {0}", nn.Trim());
                    }

                    articleComboBox.Properties.Items.Add(new MyTuple<string, int>(nn, pageItem.ID));
                }

                x++;
            }

        }

        private void initializeFileTabPage()
        {
            // The file tab, like the image tab, starts from the current URL with its query string
            // removed. The type checks that follow decide whether it fits.
            _assetObjectID = QueryStringHelper.RemoveQueryString(_result.Url);
            updateFileTabDisplay();
        }

        private void initializeImageTabPage()
        {
            _assetObjectID = QueryStringHelper.RemoveQueryString(_result.Url);
            updateImageTabDisplay();
        }

        /// <summary>
        /// Fills the autocomplete history, then shows the current URL in the text box only if it is
        /// not recognized as a project object. Page or asset IDs therefore never appear as external
        /// text.
        /// </summary>
        private void initializeExternTabPage()
        {
            fillHistory();

            if (!string.IsNullOrEmpty(_result.Url))
            {
                string resourceName;
                var type = WebHelper.DetectObjectType(QueryStringHelper.RemoveQueryString(_result.Url), out resourceName);
                if (type == ObjectType.Unknown)
                {
                    externUrlTextBox.Text = _result.Url;
                }
                // Called directly so the OK state refreshes even if setting the text raised no
                // change event.
                externUrlTextBox_TextChanged(null, null);
            }

            externUrlTextBox.Focus();
            externUrlTextBox.Select();
        }

        private void fillHistory()
        {
            var links = _historyController.GetOrderedHistory();

            externUrlTextBox.MaskBox.AutoCompleteCustomSource = new AutoCompleteStringCollection();
            externUrlTextBox.MaskBox.AutoCompleteCustomSource.AddRange(links);
        }

        /// <summary>
        /// Copies the main window's page tree into this dialog's tree, then selects the page or
        /// page item that the current URL points to.
        /// </summary>
        private void initializeInternTabPage()
        {
            var tree = ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView;
            pageTreeControl.TreeView.FillFromOther(tree, tree.RootMode == TreeRootMode.Normal);

            if (!string.IsNullOrEmpty(_result.Url))
            {
                string resourceName;
                var word = WebHelper.DetectObjectType(QueryStringHelper.RemoveQueryString(_result.Url), out resourceName);
                // Any query string on the current link is carried into the query string box.
                var qs = QueryStringHelper.ExtractQueryString(_result.Url);

                queryStringTextEdit.Text = qs;

                switch (word)
                {
                    case ObjectType.Page:
                        var targetPage = MainHost.Current.WebProject.PageManager.GetPageByObjectID(resourceName);

                        if (!EmptyHelper.IsNullOrEmpty(targetPage))
                        {
                            pageTreeControl.TreeView.SelectPage(new PageSelectInformation
                                                                {
                                                                    PageID = targetPage.ID,
                                                                    Source = PageSelectSource.Dialog
                                                                });
                        }
                        break;
                    case ObjectType.PageItem:
                        var item = MainHost.Current.WebProject.PageItemManager.GetPageItemByObjectID(resourceName);
                        if (!EmptyHelper.IsNullOrEmpty(item))
                        {
                            var itemPage = item.Page;

                            if (!EmptyHelper.IsNullOrEmpty(itemPage))
                            {
                                // The item's page is selected before the item itself, because
                                // selectArticleByID fills the list from the page selected in the
                                // tree.
                                pageTreeControl.TreeView.SelectPage(new PageSelectInformation
                                                                    {
                                                                        PageID = itemPage.ID,
                                                                        Source = PageSelectSource.Dialog
                                                                    });

                                selectArticleByID(item.ID);
                            }
                        }
                        break;
                }
            }
            else
            {
                // With no current link, the item list is reset and the OK state refreshed, as
                // after a tree selection.
                pageTreeControl_AfterSelect(null, null);
            }

            pageTreeControl.Focus();
            pageTreeControl.Select();
        }

        /// <summary>
        /// Runs on every tab page change. It sizes the form for the new tab, copies the check boxes
        /// from the tab being left (_currentTabPage still points to it here), then records the new
        /// tab and refreshes the OK state.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            handleTabPageChangedTo(e.Page);

            if (_currentTabPage == internTabPage)
            {
                syncOptionsFrom(internNewWindowCheckEdit, internNoFollowCheckEdit);
            }
            else if (_currentTabPage == externTabPage)
            {
                syncOptionsFrom(externNewWindowCheckEdit, externNoFollowCheckEdit);
            }
            else if (_currentTabPage == fileTabPage)
            {
                syncOptionsFrom(fileNewWindowCheckEdit, fileNoFollowCheckEdit);
            }
            else if (_currentTabPage == imageTabPage)
            {
                syncOptionsFrom(imageNewWindowCheckEdit, imageNoFollowCheckEdit);
            }

            _currentTabPage = tabControl.SelectedTabPage;
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Focuses and sizes the form for the new tab, then mirrors the choice in the header strip.
        /// Any page other than the four known ones throws.
        /// </summary>
        private void handleTabPageChangedTo(XtraTabPage page)
        {
            if (page == internTabPage)
            {
                handleTabPageChangedToInternal();
            }
            else if (page == externTabPage)
            {
                handleTabPageChangedToExternal();

                // The form height is reapplied here only while an option toggle is pending, that
                // is while _heightAccu is above zero. Otherwise the height just set by
                // handleTabPageChangedToExternal stands.
                expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Off, wantShowOptions, _heightAccu > 0);
            }
            else if (page == fileTabPage)
            {
                handleTabPageChangedToFile();

                expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Off, wantShowOptions, _heightAccu > 0);
            }
            else if (page == imageTabPage)
            {
                handleTabPageChangedToImage();

                expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, _heightAccu > 0);
            }
            else
            {
                throw new ArgumentOutOfRangeException("page");
            }

            // The flag keeps the header's change event from selecting the tab page a second time.
            _ignoreHeaderIndexChanged = true;
            textTabsSmallControl1.SelectedIndex = headerIndexOf(page);
            _ignoreHeaderIndexChanged = false;
        }

        /// <summary>
        /// Maps a tab page to its header position by counting the allowed kinds in front of it, in
        /// reorderLinks' order. For example, with external not allowed and pages allowed, the file
        /// tab gets 0 + 0 + 1 = 1.
        /// </summary>
        private int headerIndexOf(XtraTabPage page)
        {
            var index = 0;
            if (page == externTabPage) return index;
            if (_information.CanEnterExternalUrl) index++;
            if (page == internTabPage) return index;
            if (_information.CanSelectPages) index++;
            if (page == fileTabPage) return index;
            if (_information.CanSelectFileAssets) index++;
            return index;
        }

        private void handleTabPageChangedToExternal()
        {
            externUrlTextBox.Focus();
            externUrlTextBox.Select();

            // The height is the tab's full height, minus the 42-pixel options panel when that
            // panel is hidden.
            Height = _externalHeight - (panelOptionsExternal.Visible ? 0 : panelOptionsExternal.Height);

            // Before the first Shown event, each resize re-centers the form on its parent;
            // afterwards the form stays where the user moved it.
            if (!_everShown)
            {
                CenterToParent();
            }
        }

        private void handleTabPageChangedToInternal()
        {
            pageTreeControl.Focus();
            pageTreeControl.Select();

            // The internal tab always keeps its full height. Its options are shown or hidden by
            // resizing the page tree instead of the form.
            Height = _internalHeight;

            if (!_everShown)
            {
                CenterToParent();
            }
        }

        private void handleTabPageChangedToFile()
        {
            Height = _fileHeight - (panelOptionsFile.Visible ? 0 : panelOptionsFile.Height);

            if (!_everShown)
            {
                CenterToParent();
            }
        }

        private void handleTabPageChangedToImage()
        {
            // Picks the height with or without preview, then subtracts the 42-pixel options panel
            // if it is hidden.
            Height = (imagePreviewPanel.Visible ? _imageHeightWithPreview : _imageHeightWithoutPreview) - (panelOptionsImage.Visible ? 0 : panelOptionsImage.Height);

            if (!_everShown)
            {
                CenterToParent();
            }
        }

        /// <summary>
        /// A new page selection resets the item list to the whole-page entry. The page's items are
        /// loaded when the list is next opened.
        /// </summary>
        private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
        {
            fillPageItemsList();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Marks the result as "no link". DialogResult OK closes the form, and GetResult then
        /// returns a null URL and target.
        /// </summary>
        private void buttonNoLink_Click(object sender, EventArgs e)
        {
            _result.ClosedWithNoUrl = true;
            _result.Url = null;
            _result.NewWindow = false;
            _result.NoFollow = false;
            DialogResult = DialogResult.OK;
        }

        private void externUrlTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Shows or hides the internal options by resizing the page tree, not the form. With the
        /// designer layout, the expanded tree is 184 - 16 - 16 = 152 pixels high and the collapsed
        /// one 300 - 16 = 284 pixels, covering the options panel.
        /// </summary>
        private void expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType animationType, bool expand)
        {
            if (expand)
            {
                switch (animationType)
                {
                    case TransitionHelper.AnimationType.Animate:
                        // In the animated case, the panel's visibility change is passed as the
                        // handler of the height transition instead of being set directly.
                        TransitionHelper.Add(
                            TransitionHelper.CreateExpandCollapseTransition((sender, args) => panelOptionsInternal.Visible = true),
                            pageTreeBorderPanel,
                            "Height",
                            panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16).run();
                        break;
                    case TransitionHelper.AnimationType.Off:
                        pageTreeBorderPanel.Height = panelOptionsInternal.Top - pageTreeBorderPanel.Top - 16;
                        panelOptionsInternal.Visible = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("animationType");
                }
            }
            else
            {
                // The collapsed tree height reaches the bottom of the options panel, so the tree
                // covers the panel's area.
                var pageHeight = panelOptionsInternal.Bottom - pageTreeBorderPanel.Top;

                switch (animationType)
                {
                    case TransitionHelper.AnimationType.Animate:
                        TransitionHelper.Add(
                            TransitionHelper.CreateExpandCollapseTransition((sender, args) => panelOptionsInternal.Visible = false),
                            pageTreeBorderPanel,
                            "Height",
                            pageHeight).run();
                        break;
                    case TransitionHelper.AnimationType.Off:
                        pageTreeBorderPanel.Height = pageHeight;
                        panelOptionsInternal.Visible = false;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("animationType");
                }
            }
        }

        /// <summary>
        /// Sets the panel's visibility at once. The form height changes only when setHeight is
        /// true; Load and syncOptionsFrom pass false and leave the height to
        /// handleTabPageChangedTo.
        /// </summary>
        private void expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType animationType, bool expand, bool setHeight)
        {
            panelOptionsExternal.Visible = expand;

            if (setHeight)
            {
                // Target height is the external height, minus the 42-pixel options panel when it
                // is hidden.
                var n = _externalHeight - (panelOptionsExternal.Visible ? 0 : panelOptionsExternal.Height);

                switch (animationType)
                {
                    case TransitionHelper.AnimationType.Animate:
                        // The transition's handler clears _heightAccu, the same as the direct case
                        // below does.
                        TransitionHelper.Add(
                            TransitionHelper.CreateExpandCollapseTransition((sender, args) => _heightAccu = 0),
                            this,
                            "Height",
                            n).run();
                        break;
                    case TransitionHelper.AnimationType.Off:
                        Height = n;
                        _heightAccu = 0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("animationType");
                }
            }
        }

        /// <summary>
        /// Same as the external variant, using the file tab's height and options panel.
        /// </summary>
        private void expandCollapsePanelOptionsFile(TransitionHelper.AnimationType animationType, bool expand, bool setHeight)
        {
            panelOptionsFile.Visible = expand;

            if (setHeight)
            {
                var n = _fileHeight - (panelOptionsFile.Visible ? 0 : panelOptionsFile.Height);

                switch (animationType)
                {
                    case TransitionHelper.AnimationType.Animate:
                        TransitionHelper.Add(
                            TransitionHelper.CreateExpandCollapseTransition((sender, args) => _heightAccu = 0),
                            this,
                            "Height",
                            n).run();
                        break;
                    case TransitionHelper.AnimationType.Off:
                        Height = n;
                        _heightAccu = 0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("animationType");
                }
            }
        }

        /// <summary>
        /// Same as the external variant, choosing the image height by whether the preview is
        /// visible.
        /// </summary>
        private void expandCollapsePanelOptionsImage(TransitionHelper.AnimationType animationType, bool expand, bool setHeight)
        {
            panelOptionsImage.Visible = expand;

            if (setHeight)
            {
                var n = (imagePreviewPanel.Visible ? _imageHeightWithPreview : _imageHeightWithoutPreview) - (panelOptionsImage.Visible ? 0 : panelOptionsImage.Height);

                switch (animationType)
                {
                    case TransitionHelper.AnimationType.Animate:
                        TransitionHelper.Add(
                            TransitionHelper.CreateExpandCollapseTransition((sender, args) => _heightAccu = 0),
                            this,
                            "Height",
                            n).run();
                        break;
                    case TransitionHelper.AnimationType.Off:
                        Height = n;
                        _heightAccu = 0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("animationType");
                }
            }
        }

        /// <summary>
        /// Toggles the persisted options setting and applies it, animated, to the open tab only;
        /// each later tab change re-applies the same setting to the new tab. Each toggle raises
        /// _heightAccu, so a tab change made while a height change is pending reapplies the height.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTabPage == internTabPage)
            {
                wantShowOptions = !wantShowOptions;
                expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType.Animate, wantShowOptions);
                _heightAccu++;
            }
            if (tabControl.SelectedTabPage == externTabPage)
            {
                wantShowOptions = !wantShowOptions;
                expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Animate, wantShowOptions, true);
                _heightAccu++;
            }
            if (tabControl.SelectedTabPage == fileTabPage)
            {
                wantShowOptions = !wantShowOptions;
                expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Animate, wantShowOptions, true);
                _heightAccu++;
            }
            if (tabControl.SelectedTabPage == imageTabPage)
            {
                wantShowOptions = !wantShowOptions;
                expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Animate, wantShowOptions, true);
                _heightAccu++;
            }
        }

        #endregion

        /// <summary>
        /// Prepares a tab page the first time it is opened. The event is hooked up by
        /// ConnectTabControlInitializingEvents, and the tab chosen in Load is prepared there and
        /// passed to MarkTabAsInitialized.
        /// </summary>
        private void UrlEnterFormNew_InitializeTabPage(object sender, InitializeTabPageEventArgs e)
        {
            if (e.TabPage == internTabPage)
            {
                initializeInternTabPage();
            }
            else if (e.TabPage == externTabPage)
            {
                initializeExternTabPage();
            }
            else if (e.TabPage == fileTabPage)
            {
                initializeFileTabPage();
            }
            else if (e.TabPage == imageTabPage)
            {
                initializeImageTabPage();
            }
            else
            {
                // Only the four known tab pages are expected here.
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Opens the file picker for a single file, preselecting the current asset if it is a file
        /// asset.
        /// </summary>
        private void selectFileHyperLinkEdit_OpenLink(object sender, ItemClickEventArgs e)
        {
            string resourceName;
            var type = WebHelper.DetectObjectType(_assetObjectID, out resourceName);

            var asset = type == ObjectType.FileAsset ? MainHost.Current.WebProject.AssetManager.GetFileAssetByObjectID(resourceName) : null;

            var result = AssetManagementFilesUISelectionController.SelectFiles(new SelectFilesParameters
                                                                               {
                                                                                   SelectionMode = AssetSelectionMode.SingleSelect,
                                                                                   SelectedAsset = asset,
                                                                                   EnableNoneButton = false
                                                                               });

            // A null result keeps the current choice, while a result without a file clears it.
            if (result != null)
            {
                asset = result.File;
                if (asset == null || EmptyHelper.IsNullOrEmpty(asset))
                {
                    _assetObjectID = null;
                }
                else
                {
                    // The ID is built with the file asset type, so DetectObjectType recognizes it
                    // later in DoUpdateUI and buttonOK_Click.
                    _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.FileAsset);
                }

                updateFileTabDisplay();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Imports an image and stores its object ID. An empty or null result clears the current
        /// choice.
        /// </summary>
        private void buttonImportImage_Click(object sender, EventArgs e)
        {
            var selectedImage = AssetManagementImagesUIHelper.QuickImportImageNew();
            if (selectedImage == null || EmptyHelper.IsNullOrEmpty(selectedImage))
            {
                _assetObjectID = null;
            }
            else
            {
                _assetObjectID = WebHelper.BuildObjectIDString(selectedImage.ObjectID, ObjectType.ImageAsset);
            }

            updateImageTabDisplay();
            PerformUpdateUI(null);
            // The form height is reapplied because the preview may have appeared or disappeared.
            expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, true);
        }

        /// <summary>
        /// Imports a file and stores its object ID, clearing it on an empty result. The height is
        /// not reapplied because the file tab has no preview.
        /// </summary>
        private void buttonImportFile2_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selectedFile = AssetManagementFilesUIHelper.QuickImportFile(null);
            if (selectedFile == null || EmptyHelper.IsNullOrEmpty(selectedFile))
            {
                _assetObjectID = null;
            }
            else
            {
                _assetObjectID = WebHelper.BuildObjectIDString(selectedFile.ObjectID, ObjectType.FileAsset);
            }

            updateFileTabDisplay();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Load order matters. Constraints come first so removed tabs are gone, then the lazy-init
        /// events are hooked up and the starting tab is prepared. Next, the check boxes and option
        /// panels are set from _result and the persisted setting, and finally the form is sized for
        /// the selected tab and the OK state refreshed.
        /// </summary>
        private void SelectLinkForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            applyConstraints();

            ConnectTabControlInitializingEvents(tabControl);

            // With no current link, only the external tab is prepared here.
            if (string.IsNullOrEmpty(_result.Url))
            {
                initializeExternTabPage();
                MarkTabAsInitialized(externTabPage);
            }
            else
            {
                string resourceName;
                // Type detection ignores any query string, so a page link with parameters still
                // opens the page tab.
                var type = WebHelper.DetectObjectType(QueryStringHelper.RemoveQueryString(_result.Url), out resourceName);

                switch (type)
                {
                    case ObjectType.Page:
                    case ObjectType.PageItem:
                        tabControl.SelectedTabPage = internTabPage;
                        initializeInternTabPage();
                        MarkTabAsInitialized(internTabPage);
                        break;
                    case ObjectType.ImageAsset:
                        tabControl.SelectedTabPage = imageTabPage;
                        initializeImageTabPage();
                        MarkTabAsInitialized(imageTabPage);
                        break;
                    case ObjectType.FileAsset:
                        tabControl.SelectedTabPage = fileTabPage;
                        initializeFileTabPage();
                        MarkTabAsInitialized(fileTabPage);
                        break;
                    // Anything not recognized as a page, page item, image or file is treated as an
                    // external URL.
                    default:
                        tabControl.SelectedTabPage = externTabPage;
                        initializeExternTabPage();
                        MarkTabAsInitialized(externTabPage);
                        break;
                }
            }

            // Recorded before the first tab change so that syncOptionsFrom has a source tab.
            _currentTabPage = tabControl.SelectedTabPage;

            internNewWindowCheckEdit.Checked = _result.NewWindow;
            externNewWindowCheckEdit.Checked = _result.NewWindow;
            fileNewWindowCheckEdit.Checked = _result.NewWindow;
            imageNewWindowCheckEdit.Checked = _result.NewWindow;
            internNoFollowCheckEdit.Checked = _result.NoFollow;
            externNoFollowCheckEdit.Checked = _result.NoFollow;
            fileNoFollowCheckEdit.Checked = _result.NoFollow;
            imageNoFollowCheckEdit.Checked = _result.NoFollow;

            // These calls set panel visibility only; the form height is set by
            // handleTabPageChangedTo just below.
            expandCollapsePanelOptionsInternal(TransitionHelper.AnimationType.Off, wantShowOptions);
            expandCollapsePanelOptionsExternal(TransitionHelper.AnimationType.Off, wantShowOptions, false);
            expandCollapsePanelOptionsFile(TransitionHelper.AnimationType.Off, wantShowOptions, false);
            expandCollapsePanelOptionsImage(TransitionHelper.AnimationType.Off, wantShowOptions, false);
            
            handleTabPageChangedTo(tabControl.SelectedTabPage);

            externUrlTextBox_TextChanged(null, null);

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Writes the open tab's choice into _result. The button's DialogResult of OK then closes
        /// the form.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTabPage == internTabPage)
            {
                var page = MainHost.Current.WebProject.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID, DataCacheUsage.Default);
                var articleData = (MyTuple<string,int>) articleComboBox.SelectedItem;
                // A list entry with a positive ID links to that page item. ID 0 (the whole page)
                // or no selection links to the page itself.
                if (articleData != null && articleData.Item2 != 0 && articleData.Item2 > 0)
                {
                    var pageItem1 = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(articleData.Item2);
                    // The query string is applied, trimmed, only while its box is enabled;
                    // otherwise an empty string is passed.
                    _result.Url = QueryStringHelper.CheckSetQueryString(WebHelper.BuildObjectIDString(pageItem1), queryStringTextEdit.Enabled ? queryStringTextEdit.Text.Trim() : string.Empty);
                    _result.VisualName = pageItem1.Name;
                }
                else
                {
                    _result.Url = QueryStringHelper.CheckSetQueryString(WebHelper.BuildObjectIDString(page), queryStringTextEdit.Enabled ? queryStringTextEdit.Text.Trim() : string.Empty);
                    _result.VisualName = page.Name;
                }
                _result.NewWindow = internNewWindowCheckEdit.Checked;
                _result.NoFollow = internNoFollowCheckEdit.Checked;
            }
            else if (tabControl.SelectedTabPage == externTabPage)
            {
                _result.Url = externUrlTextBox.Text.Trim();
                _result.NewWindow = externNewWindowCheckEdit.Checked;
                _result.NoFollow = externNoFollowCheckEdit.Checked;
                // The display name strips the protocol from the URL as typed, before
                // AdjustProtocol changes the stored URL.
                _result.VisualName = ProducerUrlHelper.RemoveProtocol(_result.Url);

                var x = _result.Url;
                WebHelper.AdjustProtocol(ref x);
                _result.Url = x;
            }
            else if (tabControl.SelectedTabPage == fileTabPage)
            {
                _result.Url = _assetObjectID;
                _result.NewWindow = fileNewWindowCheckEdit.Checked;
                _result.NoFollow = fileNoFollowCheckEdit.Checked;
                _result.VisualName = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);
            }
            else if (tabControl.SelectedTabPage == imageTabPage)
            {
                _result.Url = _assetObjectID;
                _result.NewWindow = imageNewWindowCheckEdit.Checked;
                _result.NoFollow = imageNoFollowCheckEdit.Checked;
                _result.VisualName = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Whenever the form closes with the external tab open, the trimmed text is added to the
        /// history and saved, whether the form closed through OK or cancel.
        /// </summary>
        private void SelectLinkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tabControl.SelectedTabPage == externTabPage)
            {
                _historyController.AddNewHistoryItem(externUrlTextBox.Text.Trim());
                _historyController.Save();
            }
        }

        private void SelectLinkForm_Shown(object sender, EventArgs e)
        {
            _everShown = true;
        }

        /// <summary>
        /// A header click selects the tab page that matches its TabType tag. The click is ignored
        /// while handleTabPageChangedTo is setting the header itself.
        /// </summary>
        private void textTabsSmallControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ignoreHeaderIndexChanged) return;

            var element = textTabsSmallControl1.GetSelectedElement();
            if (element != null)
            {
                var type = (TabType)element.Tag;
                switch (type)
                {
                    case TabType.External:
                        tabControl.SelectedTabPage = externTabPage;
                        break;
                    case TabType.Internal:
                        tabControl.SelectedTabPage = internTabPage;
                        break;
                    case TabType.File:
                        tabControl.SelectedTabPage = fileTabPage;
                        break;
                    case TabType.Image:
                        tabControl.SelectedTabPage = imageTabPage;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The item choice decides whether the query string box is enabled, so the UI state is
        /// refreshed.
        /// </summary>
        private void articleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }
    }
}
