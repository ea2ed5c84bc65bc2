/*
 * Runs a modal dialog that picks a hyperlink and exposes the chosen Url, Target and VisualName
 * once it closes. On load, the incoming Url decides which of three tabs opens: internal page or
 * article, external address, or image or file asset. The fields on that tab are then filled from
 * the Url. UpdateUI enables OK only when the current tab holds a usable choice. The OK handler
 * turns the active tab's input into the result fields, and the No link button makes every result
 * read back as null. All three tabs share one link target, which is copied from tab to tab
 * whenever the user switches.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeGui.Code;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.PageItems;
using NorvoFen.Main.UI.Assets;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Common.Collections;

namespace NorvoFen.Main.UI.PageItems.DataInputs
{
   /// <summary>
   /// The caller sets Url and Target before showing the dialog, and reads Url, Target and
   /// VisualName after it closes with OK.
   /// </summary>
   public class UrlEnterForm : FormBase
   {
      /// <summary>
      /// Holds the incoming link until OK is pressed, then holds the chosen link. It may be a page,
      /// article or asset ID string, or a plain external address.
      /// </summary>
      private string _url = null;
      private string _target = null;
      private string _visualName = null;
      /// <summary>
      /// Set only by the No link button. Once it is true, Url, Target and VisualName all return
      /// null, whatever their fields hold.
      /// </summary>
      private bool _closedWithNoUrl = false;

      /// <summary>
      /// Backing fields for the public Can… properties. Every option starts enabled.
      /// </summary>
      bool _canSelectPages = true;
      bool _canSelectPageItems = true;
      bool _canSelectFileAssets = true;
      bool _canSelectLinkAssets = true;
      bool _canEnterGenericUrl = true;
      bool _canEnterLinkTarget = true;

      /// <summary>
      /// The tab that was showing before the latest tab change. The change handler reads its target
      /// combo box before overwriting this field.
      /// </summary>
      TabPage _currentTabPage;

      /// <summary>
      /// Object ID string of the chosen image or file asset, or null when none is chosen. It starts
      /// as a copy of _url on load, and the two select buttons replace it.
      /// </summary>
      string _assetObjectID = null;

      public UrlEnterForm()
      {
         InitializeComponent();
         pageTreeControl.ShowLatestNews = false;
      }

      /// <summary>
      /// Internal tab: OK needs a selected tree node with Level above 1, so nodes at depth 0 or 1
      /// keep it disabled. External tab: OK needs non-blank trimmed text. Media tab: OK needs
      /// _assetObjectID to be detected as an image or file asset.
      /// </summary>
      public override void UpdateUI()
      {
         base.UpdateUI();

         if (tabControl.SelectedTab == InternPage)
		 {
            if (pageTreeControl.TreeView.SelectedNode != null && pageTreeControl.TreeView.SelectedNode.Level > 1)
            {
               buttonOK.Enabled = true;
            }
            else
            {
               buttonOK.Enabled = false;
            }
         }
         else if (tabControl.SelectedTab == ExternPage)
         {
            buttonOK.Enabled = !string.IsNullOrEmpty(externUrlTextBox.Text.Trim());
         }
         else if (tabControl.SelectedTab == MediaPage)
         {
            string objectID;
            ObjectType objectType = WebHelper.DetectObjectType(_assetObjectID, out objectID);

            if (objectType == ObjectType.ImageAsset ||
                objectType == ObjectType.FileAsset)
            {
               buttonOK.Enabled = true;
            }
            else
            {
               buttonOK.Enabled = false;
            }
         }
         else
         {
            // Any tab other than the three known pages is treated as an error rather than leaving
            // OK in an undefined state.
            throw new ArgumentOutOfRangeException();
         }
      }

      public string FilterName
      {
         get;
         set;
      }

      public string FilterCategory
      {
         get;
         set;
      }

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

      /// <summary>
      /// The getter hides the value after No link. The setter passes the incoming value through
      /// AdjustImageLinks in Stop/Absolute mode. The OK handler writes _url directly, so its result
      /// skips that adjustment.
      /// </summary>
      public string Url
      {
         get
         {
            if (_closedWithNoUrl)
               return null;

            return _url;
         }
         set
         {
            _url = value;
            _url = WebExternEditManager.AdjustImageLinks(_url, ExternalEditStartStopMode.Stop,
                                                        ExternalEditPathMode.Absolute);

         }
      }

      /// <summary>
      /// Like Url, this reads null after No link. The value given here seeds all three target combo
      /// boxes on load.
      /// </summary>
      public string Target
      {
         get
         {
            if (_closedWithNoUrl)
               return null;

            return _target;
         }
         set
         {
            _target = value;
         }
      }

      /// <summary>
      /// Read-only and null until OK is pressed. The OK handler sets it to a page or article name,
      /// the external text without its protocol, or the asset's readable name.
      /// </summary>
      public string VisualName
      {
         get
         {
            if (_closedWithNoUrl)
               return null;

            return _visualName;
         }
      }

      /// <summary>
      /// Does a linear search over the (name, ID) pairs. If no article matches, it falls back to
      /// the first entry, which is the whole-page entry with ID 0 after fillPageItemsList. It uses
      /// -1 only if the list is empty.
      /// </summary>
      private void selectArticleByID(int articleID)
      {
         foreach (Pair<string, int> pair in articleComboBox.Items)
         {
            if (pair.Second == articleID)
            {
               articleComboBox.SelectedItem = pair;
               return;
            }
         }

         if (articleComboBox.Items.Count > 0)
            articleComboBox.SelectedIndex = 0;
         else
            articleComboBox.SelectedIndex = -1;
      }

      /// <summary>
      /// Copies one combo box's target into all three, including the source itself. This keeps the
      /// target the user picked when another tab becomes active.
      /// </summary>
      private void syncTargetsFrom(TargetComboBox target)
      {
         externTargetComboBox.Target = target.Target;
         internTargetComboBox.Target = target.Target;
         mediaTargetComboBox.Target = target.Target;
      }

      /// <summary>
      /// Shows the asset's readable name in the read-only box when _assetObjectID is an image or
      /// file asset. For null or any other kind, it disables the box and shows the "no element"
      /// text.
      /// </summary>
      private void updateDisplay()
      {
         bool mediaEnabled = false;
         string subID;

         ObjectType objectType = WebHelper.DetectObjectType(_assetObjectID, out subID);
         if (objectType == ObjectType.ImageAsset)
         {
            mediaElementTextBox.Enabled = true;
            mediaElementTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, Host.Current.WebProject, VersioningVersion.Latest);
            mediaEnabled = true;
         }
         else if (objectType == ObjectType.FileAsset)
         {
            mediaElementTextBox.Enabled = true;
            mediaElementTextBox.Text = WebHelper.GetUserReadableObjectName(_assetObjectID, Host.Current.WebProject, VersioningVersion.Latest);
            mediaEnabled = true;
         }

         if (!mediaEnabled)
         {
            mediaElementTextBox.Enabled = false;
            mediaElementTextBox.Text = Resources.Str_UIPageItems_NoElementSelected;
         }
      }

      /// <summary>
      /// Rebuilds the article list for the selected page. Entry 0 is always the whole page, with ID
      /// 0, and the OK handler reads an ID of 0 or less as a link to the page itself.
      /// </summary>
      private void fillPageItemsList()
      {
         articleComboBox.Items.Clear();
         articleComboBox.Items.Add(new Pair<string, int>(Resources.Str_UIPageItems_TheWholePage, 0));

         if (pageTreeControl.TreeView.IsPageSelected)
         {
            WebPage page = Host.Current.WebProject.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID);

            if (!DBObjectBase.IsNullOrEmpty(page))
            {
               WebPageItemCollection pageItems = Host.Current.WebProject.PageItemManager.GetPageItems(page, VersioningVersion.Latest);
               if (pageItems != null)
               {
                  foreach (WebPageItem pageItem in (ArrayList)pageItems)
                  {
                     string name = pageItem.Name;
                     // An unnamed item falls back to its ObjectID. A whitespace-only name is
                     // trimmed to empty and skipped, so "  News " is listed as "News" while "   "
                     // is not listed at all.
                     if (string.IsNullOrEmpty(name))
                     {
                        name = pageItem.ObjectID;
                     }
                     else
                     {
                        name = name.Trim();
                     }
                     if (!string.IsNullOrEmpty(name))
                     {
                        articleComboBox.Items.Add(new Pair<string, int>(name, pageItem.ID));
                     }
                  }
               }
            }
         }

         // Any change of page resets the choice to the whole page. Because entry 0 always exists,
         // the combo box always ends up enabled.
         articleComboBox.SelectedIndex = 0;
         articleComboBox.Enabled = articleComboBox.Items.Count > 0;
      }

      private static string removeProtocol(string url)
      {
         if (string.IsNullOrEmpty(url))
            return url;

         url = url.Trim();

         // url must NOT end with '://',
         // protocol is http, https, ftp, ... . So search for '://', but only if it is NOT at the end
         if (url.Contains("://") && (!url.EndsWith("://")))
         {
            return url.Substring(url.IndexOf("://") + "://".Length);
         }

         // mailto test

         if ((url.StartsWith("mailto:")) && (!url.EndsWith("mailto:")))
         {
            return url.Substring("mailto:".Length);
         }

         return url;
      }

      /// <summary>
      /// Skipped in the designer. Saved layout is restored before centering, so the dialog is
      /// always centered on its parent whatever position was saved.
      /// </summary>
      private void urlEnterForm_Load(object sender, EventArgs e)
      {
         if (!DesignMode)
         {
            PersistanceHelper.RestoreState(this);

            CenterToParent();

            // With no incoming Url, the designer's default tab stays selected, which is tab index
            // 0, the internal tab.
            if (!string.IsNullOrEmpty(_url))
            {
               string id;
               ObjectType type = WebHelper.DetectObjectType(_url, out id);

               if (type == ObjectType.Page ||
                   type == ObjectType.PageItem)
               {
                  tabControl.SelectedTab = InternPage;
               }
               else if (type == ObjectType.ImageAsset ||
                        type == ObjectType.FileAsset)
               {
                  tabControl.SelectedTab = MediaPage;
               }
               else
               {
                  tabControl.SelectedTab = ExternPage;
               }
            }

            // Setting SelectedTab raises the change event only when the tab actually changes.
            // Assigning the field here covers the case where the default tab stays selected.
            _currentTabPage = tabControl.SelectedTab;

            internTargetComboBox.Target = _target;
            externTargetComboBox.Target = _target;
            mediaTargetComboBox.Target = _target;

            // The page tree is copied from the main window's tree. This must happen before any
            // page can be selected by ID below.
            pageTreeControl.TreeView.FillFromOther(Host.Current.MainForm.PageTreeControl.TreeView);

            if (!string.IsNullOrEmpty(_url))
            {
               string id;
               ObjectType type = WebHelper.DetectObjectType(_url, out id);

               // A page link selects only its page. An article link selects its owning page first,
               // then the article, because the article is searched for in the list built for that
               // page.
               if (type == ObjectType.Page)
               {
                  WebPage page = Host.Current.WebProject.PageManager.GetPageByObjectID(id);

                  if (!DBObjectBase.IsNullOrEmpty(page))
                  {
                     pageTreeControl.TreeView.SelectedPageID = page.ID;
                  }
               }
               else if (type == ObjectType.PageItem)
               {
                  WebPageItem pageItem = Host.Current.WebProject.PageItemManager.GetPageItemByObjectID(id, VersioningVersion.Latest);

                  if (!DBObjectBase.IsNullOrEmpty(pageItem))
                  {
                     WebPage page = pageItem.Page;

                     if (!DBObjectBase.IsNullOrEmpty(page))
                     {
                        pageTreeControl.TreeView.SelectedPageID = page.ID;
                        selectArticleByID(pageItem.ID);
                     }
                  }
               }
            }

            if (!string.IsNullOrEmpty(_url))
            {
               string id;
               ObjectType type = WebHelper.DetectObjectType(_url, out id);

               // Only a Url that matches none of the known object kinds is shown as external text.
               // Page and asset IDs never end up in the text box.
               if (type == ObjectType.Unknown)
               {
                  externUrlTextBox.Text = _url;
               }
            }

            // Copied for any Url kind. updateDisplay shows a name only when it turns out to be an
            // image or file asset.
            _assetObjectID = _url;
            updateDisplay();

            // Called directly so that the test link's visibility and the OK state match the text
            // box, even when its Text was never assigned.
            externUrlTextBox_TextChanged(null, null);

            UpdateUI();
         }
      }

      /// <summary>
      /// buttonOK has DialogResult OK, so the dialog closes after this handler returns. The handler
      /// only fills _url, _target and _visualName from the active tab.
      /// </summary>
      private void buttonOK_Click(object sender, EventArgs e)
      {
         if (tabControl.SelectedTab == InternPage)
         {
            WebPage page = Host.Current.WebProject.PageManager.GetPageByID(pageTreeControl.TreeView.SelectedPageID);
            Pair<string, int> item = (Pair<string, int>)articleComboBox.SelectedItem;

            // An article ID above 0 links the single article. ID 0, the whole-page entry, links
            // the page.
            if (item.Second != 0 && item.Second > 0)
            {
               WebPageItem pageItem = Host.Current.WebProject.PageItemManager.GetPageItemByID(item.Second, VersioningVersion.Latest);
               _url = WebHelper.BuildObjectIDString(pageItem);
               _visualName = pageItem.Name;
            }
            else
            {
               _url = WebHelper.BuildObjectIDString(page);
               _visualName = page.Name;
            }

            _target = internTargetComboBox.Target;
         }
         else if (tabControl.SelectedTab == ExternPage)
         {
            _url = externUrlTextBox.Text.Trim();
            _target = externTargetComboBox.Target;
            // The display name is taken from the trimmed user text before AdjustProtocol may
            // rewrite _url through its ref parameter. This keeps the name as the user typed it.
            _visualName = removeProtocol(_url);

            WebHelper.AdjustProtocol(ref _url);
         }
         else if (tabControl.SelectedTab == MediaPage)
         {
            // OK is enabled on this tab only when _assetObjectID is an image or file asset, so a
            // detected asset ID is stored here.
            _url = _assetObjectID;

            _target = mediaTargetComboBox.Target;

            _visualName = WebHelper.GetUserReadableObjectName(_assetObjectID, Host.Current.WebProject, VersioningVersion.Latest);
         }
         else
         {
            throw new ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// First copies the target from the tab being left, which _currentTabPage still holds, into
      /// all three combo boxes. Then it records the new tab and moves focus to that tab's main
      /// input.
      /// </summary>
      private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_currentTabPage == InternPage)
         {
            syncTargetsFrom(internTargetComboBox);
         }
         else if (_currentTabPage == ExternPage)
         {
            syncTargetsFrom(externTargetComboBox);
         }
         else if (_currentTabPage == MediaPage)
         {
            syncTargetsFrom(mediaTargetComboBox);
         }

         _currentTabPage = tabControl.SelectedTab;

         if (tabControl.SelectedTab == InternPage)
         {
            activateControl(tabControl.SelectedTab, internalLinksGroupBox, pageTreeControl);
         }
         else if (tabControl.SelectedTab == ExternPage)
         {
            activateControl(tabControl.SelectedTab, externalLinksGroupBox, externUrlTextBox);
         }
         else if (tabControl.SelectedTab == MediaPage)
         {
            activateControl(tabControl.SelectedTab, mediaLinkGroupBox, buttonSelectFile);
         }

         UpdateUI();
      }

      /// <summary>
      /// Selects the group box and scrolls it into view only when it is a direct child of the tab
      /// page. The inner control is focused only when it is a direct child of the group box, so a
      /// control nested any deeper is never focused.
      /// </summary>
      private static void activateControl(ScrollableControl parent1, Control parent2, Control active)
      {
         if (parent1.Controls.Contains(parent2))
         {
            parent2.Select();
            parent1.ScrollControlIntoView(parent2);

            if (parent2.Controls.Contains(active))
               active.Select();
         }
      }

      /// <summary>
      /// Every new tree selection rebuilds the article list, which resets the article choice to the
      /// whole page. It then re-evaluates OK, since that depends on the node's Level.
      /// </summary>
      private void pageTreeControl_AfterSelect(object sender, TreeViewEventArgs e)
      {
         fillPageItemsList();
         UpdateUI();
      }

      private void buttonHelp_Click(object sender, EventArgs e)
      {
         ExecuteHelp();
      }

      /// <summary>
      /// Closes with DialogResult OK rather than Cancel, so the caller sees a confirmed choice
      /// whose Url and Target read null. This tells "remove the link" apart from "leave it
      /// unchanged".
      /// </summary>
      private void buttonNoLink_Click(object sender, EventArgs e)
      {
         _closedWithNoUrl = true;
         _url = null;
         _target = null;
         DialogResult = DialogResult.OK;
         Close();
      }

      private void externUrlTextBox_TextChanged(object sender, EventArgs e)
      {
         const string T = "://";

         string stringToCheck = externUrlTextBox.Text.Trim().ToLowerInvariant();
         if (stringToCheck.StartsWith("http" + T) ||
             stringToCheck.StartsWith("https" + T) ||
             stringToCheck.StartsWith("ftp" + T) ||
             stringToCheck.StartsWith("www.") ||
             stringToCheck.StartsWith("ftp.") ||
             stringToCheck.StartsWith("mailto:"))
         {
            instantTestLinkLabel.Visible = true;
         }
         else
         {
            instantTestLinkLabel.Visible = false;
         }

         // The external tab's OK state depends on this text, so it is re-evaluated on every edit.
         UpdateUI();
      }

      private void instantTestLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Hands the trimmed text to the host's shell execution, so the address opens outside this
         // editor.
         Host.Current.ShellExecute(externUrlTextBox.Text.Trim());
      }

      /// <summary>
      /// The current asset is preselected only when the existing ID is an image. A file selection
      /// starts the picker with nothing selected.
      /// </summary>
      private void buttonSelectImage_Click(object sender, EventArgs e)
      {
         WebImageAsset asset;

         string subID;
         if (WebHelper.DetectObjectType(_assetObjectID, out subID) == ObjectType.ImageAsset)
         {
            asset = Host.Current.WebProject.AssetManager.GetImageAssetByObjectID(subID, VersioningVersion.Latest);
         }
         else
         {
            asset = null;
         }

         using (AssetManagementImagesForm form = new AssetManagementImagesForm())
         {
            form.SelectedAsset = asset;
            form.SelectionMode = AssetSelectionMode.SingleSelect;

            // The choice is accepted only when the dialog returns OK and also reports
            // WasClosedWithOK. A null or empty asset clears the selection.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
               if (form.WasClosedWithOK)
               {
                  asset = form.SelectedAsset;
                  if (asset == null ||
                      DBObjectBase.IsNullOrEmpty(asset))
                  {
                     _assetObjectID = null;
                  }
                  else
                  {
                     // There is only one _assetObjectID, so choosing an image replaces any file
                     // chosen before.
                     _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.ImageAsset);
                  }

                  updateDisplay();
                  UpdateUI();
               }
            }
         }
      }

      /// <summary>
      /// Mirrors the image picker for file assets, and it likewise overwrites any image chosen
      /// before.
      /// </summary>
      private void buttonSelectFile_Click(object sender, EventArgs e)
      {
         WebFileAsset asset;

         string subID;
         if (WebHelper.DetectObjectType(_assetObjectID, out subID) == ObjectType.FileAsset)
         {
            asset = Host.Current.WebProject.AssetManager.GetFileAssetByObjectID(subID, VersioningVersion.Latest);
         }
         else
         {
            asset = null;
         }

         using (AssetManagementFilesForm form = new AssetManagementFilesForm())
         {
            form.SelectedAsset = asset;
            form.SelectionMode = AssetSelectionMode.SingleSelect;

            if (form.ShowDialog(this) == DialogResult.OK)
            {
               if (form.WasClosedWithOK)
               {
                  asset = form.SelectedAsset;
                  if (asset == null ||
                      DBObjectBase.IsNullOrEmpty(asset))
                  {
                     _assetObjectID = null;
                  }
                  else
                  {
                     _assetObjectID = WebHelper.BuildObjectIDString(asset.ObjectID, ObjectType.FileAsset);
                  }

                  updateDisplay();
                  UpdateUI();
               }
            }
         }
      }

      /// <summary>
      /// Runs on every close, including Cancel and No link. It pairs with RestoreState in the load
      /// handler.
      /// </summary>
      private void urlEnterForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         PersistanceHelper.SaveState(this);
      }

      #region Dispose
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Frees the designer-created components container, which owns the tree control and image
         // list, before the base form disposes.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UrlEnterForm));
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonHelp = new System.Windows.Forms.Button();
         this.tabControl = new NorvoFen.RuntimeGui.UI.Extended.ExtendedTabControl();
         this.InternPage = new System.Windows.Forms.TabPage();
         this.internalLinksGroupBox = new System.Windows.Forms.GroupBox();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.label2 = new System.Windows.Forms.Label();
         this.articleComboBox = new Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.pageTreeControl = new NorvoFen.Main.UI.PageItems.PageSelectTreeControl(this.components);
         this.label3 = new System.Windows.Forms.Label();
         this.internTargetComboBox = new NorvoFen.Main.UI.PageItems.TargetComboBox();
         this.ExternPage = new System.Windows.Forms.TabPage();
         this.externalLinksGroupBox = new System.Windows.Forms.GroupBox();
         this.pictureBox2 = new System.Windows.Forms.PictureBox();
         this.instantTestLinkLabel = new System.Windows.Forms.LinkLabel();
         this.label7 = new System.Windows.Forms.Label();
         this.externUrlTextBox = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.externTargetComboBox = new NorvoFen.Main.UI.PageItems.TargetComboBox();
         this.label4 = new System.Windows.Forms.Label();
         this.MediaPage = new System.Windows.Forms.TabPage();
         this.mediaLinkGroupBox = new System.Windows.Forms.GroupBox();
         this.pictureBox3 = new System.Windows.Forms.PictureBox();
         this.mediaElementLabel = new System.Windows.Forms.Label();
         this.label9 = new System.Windows.Forms.Label();
         this.mediaElementTextBox = new System.Windows.Forms.TextBox();
         this.buttonSelectFile = new System.Windows.Forms.Button();
         this.buttonSelectImage = new System.Windows.Forms.Button();
         this.mediaTargetComboBox = new NorvoFen.Main.UI.PageItems.TargetComboBox();
         this.label5 = new System.Windows.Forms.Label();
         this.tabImageList = new System.Windows.Forms.ImageList(this.components);
         this.buttonNoLink = new System.Windows.Forms.Button();
         this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
         this.panel1 = new System.Windows.Forms.Panel();
         this.tabControl.SuspendLayout();
         this.InternPage.SuspendLayout();
         this.internalLinksGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
         this.ExternPage.SuspendLayout();
         this.externalLinksGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
         this.MediaPage.SuspendLayout();
         this.mediaLinkGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // buttonOK
         // 
         resources.ApplyResources(this.buttonOK, "buttonOK");
         this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonCancel
         // 
         resources.ApplyResources(this.buttonCancel, "buttonCancel");
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         // 
         // buttonHelp
         // 
         resources.ApplyResources(this.buttonHelp, "buttonHelp");
         this.buttonHelp.Name = "buttonHelp";
         this.buttonHelp.UseVisualStyleBackColor = true;
         this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
         // 
         // tabControl
         // 
         resources.ApplyResources(this.tabControl, "tabControl");
         this.tabControl.Controls.Add(this.InternPage);
         this.tabControl.Controls.Add(this.ExternPage);
         this.tabControl.Controls.Add(this.MediaPage);
         this.tabControl.ImageList = this.tabImageList;
         this.tabControl.Name = "tabControl";
         this.tabControl.SelectedIndex = 0;
         this.tabControl.TabStop = false;
         this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
         // 
         // InternPage
         // 
         this.InternPage.Controls.Add(this.internalLinksGroupBox);
         this.InternPage.Controls.Add(this.label3);
         this.InternPage.Controls.Add(this.internTargetComboBox);
         resources.ApplyResources(this.InternPage, "InternPage");
         this.InternPage.Name = "InternPage";
         this.InternPage.UseVisualStyleBackColor = true;
         // 
         // internalLinksGroupBox
         // 
         resources.ApplyResources(this.internalLinksGroupBox, "internalLinksGroupBox");
         this.internalLinksGroupBox.Controls.Add(this.pictureBox1);
         this.internalLinksGroupBox.Controls.Add(this.label2);
         this.internalLinksGroupBox.Controls.Add(this.articleComboBox);
         this.internalLinksGroupBox.Controls.Add(this.label1);
         this.internalLinksGroupBox.Controls.Add(this.pageTreeControl);
         this.internalLinksGroupBox.Name = "internalLinksGroupBox";
         this.internalLinksGroupBox.TabStop = false;
         // 
         // pictureBox1
         // 
         resources.ApplyResources(this.pictureBox1, "pictureBox1");
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.TabStop = false;
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // articleComboBox
         // 
         resources.ApplyResources(this.articleComboBox, "articleComboBox");
         this.articleComboBox.ControlValue = "";
         this.articleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.articleComboBox.FormattingEnabled = true;
         this.articleComboBox.Name = "articleComboBox";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // pageTreeControl
         // 
         resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
         this.pageTreeControl.Name = "pageTreeControl";
         this.pageTreeControl.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.pageTreeControl_AfterSelect);
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // internTargetComboBox
         // 
         resources.ApplyResources(this.internTargetComboBox, "internTargetComboBox");
         this.internTargetComboBox.ControlValue = "";
         this.internTargetComboBox.FormattingEnabled = true;
         this.internTargetComboBox.Name = "internTargetComboBox";
         // 
         // ExternPage
         // 
         this.ExternPage.Controls.Add(this.externalLinksGroupBox);
         this.ExternPage.Controls.Add(this.externTargetComboBox);
         this.ExternPage.Controls.Add(this.label4);
         resources.ApplyResources(this.ExternPage, "ExternPage");
         this.ExternPage.Name = "ExternPage";
         this.ExternPage.UseVisualStyleBackColor = true;
         // 
         // externalLinksGroupBox
         // 
         resources.ApplyResources(this.externalLinksGroupBox, "externalLinksGroupBox");
         this.externalLinksGroupBox.Controls.Add(this.pictureBox2);
         this.externalLinksGroupBox.Controls.Add(this.instantTestLinkLabel);
         this.externalLinksGroupBox.Controls.Add(this.label7);
         this.externalLinksGroupBox.Controls.Add(this.externUrlTextBox);
         this.externalLinksGroupBox.Controls.Add(this.label6);
         this.externalLinksGroupBox.Name = "externalLinksGroupBox";
         this.externalLinksGroupBox.TabStop = false;
         // 
         // pictureBox2
         // 
         resources.ApplyResources(this.pictureBox2, "pictureBox2");
         this.pictureBox2.Name = "pictureBox2";
         this.pictureBox2.TabStop = false;
         // 
         // instantTestLinkLabel
         // 
         resources.ApplyResources(this.instantTestLinkLabel, "instantTestLinkLabel");
         this.instantTestLinkLabel.Name = "instantTestLinkLabel";
         this.instantTestLinkLabel.TabStop = true;
         this.instantTestLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.instantTestLinkLabel_LinkClicked);
         // 
         // label7
         // 
         resources.ApplyResources(this.label7, "label7");
         this.label7.Name = "label7";
         // 
         // externUrlTextBox
         // 
         resources.ApplyResources(this.externUrlTextBox, "externUrlTextBox");
         this.externUrlTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.externUrlTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllUrl;
         this.externUrlTextBox.Name = "externUrlTextBox";
         this.externUrlTextBox.TextChanged += new System.EventHandler(this.externUrlTextBox_TextChanged);
         // 
         // label6
         // 
         resources.ApplyResources(this.label6, "label6");
         this.label6.Name = "label6";
         // 
         // externTargetComboBox
         // 
         resources.ApplyResources(this.externTargetComboBox, "externTargetComboBox");
         this.externTargetComboBox.ControlValue = "";
         this.externTargetComboBox.FormattingEnabled = true;
         this.externTargetComboBox.Name = "externTargetComboBox";
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // MediaPage
         // 
         this.MediaPage.Controls.Add(this.mediaLinkGroupBox);
         this.MediaPage.Controls.Add(this.mediaTargetComboBox);
         this.MediaPage.Controls.Add(this.label5);
         resources.ApplyResources(this.MediaPage, "MediaPage");
         this.MediaPage.Name = "MediaPage";
         this.MediaPage.UseVisualStyleBackColor = true;
         // 
         // mediaLinkGroupBox
         // 
         resources.ApplyResources(this.mediaLinkGroupBox, "mediaLinkGroupBox");
         this.mediaLinkGroupBox.Controls.Add(this.pictureBox3);
         this.mediaLinkGroupBox.Controls.Add(this.mediaElementLabel);
         this.mediaLinkGroupBox.Controls.Add(this.label9);
         this.mediaLinkGroupBox.Controls.Add(this.mediaElementTextBox);
         this.mediaLinkGroupBox.Controls.Add(this.buttonSelectFile);
         this.mediaLinkGroupBox.Controls.Add(this.buttonSelectImage);
         this.mediaLinkGroupBox.Name = "mediaLinkGroupBox";
         this.mediaLinkGroupBox.TabStop = false;
         // 
         // pictureBox3
         // 
         resources.ApplyResources(this.pictureBox3, "pictureBox3");
         this.pictureBox3.Name = "pictureBox3";
         this.pictureBox3.TabStop = false;
         // 
         // mediaElementLabel
         // 
         resources.ApplyResources(this.mediaElementLabel, "mediaElementLabel");
         this.mediaElementLabel.Name = "mediaElementLabel";
         // 
         // label9
         // 
         resources.ApplyResources(this.label9, "label9");
         this.label9.Name = "label9";
         // 
         // mediaElementTextBox
         // 
         resources.ApplyResources(this.mediaElementTextBox, "mediaElementTextBox");
         this.mediaElementTextBox.Name = "mediaElementTextBox";
         this.mediaElementTextBox.ReadOnly = true;
         // 
         // buttonSelectFile
         // 
         resources.ApplyResources(this.buttonSelectFile, "buttonSelectFile");
         this.buttonSelectFile.Name = "buttonSelectFile";
         this.buttonSelectFile.UseVisualStyleBackColor = true;
         this.buttonSelectFile.Click += new System.EventHandler(this.buttonSelectFile_Click);
         // 
         // buttonSelectImage
         // 
         resources.ApplyResources(this.buttonSelectImage, "buttonSelectImage");
         this.buttonSelectImage.Name = "buttonSelectImage";
         this.buttonSelectImage.UseVisualStyleBackColor = true;
         this.buttonSelectImage.Click += new System.EventHandler(this.buttonSelectImage_Click);
         // 
         // mediaTargetComboBox
         // 
         resources.ApplyResources(this.mediaTargetComboBox, "mediaTargetComboBox");
         this.mediaTargetComboBox.ControlValue = "";
         this.mediaTargetComboBox.FormattingEnabled = true;
         this.mediaTargetComboBox.Name = "mediaTargetComboBox";
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // tabImageList
         // 
         this.tabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImageList.ImageStream")));
         this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
         this.tabImageList.Images.SetKeyName(0, "photo_landscape2.png");
         this.tabImageList.Images.SetKeyName(1, "earth_location.png");
         this.tabImageList.Images.SetKeyName(2, "document.png");
         // 
         // buttonNoLink
         // 
         resources.ApplyResources(this.buttonNoLink, "buttonNoLink");
         this.buttonNoLink.Name = "buttonNoLink";
         this.buttonNoLink.UseVisualStyleBackColor = true;
         this.buttonNoLink.Click += new System.EventHandler(this.buttonNoLink_Click);
         // 
         // supportOptionsControl
         // 
         resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
         this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
         this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
         this.supportOptionsControl.Name = "supportOptionsControl";
         this.supportOptionsControl.TabStop = false;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.buttonHelp);
         this.panel1.Controls.Add(this.supportOptionsControl);
         this.panel1.Controls.Add(this.buttonCancel);
         this.panel1.Controls.Add(this.tabControl);
         this.panel1.Controls.Add(this.buttonOK);
         this.panel1.Controls.Add(this.buttonNoLink);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // UrlEnterForm
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.CancelButton = this.buttonCancel;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panel1);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "UrlEnterForm";
         this.ShowInTaskbar = false;
         this.Load += new System.EventHandler(this.urlEnterForm_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.urlEnterForm_FormClosing);
         this.tabControl.ResumeLayout(false);
         this.InternPage.ResumeLayout(false);
         this.InternPage.PerformLayout();
         this.internalLinksGroupBox.ResumeLayout(false);
         this.internalLinksGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
         this.ExternPage.ResumeLayout(false);
         this.ExternPage.PerformLayout();
         this.externalLinksGroupBox.ResumeLayout(false);
         this.externalLinksGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
         this.MediaPage.ResumeLayout(false);
         this.MediaPage.PerformLayout();
         this.mediaLinkGroupBox.ResumeLayout(false);
         this.mediaLinkGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// The tab handlers compare SelectedTab by reference against InternPage, ExternPage and
      /// MediaPage. A fourth tab would make UpdateUI and the OK handler throw.
      /// </summary>
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonHelp;
      private NorvoFen.RuntimeGui.UI.Extended.ExtendedTabControl tabControl;
      private System.Windows.Forms.TabPage InternPage;
      private System.Windows.Forms.TabPage ExternPage;
      private System.Windows.Forms.TabPage MediaPage;
      private System.Windows.Forms.Button buttonNoLink;
      private System.ComponentModel.IContainer components;
      private PageSelectTreeControl pageTreeControl;
      private TargetComboBox internTargetComboBox;
      private System.Windows.Forms.Label label3;
      private Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox articleComboBox;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label1;
      private TargetComboBox externTargetComboBox;
      private System.Windows.Forms.Label label4;
      private TargetComboBox mediaTargetComboBox;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.TextBox externUrlTextBox;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Button buttonSelectFile;
      private System.Windows.Forms.Button buttonSelectImage;
      private System.Windows.Forms.TextBox mediaElementTextBox;
      private System.Windows.Forms.Label mediaElementLabel;
      private System.Windows.Forms.ImageList tabImageList;
      private System.Windows.Forms.LinkLabel instantTestLinkLabel;
      private RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
      private System.Windows.Forms.GroupBox internalLinksGroupBox;
      private System.Windows.Forms.PictureBox pictureBox1;
      private System.Windows.Forms.GroupBox externalLinksGroupBox;
      private System.Windows.Forms.PictureBox pictureBox2;
      private System.Windows.Forms.GroupBox mediaLinkGroupBox;
      private System.Windows.Forms.PictureBox pictureBox3;
      private System.Windows.Forms.Panel panel1;

   }


}
