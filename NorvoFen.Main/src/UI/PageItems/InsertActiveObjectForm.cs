/*
 * Shows a dialog that lets the user pick one article style or database style to insert, offering
 * only styles the current licence allows. On Load it restores the saved window and splitter
 * layout, fills the category list, and selects the remembered category. Selecting a category
 * refills the object list and re-selects the style last chosen in that category. Selecting an
 * object shows its name, description and large image. Pressing OK stores the category and style
 * name through PersistanceHelper, and the caller then reads ArticleStyleToInsert or
 * DatabaseStyleToInsert.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeGui.AdvancedUI;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeBusinessLogic.Code.Licensing;
using Zeta.EnterpriseLibrary.Common.Collections;

namespace NorvoFen.Main.UI.PageItems
{
    /// <summary>
    /// This is just a form for <see cref="Webbing.PageItems.ActiveObject"/> insertion. 
    /// We need this form because otherwise we are not able to see the descriptions of the 
    /// available <see cref="Webbing.PageItems.ActiveObject"/>s. 
    /// </summary>
    public class InsertActiveObjectForm : NorvoFen.RuntimeGui.Code.FormBase
    {
        #region Private variables

        /// <summary>
        /// Between category changes this holds the category whose objects are listed, which is the
        /// key under which the current object selection is saved. Inside
        /// categoriesListView_SelectedIndexChanged it briefly holds a restored style name instead,
        /// and is reset to the category at the end of that handler.
        /// </summary>
        private string _lastCategoryName;

        private IContainer components;
        private Label label1;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private SortingListViewControl objectsListView;
        private ColumnHeader columnHeader1;
        private ImageList objectsImageList;
        private ImageList categoriesImageList;
        private SortingListViewControl categoriesListView;
        private ColumnHeader columnHeader2;
        private SplitContainerFix insertActiveObjectSplitContainer;
        private Label label2;
        private GroupBox groupBox1;
        private Panel layoutDetailsPanel;
        private ImagePreviewUserControl layoutPreviewPictureBox;
        private Label layoutNameLabel;
        private Label layoutDescriptionLabel;
        private SupportOptionsUserControl supportOptionsControl;

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds and wires the controls; the lists are filled later, by the Load handler.
        /// </summary>
        public InsertActiveObjectForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        public void Initialize()
        {
        }

        /// <summary>
        /// Updates the UI (set enables etc.)
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();
            // OK stays disabled until an object is selected. buttonOK_Click and the double-click
            // path index SelectedItems[0] without checking, so this guard is what protects them.
            buttonOK.Enabled = objectsListView.SelectedItems.Count > 0;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Both sets are built from styles queried under the All category and filtered by
            // licence, so a category appears only if it holds at least one insertable style.
            Set<string> categoryNames = getAllArticleStyleCategoryNames();
            Set<string> styleNames2 = getAllDatabaseStyleCategoryNames();

            // jetzt müssen wir noch die AllCategoryNames hinzunehmen
            Set<string> allCategoryNames = new Set<string>() { WebStyleManager.AllCategoryName };
            // The All category name is put in first, then the article and database category names
            // are merged into the same set.
            allCategoryNames.AddRange(categoryNames);
            allCategoryNames.AddRange(styleNames2);

            #region Fill Category List View

            // EndUpdate sits in finally so that list redrawing resumes even if adding an item
            // throws.
            categoriesListView.BeginUpdate();
            try
            {
                categoriesListView.Items.Clear();

                foreach (string categoryName in allCategoryNames)
                {
                    // Tag carries the category name used for matching below; ImageKey "category"
                    // is the key given to categoriesImageList in InitializeComponent.
                    ListViewItem newListViewItem = new ListViewItem()
                    {
                        Text = categoryName,
                        Tag = categoryName,
                        ImageKey = "category"
                    };
                    categoriesListView.Items.Add(newListViewItem);
                }
            }
            finally
            {
                categoriesListView.EndUpdate();
            }

            #endregion

            #region Select Default Category

            // Die letze Kategorie aus der Registry auslesen und die Kategorie wählen
            _lastCategoryName = PersistanceHelper.RestoreValue(getLastSelectedRegEntryCategory()) as string;
            // If nothing is stored yet, the standard category is preselected.
            if (string.IsNullOrEmpty(_lastCategoryName))
                _lastCategoryName = WebStyleManager.StandardCategoryName;

            bool selectedSomeThing = false;
            foreach (ListViewItem item in categoriesListView.Items)
            {
                // The comparison ignores case, so a stored "news" matches a tag "News"; the first
                // match wins.
                if (string.Compare(item.Tag as string, _lastCategoryName, true) == 0)
                {
                    // Select that item
                    selectedSomeThing = true;
                    item.Selected = true;
                    break; // type loop
                }
            }

            // If the remembered category is not listed, the first category is used instead.
            if (!selectedSomeThing && categoriesListView.Items.Count > 0)
                categoriesListView.Items[0].Selected = true;

            // Called directly so the object list is always filled from the category now selected,
            // whether or not selecting the item raised the event; the handler never reads its
            // arguments.
            categoriesListView_SelectedIndexChanged(null, null);

            #endregion
        }

        /// <summary>
        /// The article <see cref="WebArticleStyle"/> to insert
        /// </summary>
        public WebArticleStyle ArticleStyleToInsert
        {
            // Returns the selected style only when it is an article style, otherwise null, so at
            // most one of this and DatabaseStyleToInsert is non-null.
            get
            {
                if (objectsListView.SelectedItems.Count <= 0)
                    return null;

                WebStyleBase style = objectsListView.SelectedItems[0].Tag as WebStyleBase;
                if (style is WebArticleStyle)
                    return style as WebArticleStyle; // The style

                return null;
            }
        }

        /// <summary>
        /// The database <see cref="WebDatabaseStyle"/> to insert
        /// </summary>
        public WebDatabaseStyle DatabaseStyleToInsert
        {
            // The counterpart of ArticleStyleToInsert: it is non-null only when the selected item
            // holds a database style.
            get
            {
                if (objectsListView.SelectedItems.Count <= 0)
                    return null;

                WebStyleBase style = objectsListView.SelectedItems[0].Tag as WebStyleBase;
                if (style is WebDatabaseStyle)
                    return style as WebDatabaseStyle; // The style

                return null;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds the per-category key, e.g. "News" gives "LastSelectedInsertObject.News"; the
        /// value stored under it is the style's list text.
        /// </summary>
        private static string getLastSelectedRegEntryName(string categoryName)
        {
            return "LastSelectedInsertObject." + categoryName;
        }

        /// <summary>
        /// Returns a fixed key that holds the last chosen category name.
        /// </summary>
        private static string getLastSelectedRegEntryCategory()
        {
            return "LastSelectedInsertObjectCategory.";
        }

        private static bool hasSufficientLicenseToInsertStyle(WebStyleBase style)
        {
            // A required licence of zero means every user may insert the style. The check must
            // come first, because the AND test below would give 0 and reject the style.
            if ((int)style.RequiredLicense == 0) return true; /* important! */

            // Licence codes are combined as bit flags. Standard and Competition are widened to
            // include each other, so a Standard holder passes a style that requires only
            // Competition, and the reverse.
            int lic = (int)LicensingManager.Current.LicenseCode;
            int req = (int)style.RequiredLicense;
            if (lic == (int)LicenseCodes.Standard)
                lic |= (int)LicenseCodes.Competition;
            else if (lic == (int)LicenseCodes.Competition)
                lic |= (int)LicenseCodes.Standard;

            // Any shared bit is enough: a style that lists several licences is accepted when the
            // user holds any one of them.
            if ((lic & req) == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get all Category names of the style article styles.
        /// Note: the "All" category is not returned!
        /// </summary>
        /// <returns></returns>
        private static Set<string> getAllArticleStyleCategoryNames()
        {
            var pr = Host.Current.WebProject.SmartObjectsWebProject;

            // Only the category names of the returned styles are used; a null result leaves the
            // set empty.
            WebStyleBase[] styles = pr.PageManager.GetValidArticleStylesIntelli(WebStyleManager.AllCategoryName, new string[0], true, WebStyleVisibilityKind.VisibleInDesigner);
            Set<string> categoryNames = new Set<string>();
            if (styles != null)
            {
                foreach (WebStyleBase style in styles)
                {
                    if (hasSufficientLicenseToInsertStyle(style))
                        categoryNames.Add(style.CategoryName);
                }

                return categoryNames;
            }

            return categoryNames;
        }

        /// <summary>
        /// Get all Category names of the style database styles.
        /// Note: the "All" category is not returned!
        /// </summary>
        /// <returns></returns>
        private static Set<string> getAllDatabaseStyleCategoryNames()
        {
            var pr = Host.Current.WebProject.SmartObjectsWebProject;

            WebStyleBase[] styles = pr.PageManager.GetValidDatabaseStylesIntelli(WebStyleManager.AllCategoryName, new string[0], true, WebStyleVisibilityKind.VisibleInDesigner);
            Set<string> categoryNames = new Set<string>();
            if (styles != null)
            {
                foreach (WebStyleBase style in styles)
                {
                    if (hasSufficientLicenseToInsertStyle(style))
                        categoryNames.Add(style.CategoryName);
                }
            }

            return categoryNames;
        }

        /// <summary>
        /// Each item's icon is appended to the shared small image list and referenced by its index.
        /// </summary>
        private void addStyleToList(WebStyleBase style)
        {
            ListViewItem newListViewItem = new ListViewItem()
            {
                Text = style.Name,
                Tag = style,
            };
            objectsListView.SmallImageList.Images.Add(style.SmallImage);
            // The new image is the last one, so its index is Count - 1. This stays correct only
            // because the images are cleared together with the items in
            // categoriesListView_SelectedIndexChanged.
            newListViewItem.ImageIndex = objectsListView.SmallImageList.Images.Count - 1;

            objectsListView.Items.Add(newListViewItem);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The order of steps matters: saved layout is restored first, then the lists are filled,
        /// which also selects the remembered category and style, and only then are the columns
        /// sized and the buttons enabled.
        /// </summary>
        private void InsertActiveObjectForm_Load(object sender, EventArgs e)
        {
            #region Restore Persitance

            PersistanceHelper.RestoreState(this);
            PersistanceHelper.RestoreState(insertActiveObjectSplitContainer);

            #endregion

            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            objectsListView.Focus();
            objectsListView.Select();
            // Invoked once directly so the single column is sized to 99% of the list width before
            // any real resize event occurs.
            categoriesListView_SizeChanged(null, null);
            objectsListView_SizeChanged(null, null);
            UpdateUI();

        }

        /// <summary>
        /// The layout is saved on every close, whether by OK, Cancel or the window's close box.
        /// </summary>
        private void InsertActiveObjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region Save Persitance Data

            PersistanceHelper.SaveState(this);
            PersistanceHelper.SaveState(insertActiveObjectSplitContainer);

            #endregion
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }

        /// <summary>
        /// DialogResult.OK on the button closes the form. This handler only records the current
        /// category and the selected style name for the next time the dialog opens.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            ListViewItem selectedItem = objectsListView.SelectedItems[0];
            PersistanceHelper.SaveValue(getLastSelectedRegEntryCategory(), _lastCategoryName);
            PersistanceHelper.SaveValue(getLastSelectedRegEntryName(_lastCategoryName), selectedItem.Text);
        }

        /// <summary>
        /// Details are shown only for exactly one selected item. The cast relies on every item's
        /// Tag being a WebStyleBase, which addStyleToList guarantees.
        /// </summary>
        private void objectsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();

            if (objectsListView.SelectedItems.Count == 1)
            {
                WebStyleBase style = (WebStyleBase)objectsListView.SelectedItems[0].Tag;

                layoutNameLabel.Text = style.Name;
                layoutDescriptionLabel.Text = style.Description;
                layoutPreviewPictureBox.Image = style.LargeImage;
                layoutDetailsPanel.Visible = true;
            }
            else
            {
                layoutDetailsPanel.Visible = false;
            }
        }

        private void objectsListView_SizeChanged(object sender, EventArgs e)
        {
            FormHelper.ResizeListViewColumns(objectsListView, 0.99);
        }

        /// <summary>
        /// UpdateUI runs first so the Enabled check reflects the current selection. PerformClick
        /// then runs buttonOK_Click and closes with OK.
        /// </summary>
        private void objectsListView_DoubleClick(object sender, EventArgs e)
        {
            UpdateUI();

            if (buttonOK.Enabled)
                buttonOK.PerformClick();
        }

        private void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous object selection is captured before the list is cleared. It is saved
            // under _lastCategoryName, which still names the category being left.
            ListViewItem lastSelectedStyle = null;
            if (objectsListView.SelectedItems.Count > 0)
                lastSelectedStyle = objectsListView.SelectedItems[0];

            if (lastSelectedStyle != null && !string.IsNullOrEmpty(_lastCategoryName))
                PersistanceHelper.SaveValue(getLastSelectedRegEntryName(_lastCategoryName), lastSelectedStyle.Text);

            objectsListView.BeginUpdate();
            try
            {
                objectsListView.Items.Clear();
                // Images are cleared with the items so that the ImageIndex values set by
                // addStyleToList stay aligned.
                objectsListView.SmallImageList.Images.Clear();


                #region Add new entries

                if (categoriesListView.SelectedItems.Count == 1)
                {
                    ListViewItem selectedCategoryItem = categoriesListView.SelectedItems[0];

                    string category = selectedCategoryItem.Tag as string;
                    // An empty tag falls back to the standard category.
                    if (string.IsNullOrEmpty(category))
                        category = WebStyleManager.StandardCategoryName;

                    var pr = Host.Current.WebProject.SmartObjectsWebProject;

                    // Article styles are listed before database styles, and both are
                    // licence-filtered in the same way.
                    WebStyleBase[] stylesArticles = pr.PageManager.GetValidArticleStylesIntelli(category, new string[0], true, WebStyleVisibilityKind.VisibleInDesigner);
                    WebStyleBase[] stylesDatabase = pr.PageManager.GetValidDatabaseStylesIntelli(category, new string[0], true, WebStyleVisibilityKind.VisibleInDesigner);

                    if (stylesArticles != null)
                    {
                        foreach (var style in stylesArticles)
                        {
                            if (hasSufficientLicenseToInsertStyle(style))
                                addStyleToList(style);
                        }
                    }

                    if (stylesDatabase != null)
                    {
                        foreach (var style in stylesDatabase)
                        {
                            if (hasSufficientLicenseToInsertStyle(style))
                                addStyleToList(style);
                        }
                    }

                    // restore last selected style
                    _lastCategoryName = PersistanceHelper.RestoreValue(getLastSelectedRegEntryName(category)) as string;
                    // At this point _lastCategoryName holds the remembered style name for this
                    // category. With none stored, the first item is selected. A stored name that
                    // matches no item, even ignoring case, leaves nothing selected, so the details
                    // stay hidden and OK stays disabled.
                    if (string.IsNullOrEmpty(_lastCategoryName))
                    {
                        if (objectsListView.Items.Count > 0)
                        {
                            objectsListView.Items[0].Selected = true;
                            objectsListView.Items[0].EnsureVisible();
                        }
                    }
                    else
                    {
                        if (objectsListView.Items.Count > 0)
                        {
                            foreach (ListViewItem item in objectsListView.Items)
                            {
                                if (string.Compare(item.Text, _lastCategoryName, true) == 0)
                                {
                                    item.Selected = true;
                                    item.EnsureVisible();
                                    break;
                                }
                            }
                        }
                    }

                    // The field is restored to the shown category so that the next category change
                    // and OK save under the right key.
                    _lastCategoryName = category;

                    #endregion

                    UpdateUI();
                }
                else
                {
                    // With no category selected, the object list has already been emptied, so the
                    // details panel is hidden as well.
                    layoutDetailsPanel.Visible = false;
                }

            }
            finally
            {
                objectsListView.EndUpdate();
            }
        }

        private void categoriesListView_SizeChanged(object sender, EventArgs e)
        {
            FormHelper.ResizeListViewColumns(categoriesListView, 0.99);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// components owns both image lists, because they are constructed with it, so they are
        /// disposed here.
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
        /// Sets up the controls and wires the event handlers. OK and Cancel carry DialogResult
        /// values and are also the form's AcceptButton and CancelButton. Image keys "category" and
        /// "object" are assigned to the image lists here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InsertActiveObjectForm));
            this.insertActiveObjectSplitContainer = new SplitContainerFix();
            this.categoriesListView = new SortingListViewControl();
            this.columnHeader2 = new ColumnHeader();
            this.categoriesImageList = new ImageList(this.components);
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.layoutDetailsPanel = new Panel();
            this.layoutPreviewPictureBox = new ImagePreviewUserControl();
            this.layoutNameLabel = new Label();
            this.layoutDescriptionLabel = new Label();
            this.objectsListView = new SortingListViewControl();
            this.columnHeader1 = new ColumnHeader();
            this.objectsImageList = new ImageList(this.components);
            this.label2 = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonHelp = new Button();
            this.supportOptionsControl = new SupportOptionsUserControl();
            this.insertActiveObjectSplitContainer.Panel1.SuspendLayout();
            this.insertActiveObjectSplitContainer.Panel2.SuspendLayout();
            this.insertActiveObjectSplitContainer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.layoutDetailsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // insertActiveObjectSplitContainer
            // 
            this.insertActiveObjectSplitContainer.AccessibleDescription = null;
            this.insertActiveObjectSplitContainer.AccessibleName = null;
            resources.ApplyResources(this.insertActiveObjectSplitContainer, "insertActiveObjectSplitContainer");
            this.insertActiveObjectSplitContainer.BackgroundImage = null;
            this.insertActiveObjectSplitContainer.Font = null;
            this.insertActiveObjectSplitContainer.Name = "insertActiveObjectSplitContainer";
            // 
            // insertActiveObjectSplitContainer.Panel1
            // 
            this.insertActiveObjectSplitContainer.Panel1.AccessibleDescription = null;
            this.insertActiveObjectSplitContainer.Panel1.AccessibleName = null;
            resources.ApplyResources(this.insertActiveObjectSplitContainer.Panel1, "insertActiveObjectSplitContainer.Panel1");
            this.insertActiveObjectSplitContainer.Panel1.BackgroundImage = null;
            this.insertActiveObjectSplitContainer.Panel1.Controls.Add(this.categoriesListView);
            this.insertActiveObjectSplitContainer.Panel1.Controls.Add(this.label1);
            this.insertActiveObjectSplitContainer.Panel1.Font = null;
            // 
            // insertActiveObjectSplitContainer.Panel2
            // 
            this.insertActiveObjectSplitContainer.Panel2.AccessibleDescription = null;
            this.insertActiveObjectSplitContainer.Panel2.AccessibleName = null;
            resources.ApplyResources(this.insertActiveObjectSplitContainer.Panel2, "insertActiveObjectSplitContainer.Panel2");
            this.insertActiveObjectSplitContainer.Panel2.BackgroundImage = null;
            this.insertActiveObjectSplitContainer.Panel2.Controls.Add(this.groupBox1);
            this.insertActiveObjectSplitContainer.Panel2.Controls.Add(this.objectsListView);
            this.insertActiveObjectSplitContainer.Panel2.Controls.Add(this.label2);
            this.insertActiveObjectSplitContainer.Panel2.Font = null;
            // 
            // categoriesListView
            // 
            this.categoriesListView.AccessibleDescription = null;
            this.categoriesListView.AccessibleName = null;
            resources.ApplyResources(this.categoriesListView, "categoriesListView");
            this.categoriesListView.AutoCheckSelected = true;
            this.categoriesListView.BackgroundImage = null;
            this.categoriesListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader2});
            this.categoriesListView.ColumnTypes = null;
            this.categoriesListView.Font = null;
            this.categoriesListView.FullRowSelect = true;
            this.categoriesListView.HeaderStyle = ColumnHeaderStyle.None;
            this.categoriesListView.HideSelection = false;
            this.categoriesListView.MultiSelect = false;
            this.categoriesListView.Name = "categoriesListView";
            this.categoriesListView.ShowItemToolTips = true;
            this.categoriesListView.SmallImageList = this.categoriesImageList;
            this.categoriesListView.UseCompatibleStateImageBehavior = false;
            this.categoriesListView.UseTriStateCheckBoxes = false;
            this.categoriesListView.View = View.Details;
            this.categoriesListView.SelectedIndexChanged += new EventHandler(this.categoriesListView_SelectedIndexChanged);
            this.categoriesListView.SizeChanged += new EventHandler(this.categoriesListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // categoriesImageList
            // 
            this.categoriesImageList.ImageStream = (ImageListStreamer)resources.GetObject("categoriesImageList.ImageStream");
            this.categoriesImageList.TransparentColor = Color.Transparent;
            this.categoriesImageList.Images.SetKeyName(0, "category");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.layoutDetailsPanel);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // layoutDetailsPanel
            // 
            this.layoutDetailsPanel.AccessibleDescription = null;
            this.layoutDetailsPanel.AccessibleName = null;
            resources.ApplyResources(this.layoutDetailsPanel, "layoutDetailsPanel");
            this.layoutDetailsPanel.BackgroundImage = null;
            this.layoutDetailsPanel.Controls.Add(this.layoutPreviewPictureBox);
            this.layoutDetailsPanel.Controls.Add(this.layoutNameLabel);
            this.layoutDetailsPanel.Controls.Add(this.layoutDescriptionLabel);
            this.layoutDetailsPanel.Font = null;
            this.layoutDetailsPanel.Name = "layoutDetailsPanel";
            // 
            // layoutPreviewPictureBox
            // 
            this.layoutPreviewPictureBox.AccessibleDescription = null;
            this.layoutPreviewPictureBox.AccessibleName = null;
            resources.ApplyResources(this.layoutPreviewPictureBox, "layoutPreviewPictureBox");
            this.layoutPreviewPictureBox.BackgroundImage = null;
            this.layoutPreviewPictureBox.Font = null;
            this.layoutPreviewPictureBox.Image = null;
            this.layoutPreviewPictureBox.Name = "layoutPreviewPictureBox";
            // 
            // layoutNameLabel
            // 
            this.layoutNameLabel.AccessibleDescription = null;
            this.layoutNameLabel.AccessibleName = null;
            resources.ApplyResources(this.layoutNameLabel, "layoutNameLabel");
            this.layoutNameLabel.Name = "layoutNameLabel";
            // 
            // layoutDescriptionLabel
            // 
            this.layoutDescriptionLabel.AccessibleDescription = null;
            this.layoutDescriptionLabel.AccessibleName = null;
            resources.ApplyResources(this.layoutDescriptionLabel, "layoutDescriptionLabel");
            this.layoutDescriptionLabel.AutoEllipsis = true;
            this.layoutDescriptionLabel.Font = null;
            this.layoutDescriptionLabel.Name = "layoutDescriptionLabel";
            // 
            // objectsListView
            // 
            this.objectsListView.AccessibleDescription = null;
            this.objectsListView.AccessibleName = null;
            resources.ApplyResources(this.objectsListView, "objectsListView");
            this.objectsListView.AutoCheckSelected = true;
            this.objectsListView.BackgroundImage = null;
            this.objectsListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1});
            this.objectsListView.ColumnTypes = null;
            this.objectsListView.Font = null;
            this.objectsListView.FullRowSelect = true;
            this.objectsListView.HideSelection = false;
            this.objectsListView.MultiSelect = false;
            this.objectsListView.Name = "objectsListView";
            this.objectsListView.ShowItemToolTips = true;
            this.objectsListView.SmallImageList = this.objectsImageList;
            this.objectsListView.UseCompatibleStateImageBehavior = false;
            this.objectsListView.UseTriStateCheckBoxes = false;
            this.objectsListView.View = View.Details;
            this.objectsListView.SelectedIndexChanged += new EventHandler(this.objectsListView_SelectedIndexChanged);
            this.objectsListView.DoubleClick += new EventHandler(this.objectsListView_DoubleClick);
            this.objectsListView.SizeChanged += new EventHandler(this.objectsListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // objectsImageList
            // 
            this.objectsImageList.ImageStream = (ImageListStreamer)resources.GetObject("objectsImageList.ImageStream");
            this.objectsImageList.TransparentColor = Color.Transparent;
            this.objectsImageList.Images.SetKeyName(0, "object");
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.AccessibleDescription = null;
            this.buttonHelp.AccessibleName = null;
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackgroundImage = null;
            this.buttonHelp.Font = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // supportOptionsControl
            // 
            this.supportOptionsControl.AccessibleDescription = null;
            this.supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
            this.supportOptionsControl.BackgroundImage = null;
            this.supportOptionsControl.Font = null;
            this.supportOptionsControl.MaximumSize = new Size(142, 17);
            this.supportOptionsControl.MinimumSize = new Size(142, 17);
            this.supportOptionsControl.Name = "supportOptionsControl";
            this.supportOptionsControl.TabStop = false;
            // 
            // InsertActiveObjectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.supportOptionsControl);
            this.Controls.Add(this.insertActiveObjectSplitContainer);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertActiveObjectForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.InsertActiveObjectForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.InsertActiveObjectForm_FormClosing);
            this.insertActiveObjectSplitContainer.Panel1.ResumeLayout(false);
            this.insertActiveObjectSplitContainer.Panel1.PerformLayout();
            this.insertActiveObjectSplitContainer.Panel2.ResumeLayout(false);
            this.insertActiveObjectSplitContainer.Panel2.PerformLayout();
            this.insertActiveObjectSplitContainer.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.layoutDetailsPanel.ResumeLayout(false);
            this.layoutDetailsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
