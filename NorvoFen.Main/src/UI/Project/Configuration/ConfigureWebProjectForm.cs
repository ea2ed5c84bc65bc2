/*
 * Edits project-wide website settings: site name and slogan with their visibility, three extra
 * menu entries, breadcrumb and search options, a footer link, RSS, sitemap and robots.txt. The
 * constructor removes the RSS and SEO tabs when the license lacks those features, and
 * InitiallyFillLists disables the robots.txt controls when another license feature is missing.
 * Load then runs FillItemToControls, which reads global attributes from the project's
 * AttributeManager and values from SettingsGeneral into the controls, binds the side selector to
 * the tabs and marks the form initialized. Change handlers call markAsNeedRebuild, which counts
 * only changes made after initialization. The OK button writes every control back through
 * FillControlsToItem and stores three settings groups; Cancel writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomCheckEdit;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Rendering.RobotsTxt;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using DevExpress.XtraEditors.Repository;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTabControl;
using SolsaRel.Skinning.CustomForm;
using Ralvenor.EnterpriseLibrary.Common;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomGroup;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomMemoEdit;
using SolsaRel.Skinning.CustomTextEdit;
using NorvoFen.LicensingV11;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBase.AppHost;

namespace NorvoFen.Main.UI.Project.Configuration
{
	/// <summary>
	/// NeedsRebuild can only be set to true, through markAsNeedRebuild; nothing in the form resets
	/// it.
	/// </summary>
	public class ConfigureWebProjectForm : DevExpressXtraFormBase
	{

        #region FIELDS

        private IContainer components;

        /// <summary>
        /// Stays false until the end of Load, so change events raised while FillItemToControls sets
        /// control values do not mark a rebuild.
        /// </summary>
        private bool _wasInitialized;

        private MyPanelControl panelControl1;
        private MyArrowImageListBoxControl projectConfigurationTabPageSelectorControl;
        private MyHelperXtraTabControl tabControl;
        private MyHelperXtraTabPage searchTabPage;
        private MyHelperXtraTabPage nameTabPage;
        private MyHelperXtraTabPage rssTabPage;
        private MyHelperXtraTabPage extraMenuTabPage;
        
        private MyGroupControl groupControl1;
        private MyGroupControl groupControl4;
        private MyLabelControl labelControl5;

        private MyGroupControl groupControl5;
        private MyLabelControl labelControl6;
        
        private MyGroupControl groupControl6;
        private MyHyperLinkEdit rssFeedInfoLinkLabel;
        private MyHelperXtraTabPage seoTabPage;
        private MyGroupControl groupControl7;
        private MyTextEdit WebsiteNameTextBox;
        private MyTextEdit webNameSloganTextBox;
        private MyCheckEdit checkBoxSearchFieldVisible;
        private MyCheckEdit checkBoxBreadcrumbNavigationVisible;
        private MyCheckEdit checkBoxSloganVisible;
        private MyCheckEdit checkBoxWebsiteNameVisible;
        private MyLabelControl labelControl3;
        private UrlEnterUserControl searchResultUrlControl;
        private MyLabelControl labelControl16;
        private MyLabelControl labelControl17;
        private UrlEnterUserControl url1Control;
        private MyTextEdit name1TextBox;
        private UrlEnterUserControl url3Control;
        private UrlEnterUserControl url2Control;
        private MyTextEdit name3TextBox;
        private MyTextEdit name2TextBox;
        private MyLabelControl labelControl21;
        private MyLabelControl labelControl19;
        private MyLabelControl labelControl20;
        private MyLabelControl labelControl18;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        /// <summary>
        /// Its CheckedChanged is wired to the search field handler, which only marks a rebuild.
        /// </summary>
        private MyCheckEdit showNorvoFenFooterLinkCheckEdit;
        private MyHyperLinkEdit hyperLinkEdit1;
        private MyMemoEdit robotsTxtContentMemoEdit;
        /// <summary>
        /// Disabled and forced unchecked by InitiallyFillLists without the licensed feature;
        /// FillItemToControls then skips loading robots.txt values.
        /// </summary>
        private MyCheckEdit wantRobotsTxtCheckEdit;
        private MyHyperLinkEdit hyperLinkEdit2;
        private FormBottomPanel formBottomPanel1;
        private MyHyperLinkEdit myHyperLinkEdit1;
        private MyLabelControl myLabelControl3;
        private MyLabelControl myLabelControl2;
        private MyLabelControl myLabelControl1;
        private MyCheckEdit generateGoogleSitemapCheckEdit;
        /// <summary>
        /// Shares its CheckedChanged handler with the sitemap checkbox, which only marks a rebuild.
        /// </summary>
        private MyCheckEdit generateRssFeedCheckEdit;

        #endregion FIELDS

        #region CONSTRUCTORS

        public ConfigureWebProjectForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Removing a tab only hides it: its controls are still loaded and saved, so an
                // unlicensed RSS or sitemap setting is written back with the value it was loaded
                // with.
                if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.UseRssGenerationFeature))
                {
                    tabControl.TabPages.Remove(rssTabPage);
                }

                // sitemap
                if (!MainHost.Current.LicenseManager.HasFeature(FeatureTypes.UseGoogleSitemapGenerationFeature))
                {
                    tabControl.TabPages.Remove(seoTabPage);
                }                
            }
        }

        #endregion CONSTRUCTORS

        #region DESIGNER

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the AddRange call sets the tab order the side selector lists; handlers
        /// wired here are the only ones attached to the controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigureWebProjectForm));
            projectConfigurationTabPageSelectorControl = new MyArrowImageListBoxControl();
            tabControl = new MyHelperXtraTabControl();
            nameTabPage = new MyHelperXtraTabPage();
            groupControl1 = new MyGroupControl();
            showNorvoFenFooterLinkCheckEdit = new MyCheckEdit();
            webNameSloganTextBox = new MyTextEdit();
            checkBoxSloganVisible = new MyCheckEdit();
            checkBoxWebsiteNameVisible = new MyCheckEdit();
            WebsiteNameTextBox = new MyTextEdit();
            extraMenuTabPage = new MyHelperXtraTabPage();
            groupControl5 = new MyGroupControl();
            url3Control = new UrlEnterUserControl();
            checkBoxBreadcrumbNavigationVisible = new MyCheckEdit();
            url2Control = new UrlEnterUserControl();
            url1Control = new UrlEnterUserControl();
            name3TextBox = new MyTextEdit();
            name2TextBox = new MyTextEdit();
            name1TextBox = new MyTextEdit();
            labelControl21 = new MyLabelControl();
            labelControl16 = new MyLabelControl();
            labelControl19 = new MyLabelControl();
            labelControl20 = new MyLabelControl();
            labelControl18 = new MyLabelControl();
            labelControl17 = new MyLabelControl();
            myLabelControl3 = new MyLabelControl();
            myLabelControl2 = new MyLabelControl();
            myLabelControl1 = new MyLabelControl();
            labelControl6 = new MyLabelControl();
            searchTabPage = new MyHelperXtraTabPage();
            groupControl4 = new MyGroupControl();
            checkBoxSearchFieldVisible = new MyCheckEdit();
            myHyperLinkEdit1 = new MyHyperLinkEdit();
            searchResultUrlControl = new UrlEnterUserControl();
            labelControl3 = new MyLabelControl();
            labelControl5 = new MyLabelControl();
            seoTabPage = new MyHelperXtraTabPage();
            groupControl7 = new MyGroupControl();
            generateGoogleSitemapCheckEdit = new MyCheckEdit();
            robotsTxtContentMemoEdit = new MyMemoEdit();
            hyperLinkEdit1 = new MyHyperLinkEdit();
            wantRobotsTxtCheckEdit = new MyCheckEdit();
            hyperLinkEdit2 = new MyHyperLinkEdit();
            rssTabPage = new MyHelperXtraTabPage();
            groupControl6 = new MyGroupControl();
            generateRssFeedCheckEdit = new MyCheckEdit();
            rssFeedInfoLinkLabel = new MyHyperLinkEdit();
            panelControl1 = new MyPanelControl();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)(projectConfigurationTabPageSelectorControl)).BeginInit();
            ((ISupportInitialize)(tabControl)).BeginInit();
            tabControl.SuspendLayout();
            nameTabPage.SuspendLayout();
            ((ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)(showNorvoFenFooterLinkCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(webNameSloganTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(checkBoxSloganVisible.Properties)).BeginInit();
            ((ISupportInitialize)(checkBoxWebsiteNameVisible.Properties)).BeginInit();
            ((ISupportInitialize)(WebsiteNameTextBox.Properties)).BeginInit();
            extraMenuTabPage.SuspendLayout();
            ((ISupportInitialize)(groupControl5)).BeginInit();
            groupControl5.SuspendLayout();
            ((ISupportInitialize)(checkBoxBreadcrumbNavigationVisible.Properties)).BeginInit();
            ((ISupportInitialize)(name3TextBox.Properties)).BeginInit();
            ((ISupportInitialize)(name2TextBox.Properties)).BeginInit();
            ((ISupportInitialize)(name1TextBox.Properties)).BeginInit();
            searchTabPage.SuspendLayout();
            ((ISupportInitialize)(groupControl4)).BeginInit();
            groupControl4.SuspendLayout();
            ((ISupportInitialize)(checkBoxSearchFieldVisible.Properties)).BeginInit();
            ((ISupportInitialize)(myHyperLinkEdit1.Properties)).BeginInit();
            seoTabPage.SuspendLayout();
            ((ISupportInitialize)(groupControl7)).BeginInit();
            groupControl7.SuspendLayout();
            ((ISupportInitialize)(generateGoogleSitemapCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(robotsTxtContentMemoEdit.Properties)).BeginInit();
            ((ISupportInitialize)(hyperLinkEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(wantRobotsTxtCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(hyperLinkEdit2.Properties)).BeginInit();
            rssTabPage.SuspendLayout();
            ((ISupportInitialize)(groupControl6)).BeginInit();
            groupControl6.SuspendLayout();
            ((ISupportInitialize)(generateRssFeedCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(rssFeedInfoLinkLabel.Properties)).BeginInit();
            ((ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // projectConfigurationTabPageSelectorControl
            // 
            resources.ApplyResources(projectConfigurationTabPageSelectorControl, "projectConfigurationTabPageSelectorControl");
            projectConfigurationTabPageSelectorControl.Appearance.BackColor = ((Color)(resources.GetObject("projectConfigurationTabPageSelectorControl.Appearance.BackColor")));
            projectConfigurationTabPageSelectorControl.Appearance.Options.UseBackColor = true;
            projectConfigurationTabPageSelectorControl.BorderStyle = BorderStyles.NoBorder;
            projectConfigurationTabPageSelectorControl.Name = "projectConfigurationTabPageSelectorControl";
            // 
            // tabControl
            // 
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = nameTabPage;
            tabControl.TabPages.AddRange(new XtraTabPage[] {
            nameTabPage,
            extraMenuTabPage,
            searchTabPage,
            seoTabPage,
            rssTabPage});
            tabControl.SelectedPageChanged += new TabPageChangedEventHandler(tabControl_SelectedPageChanged);
            // 
            // nameTabPage
            // 
            nameTabPage.Appearance.PageClient.BackColor = ((Color)(resources.GetObject("nameTabPage.Appearance.PageClient.BackColor")));
            nameTabPage.Appearance.PageClient.Options.UseBackColor = true;
            nameTabPage.Controls.Add(groupControl1);
            resources.ApplyResources(nameTabPage, "nameTabPage");
            nameTabPage.Name = "nameTabPage";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(showNorvoFenFooterLinkCheckEdit);
            groupControl1.Controls.Add(webNameSloganTextBox);
            groupControl1.Controls.Add(checkBoxSloganVisible);
            groupControl1.Controls.Add(checkBoxWebsiteNameVisible);
            groupControl1.Controls.Add(WebsiteNameTextBox);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.HasPadding = true;
            groupControl1.Name = "groupControl1";
            // 
            // showNorvoFenFooterLinkCheckEdit
            // 
            resources.ApplyResources(showNorvoFenFooterLinkCheckEdit, "showNorvoFenFooterLinkCheckEdit");
            showNorvoFenFooterLinkCheckEdit.Name = "showNorvoFenFooterLinkCheckEdit";
            showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Font")));
            showNorvoFenFooterLinkCheckEdit.Properties.Appearance.Options.UseFont = true;
            showNorvoFenFooterLinkCheckEdit.Properties.AutoWidth = true;
            showNorvoFenFooterLinkCheckEdit.Properties.Caption = resources.GetString("showNorvoFenFooterLinkCheckEdit.Properties.Caption");
            showNorvoFenFooterLinkCheckEdit.CheckedChanged += new EventHandler(checkBoxSearchFieldVisible_CheckedChanged);
            // 
            // webNameSloganTextBox
            // 
            resources.ApplyResources(webNameSloganTextBox, "webNameSloganTextBox");
            webNameSloganTextBox.Bold = false;
            webNameSloganTextBox.Name = "webNameSloganTextBox";
            webNameSloganTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("webNameSloganTextBox.Properties.Appearance.Font")));
            webNameSloganTextBox.Properties.Appearance.Options.UseFont = true;
            webNameSloganTextBox.Properties.NullValuePrompt = resources.GetString("webNameSloganTextBox.Properties.NullValuePrompt");
            webNameSloganTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("webNameSloganTextBox.Properties.NullValuePromptShowForEmptyValue")));
            webNameSloganTextBox.EditValueChanged += new EventHandler(webNameSloganTextBox_EditValueChanged);
            // 
            // checkBoxSloganVisible
            // 
            resources.ApplyResources(checkBoxSloganVisible, "checkBoxSloganVisible");
            checkBoxSloganVisible.Name = "checkBoxSloganVisible";
            checkBoxSloganVisible.Properties.Appearance.Font = ((Font)(resources.GetObject("checkBoxSloganVisible.Properties.Appearance.Font")));
            checkBoxSloganVisible.Properties.Appearance.Options.UseFont = true;
            checkBoxSloganVisible.Properties.AutoWidth = true;
            checkBoxSloganVisible.Properties.Caption = resources.GetString("checkBoxSloganVisible.Properties.Caption");
            checkBoxSloganVisible.CheckedChanged += new EventHandler(checkBoxSloganVisible_CheckedChanged);
            // 
            // checkBoxWebsiteNameVisible
            // 
            resources.ApplyResources(checkBoxWebsiteNameVisible, "checkBoxWebsiteNameVisible");
            checkBoxWebsiteNameVisible.Name = "checkBoxWebsiteNameVisible";
            checkBoxWebsiteNameVisible.Properties.Appearance.Font = ((Font)(resources.GetObject("checkBoxWebsiteNameVisible.Properties.Appearance.Font")));
            checkBoxWebsiteNameVisible.Properties.Appearance.Options.UseFont = true;
            checkBoxWebsiteNameVisible.Properties.AutoWidth = true;
            checkBoxWebsiteNameVisible.Properties.Caption = resources.GetString("checkBoxWebsiteNameVisible.Properties.Caption");
            checkBoxWebsiteNameVisible.CheckedChanged += new EventHandler(checkBoxWebsiteNameVisible_CheckedChanged);
            // 
            // WebsiteNameTextBox
            // 
            resources.ApplyResources(WebsiteNameTextBox, "WebsiteNameTextBox");
            WebsiteNameTextBox.Bold = false;
            WebsiteNameTextBox.Name = "WebsiteNameTextBox";
            WebsiteNameTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("WebsiteNameTextBox.Properties.Appearance.Font")));
            WebsiteNameTextBox.Properties.Appearance.Options.UseFont = true;
            WebsiteNameTextBox.EditValueChanged += new EventHandler(WebsiteNameTextBox_EditValueChanged);
            // 
            // extraMenuTabPage
            // 
            extraMenuTabPage.Appearance.PageClient.BackColor = ((Color)(resources.GetObject("extraMenuTabPage.Appearance.PageClient.BackColor")));
            extraMenuTabPage.Appearance.PageClient.Options.UseBackColor = true;
            extraMenuTabPage.Controls.Add(groupControl5);
            resources.ApplyResources(extraMenuTabPage, "extraMenuTabPage");
            extraMenuTabPage.Name = "extraMenuTabPage";
            // 
            // groupControl5
            // 
            groupControl5.Controls.Add(url3Control);
            groupControl5.Controls.Add(checkBoxBreadcrumbNavigationVisible);
            groupControl5.Controls.Add(url2Control);
            groupControl5.Controls.Add(url1Control);
            groupControl5.Controls.Add(name3TextBox);
            groupControl5.Controls.Add(name2TextBox);
            groupControl5.Controls.Add(name1TextBox);
            groupControl5.Controls.Add(labelControl21);
            groupControl5.Controls.Add(labelControl16);
            groupControl5.Controls.Add(labelControl19);
            groupControl5.Controls.Add(labelControl20);
            groupControl5.Controls.Add(labelControl18);
            groupControl5.Controls.Add(labelControl17);
            groupControl5.Controls.Add(myLabelControl3);
            groupControl5.Controls.Add(myLabelControl2);
            groupControl5.Controls.Add(myLabelControl1);
            groupControl5.Controls.Add(labelControl6);
            resources.ApplyResources(groupControl5, "groupControl5");
            groupControl5.HasPadding = true;
            groupControl5.Name = "groupControl5";
            // 
            // url3Control
            // 
            resources.ApplyResources(url3Control, "url3Control");
            url3Control.Appearance.BackColor = ((Color)(resources.GetObject("url3Control.Appearance.BackColor")));
            url3Control.Appearance.Font = ((Font)(resources.GetObject("url3Control.Appearance.Font")));
            url3Control.Appearance.Options.UseBackColor = true;
            url3Control.Appearance.Options.UseFont = true;
            url3Control.IsModified = true;
            url3Control.Name = "url3Control";
            url3Control.ValueChanged += new EventHandler(url3Control_ValueChanged);
            // 
            // checkBoxBreadcrumbNavigationVisible
            // 
            resources.ApplyResources(checkBoxBreadcrumbNavigationVisible, "checkBoxBreadcrumbNavigationVisible");
            checkBoxBreadcrumbNavigationVisible.Name = "checkBoxBreadcrumbNavigationVisible";
            checkBoxBreadcrumbNavigationVisible.Properties.Appearance.Font = ((Font)(resources.GetObject("checkBoxBreadcrumbNavigationVisible.Properties.Appearance.Font")));
            checkBoxBreadcrumbNavigationVisible.Properties.Appearance.Options.UseFont = true;
            checkBoxBreadcrumbNavigationVisible.Properties.AutoWidth = true;
            checkBoxBreadcrumbNavigationVisible.Properties.Caption = resources.GetString("checkBoxBreadcrumbNavigationVisible.Properties.Caption");
            checkBoxBreadcrumbNavigationVisible.CheckedChanged += new EventHandler(checkBoxBreadcrumbNavigationVisible_CheckedChanged);
            // 
            // url2Control
            // 
            resources.ApplyResources(url2Control, "url2Control");
            url2Control.Appearance.BackColor = ((Color)(resources.GetObject("url2Control.Appearance.BackColor")));
            url2Control.Appearance.Font = ((Font)(resources.GetObject("url2Control.Appearance.Font")));
            url2Control.Appearance.Options.UseBackColor = true;
            url2Control.Appearance.Options.UseFont = true;
            url2Control.IsModified = true;
            url2Control.Name = "url2Control";
            url2Control.ValueChanged += new EventHandler(url2Control_ValueChanged);
            // 
            // url1Control
            // 
            resources.ApplyResources(url1Control, "url1Control");
            url1Control.Appearance.BackColor = ((Color)(resources.GetObject("url1Control.Appearance.BackColor")));
            url1Control.Appearance.Font = ((Font)(resources.GetObject("url1Control.Appearance.Font")));
            url1Control.Appearance.Options.UseBackColor = true;
            url1Control.Appearance.Options.UseFont = true;
            url1Control.IsModified = true;
            url1Control.Name = "url1Control";
            url1Control.ValueChanged += new EventHandler(url1Control_ValueChanged);
            // 
            // name3TextBox
            // 
            name3TextBox.Bold = false;
            resources.ApplyResources(name3TextBox, "name3TextBox");
            name3TextBox.Name = "name3TextBox";
            name3TextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("name3TextBox.Properties.Appearance.Font")));
            name3TextBox.Properties.Appearance.Options.UseFont = true;
            name3TextBox.EditValueChanged += new EventHandler(name3TextBox_EditValueChanged);
            // 
            // name2TextBox
            // 
            name2TextBox.Bold = false;
            resources.ApplyResources(name2TextBox, "name2TextBox");
            name2TextBox.Name = "name2TextBox";
            name2TextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("name2TextBox.Properties.Appearance.Font")));
            name2TextBox.Properties.Appearance.Options.UseFont = true;
            name2TextBox.EditValueChanged += new EventHandler(name2TextBox_EditValueChanged);
            // 
            // name1TextBox
            // 
            name1TextBox.Bold = false;
            resources.ApplyResources(name1TextBox, "name1TextBox");
            name1TextBox.Name = "name1TextBox";
            name1TextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("name1TextBox.Properties.Appearance.Font")));
            name1TextBox.Properties.Appearance.Options.UseFont = true;
            name1TextBox.EditValueChanged += new EventHandler(name1TextBox_EditValueChanged);
            // 
            // labelControl21
            // 
            labelControl21.Appearance.Font = ((Font)(resources.GetObject("labelControl21.Appearance.Font")));
            resources.ApplyResources(labelControl21, "labelControl21");
            labelControl21.Name = "labelControl21";
            // 
            // labelControl16
            // 
            resources.ApplyResources(labelControl16, "labelControl16");
            labelControl16.Appearance.Font = ((Font)(resources.GetObject("labelControl16.Appearance.Font")));
            labelControl16.Appearance.ForeColor = ((Color)(resources.GetObject("labelControl16.Appearance.ForeColor")));
            labelControl16.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl16.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl16.Name = "labelControl16";
            // 
            // labelControl19
            // 
            labelControl19.Appearance.Font = ((Font)(resources.GetObject("labelControl19.Appearance.Font")));
            resources.ApplyResources(labelControl19, "labelControl19");
            labelControl19.Name = "labelControl19";
            // 
            // labelControl20
            // 
            labelControl20.Appearance.Font = ((Font)(resources.GetObject("labelControl20.Appearance.Font")));
            resources.ApplyResources(labelControl20, "labelControl20");
            labelControl20.Name = "labelControl20";
            // 
            // labelControl18
            // 
            labelControl18.Appearance.Font = ((Font)(resources.GetObject("labelControl18.Appearance.Font")));
            resources.ApplyResources(labelControl18, "labelControl18");
            labelControl18.Name = "labelControl18";
            // 
            // labelControl17
            // 
            labelControl17.Appearance.Font = ((Font)(resources.GetObject("labelControl17.Appearance.Font")));
            resources.ApplyResources(labelControl17, "labelControl17");
            labelControl17.Name = "labelControl17";
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = ((Font)(resources.GetObject("myLabelControl3.Appearance.Font")));
            resources.ApplyResources(myLabelControl3, "myLabelControl3");
            myLabelControl3.Name = "myLabelControl3";
            // 
            // myLabelControl2
            // 
            myLabelControl2.Appearance.Font = ((Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
            resources.ApplyResources(myLabelControl2, "myLabelControl2");
            myLabelControl2.Name = "myLabelControl2";
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = ((Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            resources.ApplyResources(myLabelControl1, "myLabelControl1");
            myLabelControl1.Name = "myLabelControl1";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = ((Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // searchTabPage
            // 
            searchTabPage.Appearance.PageClient.BackColor = ((Color)(resources.GetObject("searchTabPage.Appearance.PageClient.BackColor")));
            searchTabPage.Appearance.PageClient.Options.UseBackColor = true;
            searchTabPage.Controls.Add(groupControl4);
            resources.ApplyResources(searchTabPage, "searchTabPage");
            searchTabPage.Name = "searchTabPage";
            // 
            // groupControl4
            // 
            groupControl4.Controls.Add(checkBoxSearchFieldVisible);
            groupControl4.Controls.Add(myHyperLinkEdit1);
            groupControl4.Controls.Add(searchResultUrlControl);
            groupControl4.Controls.Add(labelControl3);
            groupControl4.Controls.Add(labelControl5);
            resources.ApplyResources(groupControl4, "groupControl4");
            groupControl4.HasPadding = true;
            groupControl4.Name = "groupControl4";
            // 
            // checkBoxSearchFieldVisible
            // 
            resources.ApplyResources(checkBoxSearchFieldVisible, "checkBoxSearchFieldVisible");
            checkBoxSearchFieldVisible.Name = "checkBoxSearchFieldVisible";
            checkBoxSearchFieldVisible.Properties.Appearance.Font = ((Font)(resources.GetObject("checkBoxSearchFieldVisible.Properties.Appearance.Font")));
            checkBoxSearchFieldVisible.Properties.Appearance.Options.UseFont = true;
            checkBoxSearchFieldVisible.Properties.AutoWidth = true;
            checkBoxSearchFieldVisible.Properties.Caption = resources.GetString("checkBoxSearchFieldVisible.Properties.Caption");
            checkBoxSearchFieldVisible.CheckedChanged += new EventHandler(checkBoxSearchFieldVisible_CheckedChanged);
            // 
            // myHyperLinkEdit1
            // 
            myHyperLinkEdit1.AllowAutoWidth = true;
            resources.ApplyResources(myHyperLinkEdit1, "myHyperLinkEdit1");
            myHyperLinkEdit1.CausesValidation = false;
            myHyperLinkEdit1.Name = "myHyperLinkEdit1";
            myHyperLinkEdit1.Properties.AllowFocused = false;
            myHyperLinkEdit1.Properties.Appearance.BackColor = ((Color)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.BackColor")));
            myHyperLinkEdit1.Properties.Appearance.Font = ((Font)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.Font")));
            myHyperLinkEdit1.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("myHyperLinkEdit1.Properties.Appearance.ForeColor")));
            myHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            myHyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            myHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            myHyperLinkEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            myHyperLinkEdit1.Properties.ReadOnly = true;
            myHyperLinkEdit1.OpenLink += new OpenLinkEventHandler(myHyperLinkEdit1_OpenLink);
            // 
            // searchResultUrlControl
            // 
            resources.ApplyResources(searchResultUrlControl, "searchResultUrlControl");
            searchResultUrlControl.Appearance.BackColor = ((Color)(resources.GetObject("searchResultUrlControl.Appearance.BackColor")));
            searchResultUrlControl.Appearance.Font = ((Font)(resources.GetObject("searchResultUrlControl.Appearance.Font")));
            searchResultUrlControl.Appearance.Options.UseBackColor = true;
            searchResultUrlControl.Appearance.Options.UseFont = true;
            searchResultUrlControl.IsModified = true;
            searchResultUrlControl.Name = "searchResultUrlControl";
            searchResultUrlControl.ValueChanged += new EventHandler(searchResultUrlControl_ValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Appearance.Font = ((Font)(resources.GetObject("labelControl3.Appearance.Font")));
            labelControl3.Appearance.ForeColor = ((Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = ((Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // seoTabPage
            // 
            seoTabPage.Appearance.PageClient.BackColor = ((Color)(resources.GetObject("seoTabPage.Appearance.PageClient.BackColor")));
            seoTabPage.Appearance.PageClient.Options.UseBackColor = true;
            seoTabPage.Controls.Add(groupControl7);
            resources.ApplyResources(seoTabPage, "seoTabPage");
            seoTabPage.Name = "seoTabPage";
            // 
            // groupControl7
            // 
            groupControl7.Controls.Add(generateGoogleSitemapCheckEdit);
            groupControl7.Controls.Add(robotsTxtContentMemoEdit);
            groupControl7.Controls.Add(hyperLinkEdit1);
            groupControl7.Controls.Add(wantRobotsTxtCheckEdit);
            groupControl7.Controls.Add(hyperLinkEdit2);
            resources.ApplyResources(groupControl7, "groupControl7");
            groupControl7.HasPadding = true;
            groupControl7.Name = "groupControl7";
            // 
            // generateGoogleSitemapCheckEdit
            // 
            resources.ApplyResources(generateGoogleSitemapCheckEdit, "generateGoogleSitemapCheckEdit");
            generateGoogleSitemapCheckEdit.Name = "generateGoogleSitemapCheckEdit";
            generateGoogleSitemapCheckEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("generateGoogleSitemapCheckEdit.Properties.Appearance.Font")));
            generateGoogleSitemapCheckEdit.Properties.Appearance.Options.UseFont = true;
            generateGoogleSitemapCheckEdit.Properties.AutoWidth = true;
            generateGoogleSitemapCheckEdit.Properties.Caption = resources.GetString("generateGoogleSitemapCheckEdit.Properties.Caption");
            generateGoogleSitemapCheckEdit.CheckedChanged += new EventHandler(sitemapCheckEditOption1_CheckedChanged);
            // 
            // robotsTxtContentMemoEdit
            // 
            resources.ApplyResources(robotsTxtContentMemoEdit, "robotsTxtContentMemoEdit");
            robotsTxtContentMemoEdit.Name = "robotsTxtContentMemoEdit";
            robotsTxtContentMemoEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("robotsTxtContentMemoEdit.Properties.Appearance.Font")));
            robotsTxtContentMemoEdit.Properties.Appearance.Options.UseFont = true;
            robotsTxtContentMemoEdit.Properties.NullValuePrompt = resources.GetString("robotsTxtContentMemoEdit.Properties.NullValuePrompt");
            robotsTxtContentMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("robotsTxtContentMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            robotsTxtContentMemoEdit.EditValueChanged += new EventHandler(robotsTxtContentMemoEdit_EditValueChanged);
            // 
            // hyperLinkEdit1
            // 
            hyperLinkEdit1.AllowAutoWidth = true;
            resources.ApplyResources(hyperLinkEdit1, "hyperLinkEdit1");
            hyperLinkEdit1.CausesValidation = false;
            hyperLinkEdit1.Name = "hyperLinkEdit1";
            hyperLinkEdit1.Properties.AllowFocused = false;
            hyperLinkEdit1.Properties.Appearance.BackColor = ((Color)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.BackColor")));
            hyperLinkEdit1.Properties.Appearance.Font = ((Font)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.Font")));
            hyperLinkEdit1.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.ForeColor")));
            hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            hyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            hyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            hyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            hyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            hyperLinkEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            hyperLinkEdit1.Properties.ReadOnly = true;
            hyperLinkEdit1.OpenLink += new OpenLinkEventHandler(hyperLinkEdit1_OpenLink);
            // 
            // wantRobotsTxtCheckEdit
            // 
            resources.ApplyResources(wantRobotsTxtCheckEdit, "wantRobotsTxtCheckEdit");
            wantRobotsTxtCheckEdit.Name = "wantRobotsTxtCheckEdit";
            wantRobotsTxtCheckEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("wantRobotsTxtCheckEdit.Properties.Appearance.Font")));
            wantRobotsTxtCheckEdit.Properties.Appearance.Options.UseFont = true;
            wantRobotsTxtCheckEdit.Properties.AutoWidth = true;
            wantRobotsTxtCheckEdit.Properties.Caption = resources.GetString("wantRobotsTxtCheckEdit.Properties.Caption");
            wantRobotsTxtCheckEdit.CheckedChanged += new EventHandler(wantRobotsTxtCheckEdit_CheckedChanged);
            // 
            // hyperLinkEdit2
            // 
            hyperLinkEdit2.AllowAutoWidth = true;
            resources.ApplyResources(hyperLinkEdit2, "hyperLinkEdit2");
            hyperLinkEdit2.CausesValidation = false;
            hyperLinkEdit2.Name = "hyperLinkEdit2";
            hyperLinkEdit2.Properties.AllowFocused = false;
            hyperLinkEdit2.Properties.Appearance.BackColor = ((Color)(resources.GetObject("hyperLinkEdit2.Properties.Appearance.BackColor")));
            hyperLinkEdit2.Properties.Appearance.Font = ((Font)(resources.GetObject("hyperLinkEdit2.Properties.Appearance.Font")));
            hyperLinkEdit2.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("hyperLinkEdit2.Properties.Appearance.ForeColor")));
            hyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
            hyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
            hyperLinkEdit2.Properties.Appearance.Options.UseForeColor = true;
            hyperLinkEdit2.Properties.Appearance.Options.UseTextOptions = true;
            hyperLinkEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            hyperLinkEdit2.Properties.BorderStyle = BorderStyles.NoBorder;
            hyperLinkEdit2.Properties.ReadOnly = true;
            hyperLinkEdit2.OpenLink += new OpenLinkEventHandler(hyperLinkEdit2_OpenLink);
            // 
            // rssTabPage
            // 
            rssTabPage.Appearance.PageClient.BackColor = ((Color)(resources.GetObject("rssTabPage.Appearance.PageClient.BackColor")));
            rssTabPage.Appearance.PageClient.Options.UseBackColor = true;
            rssTabPage.Controls.Add(groupControl6);
            resources.ApplyResources(rssTabPage, "rssTabPage");
            rssTabPage.Name = "rssTabPage";
            // 
            // groupControl6
            // 
            groupControl6.Controls.Add(generateRssFeedCheckEdit);
            groupControl6.Controls.Add(rssFeedInfoLinkLabel);
            resources.ApplyResources(groupControl6, "groupControl6");
            groupControl6.HasPadding = true;
            groupControl6.Name = "groupControl6";
            // 
            // generateRssFeedCheckEdit
            // 
            resources.ApplyResources(generateRssFeedCheckEdit, "generateRssFeedCheckEdit");
            generateRssFeedCheckEdit.Name = "generateRssFeedCheckEdit";
            generateRssFeedCheckEdit.Properties.Appearance.Font = ((Font)(resources.GetObject("generateRssFeedCheckEdit.Properties.Appearance.Font")));
            generateRssFeedCheckEdit.Properties.Appearance.Options.UseFont = true;
            generateRssFeedCheckEdit.Properties.AutoWidth = true;
            generateRssFeedCheckEdit.Properties.Caption = resources.GetString("generateRssFeedCheckEdit.Properties.Caption");
            generateRssFeedCheckEdit.CheckedChanged += new EventHandler(sitemapCheckEditOption1_CheckedChanged);
            // 
            // rssFeedInfoLinkLabel
            // 
            rssFeedInfoLinkLabel.AllowAutoWidth = true;
            resources.ApplyResources(rssFeedInfoLinkLabel, "rssFeedInfoLinkLabel");
            rssFeedInfoLinkLabel.CausesValidation = false;
            rssFeedInfoLinkLabel.Name = "rssFeedInfoLinkLabel";
            rssFeedInfoLinkLabel.Properties.AllowFocused = false;
            rssFeedInfoLinkLabel.Properties.Appearance.BackColor = ((Color)(resources.GetObject("rssFeedInfoLinkLabel.Properties.Appearance.BackColor")));
            rssFeedInfoLinkLabel.Properties.Appearance.Font = ((Font)(resources.GetObject("rssFeedInfoLinkLabel.Properties.Appearance.Font")));
            rssFeedInfoLinkLabel.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("rssFeedInfoLinkLabel.Properties.Appearance.ForeColor")));
            rssFeedInfoLinkLabel.Properties.Appearance.Options.UseBackColor = true;
            rssFeedInfoLinkLabel.Properties.Appearance.Options.UseFont = true;
            rssFeedInfoLinkLabel.Properties.Appearance.Options.UseForeColor = true;
            rssFeedInfoLinkLabel.Properties.BorderStyle = BorderStyles.NoBorder;
            rssFeedInfoLinkLabel.Properties.ReadOnly = true;
            rssFeedInfoLinkLabel.OpenLink += new OpenLinkEventHandler(rssFeedInfoLinkLabel_OpenLink);
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(tabControl);
            panelControl1.Controls.Add(projectConfigurationTabPageSelectorControl);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = ((Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = ((Font)(resources.GetObject("buttonOK.Appearance.Font")));
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
            formBottomPanel1.MaximumSize = new Size(16384, 46);
            formBottomPanel1.MinimumSize = new Size(0, 46);
            formBottomPanel1.Name = "formBottomPanel1";
            // 
            // ConfigureWebProjectForm
            // 
            AcceptButton = buttonOK;
            Appearance.Font = ((Font)(resources.GetObject("ConfigureWebProjectForm.Appearance.Font")));
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConfigureWebProjectForm";
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(ConfigureWebProjectForm_FormClosing);
            Load += new EventHandler(ConfigureWebProjectForm_Load);
            Shown += new EventHandler(ConfigureWebProjectForm_Shown);
            ((ISupportInitialize)(projectConfigurationTabPageSelectorControl)).EndInit();
            ((ISupportInitialize)(tabControl)).EndInit();
            tabControl.ResumeLayout(false);
            nameTabPage.ResumeLayout(false);
            ((ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((ISupportInitialize)(showNorvoFenFooterLinkCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(webNameSloganTextBox.Properties)).EndInit();
            ((ISupportInitialize)(checkBoxSloganVisible.Properties)).EndInit();
            ((ISupportInitialize)(checkBoxWebsiteNameVisible.Properties)).EndInit();
            ((ISupportInitialize)(WebsiteNameTextBox.Properties)).EndInit();
            extraMenuTabPage.ResumeLayout(false);
            ((ISupportInitialize)(groupControl5)).EndInit();
            groupControl5.ResumeLayout(false);
            groupControl5.PerformLayout();
            ((ISupportInitialize)(checkBoxBreadcrumbNavigationVisible.Properties)).EndInit();
            ((ISupportInitialize)(name3TextBox.Properties)).EndInit();
            ((ISupportInitialize)(name2TextBox.Properties)).EndInit();
            ((ISupportInitialize)(name1TextBox.Properties)).EndInit();
            searchTabPage.ResumeLayout(false);
            ((ISupportInitialize)(groupControl4)).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            ((ISupportInitialize)(checkBoxSearchFieldVisible.Properties)).EndInit();
            ((ISupportInitialize)(myHyperLinkEdit1.Properties)).EndInit();
            seoTabPage.ResumeLayout(false);
            ((ISupportInitialize)(groupControl7)).EndInit();
            groupControl7.ResumeLayout(false);
            ((ISupportInitialize)(generateGoogleSitemapCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(robotsTxtContentMemoEdit.Properties)).EndInit();
            ((ISupportInitialize)(hyperLinkEdit1.Properties)).EndInit();
            ((ISupportInitialize)(wantRobotsTxtCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(hyperLinkEdit2.Properties)).EndInit();
            rssTabPage.ResumeLayout(false);
            ((ISupportInitialize)(groupControl6)).EndInit();
            groupControl6.ResumeLayout(false);
            ((ISupportInitialize)(generateRssFeedCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(rssFeedInfoLinkLabel.Properties)).EndInit();
            ((ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion DESIGNER

        #region ATTRIBUTES
        
        #region PUBLIC ATTRIBUTES

        /// <summary>
        /// Gets a value indicating whether [needs rebuild].
        /// </summary>
        /// <value><c>true</c> if [needs rebuild]; otherwise, <c>false</c>.</value>
        public bool NeedsRebuild { get; private set; }

        #endregion PUBLIC ATTRIBUTES

        #endregion ATTRIBUTES

        #region METHODS

        #region PROTECTED METHODS

        /// <summary>
        /// Inits after load.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            // Load calls this before FillItemToControls, so the robots.txt controls are already
            // enabled or disabled when that method checks them.
            base.InitiallyFillLists();

            // The robots.txt controls depend on the UseNetSharpSpellCheckingFeature license flag.
            bool spellChecking =
                MainHost.Current.LicenseManager.HasFeature(FeatureTypes.UseNetSharpSpellCheckingFeature);

            if (!spellChecking)
            {
                robotsTxtContentMemoEdit.Enabled = false;

                wantRobotsTxtCheckEdit.Enabled = false;
                // Unchecked here so that, without the feature, OK saves WantGenerateRobotsTxt as
                // false along with whatever text the unloaded memo holds.
                wantRobotsTxtCheckEdit.Checked = false;
            }
        }

        /// <summary>
        /// Fills the item to controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();


            WebProject wp = MainHost.Current.WebProject;

            // Free versions lock the footer link checkbox so it cannot be changed; paid versions
            // make it editable.
            if (MainHost.Current.LicenseManager.CurrentVersion.VersionType == VersionTypes.FreeVersion) // free version
            {
                showNorvoFenFooterLinkCheckEdit.Enabled = false;
                showNorvoFenFooterLinkCheckEdit.Checked = true;
            }
            else // payed version
            {
                showNorvoFenFooterLinkCheckEdit.Enabled = true;
            }

            // extra menu            

            name1TextBox.Text = wp.AttributeManager.GetGlobalAttribute("extramenu_1");
            // Keys extramenu_1 to extramenu_3 hold the menu captions and extramenu_url_1 to
            // extramenu_url_3 the matching links; FillControlsToItem writes back to the same keys.
            name2TextBox.Text = wp.AttributeManager.GetGlobalAttribute("extramenu_2");
            name3TextBox.Text = wp.AttributeManager.GetGlobalAttribute("extramenu_3");

            url1Control.Url = wp.AttributeManager.GetGlobalAttribute("extramenu_url_1");
            url2Control.Url = wp.AttributeManager.GetGlobalAttribute("extramenu_url_2");
            url3Control.Url = wp.AttributeManager.GetGlobalAttribute("extramenu_url_3");


            #region NAVIGATION

            // web names

            WebsiteNameTextBox.Text =
                wp.AttributeManager.GetGlobalAttribute("web_name");

            webNameSloganTextBox.Text =
                wp.AttributeManager.GetGlobalAttribute("web_name_slogan");

            // Stored flags are strings, written as lowercase "true" or "false" by
            // FillControlsToItem and converted back here.
            checkBoxWebsiteNameVisible.Checked =
                ConvertHelper.ToBoolean(wp.AttributeManager.GetGlobalAttribute("show_web_name"));

            checkBoxSloganVisible.Checked =
                ConvertHelper.ToBoolean(wp.AttributeManager.GetGlobalAttribute("show_web_name_slogan"));


            // breadcrumb navigation

            checkBoxBreadcrumbNavigationVisible.Checked =
                ConvertHelper.ToBoolean(wp.AttributeManager.GetGlobalAttribute("show_breadcrumb"));

            // search

            checkBoxSearchFieldVisible.Checked =
                ConvertHelper.ToBoolean(wp.AttributeManager.GetGlobalAttribute("search_field_visible"));


            // footer link

            showNorvoFenFooterLinkCheckEdit.Checked = MainHost.Current.WebProject.SettingsGeneral.NorvoFenFooterLinkVisible;
            

            // search location link

            searchResultUrlControl.Url = wp.AttributeManager.GetGlobalAttribute("search_location_link");

            #endregion NAVIGATION


            #region RSS

            // Checked only for RssGenerationActivate; any other stored option shows unchecked and
            // is saved back as RssGenerationDeactivate.
            generateRssFeedCheckEdit.Checked = (
                MainHost.Current.WebProject.SettingsGeneral.RssGenerationOption ==
                ProjectRssGenerationOption.RssGenerationActivate
                );

            #endregion RSS

            #region SEO

            // google sitemap

            generateGoogleSitemapCheckEdit.Checked = (
                MainHost.Current.WebProject.SettingsGeneral.SitemapGenerationOption ==
                ProjectSitemapGenerationOption.SitemapGenerationActivate
                );

            // Robots.txt values are loaded only when the licensed controls are enabled; otherwise
            // the checkbox keeps the false set in InitiallyFillLists.
            if (wantRobotsTxtCheckEdit.Enabled)
            {

                // robots.txt

                wantRobotsTxtCheckEdit.Checked = MainHost.Current.WebProject.SettingsGeneral.WantGenerateRobotsTxt;

                // The extra robots.txt lines are read through a RobotsTxtController over the
                // project; FillControlsToItem writes them through a new instance.
                RobotsTxtController robotsController = new RobotsTxtController(MainHost.Current.WebProject);
                robotsTxtContentMemoEdit.Text = robotsController.AdditionalLines;
            }
            #endregion SEO
        }

        /// <summary>
        /// Fills the controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            // Called only from the OK button, before the settings groups are stored.
            base.FillControlsToItem();


            WebProject wp = MainHost.Current.WebProject;

            // save all things to the right places...
            wp.AttributeManager.SetGlobalAttribute("extramenu_1", name1TextBox.Text.Trim(), Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            // Captions are trimmed before saving, so a caption of spaces is stored as an empty
            // string.
            wp.AttributeManager.SetGlobalAttribute("extramenu_2", name2TextBox.Text.Trim(), Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            wp.AttributeManager.SetGlobalAttribute("extramenu_3", name3TextBox.Text.Trim(), Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);

            // A null URL is stored as an empty string; otherwise the URL is trimmed.
            wp.AttributeManager.SetGlobalAttribute("extramenu_url_1", url1Control.Url == null ? string.Empty : url1Control.Url.Trim(), Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            wp.AttributeManager.SetGlobalAttribute("extramenu_url_2", url2Control.Url == null ? string.Empty : url2Control.Url.Trim(), Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);
            wp.AttributeManager.SetGlobalAttribute("extramenu_url_3", url3Control.Url == null ? string.Empty : url3Control.Url.Trim(), Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu);


            #region NAVIGATION

            // web names

            wp.AttributeManager.SetGlobalAttribute("web_name",
                                                      WebsiteNameTextBox.Text.Trim());

            wp.AttributeManager.SetGlobalAttribute("web_name_slogan",
                                      webNameSloganTextBox.Text.Trim());


            // Boolean.ToString with the invariant culture gives "True" or "False", and
            // ToLowerInvariant turns that into "true" or "false", the form read back by
            // ConvertHelper.ToBoolean.
            wp.AttributeManager.SetGlobalAttribute("show_web_name",
                                                      checkBoxWebsiteNameVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());

            wp.AttributeManager.SetGlobalAttribute("show_web_name_slogan",
                                                      checkBoxSloganVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());


            // breadcrumb navigation

            wp.AttributeManager.SetGlobalAttribute("show_breadcrumb",
                                                      checkBoxBreadcrumbNavigationVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());

            // search visible

            wp.AttributeManager.SetGlobalAttribute("search_field_visible",
                                          checkBoxSearchFieldVisible.Checked.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());

            // search location link
            
            wp.AttributeManager.SetGlobalAttribute("search_location_link",
                              searchResultUrlControl.Url == null ? string.Empty : searchResultUrlControl.Url.Trim());


            MainHost.Current.WebProject.SettingsGeneral.NorvoFenFooterLinkVisible =
                showNorvoFenFooterLinkCheckEdit.Checked;

            #endregion NAVIGATION


            #region RSS

            // Checked maps to RssGenerationActivate and unchecked to RssGenerationDeactivate; no
            // other option can be written from this form.
            MainHost.Current.WebProject.SettingsGeneral.RssGenerationOption =
                generateRssFeedCheckEdit.Checked ?
                                                     ProjectRssGenerationOption.RssGenerationActivate :
                                                                                                          ProjectRssGenerationOption.RssGenerationDeactivate;


            #endregion RSS

            #region SEO

            // google search map            

            MainHost.Current.WebProject.SettingsGeneral.SitemapGenerationOption =
                generateGoogleSitemapCheckEdit.Checked ?
                                                           ProjectSitemapGenerationOption.SitemapGenerationActivate :
                                                                                                                              ProjectSitemapGenerationOption.SitemapGenerationDeactivate;


            // robots.txt

            MainHost.Current.WebProject.SettingsGeneral.WantGenerateRobotsTxt = wantRobotsTxtCheckEdit.Checked;

            RobotsTxtController robotsController = new RobotsTxtController(MainHost.Current.WebProject);
            // Written regardless of whether the memo is enabled, trimmed of surrounding
            // whitespace.
            robotsController.AdditionalLines = robotsTxtContentMemoEdit.Text.Trim();

            #endregion SEO

        }


        /// <summary>
        /// Hook for implementers to update UI within their code.
        /// </summary>
        /// <param name="information">The information.</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode)
            {
                if (MainHost.Current.IsExiting)
                {
                    return;
                }

                // Same gate as the other forms: no updates in the designer, while the application
                // exits, or when the controller declines the request.
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // The name and slogan boxes are editable only while their visibility boxes are
                    // checked; their text is kept and saved either way.
                    WebsiteNameTextBox.Enabled = checkBoxWebsiteNameVisible.Checked;
                    webNameSloganTextBox.Enabled = checkBoxSloganVisible.Checked;
                }
            }
        }


        #region EVENT HANDLERS

        /// <summary>
        /// Handles the Load event of the ConfigureProjectForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConfigureWebProjectForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CenterToParent();

                // InitiallyFillLists must run before FillItemToControls, because the robots.txt
                // branch there reads the Enabled state it sets.
                InitiallyFillLists();
                FillItemToControls();

                // Bound after the constructor has removed unlicensed tabs, so the selector lists
                // only the remaining pages.
                projectConfigurationTabPageSelectorControl.BindToTabControl(tabControl);

                // init done
                _wasInitialized = true;

                // Applies the name and slogan enable states to the values just loaded.
                PerformUpdateUI();
            }
        }

        private void ConfigureWebProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            PerformUpdateUI();
        }


        /// <summary>
        /// Handles the Click event of the buttonOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK has DialogResult OK, so the form closes after this handler; values are
            // copied into the project first, then the general, output and layout settings are
            // stored.
            FillControlsToItem();

            MainHost.Current.WebProject.SettingsGeneral.Store();
            MainHost.Current.WebProject.SettingsOutput.Store();
            MainHost.Current.WebProject.SettingsLayout.Store();
        }

        /// <summary>
        /// Handles the OpenLink event of the rssFeedInfoLinkLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.OpenLinkEventArgs"/> instance containing the event data.</param>
        private void rssFeedInfoLinkLabel_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the link control from opening anything itself; the
            // host runs the named online command instead.
            e.Handled = true;
            MainHost.Current.ExecuteOnlineCommand("InfoRssFeed");
        }

        #endregion

        private void ConfigureWebProjectForm_Shown(object sender, EventArgs e)
        {
        }

        
        /// <summary>
        /// Marks as need rebuild.
        /// </summary>
        private void markAsNeedRebuild()
        {
            // Changes before initialization come from loading values, not from the user, so they
            // do not count.
            if (_wasInitialized)
            {
                NeedsRebuild = true;
            }
        }


        private void WebsiteNameTextBox_EditValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void webNameSloganTextBox_EditValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void checkBoxWebsiteNameVisible_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility changes also refresh the UI so the matching text box becomes enabled or
            // disabled at once.
            markAsNeedRebuild();

            PerformUpdateUI();
        }

        private void checkBoxSloganVisible_CheckedChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();

            PerformUpdateUI();
        }

        private void checkBoxBreadcrumbNavigationVisible_CheckedChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        /// <summary>
        /// Also handles the footer link checkbox, which is wired to this method.
        /// </summary>
        private void checkBoxSearchFieldVisible_CheckedChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        
        private void searchResultUrlControl_ValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }


        private void name1TextBox_EditValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void url1Control_ValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void name2TextBox_EditValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void url2Control_ValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void name3TextBox_EditValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void url3Control_ValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void hyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            MainHost.Current.ExecuteOnlineCommand("InfoSitemap");
        }

        private void hyperLinkEdit2_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            MainHost.Current.ExecuteOnlineCommand("InfoRobotsTxt");
        }

        private void wantRobotsTxtCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void robotsTxtContentMemoEdit_EditValueChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void myHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            MainHost.Current.ExecuteOnlineCommand("InfoSearch");
        }

        /// <summary>
        /// Handles both the RSS and the sitemap checkboxes.
        /// </summary>
        private void sitemapCheckEditOption1_CheckedChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void sitemapCheckEditOption2_CheckedChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        private void sitemapCheckEditOption3_CheckedChanged(object sender, EventArgs e)
        {
            markAsNeedRebuild();
        }

        #endregion EVENT HANDLERS

        #endregion METHODS
	}
}
