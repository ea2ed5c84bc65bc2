/*
 * A modal link picker with four tabs: a page or page item of the open site, a typed address with a
 * history, an uploaded file asset, or an image asset with a preview. The caller sets Url, Target
 * and NoFollow before showing it. Load reads the type of Url to choose and fill the starting tab;
 * the other tabs are filled through the InitializeTabPage handler. DoUpdateUI enables OK per tab,
 * and the OK click writes the choice back into the private fields that the public getters read.
 * The new-window and nofollow boxes exist once per tab and are copied across tabs on every tab
 * switch, and one persisted flag drives all four options panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.ExternalEditing;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Assets.Images.Main;
using NorvoFen.Main.UI.Assets.Images.Other;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeGui.ExtendedControls;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomComboBoxEdit;
using SolsaRel.Skinning.CustomDropDownButton;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs {
  /// <summary>
  /// Reads and returns a link through its properties; the button handlers write the result into the
  /// private fields before the dialog closes.
  /// </summary>
  public class UrlEnterForm : DevExpressXtraFormBase {
  #region private fields

    /// <summary>
    /// The link as set by the caller, then replaced by the OK or No Link handlers. Those handlers
    /// assign it directly, so the Url setter's adjustment applies only to values set from outside.
    /// </summary>
    private string _url;
    private bool _newWindow;
    private bool _noFollow;
    private string _visualName;
    /// <summary>
    /// Set only by the No Link button; once true, Url, Target and VisualName return null and
    /// NoFollow returns false, whatever the fields hold.
    /// </summary>
    private bool _closedWithNoUrl;
    /// <summary>
    /// The tab that was selected before the latest switch, so the page-change handler knows which
    /// tab's check boxes to copy from.
    /// </summary>
    private XtraTabPage _currentTabPage;
    /// <summary>
    /// Object-ID string of the chosen file or image asset, shared by both asset tabs.
    /// WebHelper.DetectObjectType on it decides whether each tab shows a name and allows OK, so a
    /// file ID on the image tab counts as nothing selected.
    /// </summary>
    private string _assetObjectID;
    private System.ComponentModel.IContainer components;
    private MyPanelControl panelControl1;
    private MySimpleButton buttonCancel;
    private MySimpleButton buttonNoLink;
    private MySimpleButton buttonOK;
    private MyHelperXtraTabControl tabControl;
    private MyHelperXtraTabPage internTabPage;
    private MyHelperXtraTabPage externTabPage;
    private MyHelperXtraTabPage fileTabPage;
    private MyComboBoxEdit articleComboBox;
    private MyLabelControl labelControl5;
    private PageSelectTreeControl pageTreeControl;
    private MyTextEdit externUrlTextBox;
    private MyLabelControl labelControl6;
    private MyHyperLinkEdit instantTestLinkLabel;
    private MyTextEdit fileTextBox;
    private MyPanelControl panelOptions1;
    private MySimpleButton buttonOptions1;
    private MyLabelControl labelOptions1;
    private MyCheckEdit internNoFollowCheckEdit;
    private MySimpleButton buttonOptions2;
    private MyLabelControl labelOptions2;
    private MyPanelControl panelOptions2;
    private MyCheckEdit externNoFollowCheckEdit;
    private MyPanelControl panelOptions3;
    private MyCheckEdit fileNoFollowCheckEdit;
    private MySimpleButton buttonOptions3;
    private MyLabelControl labelOptions3;
    private ImageCollection optionsButtonImageCollection;
    private ExtendedListBox historyListBox;
    private Panel historyPanel;
    private DevExpress.XtraEditors.SplitterControl historySplitter;
    private FormBottomPanel formBottomPanel1;
    private MyArrowImageListBoxControl pageConfigurationTabPageSelectorControl;
    private MyGroupControl myGroupControl1;
    private MyGroupControl groupControl2;
    private MyGroupControl myGroupControl2;
    private MyHelperXtraTabPage imageTabPage;
    private MyGroupControl myGroupControl3;
    private MyPanelControl panelOptions4;
    private MyCheckEdit imageNoFollowCheckEdit;
    private MyTextEdit imageTextBox;
    private MySimpleButton buttonOptions4;
    private MyLabelControl labelOptions4;
    private MyThinBorderPanel imagePreviewPanel;
    private Assets.Images.Main.Core.ImagePreviewUserControl imagePreviewControl;
    private MyDropDownButton buttonImportFile;
    private PopupMenu filePopupMenu;
    private BarManager barManager1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem buttonImportImage2;
    private BarButtonItem buttonSelectExistingImage;
    private MyDropDownButton buttonImportImage;
    private PopupMenu imagePopupMenu;
    private BarButtonItem buttonImportFile2;
    private BarButtonItem buttonSelectExistingFile;
    private MyCheckEdit internNewWindowCheckEdit;
    private MyCheckEdit externNewWindowCheckEdit;
    private MyCheckEdit fileNewWindowCheckEdit;
    private MyCheckEdit imageNewWindowCheckEdit;
  #endregion

  #region ctors

    /// <summary>
    /// Sets every Can* flag to true, builds the controls, then at run time wires the page tree and
    /// the address box.
    /// </summary>
    public UrlEnterForm() {
      CanSelectPages = true;
      CanSelectPageItems = true;
      CanSelectLinkAssets = true;
      CanEnterGenericUrl = true;
      CanEnterLinkTarget = true;
      CanSelectFileAssets = true;
      CanSelectImageAssets = true;

    //
    // Required for Windows Form Designer support
    //
      InitializeComponent();
      if (!DesignMode) {
        pageTreeControl.TreeView.IsSimpleMode = true;
        // A double-click in the tree goes through acceptOnDoubleClick, which closes with OK only
        // when the OK button would be enabled.
        pageTreeControl.ExternalDoubleClickHandler = acceptOnDoubleClick;
        DevExpressHelper.MakeAutoComplete(externUrlTextBox, AutoCompleteMode.SuggestAppend, AutoCompleteSource.AllUrl);
        // The designer gives the list box a minimum height of 85, so the splitter cannot drag the
        // history list below that.
        historySplitter.MinSize = historyListBox.MinimumSize.Height;
      }
    }

  #endregion

    /// <summary>
    /// Loads and saves the typed-address history under the key "urlEnterForm"; the list is filled
    /// from it and updated when the form closes.
    /// </summary>
    private readonly ExternalUrlHistoryController _historyController = new ExternalUrlHistoryController("urlEnterForm");
    /// <summary>
    /// Guard for historyListBox_SelectedIndexChanged. Code that changes the list clears it, then
    /// restores the earlier value instead of setting true, so fillHistory can call
    /// clearHistorySelection without the inner call turning the guard back on too soon.
    /// </summary>
    private bool _allowHistorySelectionChangedEvent = true;

    /// <summary>
    /// Sets OK's enabled state from the selected tab; it returns early in design mode, while the
    /// host exits, or when the update controller skips this update.
    /// </summary>
    public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information) {
      if (DesignMode) {
        return;
      }
      if (MainHost.Current.IsExiting) {
        return;
      }
      if (!UuiController.ShouldProcess(information)) {
        return;
      }
      base.DoUpdateUI(information);
      // The page tab needs a selected node whose selection mode is Page, so a selected node of any
      // other mode keeps OK disabled.
      if (tabControl.SelectedTabPage == internTabPage) {
        if (pageTreeControl.TreeView.SelectedNode != null && pageTreeControl.TreeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page) {
          buttonOK.Enabled = true;
        } else {
          buttonOK.Enabled = false;
        }
      } else if (tabControl.SelectedTabPage == externTabPage) {
        // Whitespace-only text counts as empty, for example "   " keeps OK disabled.
        buttonOK.Enabled = !string.IsNullOrEmpty(externUrlTextBox.Text.Trim());
      } else if (tabControl.SelectedTabPage == fileTabPage) {
        string objectID;
        // On the asset tabs OK depends only on the type of _assetObjectID, not on whether the
        // asset still exists.
        ObjectType type = WebHelper.DetectObjectType(_assetObjectID, out objectID);
        buttonOK.Enabled = type == ObjectType.AssetFile;
      } else if (tabControl.SelectedTabPage == imageTabPage) {
        string objectID;
        ObjectType type = WebHelper.DetectObjectType(_assetObjectID, out objectID);
        buttonOK.Enabled = type == ObjectType.AssetImage;
      } else {
        // Any tab added to the control needs its own branch here, in buttonOK_Click and in the
        // InitializeTabPage handler, or these throw.
        throw (new ArgumentOutOfRangeException());
      }
    }

    #region Properties

    public string FilterName { get; set; }
    public string FilterCategory { get; set; }
    public bool CanEnterGenericUrl { get; set; }
    public bool CanEnterLinkTarget { get; set; }
    public bool CanSelectFileAssets { get; set; }
    public bool CanSelectImageAssets { get; set; }
    public bool CanSelectLinkAssets { get; set; }
    public bool CanSelectPageItems { get; set; }
    public bool CanSelectPages { get; set; }

    /// <summary>
    /// Returns null after No Link, otherwise the last value set from outside or written by OK.
    /// </summary>
    public string Url {
      get {
        if (_closedWithNoUrl) {
          return null;
        }
        return _url;
      }
      set {
        _url = value;

        // Every value assigned from outside goes through AdjustImageLinks with Stop and Absolute
        // before it is stored.
        _url = WebExternEditManager.AdjustImageLinks(_url,
                                                     ExternalEditStartStopMode.Stop,
                                                     ExternalEditPathMode.Absolute);
      }
    }

    /// <summary>
    /// Read as "_blank" when the new-window option is on, else an empty string; null after No Link.
    /// </summary>
    public string Target {
      get {
        if (_closedWithNoUrl) {
          return null;
        }
        return (_newWindow ? "_blank" : string.Empty);
      }
      set {
        if (string.IsNullOrEmpty(value)) {
          _newWindow = false;
          return;
        }
        // The set value is trimmed and lower-cased, so " _NEW " turns the option on and is later
        // read back as "_blank"; every other value, such as "_self", turns it off.
        string res = value.Trim().ToLowerInvariant();
        _newWindow = (res == "_blank" || res == "_new");
      }
    }

    public bool NoFollow {
      get {
        if (_closedWithNoUrl) {
          return false;
        }
        return _noFollow;
      }
      set {
        _noFollow = value;
      }
    }

    /// <summary>
    /// Has no setter and is written only by the OK handler, so it stays null until OK is pressed.
    /// </summary>
    public string VisualName {
      get {
        if (_closedWithNoUrl) {
          return null;
        }
        return _visualName;
      }
    }

  #endregion

  #region more

    /// <summary>
    /// Selects the page-item entry with the given ID in the article combo, filling the list first
    /// if it holds no more than the whole-page entry. If no entry matches, it falls back to index
    /// 0, the whole page, or to no selection when the list is empty. For example, ID 42 on a page
    /// whose items are 7 and 9 selects the whole page.
    /// </summary>
    private void selectArticleByID(int articleID) {
      if (articleComboBox.Properties.Items.Count <= 1) {
        fillPageItemsList();
        fillPageItemsListOthers();
      }
      foreach (object o in articleComboBox.Properties.Items) {
        Pair<string, int> pair = o as Pair<string, int>;
        if (pair != null) {
          if (pair.Second == articleID) {
            articleComboBox.SelectedItem = pair;
            return;
          }
        }
      }
      if (articleComboBox.Properties.Items.Count > 0) {
        articleComboBox.SelectedIndex = 0;
      } else
      {
        articleComboBox.SelectedIndex = -1;
      }
    }

    /// <summary>
    /// Copies the two options from the tab being left onto all four tabs, the source included. A
    /// choice made on one tab therefore carries over when the user switches tabs.
    /// </summary>
    private void syncOptionsFrom(CheckEdit newWindow, CheckEdit noFollow) {
      externNewWindowCheckEdit.Checked = newWindow.Checked;
      internNewWindowCheckEdit.Checked = newWindow.Checked;
      fileNewWindowCheckEdit.Checked = newWindow.Checked;
      imageNewWindowCheckEdit.Checked = newWindow.Checked;

      externNoFollowCheckEdit.Checked = noFollow.Checked;
      internNoFollowCheckEdit.Checked = noFollow.Checked;
      fileNoFollowCheckEdit.Checked = noFollow.Checked;
      imageNoFollowCheckEdit.Checked = noFollow.Checked;

      // The options flag may have been toggled on another tab, so all four panels are set to its
      // current value.
      expandCollapsePanel1(wantShowOptions);
      expandCollapsePanel2(wantShowOptions);
      expandCollapsePanel3(wantShowOptions);
      expandCollapsePanel4(wantShowOptions);
    }

    /// <summary>
    /// Shows the readable name of a file asset in the read-only box and enables it; for any other
    /// ID type, null included, it disables the box and shows the no-file text.
    /// </summary>
    private void updateFileTabDisplay() {
      bool assetFound = false;
      string objectID;
      ObjectType type = WebHelper.DetectObjectType(_assetObjectID, out objectID);
      if (type == ObjectType.AssetFile) {
        fileTextBox.Enabled = true;
        fileTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);
        assetFound = true;
      }
      if (!assetFound) {
        fileTextBox.Enabled = false;
        fileTextBox.Text = Resources.Str_UIPageItems_NoFileSelected;
      }
    }

    /// <summary>
    /// Same as the file display, and it also loads the image file into the preview when the asset
    /// is found and its source file exists; otherwise the preview panel is hidden.
    /// </summary>
    private void updateImageTabDisplay() {
      bool assetFound = false;
      string objectID;
      ObjectType type = WebHelper.DetectObjectType(_assetObjectID, out objectID);
      if (type == ObjectType.AssetImage) {
        imageTextBox.Enabled = true;
        imageTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);
        assetFound = true;

        WebImageAsset asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
        if (asset != null && asset.FileExists) {
          Image image = Zeta.EnterpriseLibrary.Tools.ImageHelper.LoadImage(asset.SourceFilePath.FullName);
          imagePreviewControl.DisplayImage(image);
          imagePreviewPanel.Visible = true;
        } else
        {
          imagePreviewPanel.Visible = false;
        }
      }
      if (!assetFound) {
        imageTextBox.Enabled = false;
        imageTextBox.Text = Resources.Str_UIPageItems_NoImageSelected;
        imagePreviewPanel.Visible = false;
      }
    }

    /// <summary>
    /// The combo holds only the whole-page entry after each tree selection, so the page's items are
    /// loaded only when the list is opened.
    /// </summary>
    private void articleComboBox_QueryPopUp(object sender, CancelEventArgs e) {
      if (articleComboBox.Properties.Items.Count <= 1) {
        fillPageItemsListOthers();
      }
    }

    /// <summary>
    /// Resets the combo to the single whole-page entry with ID 0; the OK handler treats ID 0 as
    /// "link to the page itself".
    /// </summary>
    private void fillPageItemsList() {
      articleComboBox.Properties.Items.Clear();
      articleComboBox.Properties.Items.Add(new Pair<string, int>(Resources.Str_UIPageItems_TheWholePage, 0));
      articleComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Appends the items of the selected page, each paired with its ID. The name is used if set,
    /// otherwise the object ID, and inactive items are shown with a "[X] " prefix. For example, an
    /// inactive item named " News " appears as "[X] News".
    /// </summary>
    private void fillPageItemsListOthers() {
      if (pageTreeControl.TreeView.IsPageSelected) {
        WebPage webPage = MainHost.Current.WebProject.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID, Zeta.EnterpriseLibrary.Data.Caching.DataCacheUsage.Reuse);
        if (!EmptyHelper.IsNullOrEmpty(webPage)) {
          WebPageItemCollection pageItems = MainHost.Current.WebProject.PageItemManager.GetPageItems(webPage);
          if (pageItems != null) {
            string text;
            foreach (WebPageItem pageItem in pageItems) {
              text = pageItem.Name;
              text = string.IsNullOrEmpty(text) ? pageItem.ObjectID : text.Trim();
              // An item with no name and no object ID is skipped and so cannot be chosen.
              if (!string.IsNullOrEmpty(text)) {
                if (!pageItem.IsActive) {
                  text = string.Format("[X] {0}", text.Trim());
                }
                articleComboBox.Properties.Items.Add(new Pair<string, int>(text, pageItem.ID));
              }
            }
          }
        }
      }
    }

    private static string removeProtocol(string url) {
      if (string.IsNullOrEmpty(url)) {
        return url;
      }
      url = url.Trim();
      if (url.Contains("://") && !url.EndsWith("://")) {
        return url.Substring(url.IndexOf("://") + "://".Length);
      }
      if (url.StartsWith("mailto:") && (!url.EndsWith("mailto:"))) {
        return url.Substring("mailto:".Length);
      }
      return url;
    }

    /// <summary>
    /// Prepares the dialog each time it is shown: it restores the saved history height, opens the
    /// tab that matches Url, then pushes the caller's options into all four tabs.
    /// </summary>
    private void urlEnterForm_Load(object sender, EventArgs e) {
      if (DesignMode) {
        return;
      }
      CenterToParent();
      ConnectTabControlInitializingEvents(tabControl);
      pageConfigurationTabPageSelectorControl.BindToTabControl(tabControl);

      historyListBox.Height = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("historyHeight.UrlEnter", historyListBox.Height));
      // A saved height that does not fit the panel beside the splitter is reset to the list's
      // 85-pixel minimum.
      if (historyListBox.Height + historySplitter.Height > historyPanel.ClientSize.Height) {
        historyListBox.Height = 85;
      }

      ObjectType type;
      string objectID;
      // With no URL the page tab is used, which the designer already selects, so no switch is
      // needed.
      if (string.IsNullOrEmpty(_url)) {
        initializeInternTabPage();
        MarkTabAsInitialized(internTabPage);
      }
      else {
        // Page and page-item IDs open the page tab, asset IDs open their asset tab, and anything
        // else, including a plain web address, opens the address tab.
        type = WebHelper.DetectObjectType(_url, out objectID);
        switch (type) {
          case ObjectType.WebPage:
          case ObjectType.WebPageItem:
            tabControl.SelectedTabPage = internTabPage;
            initializeInternTabPage();
            MarkTabAsInitialized(internTabPage);
            break;
          case ObjectType.AssetImage:
            tabControl.SelectedTabPage = imageTabPage;
            initializeImageTabPage();
            MarkTabAsInitialized(imageTabPage);
            break;
          case ObjectType.AssetFile:
            tabControl.SelectedTabPage = fileTabPage;
            initializeFileTabPage();
            MarkTabAsInitialized(fileTabPage);
            break;
          default:
            tabControl.SelectedTabPage = externTabPage;
            initializeExternTabPage();
            MarkTabAsInitialized(externTabPage);
            break;
        }
      }

      // Must be set before any tab switch so the first switch copies options from the tab actually
      // shown.
      _currentTabPage = tabControl.SelectedTabPage;

      internNewWindowCheckEdit.Checked = _newWindow;
      externNewWindowCheckEdit.Checked = _newWindow;
      fileNewWindowCheckEdit.Checked = _newWindow;
      imageNewWindowCheckEdit.Checked = _newWindow;

      internNoFollowCheckEdit.Checked = _noFollow;
      externNoFollowCheckEdit.Checked = _noFollow;
      fileNoFollowCheckEdit.Checked = _noFollow;
      imageNoFollowCheckEdit.Checked = _noFollow;

      expandCollapsePanel1(wantShowOptions);
      expandCollapsePanel2(wantShowOptions);
      expandCollapsePanel3(wantShowOptions);
      expandCollapsePanel4(wantShowOptions);

      // The handler ignores its arguments; this call sets the test link's visibility for the text
      // already in the box.
      externUrlTextBox_TextChanged(null, null);

      // Sets OK's enabled state for the starting tab right away, before the user changes anything.
      PerformUpdateUI(null);
    }

    /// <summary>
    /// Takes the caller's URL as the asset ID; a URL of another type shows as no file selected.
    /// </summary>
    private void initializeFileTabPage() {
      _assetObjectID = _url;
      updateFileTabDisplay();
    }

    private void initializeImageTabPage() {
      _assetObjectID = _url;
      updateImageTabDisplay();
    }

    /// <summary>
    /// Fills the history and shows the caller's URL in the box only when it is a plain address, so
    /// internal object IDs never appear as text there.
    /// </summary>
    private void initializeExternTabPage() {
      fillHistory();
      if (!string.IsNullOrEmpty(_url)) {
        string objectID;
        ObjectType type = WebHelper.DetectObjectType(_url, out objectID);
        if (type == ObjectType.Other) {
          externUrlTextBox.Text = _url;
        }
        externUrlTextBox_TextChanged(null, null);
      }
    }

    /// <summary>
    /// Reloads the history list with the guard lowered so the reload cannot copy an entry into the
    /// address box; the panel is hidden when the history is empty.
    /// </summary>
    private void fillHistory() {
      bool allowSelectionsAs2 = _allowHistorySelectionChangedEvent;
      _allowHistorySelectionChangedEvent = false;

      string[] arr = _historyController.GetOrderedHistory();
      historyListBox.Items.Clear();
      foreach (string item in arr) {
        historyListBox.Items.Add(item);
      }
      historyPanel.Visible = (arr.Length > 0);
      
      clearHistorySelection();

      _allowHistorySelectionChangedEvent = allowSelectionsAs2;
    }

    /// <summary>
    /// Clears the highlighted history entry by switching SelectionMode to None and back, with the
    /// guard lowered so the change writes nothing into the address box.
    /// </summary>
    private void clearHistorySelection() {
      bool allowSelections = _allowHistorySelectionChangedEvent;
      _allowHistorySelectionChangedEvent = false;
      SelectionMode savedSelectionMode = historyListBox.SelectionMode;

      historyListBox.SelectionMode = SelectionMode.None;
      historyListBox.SelectionMode = savedSelectionMode;
      historyListBox.Refresh();

      _allowHistorySelectionChangedEvent = allowSelections;
    }

    /// <summary>
    /// Copies the main window's page tree into the dialog's tree; the second argument is true when
    /// that tree's root mode is Normal.
    /// </summary>
    private void initializeInternTabPage() {
      pageTreeControl.TreeView.FillFromOther(((Main.MainWindow.MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView,
                                             (((Main.MainWindow.MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal));

      if (!string.IsNullOrEmpty(_url)) {
        string objectID;
        ObjectType type = WebHelper.DetectObjectType(_url, out objectID);
        if (type == ObjectType.WebPage) {
          WebPage page = MainHost.Current.WebProject.PageManager.GetPageByObjectID(objectID);
          if (!EmptyHelper.IsNullOrEmpty(page)) {
            // Selecting the page comes before selecting the item, because the item list is built
            // from the selected page.
            pageTreeControl.TreeView.SelectPage(new PageSelectInformation { PageID = page.ID, Source = PageSelectSource.Dialog });
          }
        } else if (type == ObjectType.WebPageItem) {
          WebPageItem pageitem = MainHost.Current.WebProject.PageItemManager.GetPageItemByObjectID(objectID);
          if (!EmptyHelper.IsNullOrEmpty(pageitem)) {
            WebPage page = pageitem.Page;
            if (!EmptyHelper.IsNullOrEmpty(page)) {
              pageTreeControl.TreeView.SelectPage(new PageSelectInformation { PageID = page.ID, Source = PageSelectSource.Dialog });
              selectArticleByID(pageitem.ID);
            }
          }
        }
      } else {
        //  the next step will initialize the "page items" listbox
        pageTreeControl_AfterSelect(null, null);
      }
    }

    /// <summary>
    /// Runs before the dialog closes with OK and copies the current tab's choice and options into
    /// the fields the getters read. The options come only from the selected tab's check boxes.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e) {
      if (tabControl.SelectedTabPage == internTabPage) {
        WebPage page = MainHost.Current.WebProject.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID, Zeta.EnterpriseLibrary.Data.Caching.DataCacheUsage.Reuse);
        Pair<string, int> pair = articleComboBox.SelectedItem as Pair<string, int>;
        // Only an item ID above zero links to a page item; the whole-page entry (0) or no
        // selection links to the page.
        if ((pair != null) && (pair.Second != 0) && (pair.Second > 0)) {
          WebPageItem pageItem = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(pair.Second);
          _url = WebHelper.BuildObjectIDString(pageItem);
          _visualName = pageItem.Name;
        }
        else {
          _url = WebHelper.BuildObjectIDString(page);
          _visualName = page.Name;
        }
        _newWindow = internNewWindowCheckEdit.Checked;
        _noFollow = internNoFollowCheckEdit.Checked;
      }
      else if (tabControl.SelectedTabPage == externTabPage) {
        _url = externUrlTextBox.Text.Trim();
        _newWindow = externNewWindowCheckEdit.Checked;
        _noFollow = externNoFollowCheckEdit.Checked;
        _visualName = removeProtocol(_url);
        WebHelper.AdjustProtocol(ref _url);
      }
      else if (tabControl.SelectedTabPage == fileTabPage) {
        // The asset tabs return the asset object ID itself as the URL, with its readable name as
        // the display name.
        _url = _assetObjectID;
        _newWindow = fileNewWindowCheckEdit.Checked;
        _noFollow = fileNoFollowCheckEdit.Checked;
        _visualName = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);
      }
      else if (tabControl.SelectedTabPage == imageTabPage) {
        _url = _assetObjectID;
        _newWindow = imageNewWindowCheckEdit.Checked;
        _noFollow = imageNoFollowCheckEdit.Checked;
        _visualName = WebHelper.GetUserReadableObjectName(_assetObjectID, MainHost.Current.WebProject);
      }
      else {
        throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Moves focus into the new tab, then copies options from the tab being left. _currentTabPage
    /// must still hold the old tab at that point and is moved forward only afterwards.
    /// </summary>
    private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
      if (e.Page == internTabPage) {
        pageTreeControl.Focus();
        pageTreeControl.Select();
      } else if (e.Page == externTabPage) {
        externUrlTextBox.Focus();
        externUrlTextBox.Select();
      }
      if (_currentTabPage == internTabPage) {
        syncOptionsFrom(internNewWindowCheckEdit, internNoFollowCheckEdit);
      } else if (_currentTabPage == externTabPage) {
        syncOptionsFrom(externNewWindowCheckEdit, externNoFollowCheckEdit);
      } else if (_currentTabPage == fileTabPage) {
        syncOptionsFrom(fileNewWindowCheckEdit, fileNoFollowCheckEdit);
      } else if (_currentTabPage == imageTabPage) {
        syncOptionsFrom(imageNewWindowCheckEdit, imageNoFollowCheckEdit);
      }
      _currentTabPage = tabControl.SelectedTabPage;

      PerformUpdateUI(null);
    }

    /// <summary>
    /// Each new tree selection drops the previous page's items; they are loaded again when the
    /// combo opens.
    /// </summary>
    private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs) {
      fillPageItemsList();

      PerformUpdateUI(null);
    }

    /// <summary>
    /// Closes with OK but marks the result as "no link", so the caller sees OK together with a null
    /// Url and Target and a false NoFollow.
    /// </summary>
    private void buttonNoLink_Click(object sender, EventArgs e) {
      _closedWithNoUrl = true;
      _url = null;
      _newWindow = false;
      _noFollow = false;
      DialogResult = DialogResult.OK;
      Close();
    }

    private void externUrlTextBox_TextChanged(object sender, EventArgs e) {
      string value = externUrlTextBox.Text.Trim().ToLowerInvariant();
      if (!string.IsNullOrEmpty(value)) {
        if (value.StartsWith("http://") ||
            value.StartsWith("https://") ||
            value.StartsWith("ftp://") ||
            value.StartsWith("www.") ||
            value.StartsWith("ftp.") ||
            value.StartsWith("mailto:")) {
          instantTestLinkLabel.Visible = true;
        } else
        {
          instantTestLinkLabel.Visible = false;
        }
      } else
      {
        instantTestLinkLabel.Visible = false;
      }
      PerformUpdateUI(null);
    }

    /// <summary>
    /// Marks the event handled so the editor does not open the link itself, then opens the trimmed
    /// text as typed, without the protocol adjustment applied on OK.
    /// </summary>
    private void instantTestLinkLabel_Properties_OpenLink(object sender, OpenLinkEventArgs e) {
      e.Handled = true;
      MainHost.Current.ShellExecute(externUrlTextBox.Text.Trim());
    }

    /// <summary>
    /// One persisted setting shared by all four options panels and kept between sessions; false
    /// when nothing has been saved.
    /// </summary>
    private static bool wantShowOptions {
      get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("UrlEnterFormNew.ShowOptions", false)); }
      set { PersistanceHelper.SaveValue("UrlEnterFormNew.ShowOptions", value); }
    }

    private void expandCollapsePanel1(bool expand) {
      if (expand) {
        // Collapsing the panel stretches the page tree down to 9 pixels above the options button;
        // expanding shrinks it to 9 pixels above the panel. This tab is the only one whose layout
        // is resized.
        pageTreeControl.Height = panelOptions1.Top - pageTreeControl.Top - 9;
        buttonOptions1.Image = optionsButtonImageCollection.Images["close-it"];
        panelOptions1.Visible = true;
      }
      else {
        pageTreeControl.Height = buttonOptions1.Top - pageTreeControl.Top - 9;
        buttonOptions1.Image = optionsButtonImageCollection.Images["open-it"];
        panelOptions1.Visible = false;
      }
    }

    private void expandCollapsePanel2(bool expand) {
      if (expand) {
        buttonOptions2.Image = optionsButtonImageCollection.Images["close-it"];
        panelOptions2.Visible = true;
      }
      else {
        buttonOptions2.Image = optionsButtonImageCollection.Images["open-it"];
        panelOptions2.Visible = false;
      }
    }

    private void expandCollapsePanel3(bool expand) {
      if (expand) {
        buttonOptions3.Image = optionsButtonImageCollection.Images["close-it"];
        panelOptions3.Visible = true;
      } else {
        buttonOptions3.Image = optionsButtonImageCollection.Images["open-it"];
        panelOptions3.Visible = false;
      }
    }

    private void expandCollapsePanel4(bool expand) {
      if (expand) {
        buttonOptions4.Image = optionsButtonImageCollection.Images["close-it"];
        panelOptions4.Visible = true;
      } else {
        buttonOptions4.Image = optionsButtonImageCollection.Images["open-it"];
        panelOptions4.Visible = false;
      }
    }

    /// <summary>
    /// Runs on every close, Cancel and No Link included, and saves the history height. When the
    /// address tab is open, the current text is added to the history and the history is saved.
    /// </summary>
    private void urlEnterForm_FormClosing(object sender, FormClosingEventArgs e) {
      PersistanceHelper.SaveValue("historyHeight.UrlEnter", historyListBox.Height);
      if (tabControl.SelectedTabPage == externTabPage) {
        _historyController.AddNewHistoryItem(externUrlTextBox.Text.Trim());
        _historyController.Save();
      }
    }

    /// <summary>
    /// Flips the shared flag but redraws only this tab's panel; the other tabs catch up on the next
    /// tab switch. The options label uses the same handler.
    /// </summary>
    private void buttonOptions1_Click(object sender, EventArgs e) {
      wantShowOptions = !wantShowOptions;
      expandCollapsePanel1(wantShowOptions);
    }

    private void buttonOptions2_Click(object sender, EventArgs e) {
      wantShowOptions = !wantShowOptions;
      expandCollapsePanel2(wantShowOptions);
    }

    private void buttonOptions3_Click(object sender, EventArgs e) {
      wantShowOptions = !wantShowOptions;
      expandCollapsePanel3(wantShowOptions);
    }

    /// <summary>
    /// Fills a tab the first time it is opened; load fills the starting tab itself. An unknown tab
    /// throws.
    /// </summary>
    private void UrlEnterFormNew_InitializeTabPage(object sender, InitializeTabPageEventArgs e) {
      if (e.TabPage == internTabPage) {
        initializeInternTabPage();
      } else if (e.TabPage == externTabPage) {
        initializeExternTabPage();
      } else if (e.TabPage == fileTabPage) {
        initializeFileTabPage();
      } else if (e.TabPage == imageTabPage) {
        initializeImageTabPage();
      }
      else {
        throw new ArgumentException();
      }
    }

    /// <summary>
    /// Copies the clicked entry into the address box, then clears the highlight so the same entry
    /// can be picked again. The guard stops the clearing from running this handler again.
    /// </summary>
    private void historyListBox_SelectedIndexChanged(object sender, EventArgs e) {
      if (_allowHistorySelectionChangedEvent &&
        historyListBox.SelectedItem != null) {
        externUrlTextBox.Text = historyListBox.SelectedItem as string;
        clearHistorySelection();
      }
    }

    /// <summary>
    /// Setting the text raises EditValueChanged, whose handler updates OK before the click, so a
    /// history entry can close the dialog at once.
    /// </summary>
    private void historyListBox_DoubleClick(object sender, EventArgs e) {
      if (historyListBox.SelectedItem != null) {
        externUrlTextBox.Text = historyListBox.SelectedItem as string;
        buttonOK.PerformClick();
      }
    }

    /// <summary>
    /// Delete removes the selected entry from the stored history and reloads the list; the removal
    /// is saved only when the form closes on the address tab.
    /// </summary>
    private void historyListBox_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Delete) {
        _historyController.RemoveHistoryItem(historyListBox.SelectedItem as string);
        fillHistory();
      }
    }

    /// <summary>
    /// Imports a file and selects it; cancelling the import clears any asset chosen before.
    /// </summary>
    private void buttonImportFile_Click(object sender, EventArgs e) {
      WebFileAsset asset = AssetManagementFilesUIHelper.QuickImportFile();
      if (asset != null && !EmptyHelper.IsNullOrEmpty(asset)) {
        _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.AssetFile);
      } else
      {
        _assetObjectID = null;
      }
      updateFileTabDisplay();
      PerformUpdateUI(null);
    }

    /// <summary>
    /// Opens the file asset manager with the current file preselected. Only a close with both OK
    /// and WasClosedWithOK changes the selection, so cancelling keeps the previous asset.
    /// </summary>
    private void selectFileHyperLinkEdit_OpenLink(object sender, ItemClickEventArgs e) {
      WebFileAsset asset;
      string objectID;
      if (WebHelper.DetectObjectType(_assetObjectID, out objectID) == ObjectType.AssetFile) {
        asset = MainHost.Current.WebProject.AssetManager.GetFileAssetByObjectID(objectID);
      } else {
        asset = null;
      }
      using (AssetManagementFilesForm dialog = new AssetManagementFilesForm()) {
        dialog.SelectedAsset = asset;
        dialog.SelectionMode = AssetSelectionMode.SingleSelect;
        if (dialog.ShowDialog(this) == DialogResult.OK && dialog.WasClosedWithOK) {
          asset = dialog.SelectedAsset;
          if (asset != null && !EmptyHelper.IsNullOrEmpty(asset)) {
            _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.AssetFile);
          } else {
            _assetObjectID = null;
          }
          updateFileTabDisplay();
          PerformUpdateUI(null);
        }
      }
    }

    /// <summary>
    /// Image counterpart of the file import; a cancelled import clears the previous selection and
    /// hides the preview.
    /// </summary>
    private void buttonImportImage_Click(object sender, EventArgs e) {
      WebImageAsset asset = AssetManagementImagesUIHelper.QuickImportImage();
      if (asset != null && !EmptyHelper.IsNullOrEmpty(asset)) {
        _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.AssetImage);
      } else
      {
        _assetObjectID = null;
      }
      updateImageTabDisplay();
      PerformUpdateUI(null);
    }

    /// <summary>
    /// Image counterpart of picking an existing file; the current image is preselected, and the
    /// choice applies only when the dialog returns OK and WasClosedWithOK.
    /// </summary>
    private void selectImageHyperLinkEdit_OpenLink(object sender, ItemClickEventArgs e) {
      WebImageAsset asset;
      string objectID;
      if (WebHelper.DetectObjectType(_assetObjectID, out objectID) == ObjectType.AssetImage) {
        asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
      } else {
        asset = null;
      }
      using (AssetManagementImagesForm dialog = new AssetManagementImagesForm()) {
        dialog.SelectedAsset = asset;
        dialog.SelectionMode = AssetSelectionMode.SingleSelect;
        if (dialog.ShowDialog(this) == DialogResult.OK && dialog.WasClosedWithOK) {
          asset = dialog.SelectedAsset;
          if (asset != null && !EmptyHelper.IsNullOrEmpty(asset)) {
            _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.AssetImage);
          } else {
            _assetObjectID = null;
          }
          updateImageTabDisplay();
          PerformUpdateUI(null);
        }
      }
    }

    private void buttonOptions4_Click(object sender, EventArgs e) {
      wantShowOptions = !wantShowOptions;
      expandCollapsePanel4(wantShowOptions);
    }

    /// <summary>
    /// The drop-down menu entry repeats the main button's import; the handler ignores its
    /// arguments.
    /// </summary>
    private void buttonImportImage2_ItemClick(object sender, ItemClickEventArgs e) {
      buttonImportImage_Click(sender, e);
    }

    private void buttonImportFile2_ItemClick(object sender, ItemClickEventArgs e) {
      buttonImportFile_Click(sender, e);
    }

  #endregion

  #region Windows Form Designer generated code

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
    protected override void Dispose(bool disposing) {
      // Only on an explicit dispose are the designer components released, such as the popup menus,
      // bar manager and image collection.
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UrlEnterForm));
      this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.pageConfigurationTabPageSelectorControl = new SolsaRel.Skinning.CustomListBox.MyArrowImageListBoxControl();
      this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl();
      this.internTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.groupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
      this.panelOptions1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.internNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.internNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.labelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.articleComboBox = new SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
      this.pageTreeControl = new NorvoFen.Main.UI.PageItems.PageItemDataInputs.PageSelectTreeControl();
      this.buttonOptions1 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.labelOptions1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.externTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.myGroupControl1 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
      this.historyPanel = new System.Windows.Forms.Panel();
      this.historySplitter = new DevExpress.XtraEditors.SplitterControl();
      this.historyListBox = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedListBox();
      this.externUrlTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
      this.panelOptions2 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.externNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.externNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.instantTestLinkLabel = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
      this.buttonOptions2 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.labelControl6 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.labelOptions2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.fileTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.myGroupControl2 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
      this.buttonImportFile = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
      this.filePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.buttonImportFile2 = new DevExpress.XtraBars.BarButtonItem();
      this.buttonSelectExistingFile = new DevExpress.XtraBars.BarButtonItem();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.buttonImportImage2 = new DevExpress.XtraBars.BarButtonItem();
      this.buttonSelectExistingImage = new DevExpress.XtraBars.BarButtonItem();
      this.panelOptions3 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.fileNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.fileNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.fileTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
      this.buttonOptions3 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.labelOptions3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.imageTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage();
      this.myGroupControl3 = new SolsaRel.Skinning.CustomGroup.MyGroupControl();
      this.buttonImportImage = new SolsaRel.Skinning.CustomDropDownButton.MyDropDownButton();
      this.imagePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.imagePreviewPanel = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
      this.imagePreviewControl = new NorvoFen.Main.UI.Assets.Images.Main.Core.ImagePreviewUserControl();
      this.panelOptions4 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      this.imageNewWindowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.imageNoFollowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
      this.imageTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
      this.buttonOptions4 = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.labelOptions4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.buttonNoLink = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      this.optionsButtonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
      this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.tabControl.SuspendLayout();
      this.internTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions1)).BeginInit();
      this.panelOptions1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.internNewWindowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.internNoFollowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.articleComboBox.Properties)).BeginInit();
      this.externTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).BeginInit();
      this.myGroupControl1.SuspendLayout();
      this.historyPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.historyListBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.externUrlTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions2)).BeginInit();
      this.panelOptions2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.externNewWindowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.externNoFollowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.instantTestLinkLabel.Properties)).BeginInit();
      this.fileTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).BeginInit();
      this.myGroupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.filePopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions3)).BeginInit();
      this.panelOptions3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fileNewWindowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fileNoFollowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fileTextBox.Properties)).BeginInit();
      this.imageTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).BeginInit();
      this.myGroupControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imagePreviewPanel)).BeginInit();
      this.imagePreviewPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions4)).BeginInit();
      this.panelOptions4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imageNewWindowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageNoFollowCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.optionsButtonImageCollection)).BeginInit();
      this.formBottomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.pageConfigurationTabPageSelectorControl);
      this.panelControl1.Controls.Add(this.tabControl);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // pageConfigurationTabPageSelectorControl
      // 
      resources.ApplyResources(this.pageConfigurationTabPageSelectorControl, "pageConfigurationTabPageSelectorControl");
      this.pageConfigurationTabPageSelectorControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigurationTabPageSelectorControl.Appearance.BackColor")));
      this.pageConfigurationTabPageSelectorControl.Appearance.Options.UseBackColor = true;
      this.pageConfigurationTabPageSelectorControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
      // 
      // tabControl
      // 
      resources.ApplyResources(this.tabControl, "tabControl");
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedTabPage = this.internTabPage;
      this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.internTabPage,
            this.externTabPage,
            this.fileTabPage,
            this.imageTabPage});
      this.tabControl.TabStop = false;
      this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
      // 
      // internTabPage
      // 
      this.internTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("internTabPage.Appearance.PageClient.BackColor")));
      this.internTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.internTabPage.Controls.Add(this.groupControl2);
      resources.ApplyResources(this.internTabPage, "internTabPage");
      this.internTabPage.Name = "internTabPage";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.panelOptions1);
      this.groupControl2.Controls.Add(this.pageTreeControl);
      this.groupControl2.Controls.Add(this.buttonOptions1);
      this.groupControl2.Controls.Add(this.labelOptions1);
      resources.ApplyResources(this.groupControl2, "groupControl2");
      this.groupControl2.HasPadding = true;
      this.groupControl2.Name = "groupControl2";
      // 
      // panelOptions1
      // 
      resources.ApplyResources(this.panelOptions1, "panelOptions1");
      this.panelOptions1.Controls.Add(this.internNewWindowCheckEdit);
      this.panelOptions1.Controls.Add(this.internNoFollowCheckEdit);
      this.panelOptions1.Controls.Add(this.labelControl5);
      this.panelOptions1.Controls.Add(this.articleComboBox);
      this.panelOptions1.Name = "panelOptions1";
      // 
      // internNewWindowCheckEdit
      // 
      resources.ApplyResources(this.internNewWindowCheckEdit, "internNewWindowCheckEdit");
      this.internNewWindowCheckEdit.Name = "internNewWindowCheckEdit";
      this.internNewWindowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("internNewWindowCheckEdit.Properties.Appearance.Font")));
      this.internNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.internNewWindowCheckEdit.Properties.AutoWidth = true;
      this.internNewWindowCheckEdit.Properties.Caption = resources.GetString("internNewWindowCheckEdit.Properties.Caption");
      // 
      // internNoFollowCheckEdit
      // 
      resources.ApplyResources(this.internNoFollowCheckEdit, "internNoFollowCheckEdit");
      this.internNoFollowCheckEdit.Name = "internNoFollowCheckEdit";
      this.internNoFollowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("internNoFollowCheckEdit.Properties.Appearance.Font")));
      this.internNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.internNoFollowCheckEdit.Properties.AutoWidth = true;
      this.internNoFollowCheckEdit.Properties.Caption = resources.GetString("internNoFollowCheckEdit.Properties.Caption");
      // 
      // labelControl5
      // 
      this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
      resources.ApplyResources(this.labelControl5, "labelControl5");
      this.labelControl5.Name = "labelControl5";
      // 
      // articleComboBox
      // 
      resources.ApplyResources(this.articleComboBox, "articleComboBox");
      this.articleComboBox.Name = "articleComboBox";
      this.articleComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("articleComboBox.Properties.Appearance.Font")));
      this.articleComboBox.Properties.Appearance.Options.UseFont = true;
      this.articleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("articleComboBox.Properties.Buttons"))))});
      this.articleComboBox.Properties.DropDownRows = 20;
      this.articleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.articleComboBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.articleComboBox_QueryPopUp);
      // 
      // pageTreeControl
      // 
      resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
      this.pageTreeControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeControl.Appearance.Font")));
      this.pageTreeControl.Appearance.Options.UseFont = true;
      this.pageTreeControl.Name = "pageTreeControl";
      this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
      // 
      // buttonOptions1
      // 
      resources.ApplyResources(this.buttonOptions1, "buttonOptions1");
      this.buttonOptions1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOptions1.Appearance.Font")));
      this.buttonOptions1.Appearance.Options.UseFont = true;
      this.buttonOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions1.Image")));
      this.buttonOptions1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonOptions1.Name = "buttonOptions1";
      this.buttonOptions1.WantDrawFocusRectangle = true;
      this.buttonOptions1.Click += new System.EventHandler(this.buttonOptions1_Click);
      // 
      // labelOptions1
      // 
      resources.ApplyResources(this.labelOptions1, "labelOptions1");
      this.labelOptions1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelOptions1.Appearance.Font")));
      this.labelOptions1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.labelOptions1.Name = "labelOptions1";
      this.labelOptions1.Click += new System.EventHandler(this.buttonOptions1_Click);
      // 
      // externTabPage
      // 
      this.externTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("externTabPage.Appearance.PageClient.BackColor")));
      this.externTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.externTabPage.Controls.Add(this.myGroupControl1);
      resources.ApplyResources(this.externTabPage, "externTabPage");
      this.externTabPage.Name = "externTabPage";
      // 
      // myGroupControl1
      // 
      this.myGroupControl1.Controls.Add(this.historyPanel);
      this.myGroupControl1.Controls.Add(this.externUrlTextBox);
      this.myGroupControl1.Controls.Add(this.panelOptions2);
      this.myGroupControl1.Controls.Add(this.instantTestLinkLabel);
      this.myGroupControl1.Controls.Add(this.buttonOptions2);
      this.myGroupControl1.Controls.Add(this.labelControl6);
      this.myGroupControl1.Controls.Add(this.labelOptions2);
      resources.ApplyResources(this.myGroupControl1, "myGroupControl1");
      this.myGroupControl1.HasPadding = true;
      this.myGroupControl1.Name = "myGroupControl1";
      // 
      // historyPanel
      // 
      resources.ApplyResources(this.historyPanel, "historyPanel");
      this.historyPanel.BackColor = System.Drawing.Color.Transparent;
      this.historyPanel.Controls.Add(this.historySplitter);
      this.historyPanel.Controls.Add(this.historyListBox);
      this.historyPanel.Name = "historyPanel";
      // 
      // historySplitter
      // 
      resources.ApplyResources(this.historySplitter, "historySplitter");
      this.historySplitter.Name = "historySplitter";
      this.historySplitter.TabStop = false;
      // 
      // historyListBox
      // 
      this.historyListBox.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("historyListBox.Appearance.Font")));
      this.historyListBox.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.historyListBox, "historyListBox");
      this.historyListBox.MinimumSize = new System.Drawing.Size(0, 85);
      this.historyListBox.Name = "historyListBox";
      this.historyListBox.SelectedIndexChanged += new System.EventHandler(this.historyListBox_SelectedIndexChanged);
      this.historyListBox.DoubleClick += new System.EventHandler(this.historyListBox_DoubleClick);
      this.historyListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.historyListBox_KeyDown);
      // 
      // externUrlTextBox
      // 
      resources.ApplyResources(this.externUrlTextBox, "externUrlTextBox");
      this.externUrlTextBox.Bold = false;
      this.externUrlTextBox.Name = "externUrlTextBox";
      this.externUrlTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("externUrlTextBox.Properties.Appearance.Font")));
      this.externUrlTextBox.Properties.Appearance.Options.UseFont = true;
      this.externUrlTextBox.EditValueChanged += new System.EventHandler(this.externUrlTextBox_TextChanged);
      // 
      // panelOptions2
      // 
      resources.ApplyResources(this.panelOptions2, "panelOptions2");
      this.panelOptions2.Controls.Add(this.externNewWindowCheckEdit);
      this.panelOptions2.Controls.Add(this.externNoFollowCheckEdit);
      this.panelOptions2.Name = "panelOptions2";
      // 
      // externNewWindowCheckEdit
      // 
      resources.ApplyResources(this.externNewWindowCheckEdit, "externNewWindowCheckEdit");
      this.externNewWindowCheckEdit.Name = "externNewWindowCheckEdit";
      this.externNewWindowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("externNewWindowCheckEdit.Properties.Appearance.Font")));
      this.externNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.externNewWindowCheckEdit.Properties.AutoWidth = true;
      this.externNewWindowCheckEdit.Properties.Caption = resources.GetString("externNewWindowCheckEdit.Properties.Caption");
      // 
      // externNoFollowCheckEdit
      // 
      resources.ApplyResources(this.externNoFollowCheckEdit, "externNoFollowCheckEdit");
      this.externNoFollowCheckEdit.Name = "externNoFollowCheckEdit";
      this.externNoFollowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("externNoFollowCheckEdit.Properties.Appearance.Font")));
      this.externNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.externNoFollowCheckEdit.Properties.AutoWidth = true;
      this.externNoFollowCheckEdit.Properties.Caption = resources.GetString("externNoFollowCheckEdit.Properties.Caption");
      // 
      // instantTestLinkLabel
      // 
      this.instantTestLinkLabel.AllowAutoWidth = true;
      resources.ApplyResources(this.instantTestLinkLabel, "instantTestLinkLabel");
      this.instantTestLinkLabel.CausesValidation = false;
      this.instantTestLinkLabel.Name = "instantTestLinkLabel";
      this.instantTestLinkLabel.Properties.AllowFocused = false;
      this.instantTestLinkLabel.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("instantTestLinkLabel.Properties.Appearance.BackColor")));
      this.instantTestLinkLabel.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("instantTestLinkLabel.Properties.Appearance.Font")));
      this.instantTestLinkLabel.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("instantTestLinkLabel.Properties.Appearance.ForeColor")));
      this.instantTestLinkLabel.Properties.Appearance.Options.UseBackColor = true;
      this.instantTestLinkLabel.Properties.Appearance.Options.UseFont = true;
      this.instantTestLinkLabel.Properties.Appearance.Options.UseForeColor = true;
      this.instantTestLinkLabel.Properties.Appearance.Options.UseTextOptions = true;
      this.instantTestLinkLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.instantTestLinkLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.instantTestLinkLabel.Properties.ReadOnly = true;
      this.instantTestLinkLabel.Properties.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.instantTestLinkLabel_Properties_OpenLink);
      // 
      // buttonOptions2
      // 
      resources.ApplyResources(this.buttonOptions2, "buttonOptions2");
      this.buttonOptions2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOptions2.Appearance.Font")));
      this.buttonOptions2.Appearance.Options.UseFont = true;
      this.buttonOptions2.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions2.Image")));
      this.buttonOptions2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonOptions2.Name = "buttonOptions2";
      this.buttonOptions2.WantDrawFocusRectangle = true;
      this.buttonOptions2.Click += new System.EventHandler(this.buttonOptions2_Click);
      // 
      // labelControl6
      // 
      this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
      this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
      this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelControl6, "labelControl6");
      this.labelControl6.Name = "labelControl6";
      // 
      // labelOptions2
      // 
      resources.ApplyResources(this.labelOptions2, "labelOptions2");
      this.labelOptions2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelOptions2.Appearance.Font")));
      this.labelOptions2.Cursor = System.Windows.Forms.Cursors.Hand;
      this.labelOptions2.Name = "labelOptions2";
      this.labelOptions2.Click += new System.EventHandler(this.buttonOptions2_Click);
      // 
      // fileTabPage
      // 
      this.fileTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("fileTabPage.Appearance.PageClient.BackColor")));
      this.fileTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.fileTabPage.Controls.Add(this.myGroupControl2);
      resources.ApplyResources(this.fileTabPage, "fileTabPage");
      this.fileTabPage.Name = "fileTabPage";
      // 
      // myGroupControl2
      // 
      this.myGroupControl2.Controls.Add(this.buttonImportFile);
      this.myGroupControl2.Controls.Add(this.panelOptions3);
      this.myGroupControl2.Controls.Add(this.fileTextBox);
      this.myGroupControl2.Controls.Add(this.buttonOptions3);
      this.myGroupControl2.Controls.Add(this.labelOptions3);
      resources.ApplyResources(this.myGroupControl2, "myGroupControl2");
      this.myGroupControl2.HasPadding = true;
      this.myGroupControl2.Name = "myGroupControl2";
      // 
      // buttonImportFile
      // 
      this.buttonImportFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImportFile.Appearance.Font")));
      this.buttonImportFile.Appearance.Options.UseFont = true;
      this.buttonImportFile.DropDownControl = this.filePopupMenu;
      resources.ApplyResources(this.buttonImportFile, "buttonImportFile");
      this.buttonImportFile.Name = "buttonImportFile";
      this.buttonImportFile.Click += new System.EventHandler(this.buttonImportFile_Click);
      // 
      // filePopupMenu
      // 
      this.filePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportFile2),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectExistingFile)});
      this.filePopupMenu.Manager = this.barManager1;
      this.filePopupMenu.Name = "filePopupMenu";
      // 
      // buttonImportFile2
      // 
      resources.ApplyResources(this.buttonImportFile2, "buttonImportFile2");
      this.buttonImportFile2.Id = 2;
      this.buttonImportFile2.Name = "buttonImportFile2";
      this.buttonImportFile2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImportFile2_ItemClick);
      // 
      // buttonSelectExistingFile
      // 
      resources.ApplyResources(this.buttonSelectExistingFile, "buttonSelectExistingFile");
      this.buttonSelectExistingFile.Id = 3;
      this.buttonSelectExistingFile.Name = "buttonSelectExistingFile";
      this.buttonSelectExistingFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.selectFileHyperLinkEdit_OpenLink);
      // 
      // barManager1
      // 
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonImportImage2,
            this.buttonSelectExistingImage,
            this.buttonImportFile2,
            this.buttonSelectExistingFile});
      this.barManager1.MaxItemId = 4;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // buttonImportImage2
      // 
      resources.ApplyResources(this.buttonImportImage2, "buttonImportImage2");
      this.buttonImportImage2.Id = 0;
      this.buttonImportImage2.Name = "buttonImportImage2";
      this.buttonImportImage2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImportImage2_ItemClick);
      // 
      // buttonSelectExistingImage
      // 
      resources.ApplyResources(this.buttonSelectExistingImage, "buttonSelectExistingImage");
      this.buttonSelectExistingImage.Id = 1;
      this.buttonSelectExistingImage.Name = "buttonSelectExistingImage";
      this.buttonSelectExistingImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.selectImageHyperLinkEdit_OpenLink);
      // 
      // panelOptions3
      // 
      resources.ApplyResources(this.panelOptions3, "panelOptions3");
      this.panelOptions3.Controls.Add(this.fileNewWindowCheckEdit);
      this.panelOptions3.Controls.Add(this.fileNoFollowCheckEdit);
      this.panelOptions3.Name = "panelOptions3";
      // 
      // fileNewWindowCheckEdit
      // 
      resources.ApplyResources(this.fileNewWindowCheckEdit, "fileNewWindowCheckEdit");
      this.fileNewWindowCheckEdit.Name = "fileNewWindowCheckEdit";
      this.fileNewWindowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileNewWindowCheckEdit.Properties.Appearance.Font")));
      this.fileNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.fileNewWindowCheckEdit.Properties.AutoWidth = true;
      this.fileNewWindowCheckEdit.Properties.Caption = resources.GetString("fileNewWindowCheckEdit.Properties.Caption");
      // 
      // fileNoFollowCheckEdit
      // 
      resources.ApplyResources(this.fileNoFollowCheckEdit, "fileNoFollowCheckEdit");
      this.fileNoFollowCheckEdit.Name = "fileNoFollowCheckEdit";
      this.fileNoFollowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileNoFollowCheckEdit.Properties.Appearance.Font")));
      this.fileNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.fileNoFollowCheckEdit.Properties.AutoWidth = true;
      this.fileNoFollowCheckEdit.Properties.Caption = resources.GetString("fileNoFollowCheckEdit.Properties.Caption");
      // 
      // fileTextBox
      // 
      resources.ApplyResources(this.fileTextBox, "fileTextBox");
      this.fileTextBox.Bold = false;
      this.fileTextBox.Name = "fileTextBox";
      this.fileTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fileTextBox.Properties.Appearance.Font")));
      this.fileTextBox.Properties.Appearance.Options.UseFont = true;
      this.fileTextBox.Properties.ReadOnly = true;
      this.fileTextBox.TabStop = false;
      // 
      // buttonOptions3
      // 
      resources.ApplyResources(this.buttonOptions3, "buttonOptions3");
      this.buttonOptions3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOptions3.Appearance.Font")));
      this.buttonOptions3.Appearance.Options.UseFont = true;
      this.buttonOptions3.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions3.Image")));
      this.buttonOptions3.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonOptions3.Name = "buttonOptions3";
      this.buttonOptions3.WantDrawFocusRectangle = true;
      this.buttonOptions3.Click += new System.EventHandler(this.buttonOptions3_Click);
      // 
      // labelOptions3
      // 
      resources.ApplyResources(this.labelOptions3, "labelOptions3");
      this.labelOptions3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelOptions3.Appearance.Font")));
      this.labelOptions3.Cursor = System.Windows.Forms.Cursors.Hand;
      this.labelOptions3.Name = "labelOptions3";
      this.labelOptions3.Click += new System.EventHandler(this.buttonOptions3_Click);
      // 
      // imageTabPage
      // 
      this.imageTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("imageTabPage.Appearance.PageClient.BackColor")));
      this.imageTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.imageTabPage.Controls.Add(this.myGroupControl3);
      resources.ApplyResources(this.imageTabPage, "imageTabPage");
      this.imageTabPage.Name = "imageTabPage";
      // 
      // myGroupControl3
      // 
      this.myGroupControl3.Controls.Add(this.buttonImportImage);
      this.myGroupControl3.Controls.Add(this.imagePreviewPanel);
      this.myGroupControl3.Controls.Add(this.panelOptions4);
      this.myGroupControl3.Controls.Add(this.imageTextBox);
      this.myGroupControl3.Controls.Add(this.buttonOptions4);
      this.myGroupControl3.Controls.Add(this.labelOptions4);
      resources.ApplyResources(this.myGroupControl3, "myGroupControl3");
      this.myGroupControl3.HasPadding = true;
      this.myGroupControl3.Name = "myGroupControl3";
      // 
      // buttonImportImage
      // 
      this.buttonImportImage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonImportImage.Appearance.Font")));
      this.buttonImportImage.Appearance.Options.UseFont = true;
      this.buttonImportImage.DropDownControl = this.imagePopupMenu;
      resources.ApplyResources(this.buttonImportImage, "buttonImportImage");
      this.buttonImportImage.Name = "buttonImportImage";
      this.buttonImportImage.Click += new System.EventHandler(this.buttonImportImage_Click);
      // 
      // imagePopupMenu
      // 
      this.imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportImage2),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectExistingImage)});
      this.imagePopupMenu.Manager = this.barManager1;
      this.imagePopupMenu.Name = "imagePopupMenu";
      // 
      // imagePreviewPanel
      // 
      resources.ApplyResources(this.imagePreviewPanel, "imagePreviewPanel");
      this.imagePreviewPanel.Controls.Add(this.imagePreviewControl);
      this.imagePreviewPanel.Name = "imagePreviewPanel";
      // 
      // imagePreviewControl
      // 
      this.imagePreviewControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("imagePreviewControl.Appearance.BackColor")));
      this.imagePreviewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imagePreviewControl.Appearance.Font")));
      this.imagePreviewControl.Appearance.Options.UseBackColor = true;
      this.imagePreviewControl.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.imagePreviewControl, "imagePreviewControl");
      this.imagePreviewControl.Image = null;
      this.imagePreviewControl.Name = "imagePreviewControl";
      // 
      // panelOptions4
      // 
      resources.ApplyResources(this.panelOptions4, "panelOptions4");
      this.panelOptions4.Controls.Add(this.imageNewWindowCheckEdit);
      this.panelOptions4.Controls.Add(this.imageNoFollowCheckEdit);
      this.panelOptions4.Name = "panelOptions4";
      // 
      // imageNewWindowCheckEdit
      // 
      resources.ApplyResources(this.imageNewWindowCheckEdit, "imageNewWindowCheckEdit");
      this.imageNewWindowCheckEdit.Name = "imageNewWindowCheckEdit";
      this.imageNewWindowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageNewWindowCheckEdit.Properties.Appearance.Font")));
      this.imageNewWindowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.imageNewWindowCheckEdit.Properties.AutoWidth = true;
      this.imageNewWindowCheckEdit.Properties.Caption = resources.GetString("imageNewWindowCheckEdit.Properties.Caption");
      // 
      // imageNoFollowCheckEdit
      // 
      resources.ApplyResources(this.imageNoFollowCheckEdit, "imageNoFollowCheckEdit");
      this.imageNoFollowCheckEdit.Name = "imageNoFollowCheckEdit";
      this.imageNoFollowCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageNoFollowCheckEdit.Properties.Appearance.Font")));
      this.imageNoFollowCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.imageNoFollowCheckEdit.Properties.AutoWidth = true;
      this.imageNoFollowCheckEdit.Properties.Caption = resources.GetString("imageNoFollowCheckEdit.Properties.Caption");
      // 
      // imageTextBox
      // 
      resources.ApplyResources(this.imageTextBox, "imageTextBox");
      this.imageTextBox.Bold = false;
      this.imageTextBox.Name = "imageTextBox";
      this.imageTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageTextBox.Properties.Appearance.Font")));
      this.imageTextBox.Properties.Appearance.Options.UseFont = true;
      this.imageTextBox.Properties.ReadOnly = true;
      this.imageTextBox.TabStop = false;
      // 
      // buttonOptions4
      // 
      resources.ApplyResources(this.buttonOptions4, "buttonOptions4");
      this.buttonOptions4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOptions4.Appearance.Font")));
      this.buttonOptions4.Appearance.Options.UseFont = true;
      this.buttonOptions4.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions4.Image")));
      this.buttonOptions4.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonOptions4.Name = "buttonOptions4";
      this.buttonOptions4.WantDrawFocusRectangle = true;
      this.buttonOptions4.Click += new System.EventHandler(this.buttonOptions4_Click);
      // 
      // labelOptions4
      // 
      resources.ApplyResources(this.labelOptions4, "labelOptions4");
      this.labelOptions4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelOptions4.Appearance.Font")));
      this.labelOptions4.Cursor = System.Windows.Forms.Cursors.Hand;
      this.labelOptions4.Name = "labelOptions4";
      this.labelOptions4.Click += new System.EventHandler(this.buttonOptions4_Click);
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
      this.buttonCancel.Appearance.Options.UseFont = true;
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.WantDrawFocusRectangle = true;
      // 
      // buttonNoLink
      // 
      resources.ApplyResources(this.buttonNoLink, "buttonNoLink");
      this.buttonNoLink.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNoLink.Appearance.Font")));
      this.buttonNoLink.Appearance.Options.UseFont = true;
      this.buttonNoLink.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonNoLink.Name = "buttonNoLink";
      this.buttonNoLink.WantDrawFocusRectangle = true;
      this.buttonNoLink.Click += new System.EventHandler(this.buttonNoLink_Click);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
      this.buttonOK.Appearance.Options.UseFont = true;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.WantDrawFocusRectangle = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // optionsButtonImageCollection
      // 
      this.optionsButtonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("optionsButtonImageCollection.ImageStream")));
      this.optionsButtonImageCollection.Images.SetKeyName(0, "open-it");
      this.optionsButtonImageCollection.Images.SetKeyName(1, "close-it");
      // 
      // formBottomPanel1
      // 
      this.formBottomPanel1.Controls.Add(this.buttonCancel);
      this.formBottomPanel1.Controls.Add(this.buttonOK);
      this.formBottomPanel1.Controls.Add(this.buttonNoLink);
      resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
      this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
      this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
      this.formBottomPanel1.Name = "formBottomPanel1";
      // 
      // UrlEnterForm
      // 
      this.AcceptButton = this.buttonOK;
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("UrlEnterForm.Appearance.Font")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.formBottomPanel1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UrlEnterForm";
      this.ShowInTaskbar = false;
      this.InitializeTabPage += new System.EventHandler<SolsaRel.General.Base.DevExpressXtraFormBase.InitializeTabPageEventArgs>(this.UrlEnterFormNew_InitializeTabPage);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.urlEnterForm_FormClosing);
      this.Load += new System.EventHandler(this.urlEnterForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.internTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      this.groupControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions1)).EndInit();
      this.panelOptions1.ResumeLayout(false);
      this.panelOptions1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.internNewWindowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.internNoFollowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.articleComboBox.Properties)).EndInit();
      this.externTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.myGroupControl1)).EndInit();
      this.myGroupControl1.ResumeLayout(false);
      this.myGroupControl1.PerformLayout();
      this.historyPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.historyListBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.externUrlTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions2)).EndInit();
      this.panelOptions2.ResumeLayout(false);
      this.panelOptions2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.externNewWindowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.externNoFollowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.instantTestLinkLabel.Properties)).EndInit();
      this.fileTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.myGroupControl2)).EndInit();
      this.myGroupControl2.ResumeLayout(false);
      this.myGroupControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.filePopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions3)).EndInit();
      this.panelOptions3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fileNewWindowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fileNoFollowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fileTextBox.Properties)).EndInit();
      this.imageTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.myGroupControl3)).EndInit();
      this.myGroupControl3.ResumeLayout(false);
      this.myGroupControl3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imagePreviewPanel)).EndInit();
      this.imagePreviewPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelOptions4)).EndInit();
      this.panelOptions4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imageNewWindowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageNoFollowCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.optionsButtonImageCollection)).EndInit();
      this.formBottomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

  }

  #endregion
    /// <summary>
    /// Refreshes OK's state first so a double-click on a node that is not a page, with OK disabled,
    /// does nothing.
    /// </summary>
    private void acceptOnDoubleClick() {
      PerformUpdateUI(null);
      if (buttonOK.Enabled) {
        buttonOK.PerformClick();
      }
    }

    
  }
}
