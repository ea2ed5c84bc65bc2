using System.Windows.Forms;
namespace NorvoFen.Main.Main.MainWindow.Core {
    public partial class MainForm {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainFormMainSplitContainer = new NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl();
            this.pageTreeControl = new NorvoFen.Main.Main.LeftPageSection.MainPageTreeUserControl();
            this.myWebsiteHeaderBoxPanel = new NorvoFen.ExtendedControls.Core.Specialized.General.HeaderBoxPanel();
            this.treeFooterPanel = new NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTreeFooter.MyMainFormTreeFooterControl();
            this.areaTabControl = new NorvoFen.Main.Main.RightAreaSection.General.MainTabUserControl();
            this.ribbon = new NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon.MyRibbonControl();
            this.manageImagesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.managefilesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpTopicsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.goToTheSupportForumToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.remoteSupportToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshViewToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.checkForUpdatesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.optionsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonWebsites = new DevExpress.XtraBars.BarButtonItem();
            this.findToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.generateAndPublishWebsiteCompleteToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.generatePageToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.openWebsitePreviewInBrowserToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.showLiveWebsiteToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.generateWebsiteConfigurableToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.generateWebsiteCompleteToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.validateHyperlinksToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.configureBackupToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.settingsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.usermanagementToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.showProjectFolderToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonWebsiteExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonReminders = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditAttributes = new DevExpress.XtraBars.BarButtonItem();
            this.buttonGenerateMenu = new DevExpress.XtraBars.BarSubItem();
            this.generateWebsiteButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShowBuildPublishProtocol = new DevExpress.XtraBars.BarButtonItem();
            this.buttonInternalLists = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopFill = new DevExpress.XtraBars.BarButtonItem();
            this.buttomColumnMode = new DevExpress.XtraBars.BarButtonItem();
            this.checkAndApplyTemplateModificationsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.editArticleStylesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.templateItemToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.templateDatabaseFileToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.userToolsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.infoToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.licensingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCreateBackup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonConfigurePublishing = new DevExpress.XtraBars.BarButtonItem();
            this.buttonConfigureProject = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditLayout = new DevExpress.XtraBars.BarButtonItem();
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRestoreBackup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSupport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonExportBranch = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.buttonPublishMenu = new DevExpress.XtraBars.BarSubItem();
            this.buttonPrint = new DevExpress.XtraBars.BarButtonItem();
            this.designerBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.buttonDeveloperMode = new DevExpress.XtraBars.BarCheckItem();
            this.buttonShowLayoutFolder = new DevExpress.XtraBars.BarButtonItem();
            this.buttonExportArticleGroup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCopyLayoutIntoProject = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCreateNewLayout = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDeveloperDocumentation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopArticles = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopDiscounts = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopTexts = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopLegalEntities = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopArticleAttributes = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopExtended = new DevExpress.XtraBars.BarSubItem();
            this.buttonShopExportExcel = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopExportFull = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShopValidate = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRecycler = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSnapshots = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEinfuehrung = new DevExpress.XtraBars.BarButtonItem();
            this.buttonWireframe1 = new DevExpress.XtraBars.BarCheckItem();
            this.buttonWireframe2 = new DevExpress.XtraBars.BarCheckItem();
            this.buttonWireframe3 = new DevExpress.XtraBars.BarCheckItem();
            this.buttonWireframe4 = new DevExpress.XtraBars.BarCheckItem();
            this.websiteRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.shopRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.extrasRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.supportRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.buttonSnapshotsMenu = new DevExpress.XtraBars.BarSubItem();
            this.popupMenu1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.popupMenu2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.popupMenu3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.locusEffectsProvider = new BigMansStuff.LocusEffects.LocusEffectsProvider(this.components);
            this.keepAliveTimer = new System.Windows.Forms.Timer(this.components);
            this.loadingPanel = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.clientPanel = new System.Windows.Forms.Panel();
            this.onePixelHorizontalSeparatorTop1 = new NorvoFen.ExtendedControls.Core.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.buttonCheckServerRequirements = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer.Panel1)).BeginInit();
            this.mainFormMainSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer.Panel2)).BeginInit();
            this.mainFormMainSplitContainer.Panel2.SuspendLayout();
            this.mainFormMainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPanel)).BeginInit();
            this.loadingPanel.SuspendLayout();
            this.clientPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainFormMainSplitContainer
            // 
            resources.ApplyResources(this.mainFormMainSplitContainer, "mainFormMainSplitContainer");
            this.mainFormMainSplitContainer.Name = "mainFormMainSplitContainer";
            // 
            // mainFormMainSplitContainer.Panel1
            // 
            this.mainFormMainSplitContainer.Panel1.Controls.Add(this.pageTreeControl);
            this.mainFormMainSplitContainer.Panel1.Controls.Add(this.myWebsiteHeaderBoxPanel);
            this.mainFormMainSplitContainer.Panel1.Controls.Add(this.treeFooterPanel);
            this.mainFormMainSplitContainer.Panel1.MinSize = 200;
            resources.ApplyResources(this.mainFormMainSplitContainer.Panel1, "mainFormMainSplitContainer.Panel1");
            // 
            // mainFormMainSplitContainer.Panel2
            // 
            this.mainFormMainSplitContainer.Panel2.Controls.Add(this.areaTabControl);
            this.mainFormMainSplitContainer.Panel2.MinSize = 400;
            resources.ApplyResources(this.mainFormMainSplitContainer.Panel2, "mainFormMainSplitContainer.Panel2");
            this.mainFormMainSplitContainer.SplitterPosition = 300;
            // 
            // pageTreeControl
            // 
            this.pageTreeControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeControl.Appearance.Font")));
            this.pageTreeControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.pageTreeControl.Appearance.Options.UseFont = true;
            this.pageTreeControl.Appearance.Options.UseForeColor = true;
            this.pageTreeControl.AutoScrollPositionX = 0;
            this.pageTreeControl.AutoScrollPositionY = 0;
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // myWebsiteHeaderBoxPanel
            // 
            resources.ApplyResources(this.myWebsiteHeaderBoxPanel, "myWebsiteHeaderBoxPanel");
            this.myWebsiteHeaderBoxPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.myWebsiteHeaderBoxPanel.Name = "myWebsiteHeaderBoxPanel";
            // 
            // treeFooterPanel
            // 
            resources.ApplyResources(this.treeFooterPanel, "treeFooterPanel");
            this.treeFooterPanel.Name = "treeFooterPanel";
            this.treeFooterPanel.AddButtonClick += new System.EventHandler(this.treeFooterPanel_AddButtonClick);
            // 
            // areaTabControl
            // 
            this.areaTabControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("areaTabControl.Appearance.Font")));
            this.areaTabControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.areaTabControl.Appearance.Options.UseFont = true;
            this.areaTabControl.Appearance.Options.UseForeColor = true;
            this.areaTabControl.AutoScrollPositionX = 0;
            this.areaTabControl.AutoScrollPositionY = 0;
            resources.ApplyResources(this.areaTabControl, "areaTabControl");
            this.areaTabControl.Name = "areaTabControl";
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            resources.ApplyResources(this.ribbon, "ribbon");
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.manageImagesToolStripMenuItem,
            this.managefilesToolStripMenuItem,
            this.helpTopicsToolStripMenuItem,
            this.goToTheSupportForumToolStripMenuItem,
            this.remoteSupportToolStripMenuItem,
            this.refreshViewToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.buttonWebsites,
            this.findToolStripMenuItem,
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem,
            this.generateAndPublishWebsiteCompleteToolStripMenuItem,
            this.generatePageToolStripMenuItem,
            this.openWebsitePreviewInBrowserToolStripMenuItem,
            this.showLiveWebsiteToolStripMenuItem,
            this.generateWebsiteConfigurableToolStripMenuItem,
            this.generateWebsiteCompleteToolStripMenuItem,
            this.validateHyperlinksToolStripMenuItem,
            this.configureBackupToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.usermanagementToolStripMenuItem,
            this.showProjectFolderToolStripMenuItem,
            this.buttonWebsiteExtended,
            this.checkAndApplyTemplateModificationsToolStripMenuItem,
            this.editArticleStylesToolStripMenuItem,
            this.templateItemToolStripMenuItem,
            this.templateDatabaseFileToolStripMenuItem,
            this.userToolsToolStripMenuItem,
            this.infoToolStripMenuItem,
            this.licensingToolStripMenuItem,
            this.buttonCreateBackup,
            this.buttonEditAttributes,
            this.buttonConfigurePublishing,
            this.buttonConfigureProject,
            this.buttonEditLayout,
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3,
            this.generateWebsiteButton,
            this.buttonRestoreBackup,
            this.buttonSupport,
            this.buttonExportBranch,
            this.barSubItem2,
            this.buttonPublishMenu,
            this.buttonGenerateMenu,
            this.buttonPrint,
            this.designerBarSubItem,
            this.buttonDeveloperMode,
            this.buttonShowLayoutFolder,
            this.buttonDeveloperDocumentation,
            this.buttonCopyLayoutIntoProject,
            this.buttonCreateNewLayout,
            this.buttonExportArticleGroup,
            this.buttonShopConfiguration,
            this.buttonShopArticles,
            this.buttonShopDiscounts,
            this.buttonShopTexts,
            this.buttonShopDashboard,
            this.buttonShopLegalEntities,
            this.buttonShopArticleAttributes,
            this.buttonShopExtended,
            this.buttonShopValidate,
            this.buttonShopFill,
            this.buttonShopExportExcel,
            this.buttonShopExportFull,
            this.buttonRecycler,
            this.barButtonItem1,
            this.buttonSnapshots,
            this.buttonReminders,
            this.buttomColumnMode,
            this.buttonShowBuildPublishProtocol,
            this.buttonEinfuehrung,
            this.buttonWireframe1,
            this.buttonWireframe2,
            this.buttonWireframe3,
            this.buttonWireframe4,
            this.buttonInternalLists,
            this.buttonCheckServerRequirements});
            this.ribbon.MaxItemId = 28;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsPageCategories.ShowCaptions = false;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.websiteRibbonPage,
            this.shopRibbonPage,
            this.extrasRibbonPage,
            this.supportRibbonPage});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageEdit1});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.SelectedPageChanged += new System.EventHandler(this.ribbon_SelectedPageChanged);
            // 
            // manageImagesToolStripMenuItem
            // 
            resources.ApplyResources(this.manageImagesToolStripMenuItem, "manageImagesToolStripMenuItem");
            this.manageImagesToolStripMenuItem.Id = 13;
            this.manageImagesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.manageImagesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.manageImagesToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
            this.manageImagesToolStripMenuItem.Name = "manageImagesToolStripMenuItem";
            this.manageImagesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.manageImagesToolStripMenuItem_ItemClick);
            // 
            // managefilesToolStripMenuItem
            // 
            resources.ApplyResources(this.managefilesToolStripMenuItem, "managefilesToolStripMenuItem");
            this.managefilesToolStripMenuItem.Id = 14;
            this.managefilesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.managefilesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.managefilesToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
            this.managefilesToolStripMenuItem.Name = "managefilesToolStripMenuItem";
            this.managefilesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.managefilesToolStripMenuItem_ItemClick);
            // 
            // helpTopicsToolStripMenuItem
            // 
            resources.ApplyResources(this.helpTopicsToolStripMenuItem, "helpTopicsToolStripMenuItem");
            this.helpTopicsToolStripMenuItem.Id = 18;
            this.helpTopicsToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("helpTopicsToolStripMenuItem.ImageOptions.SvgImage")));
            this.helpTopicsToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            this.helpTopicsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.helpTopicsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.helpTopicsToolStripMenuItem_ItemClick);
            // 
            // goToTheSupportForumToolStripMenuItem
            // 
            resources.ApplyResources(this.goToTheSupportForumToolStripMenuItem, "goToTheSupportForumToolStripMenuItem");
            this.goToTheSupportForumToolStripMenuItem.Id = 19;
            this.goToTheSupportForumToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("goToTheSupportForumToolStripMenuItem.ImageOptions.SvgImage")));
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.Name = "goToTheSupportForumToolStripMenuItem";
            this.goToTheSupportForumToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.goToTheSupportForumToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.goToTheSupportForumToolStripMenuItem_ItemClick);
            // 
            // remoteSupportToolStripMenuItem
            // 
            resources.ApplyResources(this.remoteSupportToolStripMenuItem, "remoteSupportToolStripMenuItem");
            this.remoteSupportToolStripMenuItem.Id = 21;
            this.remoteSupportToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("remoteSupportToolStripMenuItem.ImageOptions.SvgImage")));
            this.remoteSupportToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.Name = "remoteSupportToolStripMenuItem";
            this.remoteSupportToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.remoteSupportToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.remoteSupportToolStripMenuItem_ItemClick);
            // 
            // refreshViewToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshViewToolStripMenuItem, "refreshViewToolStripMenuItem");
            this.refreshViewToolStripMenuItem.Id = 22;
            this.refreshViewToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("refreshViewToolStripMenuItem.ImageOptions.SvgImage")));
            this.refreshViewToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.refreshViewToolStripMenuItem.Name = "refreshViewToolStripMenuItem";
            this.refreshViewToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.refreshViewToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshViewToolStripMenuItem_ItemClick);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Id = 24;
            this.checkForUpdatesToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkForUpdatesToolStripMenuItem.ImageOptions.SvgImage")));
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.checkForUpdatesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkForUpdatesToolStripMenuItem_ItemClick);
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Id = 25;
            this.optionsToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("optionsToolStripMenuItem.ImageOptions.SvgImage")));
            this.optionsToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.optionsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.optionsToolStripMenuItem_ItemClick);
            // 
            // buttonWebsites
            // 
            resources.ApplyResources(this.buttonWebsites, "buttonWebsites");
            this.buttonWebsites.Id = 32;
            this.buttonWebsites.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonWebsites.ImageOptions.SvgImage")));
            this.buttonWebsites.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonWebsites.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsites.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonWebsites.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsites.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonWebsites.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsites.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonWebsites.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsites.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.buttonWebsites.Name = "buttonWebsites";
            this.buttonWebsites.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonWebsites.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonWebsites_ItemClick);
            // 
            // findToolStripMenuItem
            // 
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Id = 44;
            this.findToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("findToolStripMenuItem.ImageOptions.SvgImage")));
            this.findToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.findToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.findToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.findToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.findToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.findToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.findToolStripMenuItem_ItemClick);
            // 
            // generateAndPublishWebsiteConfigurableToolStripMenuItem
            // 
            resources.ApplyResources(this.generateAndPublishWebsiteConfigurableToolStripMenuItem, "generateAndPublishWebsiteConfigurableToolStripMenuItem");
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem.Id = 47;
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem.Name = "generateAndPublishWebsiteConfigurableToolStripMenuItem";
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateAndPublishWebsiteConfigurableToolStripMenuItem_ItemClick);
            // 
            // generateAndPublishWebsiteCompleteToolStripMenuItem
            // 
            resources.ApplyResources(this.generateAndPublishWebsiteCompleteToolStripMenuItem, "generateAndPublishWebsiteCompleteToolStripMenuItem");
            this.generateAndPublishWebsiteCompleteToolStripMenuItem.Id = 48;
            this.generateAndPublishWebsiteCompleteToolStripMenuItem.Name = "generateAndPublishWebsiteCompleteToolStripMenuItem";
            this.generateAndPublishWebsiteCompleteToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateAndPublishWebsiteCompleteToolStripMenuItem_ItemClick);
            // 
            // generatePageToolStripMenuItem
            // 
            resources.ApplyResources(this.generatePageToolStripMenuItem, "generatePageToolStripMenuItem");
            this.generatePageToolStripMenuItem.Id = 51;
            this.generatePageToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Control));
            this.generatePageToolStripMenuItem.Name = "generatePageToolStripMenuItem";
            this.generatePageToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generatePageToolStripMenuItem_ItemClick);
            // 
            // openWebsitePreviewInBrowserToolStripMenuItem
            // 
            resources.ApplyResources(this.openWebsitePreviewInBrowserToolStripMenuItem, "openWebsitePreviewInBrowserToolStripMenuItem");
            this.openWebsitePreviewInBrowserToolStripMenuItem.Id = 52;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("openWebsitePreviewInBrowserToolStripMenuItem.ImageOptions.SvgImage")));
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.openWebsitePreviewInBrowserToolStripMenuItem.Name = "openWebsitePreviewInBrowserToolStripMenuItem";
            this.openWebsitePreviewInBrowserToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openWebsitePreviewInBrowserToolStripMenuItem_ItemClick);
            // 
            // showLiveWebsiteToolStripMenuItem
            // 
            resources.ApplyResources(this.showLiveWebsiteToolStripMenuItem, "showLiveWebsiteToolStripMenuItem");
            this.showLiveWebsiteToolStripMenuItem.Id = 53;
            this.showLiveWebsiteToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("showLiveWebsiteToolStripMenuItem.ImageOptions.SvgImage")));
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control));
            this.showLiveWebsiteToolStripMenuItem.Name = "showLiveWebsiteToolStripMenuItem";
            this.showLiveWebsiteToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.showLiveWebsiteToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showLiveWebsiteToolStripMenuItem_ItemClick);
            // 
            // generateWebsiteConfigurableToolStripMenuItem
            // 
            resources.ApplyResources(this.generateWebsiteConfigurableToolStripMenuItem, "generateWebsiteConfigurableToolStripMenuItem");
            this.generateWebsiteConfigurableToolStripMenuItem.Id = 55;
            this.generateWebsiteConfigurableToolStripMenuItem.Name = "generateWebsiteConfigurableToolStripMenuItem";
            this.generateWebsiteConfigurableToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateWebsiteConfigurableToolStripMenuItem_ItemClick);
            // 
            // generateWebsiteCompleteToolStripMenuItem
            // 
            resources.ApplyResources(this.generateWebsiteCompleteToolStripMenuItem, "generateWebsiteCompleteToolStripMenuItem");
            this.generateWebsiteCompleteToolStripMenuItem.Id = 56;
            this.generateWebsiteCompleteToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.generateWebsiteCompleteToolStripMenuItem.Name = "generateWebsiteCompleteToolStripMenuItem";
            this.generateWebsiteCompleteToolStripMenuItem.ShowItemShortcut = DevExpress.Utils.DefaultBoolean.False;
            this.generateWebsiteCompleteToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateWebsiteCompleteToolStripMenuItem_ItemClick);
            // 
            // validateHyperlinksToolStripMenuItem
            // 
            resources.ApplyResources(this.validateHyperlinksToolStripMenuItem, "validateHyperlinksToolStripMenuItem");
            this.validateHyperlinksToolStripMenuItem.Id = 61;
            this.validateHyperlinksToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("validateHyperlinksToolStripMenuItem.ImageOptions.SvgImage")));
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.Name = "validateHyperlinksToolStripMenuItem";
            this.validateHyperlinksToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.validateHyperlinksToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.validateHyperlinksToolStripMenuItem_ItemClick);
            // 
            // configureBackupToolStripMenuItem
            // 
            resources.ApplyResources(this.configureBackupToolStripMenuItem, "configureBackupToolStripMenuItem");
            this.configureBackupToolStripMenuItem.Id = 62;
            this.configureBackupToolStripMenuItem.Name = "configureBackupToolStripMenuItem";
            this.configureBackupToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.configureBackupToolStripMenuItem_ItemClick);
            // 
            // settingsToolStripMenuItem
            // 
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Id = 63;
            this.settingsToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("settingsToolStripMenuItem.ImageOptions.SvgImage")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.settingsToolStripMenuItem_ItemClick);
            // 
            // usermanagementToolStripMenuItem
            // 
            resources.ApplyResources(this.usermanagementToolStripMenuItem, "usermanagementToolStripMenuItem");
            this.usermanagementToolStripMenuItem.Id = 64;
            this.usermanagementToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.usermanagementToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.usermanagementToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.usermanagementToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.usermanagementToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.usermanagementToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.usermanagementToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.usermanagementToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.usermanagementToolStripMenuItem.Name = "usermanagementToolStripMenuItem";
            this.usermanagementToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.usermanagementToolStripMenuItem_ItemClick);
            // 
            // showProjectFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.showProjectFolderToolStripMenuItem, "showProjectFolderToolStripMenuItem");
            this.showProjectFolderToolStripMenuItem.Id = 65;
            this.showProjectFolderToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
            this.showProjectFolderToolStripMenuItem.Name = "showProjectFolderToolStripMenuItem";
            this.showProjectFolderToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showProjectFolderToolStripMenuItem_ItemClick);
            // 
            // buttonWebsiteExtended
            // 
            resources.ApplyResources(this.buttonWebsiteExtended, "buttonWebsiteExtended");
            this.buttonWebsiteExtended.Id = 67;
            this.buttonWebsiteExtended.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonWebsiteExtended.ImageOptions.SvgImage")));
            this.buttonWebsiteExtended.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonReminders, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.manageImagesToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.managefilesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditAttributes, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonGenerateMenu, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.usermanagementToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShopFill, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttomColumnMode)});
            this.buttonWebsiteExtended.Name = "buttonWebsiteExtended";
            this.buttonWebsiteExtended.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonReminders
            // 
            resources.ApplyResources(this.buttonReminders, "buttonReminders");
            this.buttonReminders.Id = 18;
            this.buttonReminders.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonReminders.ImageOptions.SvgImage")));
            this.buttonReminders.Name = "buttonReminders";
            this.buttonReminders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonReminders_ItemClick);
            // 
            // buttonEditAttributes
            // 
            resources.ApplyResources(this.buttonEditAttributes, "buttonEditAttributes");
            this.buttonEditAttributes.Id = 116;
            this.buttonEditAttributes.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonEditAttributes.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditAttributes.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt)));
            this.buttonEditAttributes.Name = "buttonEditAttributes";
            this.buttonEditAttributes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditAttributes_ItemClick);
            // 
            // buttonGenerateMenu
            // 
            resources.ApplyResources(this.buttonGenerateMenu, "buttonGenerateMenu");
            this.buttonGenerateMenu.Id = 161;
            this.buttonGenerateMenu.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonGenerateMenu.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonGenerateMenu.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonGenerateMenu.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonGenerateMenu.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonGenerateMenu.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonGenerateMenu.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonGenerateMenu.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonGenerateMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.generateWebsiteButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateWebsiteConfigurableToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateWebsiteCompleteToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.generatePageToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShowBuildPublishProtocol, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonInternalLists)});
            this.buttonGenerateMenu.Name = "buttonGenerateMenu";
            this.buttonGenerateMenu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // generateWebsiteButton
            // 
            resources.ApplyResources(this.generateWebsiteButton, "generateWebsiteButton");
            this.generateWebsiteButton.Id = 131;
            this.generateWebsiteButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.generateWebsiteButton.Name = "generateWebsiteButton";
            this.generateWebsiteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateWebsiteSimpleToolStripMenuItem_ItemClick);
            // 
            // buttonShowBuildPublishProtocol
            // 
            resources.ApplyResources(this.buttonShowBuildPublishProtocol, "buttonShowBuildPublishProtocol");
            this.buttonShowBuildPublishProtocol.Id = 20;
            this.buttonShowBuildPublishProtocol.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.buttonShowBuildPublishProtocol.Name = "buttonShowBuildPublishProtocol";
            // 
            // buttonInternalLists
            // 
            resources.ApplyResources(this.buttonInternalLists, "buttonInternalLists");
            this.buttonInternalLists.Id = 26;
            this.buttonInternalLists.Name = "buttonInternalLists";
            this.buttonInternalLists.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonInternalLists_ItemClick);
            // 
            // buttonShopFill
            // 
            resources.ApplyResources(this.buttonShopFill, "buttonShopFill");
            this.buttonShopFill.Id = 192;
            this.buttonShopFill.Name = "buttonShopFill";
            this.buttonShopFill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopFill_ItemClick);
            // 
            // buttomColumnMode
            // 
            resources.ApplyResources(this.buttomColumnMode, "buttomColumnMode");
            this.buttomColumnMode.Id = 19;
            this.buttomColumnMode.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.buttomColumnMode.Name = "buttomColumnMode";
            this.buttomColumnMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttomColumnMode_ItemClick);
            // 
            // checkAndApplyTemplateModificationsToolStripMenuItem
            // 
            resources.ApplyResources(this.checkAndApplyTemplateModificationsToolStripMenuItem, "checkAndApplyTemplateModificationsToolStripMenuItem");
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Id = 76;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Name = "checkAndApplyTemplateModificationsToolStripMenuItem";
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkAndApplyTemplateModificationsToolStripMenuItem_ItemClick);
            // 
            // editArticleStylesToolStripMenuItem
            // 
            resources.ApplyResources(this.editArticleStylesToolStripMenuItem, "editArticleStylesToolStripMenuItem");
            this.editArticleStylesToolStripMenuItem.Id = 77;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.editArticleStylesToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editArticleStylesToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.editArticleStylesToolStripMenuItem.Name = "editArticleStylesToolStripMenuItem";
            this.editArticleStylesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editArticleStylesToolStripMenuItem_ItemClick);
            // 
            // templateItemToolStripMenuItem
            // 
            resources.ApplyResources(this.templateItemToolStripMenuItem, "templateItemToolStripMenuItem");
            this.templateItemToolStripMenuItem.Id = 89;
            this.templateItemToolStripMenuItem.Name = "templateItemToolStripMenuItem";
            // 
            // templateDatabaseFileToolStripMenuItem
            // 
            resources.ApplyResources(this.templateDatabaseFileToolStripMenuItem, "templateDatabaseFileToolStripMenuItem");
            this.templateDatabaseFileToolStripMenuItem.Id = 93;
            this.templateDatabaseFileToolStripMenuItem.Name = "templateDatabaseFileToolStripMenuItem";
            // 
            // userToolsToolStripMenuItem
            // 
            resources.ApplyResources(this.userToolsToolStripMenuItem, "userToolsToolStripMenuItem");
            this.userToolsToolStripMenuItem.Enabled = false;
            this.userToolsToolStripMenuItem.Id = 102;
            this.userToolsToolStripMenuItem.Name = "userToolsToolStripMenuItem";
            // 
            // infoToolStripMenuItem
            // 
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Id = 105;
            this.infoToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("infoToolStripMenuItem.ImageOptions.SvgImage")));
            this.infoToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.infoToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.infoToolStripMenuItem_ItemClick);
            // 
            // licensingToolStripMenuItem
            // 
            resources.ApplyResources(this.licensingToolStripMenuItem, "licensingToolStripMenuItem");
            this.licensingToolStripMenuItem.Id = 109;
            this.licensingToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("licensingToolStripMenuItem.ImageOptions.SvgImage")));
            this.licensingToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.Name = "licensingToolStripMenuItem";
            this.licensingToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.licensingToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.licensingToolStripMenuItem_ItemClick);
            // 
            // buttonCreateBackup
            // 
            resources.ApplyResources(this.buttonCreateBackup, "buttonCreateBackup");
            this.buttonCreateBackup.Id = 115;
            this.buttonCreateBackup.Name = "buttonCreateBackup";
            this.buttonCreateBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCreateBackup_ItemClick);
            // 
            // buttonConfigurePublishing
            // 
            resources.ApplyResources(this.buttonConfigurePublishing, "buttonConfigurePublishing");
            this.buttonConfigurePublishing.Id = 117;
            this.buttonConfigurePublishing.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonConfigurePublishing.ImageOptions.SvgImage")));
            this.buttonConfigurePublishing.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonConfigurePublishing.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigurePublishing.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonConfigurePublishing.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigurePublishing.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonConfigurePublishing.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigurePublishing.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonConfigurePublishing.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigurePublishing.Name = "buttonConfigurePublishing";
            this.buttonConfigurePublishing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonConfigurePublishing_ItemClick);
            // 
            // buttonConfigureProject
            // 
            resources.ApplyResources(this.buttonConfigureProject, "buttonConfigureProject");
            this.buttonConfigureProject.Id = 119;
            this.buttonConfigureProject.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonConfigureProject.ImageOptions.SvgImage")));
            this.buttonConfigureProject.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.Name = "buttonConfigureProject";
            this.buttonConfigureProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonConfigureProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonConfigureProject_ItemClick);
            // 
            // buttonEditLayout
            // 
            resources.ApplyResources(this.buttonEditLayout, "buttonEditLayout");
            this.buttonEditLayout.Id = 129;
            this.buttonEditLayout.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEditLayout.ImageOptions.SvgImage")));
            this.buttonEditLayout.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.Name = "buttonEditLayout";
            this.buttonEditLayout.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonEditLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editlayoutToolStripMenuItem_ItemClick);
            // 
            // generateAndPublishWebsiteSimpleToolStripMenuItem3
            // 
            resources.ApplyResources(this.generateAndPublishWebsiteSimpleToolStripMenuItem3, "generateAndPublishWebsiteSimpleToolStripMenuItem3");
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.Id = 130;
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("generateAndPublishWebsiteSimpleToolStripMenuItem3.ImageOptions.SvgImage")));
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.Name = "generateAndPublishWebsiteSimpleToolStripMenuItem3";
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateAndPublishWebsiteToolStripButton_ItemClick);
            // 
            // buttonRestoreBackup
            // 
            resources.ApplyResources(this.buttonRestoreBackup, "buttonRestoreBackup");
            this.buttonRestoreBackup.Id = 135;
            this.buttonRestoreBackup.Name = "buttonRestoreBackup";
            this.buttonRestoreBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRestoreBackup_ItemClick);
            // 
            // buttonSupport
            // 
            resources.ApplyResources(this.buttonSupport, "buttonSupport");
            this.buttonSupport.Id = 150;
            this.buttonSupport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonSupport.ImageOptions.SvgImage")));
            this.buttonSupport.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonSupport.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonSupport.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonSupport.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonSupport.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonSupport.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonSupport.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonSupport.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonSupport.Name = "buttonSupport";
            this.buttonSupport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSupport_ItemClick);
            // 
            // buttonExportBranch
            // 
            resources.ApplyResources(this.buttonExportBranch, "buttonExportBranch");
            this.buttonExportBranch.Id = 151;
            this.buttonExportBranch.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonExportBranch.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonExportBranch.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonExportBranch.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonExportBranch.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonExportBranch.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonExportBranch.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonExportBranch.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonExportBranch.Name = "buttonExportBranch";
            this.buttonExportBranch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExportBranch_ItemClick);
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 152;
            this.barSubItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem2.ImageOptions.SvgImage")));
            this.barSubItem2.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCreateBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRestoreBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.configureBackupToolStripMenuItem, true)});
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonPublishMenu
            // 
            resources.ApplyResources(this.buttonPublishMenu, "buttonPublishMenu");
            this.buttonPublishMenu.Id = 160;
            this.buttonPublishMenu.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonPublishMenu.ImageOptions.SvgImage")));
            this.buttonPublishMenu.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteSimpleToolStripMenuItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteConfigurableToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteCompleteToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonConfigurePublishing, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCheckServerRequirements)});
            this.buttonPublishMenu.Name = "buttonPublishMenu";
            this.buttonPublishMenu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonPublishMenu.GetItemData += new System.EventHandler(this.buttonPublishMenu_GetItemData);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Id = 168;
            this.buttonPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonPrint.ImageOptions.SvgImage")));
            this.buttonPrint.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPrint_ItemClick);
            // 
            // designerBarSubItem
            // 
            resources.ApplyResources(this.designerBarSubItem, "designerBarSubItem");
            this.designerBarSubItem.Id = 171;
            this.designerBarSubItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("designerBarSubItem.ImageOptions.SvgImage")));
            this.designerBarSubItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.designerBarSubItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.designerBarSubItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.designerBarSubItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.designerBarSubItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.designerBarSubItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.designerBarSubItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.designerBarSubItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.designerBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeveloperMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.checkAndApplyTemplateModificationsToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShowLayoutFolder, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.editArticleStylesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonExportBranch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonExportArticleGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyLayoutIntoProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCreateNewLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDeveloperDocumentation, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.designerBarSubItem.Name = "designerBarSubItem";
            this.designerBarSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.designerBarSubItem.GetItemData += new System.EventHandler(this.designerBarSubItem_GetItemData);
            // 
            // buttonDeveloperMode
            // 
            resources.ApplyResources(this.buttonDeveloperMode, "buttonDeveloperMode");
            this.buttonDeveloperMode.Id = 173;
            this.buttonDeveloperMode.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.buttonDeveloperMode.Name = "buttonDeveloperMode";
            this.buttonDeveloperMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeveloperMode_ItemClick);
            // 
            // buttonShowLayoutFolder
            // 
            resources.ApplyResources(this.buttonShowLayoutFolder, "buttonShowLayoutFolder");
            this.buttonShowLayoutFolder.Id = 175;
            this.buttonShowLayoutFolder.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.buttonShowLayoutFolder.Name = "buttonShowLayoutFolder";
            this.buttonShowLayoutFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShowLayoutFolder_ItemClick);
            // 
            // buttonExportArticleGroup
            // 
            resources.ApplyResources(this.buttonExportArticleGroup, "buttonExportArticleGroup");
            this.buttonExportArticleGroup.Id = 179;
            this.buttonExportArticleGroup.Name = "buttonExportArticleGroup";
            this.buttonExportArticleGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExportArticleGroup_ItemClick);
            // 
            // buttonCopyLayoutIntoProject
            // 
            resources.ApplyResources(this.buttonCopyLayoutIntoProject, "buttonCopyLayoutIntoProject");
            this.buttonCopyLayoutIntoProject.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCopyLayoutIntoProject.Id = 177;
            this.buttonCopyLayoutIntoProject.Name = "buttonCopyLayoutIntoProject";
            this.buttonCopyLayoutIntoProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCopyLayoutIntoProject_ItemClick);
            // 
            // buttonCreateNewLayout
            // 
            resources.ApplyResources(this.buttonCreateNewLayout, "buttonCreateNewLayout");
            this.buttonCreateNewLayout.Id = 178;
            this.buttonCreateNewLayout.Name = "buttonCreateNewLayout";
            this.buttonCreateNewLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCreateNewLayout_ItemClick);
            // 
            // buttonDeveloperDocumentation
            // 
            resources.ApplyResources(this.buttonDeveloperDocumentation, "buttonDeveloperDocumentation");
            this.buttonDeveloperDocumentation.Id = 176;
            this.buttonDeveloperDocumentation.Name = "buttonDeveloperDocumentation";
            this.buttonDeveloperDocumentation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDeveloperDocumentation_ItemClick);
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 10;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F12);
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // buttonShopConfiguration
            // 
            resources.ApplyResources(this.buttonShopConfiguration, "buttonShopConfiguration");
            this.buttonShopConfiguration.Id = 180;
            this.buttonShopConfiguration.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopConfiguration.ImageOptions.SvgImage")));
            this.buttonShopConfiguration.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonShopConfiguration.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonShopConfiguration.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonShopConfiguration.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonShopConfiguration.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonShopConfiguration.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonShopConfiguration.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonShopConfiguration.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonShopConfiguration.Name = "buttonShopConfiguration";
            this.buttonShopConfiguration.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopConfiguration_ItemClick);
            // 
            // buttonShopArticles
            // 
            resources.ApplyResources(this.buttonShopArticles, "buttonShopArticles");
            this.buttonShopArticles.Id = 182;
            this.buttonShopArticles.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopArticles.ImageOptions.SvgImage")));
            this.buttonShopArticles.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.buttonShopArticles.Name = "buttonShopArticles";
            this.buttonShopArticles.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopArticles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopArticles_ItemClick);
            // 
            // buttonShopDiscounts
            // 
            resources.ApplyResources(this.buttonShopDiscounts, "buttonShopDiscounts");
            this.buttonShopDiscounts.Id = 184;
            this.buttonShopDiscounts.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopDiscounts.ImageOptions.SvgImage")));
            this.buttonShopDiscounts.Name = "buttonShopDiscounts";
            this.buttonShopDiscounts.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopDiscounts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopDiscounts_ItemClick);
            // 
            // buttonShopTexts
            // 
            resources.ApplyResources(this.buttonShopTexts, "buttonShopTexts");
            this.buttonShopTexts.Id = 185;
            this.buttonShopTexts.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopTexts.ImageOptions.SvgImage")));
            this.buttonShopTexts.Name = "buttonShopTexts";
            this.buttonShopTexts.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopTexts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopTexts_ItemClick);
            // 
            // buttonShopDashboard
            // 
            resources.ApplyResources(this.buttonShopDashboard, "buttonShopDashboard");
            this.buttonShopDashboard.Id = 187;
            this.buttonShopDashboard.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopDashboard.ImageOptions.SvgImage")));
            this.buttonShopDashboard.Name = "buttonShopDashboard";
            this.buttonShopDashboard.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopDashboard_ItemClick);
            // 
            // buttonShopLegalEntities
            // 
            resources.ApplyResources(this.buttonShopLegalEntities, "buttonShopLegalEntities");
            this.buttonShopLegalEntities.Id = 188;
            this.buttonShopLegalEntities.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopLegalEntities.ImageOptions.SvgImage")));
            this.buttonShopLegalEntities.Name = "buttonShopLegalEntities";
            this.buttonShopLegalEntities.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopLegalEntities.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopLegalEntities_ItemClick);
            // 
            // buttonShopArticleAttributes
            // 
            resources.ApplyResources(this.buttonShopArticleAttributes, "buttonShopArticleAttributes");
            this.buttonShopArticleAttributes.Id = 189;
            this.buttonShopArticleAttributes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopArticleAttributes.ImageOptions.SvgImage")));
            this.buttonShopArticleAttributes.Name = "buttonShopArticleAttributes";
            this.buttonShopArticleAttributes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopArticleAttributes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopArticleAttributes_ItemClick);
            // 
            // buttonShopExtended
            // 
            resources.ApplyResources(this.buttonShopExtended, "buttonShopExtended");
            this.buttonShopExtended.Id = 190;
            this.buttonShopExtended.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopExtended.ImageOptions.SvgImage")));
            this.buttonShopExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShopExportExcel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShopExportFull)});
            this.buttonShopExtended.Name = "buttonShopExtended";
            this.buttonShopExtended.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopExtended.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // buttonShopExportExcel
            // 
            resources.ApplyResources(this.buttonShopExportExcel, "buttonShopExportExcel");
            this.buttonShopExportExcel.Id = 193;
            this.buttonShopExportExcel.Name = "buttonShopExportExcel";
            this.buttonShopExportExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopExportExcel_ItemClick);
            // 
            // buttonShopExportFull
            // 
            resources.ApplyResources(this.buttonShopExportFull, "buttonShopExportFull");
            this.buttonShopExportFull.Id = 194;
            this.buttonShopExportFull.Name = "buttonShopExportFull";
            this.buttonShopExportFull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopExportFull_ItemClick);
            // 
            // buttonShopValidate
            // 
            resources.ApplyResources(this.buttonShopValidate, "buttonShopValidate");
            this.buttonShopValidate.Id = 191;
            this.buttonShopValidate.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonShopValidate.ImageOptions.SvgImage")));
            this.buttonShopValidate.Name = "buttonShopValidate";
            this.buttonShopValidate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonShopValidate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShopValidate_ItemClick);
            // 
            // buttonRecycler
            // 
            resources.ApplyResources(this.buttonRecycler, "buttonRecycler");
            this.buttonRecycler.Id = 196;
            this.buttonRecycler.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonRecycler.ImageOptions.SvgImage")));
            this.buttonRecycler.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.buttonRecycler.Name = "buttonRecycler";
            this.buttonRecycler.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonRecycler.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRecycler_ItemClick);
            // 
            // buttonSnapshots
            // 
            resources.ApplyResources(this.buttonSnapshots, "buttonSnapshots");
            this.buttonSnapshots.Id = 17;
            this.buttonSnapshots.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonSnapshots.ImageOptions.SvgImage")));
            this.buttonSnapshots.Name = "buttonSnapshots";
            this.buttonSnapshots.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonSnapshots.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSnapshots_ItemClick);
            // 
            // buttonEinfuehrung
            // 
            resources.ApplyResources(this.buttonEinfuehrung, "buttonEinfuehrung");
            this.buttonEinfuehrung.Id = 21;
            this.buttonEinfuehrung.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonEinfuehrung.ImageOptions.SvgImage")));
            this.buttonEinfuehrung.Name = "buttonEinfuehrung";
            this.buttonEinfuehrung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonEinfuehrung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEinfuehrung_ItemClick);
            // 
            // buttonWireframe1
            // 
            resources.ApplyResources(this.buttonWireframe1, "buttonWireframe1");
            this.buttonWireframe1.Id = 22;
            this.buttonWireframe1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonWireframe1.ImageOptions.SvgImage")));
            this.buttonWireframe1.Name = "buttonWireframe1";
            this.buttonWireframe1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonWireframe1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonWireframe_ItemClick);
            // 
            // buttonWireframe2
            // 
            resources.ApplyResources(this.buttonWireframe2, "buttonWireframe2");
            this.buttonWireframe2.Id = 23;
            this.buttonWireframe2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonWireframe2.ImageOptions.SvgImage")));
            this.buttonWireframe2.Name = "buttonWireframe2";
            this.buttonWireframe2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonWireframe2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonWireframe_ItemClick);
            // 
            // buttonWireframe3
            // 
            resources.ApplyResources(this.buttonWireframe3, "buttonWireframe3");
            this.buttonWireframe3.Id = 24;
            this.buttonWireframe3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonWireframe3.ImageOptions.SvgImage")));
            this.buttonWireframe3.Name = "buttonWireframe3";
            this.buttonWireframe3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonWireframe3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonWireframe_ItemClick);
            // 
            // buttonWireframe4
            // 
            resources.ApplyResources(this.buttonWireframe4, "buttonWireframe4");
            this.buttonWireframe4.Id = 25;
            this.buttonWireframe4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonWireframe4.ImageOptions.SvgImage")));
            this.buttonWireframe4.Name = "buttonWireframe4";
            this.buttonWireframe4.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonWireframe4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonWireframe_ItemClick);
            // 
            // websiteRibbonPage
            // 
            this.websiteRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup7,
            this.ribbonPageGroup1});
            this.websiteRibbonPage.Name = "websiteRibbonPage";
            resources.ApplyResources(this.websiteRibbonPage, "websiteRibbonPage");
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonWebsites);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonEditLayout, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonConfigureProject);
            this.ribbonPageGroup7.ItemLinks.Add(this.openWebsitePreviewInBrowserToolStripMenuItem, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.validateHyperlinksToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonPublishMenu);
            this.ribbonPageGroup7.ItemLinks.Add(this.showLiveWebsiteToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonWebsiteExtended, true);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup1.ItemLinks.Add(this.buttonWireframe1);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroup1.Tag = "AlignRight";
            // 
            // shopRibbonPage
            // 
            this.shopRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup8});
            this.shopRibbonPage.Name = "shopRibbonPage";
            resources.ApplyResources(this.shopRibbonPage, "shopRibbonPage");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopDashboard);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopArticles, true);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopDiscounts, true);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopLegalEntities);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopConfiguration);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopTexts);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopArticleAttributes);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopValidate, true);
            this.ribbonPageGroup2.ItemLinks.Add(this.buttonShopExtended, true);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup8.ItemLinks.Add(this.buttonWireframe2);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroup8.Tag = "AlignRight";
            // 
            // extrasRibbonPage
            // 
            this.extrasRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup5,
            this.ribbonPageGroup9});
            this.extrasRibbonPage.Name = "extrasRibbonPage";
            resources.ApplyResources(this.extrasRibbonPage, "extrasRibbonPage");
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup5.ItemLinks.Add(this.refreshViewToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.buttonRecycler);
            this.ribbonPageGroup5.ItemLinks.Add(this.optionsToolStripMenuItem, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.findToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.buttonSnapshots);
            this.ribbonPageGroup5.ItemLinks.Add(this.barSubItem2);
            this.ribbonPageGroup5.ItemLinks.Add(this.buttonPrint);
            this.ribbonPageGroup5.ItemLinks.Add(this.designerBarSubItem, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.checkForUpdatesToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.licensingToolStripMenuItem);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup9.ItemLinks.Add(this.buttonWireframe3);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroup9.Tag = "AlignRight";
            // 
            // supportRibbonPage
            // 
            this.supportRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup3});
            this.supportRibbonPage.Name = "supportRibbonPage";
            resources.ApplyResources(this.supportRibbonPage, "supportRibbonPage");
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup4.ItemLinks.Add(this.buttonEinfuehrung);
            this.ribbonPageGroup4.ItemLinks.Add(this.helpTopicsToolStripMenuItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.goToTheSupportForumToolStripMenuItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.buttonSupport);
            this.ribbonPageGroup4.ItemLinks.Add(this.remoteSupportToolStripMenuItem, true);
            this.ribbonPageGroup4.ItemLinks.Add(this.infoToolStripMenuItem, true);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup3.ItemLinks.Add(this.buttonWireframe4);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroup3.Tag = "AlignRight";
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // buttonSnapshotsMenu
            // 
            resources.ApplyResources(this.buttonSnapshotsMenu, "buttonSnapshotsMenu");
            this.buttonSnapshotsMenu.Id = 13;
            this.buttonSnapshotsMenu.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonSnapshotsMenu.ImageOptions.SvgImage")));
            this.buttonSnapshotsMenu.Name = "buttonSnapshotsMenu";
            this.buttonSnapshotsMenu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // popupMenu1
            // 
            this.popupMenu1.ItemLinks.Add(this.generateAndPublishWebsiteSimpleToolStripMenuItem3);
            this.popupMenu1.ItemLinks.Add(this.generateAndPublishWebsiteConfigurableToolStripMenuItem, true);
            this.popupMenu1.ItemLinks.Add(this.generateAndPublishWebsiteCompleteToolStripMenuItem);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbon;
            // 
            // popupMenu2
            // 
            this.popupMenu2.ItemLinks.Add(this.generateWebsiteButton);
            this.popupMenu2.ItemLinks.Add(this.generateWebsiteConfigurableToolStripMenuItem, true);
            this.popupMenu2.ItemLinks.Add(this.generateWebsiteCompleteToolStripMenuItem);
            this.popupMenu2.ItemLinks.Add(this.generatePageToolStripMenuItem, true);
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.Ribbon = this.ribbon;
            // 
            // popupMenu3
            // 
            this.popupMenu3.ItemLinks.Add(this.buttonEditLayout);
            this.popupMenu3.Name = "popupMenu3";
            this.popupMenu3.Ribbon = this.ribbon;
            // 
            // keepAliveTimer
            // 
            this.keepAliveTimer.Tick += new System.EventHandler(this.keepAliveTimer_Tick);
            // 
            // loadingPanel
            // 
            this.loadingPanel.Controls.Add(this.myLabelControl1);
            resources.ApplyResources(this.loadingPanel, "loadingPanel");
            this.loadingPanel.Name = "loadingPanel";
            this.loadingPanel.TabStop = true;
            // 
            // myLabelControl1
            // 
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.Appearance.Options.UseTextOptions = true;
            this.myLabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // clientPanel
            // 
            this.clientPanel.BackColor = System.Drawing.Color.Transparent;
            this.clientPanel.Controls.Add(this.onePixelHorizontalSeparatorTop1);
            this.clientPanel.Controls.Add(this.mainFormMainSplitContainer);
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
            // 
            // onePixelHorizontalSeparatorTop1
            // 
            resources.ApplyResources(this.onePixelHorizontalSeparatorTop1, "onePixelHorizontalSeparatorTop1");
            this.onePixelHorizontalSeparatorTop1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.onePixelHorizontalSeparatorTop1.Name = "onePixelHorizontalSeparatorTop1";
            // 
            // formTopHorizontalLine
            // 
            resources.ApplyResources(this.formTopHorizontalLine, "formTopHorizontalLine");
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            // 
            // buttonCheckServerRequirements
            // 
            resources.ApplyResources(this.buttonCheckServerRequirements, "buttonCheckServerRequirements");
            this.buttonCheckServerRequirements.Id = 27;
            this.buttonCheckServerRequirements.Name = "buttonCheckServerRequirements";
            this.buttonCheckServerRequirements.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCheckServerRequirements_ItemClick);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.loadingPanel);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.formTopHorizontalLine);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Shown += new System.EventHandler(this.mainForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.mainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.mainForm_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer.Panel1)).EndInit();
            this.mainFormMainSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer.Panel2)).EndInit();
            this.mainFormMainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer)).EndInit();
            this.mainFormMainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPanel)).EndInit();
            this.loadingPanel.ResumeLayout(false);
            this.clientPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
