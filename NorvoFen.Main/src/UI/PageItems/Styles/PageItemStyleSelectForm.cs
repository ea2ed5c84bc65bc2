/*
 * Lets the user pick a style for a new article or database item in one area of a web page. The
 * caller must call Initialize before ShowDialog, which asks the page manager for the valid styles.
 * With exactly one style it returns OK at once; otherwise it fills the category list and shows the
 * form. On load the saved category is selected, and each category change rebuilds the style list
 * and reselects the index saved for that category. OK or a double click stores the chosen name in
 * StyleName and saves the category and style index, with separate keys for article and database
 * styles.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles;
using NorvoFen.RuntimeGui.AdvancedUI;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI;

#endregion

namespace NorvoFen.Main.UI.PageItems.Styles
{
    public class PageItemStyleSelectForm : FormBase
    {
        #region Controls

        private IContainer components;
        private Label label1;
        private SortingListViewControl styleListView;
        private ColumnHeader columnHeader1;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private ImageList stylesImageList;
        private SplitContainerFix pageItemStylesSplitContainer;
        private SortingListViewControl categoriesListView;
        private ColumnHeader columnHeader2;
        private ImageList categoriesImageList;
        private Label label2;
        private GroupBox groupBox1;
        private Panel layoutDetailsPanel;
        private ImagePreviewUserControl layoutPreviewPictureBox;
        private Label layoutNameLabel;
        private Label layoutDescriptionLabel;
        private SupportOptionsUserControl supportOptionsControl;

        #endregion

        #region Members

        /// <summary>
        /// These three fields are set only by Initialize, and ShowDialog and the category handler
        /// pass them to the page manager, so Initialize must run first.
        /// </summary>
        private WebPage _page;
        private string _areaName;
        private PageItemType _type;
        /// <summary>
        /// Holds the result read through StyleName: a style name set by the single-style shortcut
        /// or by HandleOK.
        /// </summary>
        private string _styleName;
        /// <summary>
        /// Category whose styles are currently listed. It is the key suffix for saving the selected
        /// style index, both when the category changes and on OK.
        /// </summary>
        private string _lastCategoryName;
        /// <summary>
        /// Stops the category handler from saving while ShowDialog fills the category list. It is
        /// reset before base.ShowDialog opens the modal session.
        /// </summary>
        private bool _isDuringFill;
        #endregion

        #region Construction and Destruction

        public PageItemStyleSelectForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageItemStyleSelectForm));
            pageItemStylesSplitContainer = new SplitContainerFix();
            categoriesListView = new SortingListViewControl();
            columnHeader2 = new ColumnHeader();
            categoriesImageList = new ImageList(components);
            label1 = new Label();
            groupBox1 = new GroupBox();
            layoutDetailsPanel = new Panel();
            layoutPreviewPictureBox = new ImagePreviewUserControl();
            layoutNameLabel = new Label();
            layoutDescriptionLabel = new Label();
            styleListView = new SortingListViewControl();
            columnHeader1 = new ColumnHeader();
            stylesImageList = new ImageList(components);
            label2 = new Label();
            buttonOK = new Button();
            buttonCancel = new Button();
            buttonHelp = new Button();
            supportOptionsControl = new SupportOptionsUserControl();
            pageItemStylesSplitContainer.Panel1.SuspendLayout();
            pageItemStylesSplitContainer.Panel2.SuspendLayout();
            pageItemStylesSplitContainer.SuspendLayout();
            groupBox1.SuspendLayout();
            layoutDetailsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // pageItemStylesSplitContainer
            // 
            pageItemStylesSplitContainer.AccessibleDescription = null;
            pageItemStylesSplitContainer.AccessibleName = null;
            resources.ApplyResources(pageItemStylesSplitContainer, "pageItemStylesSplitContainer");
            pageItemStylesSplitContainer.BackgroundImage = null;
            pageItemStylesSplitContainer.Font = null;
            pageItemStylesSplitContainer.Name = "pageItemStylesSplitContainer";
            // 
            // pageItemStylesSplitContainer.Panel1
            // 
            pageItemStylesSplitContainer.Panel1.AccessibleDescription = null;
            pageItemStylesSplitContainer.Panel1.AccessibleName = null;
            resources.ApplyResources(pageItemStylesSplitContainer.Panel1, "pageItemStylesSplitContainer.Panel1");
            pageItemStylesSplitContainer.Panel1.BackgroundImage = null;
            pageItemStylesSplitContainer.Panel1.Controls.Add(categoriesListView);
            pageItemStylesSplitContainer.Panel1.Controls.Add(label1);
            pageItemStylesSplitContainer.Panel1.Font = null;
            // 
            // pageItemStylesSplitContainer.Panel2
            // 
            pageItemStylesSplitContainer.Panel2.AccessibleDescription = null;
            pageItemStylesSplitContainer.Panel2.AccessibleName = null;
            resources.ApplyResources(pageItemStylesSplitContainer.Panel2, "pageItemStylesSplitContainer.Panel2");
            pageItemStylesSplitContainer.Panel2.BackgroundImage = null;
            pageItemStylesSplitContainer.Panel2.Controls.Add(groupBox1);
            pageItemStylesSplitContainer.Panel2.Controls.Add(styleListView);
            pageItemStylesSplitContainer.Panel2.Controls.Add(label2);
            pageItemStylesSplitContainer.Panel2.Font = null;
            // 
            // categoriesListView
            // 
            categoriesListView.AccessibleDescription = null;
            categoriesListView.AccessibleName = null;
            resources.ApplyResources(categoriesListView, "categoriesListView");
            categoriesListView.AutoCheckSelected = true;
            categoriesListView.BackgroundImage = null;
            categoriesListView.Columns.AddRange(new ColumnHeader[] { columnHeader2 });
            categoriesListView.ColumnTypes = null;
            categoriesListView.Font = null;
            categoriesListView.FullRowSelect = true;
            categoriesListView.HeaderStyle = ColumnHeaderStyle.None;
            categoriesListView.HideSelection = false;
            categoriesListView.MultiSelect = false;
            categoriesListView.Name = "categoriesListView";
            categoriesListView.ShowItemToolTips = true;
            categoriesListView.SmallImageList = categoriesImageList;
            categoriesListView.UseCompatibleStateImageBehavior = false;
            categoriesListView.UseTriStateCheckBoxes = false;
            categoriesListView.View = View.Details;
            categoriesListView.SelectedIndexChanged += new EventHandler(categoriesListView_SelectedIndexChanged);
            categoriesListView.SizeChanged += new EventHandler(categoriesListView_SizeChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(columnHeader2, "columnHeader2");
            // 
            // categoriesImageList
            // 
            categoriesImageList.ImageStream = (ImageListStreamer)resources.GetObject("categoriesImageList.ImageStream");
            categoriesImageList.TransparentColor = Color.Transparent;
            categoriesImageList.Images.SetKeyName(0, "category");
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // groupBox1
            // 
            groupBox1.AccessibleDescription = null;
            groupBox1.AccessibleName = null;
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.BackgroundImage = null;
            groupBox1.Controls.Add(layoutDetailsPanel);
            groupBox1.Font = null;
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // layoutDetailsPanel
            // 
            layoutDetailsPanel.AccessibleDescription = null;
            layoutDetailsPanel.AccessibleName = null;
            resources.ApplyResources(layoutDetailsPanel, "layoutDetailsPanel");
            layoutDetailsPanel.BackgroundImage = null;
            layoutDetailsPanel.Controls.Add(layoutPreviewPictureBox);
            layoutDetailsPanel.Controls.Add(layoutNameLabel);
            layoutDetailsPanel.Controls.Add(layoutDescriptionLabel);
            layoutDetailsPanel.Font = null;
            layoutDetailsPanel.Name = "layoutDetailsPanel";
            // 
            // layoutPreviewPictureBox
            // 
            layoutPreviewPictureBox.AccessibleDescription = null;
            layoutPreviewPictureBox.AccessibleName = null;
            resources.ApplyResources(layoutPreviewPictureBox, "layoutPreviewPictureBox");
            layoutPreviewPictureBox.BackgroundImage = null;
            layoutPreviewPictureBox.Font = null;
            layoutPreviewPictureBox.Image = null;
            layoutPreviewPictureBox.Name = "layoutPreviewPictureBox";
            // 
            // layoutNameLabel
            // 
            layoutNameLabel.AccessibleDescription = null;
            layoutNameLabel.AccessibleName = null;
            resources.ApplyResources(layoutNameLabel, "layoutNameLabel");
            layoutNameLabel.Name = "layoutNameLabel";
            // 
            // layoutDescriptionLabel
            // 
            layoutDescriptionLabel.AccessibleDescription = null;
            layoutDescriptionLabel.AccessibleName = null;
            resources.ApplyResources(layoutDescriptionLabel, "layoutDescriptionLabel");
            layoutDescriptionLabel.AutoEllipsis = true;
            layoutDescriptionLabel.Font = null;
            layoutDescriptionLabel.Name = "layoutDescriptionLabel";
            // 
            // styleListView
            // 
            styleListView.AccessibleDescription = null;
            styleListView.AccessibleName = null;
            resources.ApplyResources(styleListView, "styleListView");
            styleListView.AutoCheckSelected = true;
            styleListView.BackgroundImage = null;
            styleListView.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            styleListView.ColumnTypes = null;
            styleListView.Font = null;
            styleListView.FullRowSelect = true;
            styleListView.HideSelection = false;
            styleListView.MultiSelect = false;
            styleListView.Name = "styleListView";
            styleListView.SmallImageList = stylesImageList;
            styleListView.UseCompatibleStateImageBehavior = false;
            styleListView.UseTriStateCheckBoxes = false;
            styleListView.View = View.Details;
            styleListView.SelectedIndexChanged += new EventHandler(styleListView_SelectedIndexChanged);
            styleListView.DoubleClick += new EventHandler(styleListView_DoubleClick);
            styleListView.SizeChanged += new EventHandler(styleListView_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // stylesImageList
            // 
            stylesImageList.ImageStream = (ImageListStreamer)resources.GetObject("stylesImageList.ImageStream");
            stylesImageList.TransparentColor = Color.Transparent;
            stylesImageList.Images.SetKeyName(0, "style_article");
            stylesImageList.Images.SetKeyName(1, "style_database");
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.Font = null;
            label2.Name = "label2";
            // 
            // buttonOK
            // 
            buttonOK.AccessibleDescription = null;
            buttonOK.AccessibleName = null;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.BackgroundImage = null;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Font = null;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.AccessibleDescription = null;
            buttonCancel.AccessibleName = null;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.BackgroundImage = null;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Font = null;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            buttonHelp.AccessibleDescription = null;
            buttonHelp.AccessibleName = null;
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.BackgroundImage = null;
            buttonHelp.Font = null;
            buttonHelp.Name = "buttonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new EventHandler(buttonHelp_Click);
            // 
            // supportOptionsControl
            // 
            supportOptionsControl.AccessibleDescription = null;
            supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(supportOptionsControl, "supportOptionsControl");
            supportOptionsControl.BackgroundImage = null;
            supportOptionsControl.Font = null;
            supportOptionsControl.MaximumSize = new Size(142, 17);
            supportOptionsControl.MinimumSize = new Size(142, 17);
            supportOptionsControl.Name = "supportOptionsControl";
            supportOptionsControl.TabStop = false;
            // 
            // PageItemStyleSelectForm
            // 
            AcceptButton = buttonOK;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            BackgroundImage = null;
            CancelButton = buttonCancel;
            Controls.Add(supportOptionsControl);
            Controls.Add(pageItemStylesSplitContainer);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Controls.Add(buttonHelp);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PageItemStyleSelectForm";
            ShowInTaskbar = false;
            Load += new EventHandler(PageItemStyleSelectForm_Load);
            FormClosing += new FormClosingEventHandler(PageItemStyleSelectForm_FormClosing);
            pageItemStylesSplitContainer.Panel1.ResumeLayout(false);
            pageItemStylesSplitContainer.Panel1.PerformLayout();
            pageItemStylesSplitContainer.Panel2.ResumeLayout(false);
            pageItemStylesSplitContainer.Panel2.PerformLayout();
            pageItemStylesSplitContainer.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            layoutDetailsPanel.ResumeLayout(false);
            layoutDetailsPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Methods

        public void Initialize(WebPage page, string areaName, PageItemType type)
        {
            _page = page;
            _areaName = areaName;
            _type = type;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            // A selected style is required before OK can be used. HandleOK reads
            // SelectedIndices[0] and relies on this.
            buttonOK.Enabled = (styleListView.SelectedItems.Count > 0);
        }

        /// <summary>
        /// This hides Form.ShowDialog rather than overriding it, so only calls made through this
        /// type get the style lookup and the single-style shortcut.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            List<WebStyleBase> styles = new List<WebStyleBase>();

            if (_type == PageItemType.Article)
            {
                styles.AddRange(((NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host)Host.Current).WebProject.PageManager.GetValidArticleStyles(_page, _areaName, true));
            }
            else
            {
                styles.AddRange(((NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host)Host.Current).WebProject.PageManager.GetValidDatabaseStyles(_page, _areaName, true));
            }

            // With exactly one valid style the form is never shown. Load and FormClosing do not
            // run, so nothing is saved, and StyleName returns that style's name.
            if (styles.Count == 1)
            {
                _styleName = styles[0].Name;
                return DialogResult.OK;
            }

            _isDuringFill = true;
            try
            {
                categoriesListView.BeginUpdate();
                try
                {
                    categoriesListView.Items.Clear();

                    // The "all" category.
                    ListViewItem categoryItem = new ListViewItem();
                    // The "all" entry has a null Tag, so Load's tag match never picks it; the
                    // category handler maps a null tag to the standard category.
                    categoryItem.Text = WebStyleManager.AllCategoryName;
                    categoryItem.Tag = null;
                    categoryItem.ImageKey = @"category";
                    categoriesListView.Items.Add(categoryItem);

                    // Categories are listed once each, in the order they first appear, and
                    // Contains is case-sensitive. Styles in categories A, B, A give the entries
                    // all, A, B.
                    List<string> usedCategories = new List<string>();

                    // Fill in all categories
                    foreach (WebStyleBase style in styles)
                    {
                        if (!usedCategories.Contains(style.CategoryName))
                        {
                            usedCategories.Add(style.CategoryName);
                            categoryItem = new ListViewItem();
                            categoryItem.Text = style.CategoryName;
                            categoryItem.Tag = style.CategoryName;
                            categoryItem.ImageKey = @"category";
                            categoriesListView.Items.Add(categoryItem);
                        }
                    }
                }
                finally
                {
                    categoriesListView.EndUpdate();
                }

                _isDuringFill = false;

                // Load fires inside base.ShowDialog, after the category list is filled, so it can
                // select the saved category.
                return base.ShowDialog(owner);
            }
            finally
            {
                _isDuringFill = false;
            }
        }

        #endregion

        #region Properties

        public string StyleName
        {
            get { return _styleName; }
        }

        /// <summary>
        /// Builds the key for a category's saved style index. For an article style in category
        /// "News" the key is "last_selected_articlestyle_News". The "all" entry is stored under the
        /// standard category's key, because the handler maps it to that name.
        /// </summary>
        private string GetLastSelectedRegEntryName(string categoryName)
        {
            if (_type == PageItemType.Article)
            {
                return "last_selected_articlestyle_" + categoryName;
            }
            else
            {
                return "last_selected_databasestyle_" + categoryName;
            }
        }

        /// <summary>
        /// Runs from the OK click before the dialog closes and from a double click. Both run only
        /// while OK is enabled, so SelectedIndices[0] has an item.
        /// </summary>
        private void HandleOK()
        {
            if (styleListView.SelectedItems.Count > 0)
            {
                _styleName = styleListView.SelectedItems[0].Text;
            }
            else
            {
                _styleName = String.Empty;
            }

            // Save settings
            PersistanceHelper.SaveValue(LastSelectedRegEntryCategory, _lastCategoryName);
            PersistanceHelper.SaveValue(this.GetLastSelectedRegEntryName(_lastCategoryName),
                styleListView.SelectedIndices[0]);
        }

        /// <summary>
        /// A separate key per item type, so article and database dialogs remember their categories
        /// independently.
        /// </summary>
        private string LastSelectedRegEntryCategory
        {
            get
            {
                if (_type == PageItemType.Article)
                {
                    return "last_selected_articlestyle_category";
                }
                else
                {
                    return "last_selected_databasestyle_category";
                }
            }
        }
        #endregion

        #region Event Handlers

        private void PageItemStyleSelectForm_Load(object sender, EventArgs e)
        {
            // Restores the window and splitter layout that FormClosing saved.
            PersistanceHelper.RestoreState(this);
            PersistanceHelper.RestoreState(pageItemStylesSplitContainer);

            // Center the form
            CenterToParent();

            // Set title
            if (_type == PageItemType.Article)
            {
                Text = Resources.Str_UIPageItems_SelectArticleStyle;
            }
            else
            {
                Text = Resources.Str_UIPageItems_SelectDatabaseStyle;
            }

            // Set saved state
            _lastCategoryName =
                ConvertHelper.ToString(
                    PersistanceHelper.RestoreValue(LastSelectedRegEntryCategory,
                       WebStyleManager.StandardCategoryName));

            // -- Category
            bool found = false;
            foreach (ListViewItem item in categoriesListView.Items)
            {
                // The comparison ignores case and is against the Tag. If nothing matches, the
                // fallback below selects the first entry, "all".
                if (String.Compare(item.Tag as String, _lastCategoryName, true) == 0)
                {
                    found = true;
                    item.Selected = true;
                    break;
                }
            }

            if (!found && categoriesListView.Items.Count > 0)
            {
                categoriesListView.Items[0].Selected = true;
            }

            // Set focus
            styleListView.Focus();
            styleListView.Select();

            // Calling the handlers directly means the setup does not depend on whether the
            // selection above raised SelectedIndexChanged. The category handler rebuilds the style
            // list from scratch, so a second run gives the same result.
            categoriesListView_SelectedIndexChanged(null, null);
            styleListView_SelectedIndexChanged(null, null);
            categoriesListView_SizeChanged(null, null);
            styleListView_SizeChanged(null, null);

            this.UpdateUI();
        }

        /// <summary>
        /// Layout is saved whatever the dialog result, including Cancel.
        /// </summary>
        private void PageItemStyleSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save state
            PersistanceHelper.SaveState(this);
            PersistanceHelper.SaveState(pageItemStylesSplitContainer);
        }

        private void categoriesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save last selected index
            if (!_isDuringFill && (styleListView.SelectedItems.Count > 0) &&
                !String.IsNullOrEmpty(_lastCategoryName))
            {
                PersistanceHelper.SaveValue(this.GetLastSelectedRegEntryName(_lastCategoryName), styleListView.SelectedIndices[0]);
            }

            styleListView.BeginUpdate();
            try
            {
                styleListView.Items.Clear();
                // Clears the designer images too. Each style's own image is added next to its
                // item, so ImageIndex = Count - 1 keeps images and items in step.
                styleListView.SmallImageList.Images.Clear();

                // With no single selected category, for example midway through a selection change,
                // the style list stays empty and _lastCategoryName is left unchanged.
                if (categoriesListView.SelectedItems.Count == 1)
                {
                    ListViewItem item = categoriesListView.SelectedItems[0];
                    string categoryName = item.Tag as String;
                    if (String.IsNullOrEmpty(categoryName))
                    {
                        categoryName = WebStyleManager.StandardCategoryName;
                    }

                    WebStyleBase[] styles;
                    if (_type == PageItemType.Article)
                    {
                        styles =
                            ((NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host)Host.Current).WebProject.PageManager.GetValidArticleStylesIntelli(
                                categoryName, _page, _areaName, true, WebStyleVisibilityKind.Standard);
                    }
                    else
                    {
                        styles =
                            ((NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host)Host.Current).WebProject.PageManager.
                                GetValidDatabaseStylesIntelli(categoryName, _page, _areaName,
                                                              true, WebStyleVisibilityKind.Standard);
                    }

                    // Fill styles in list
                    foreach (WebStyleBase layout in styles)
                    {
                        // Only selectable styles are listed, so saved indices refer to positions
                        // in this filtered list.
                        if (layout.IsUserSelectable)
                        {
                            ListViewItem newItem = new ListViewItem();
                            newItem.Text = layout.Name;
                            newItem.Tag = layout;
                            styleListView.SmallImageList.Images.Add(layout.SmallImage);
                            newItem.ImageIndex = styleListView.SmallImageList.Images.Count - 1;
                            styleListView.Items.Add(newItem);
                        }
                    }

                    // Get last state for category
                    int lastIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(this.GetLastSelectedRegEntryName(categoryName), 0));
                    // The saved index defaults to 0. If it is past the end (saved 5, now 3
                    // styles), nothing is selected and OK stays disabled.
                    styleListView.SelectedIndices.Clear();
                    if (lastIndex < styleListView.Items.Count)
                    {
                        ExtendedListViewControl.SafeSelectSingleItem(styleListView.Items[lastIndex]);
                    }

                    // Last category
                    _lastCategoryName = categoryName;

                    this.UpdateUI();
                }
            }
            finally
            {
                styleListView.EndUpdate();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.HandleOK();
        }

        private void styleListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (styleListView.SelectedItems.Count == 1)
            {
                // Every item's Tag is the WebStyleBase added when the list was filled, so this
                // cast does not yield null for items from this list.
                WebStyleBase webStyle = styleListView.SelectedItems[0].Tag as WebStyleBase;
                layoutNameLabel.Text = webStyle.Name;
                layoutDescriptionLabel.Text = webStyle.Description;
                layoutPreviewPictureBox.Image = webStyle.LargeImage;
                layoutDetailsPanel.Visible = true;
            }
            else
            {
                layoutDetailsPanel.Visible = false;
            }

            this.UpdateUI();
        }

        private void styleListView_SizeChanged(object sender, EventArgs e)
        {
            FormHelper.ResizeListViewColumns(styleListView, 0.99);
        }

        /// <summary>
        /// Refreshes OK's enabled state first, so a double click on empty space, with no style
        /// selected, does nothing. Otherwise it follows the same path as OK and closes the dialog
        /// with OK.
        /// </summary>
        private void styleListView_DoubleClick(object sender, EventArgs e)
        {
            this.UpdateUI();
            if (buttonOK.Enabled)
            {
                HandleOK();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ExecuteHelp();
        }

        private void categoriesListView_SizeChanged(object sender, EventArgs e)
        {
            FormHelper.ResizeListViewColumns(categoriesListView, 0.99);
        }
        #endregion
    }
}
