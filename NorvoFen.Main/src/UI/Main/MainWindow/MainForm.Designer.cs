namespace NorvoFen.Main.UI.Main.MainWindow
{
	partial class MainForm
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainFormMainSplitContainer = new SolsaRel.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl();
            this.myWebsiteHeaderBoxPanel = new SolsaRel.Specialized.General.HeaderBoxPanel();
            this.pageTreeControl = new NorvoFen.Main.UI.Main.PageSection.MainPageTreeUserControlNew();
            this.areaTabControl = new NorvoFen.Main.UI.Main.AreaSection.General.MainTabUserControl();
            this.ribbon = new SolsaRel.Specialized.MainForm.CustomRibbon.MyMainFormRibbonControl();
            this.mainFormBarAndDockingController = new SolsaRel.Specialized.MainForm.CustomRibbon.MyMainFormBarAndDockingController(this.components);
            this.standardToolStripStatusLabel = new DevExpress.XtraBars.BarStaticItem();
            this.progressingToolStripProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.backgroundStateToolStripLabel = new DevExpress.XtraBars.BarStaticItem();
            this.manageImagesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.managefilesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.manageFormsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.manageFoldersToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpTopicsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.goToTheSupportForumToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.remoteSupportToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshViewToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.checkForUpdatesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.optionsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.recommendNorvoFenToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.createNewWebprojectToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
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
            this.buttonEditAttributes = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMoveDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.checkAndApplyTemplateModificationsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.editArticleStylesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.editDatabaseStylesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.startTemplateEditorToolStripMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.templateItemToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.templateDatabaseFileToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.becomeAffiliateNorvoFenToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.toolsBarItem = new DevExpress.XtraBars.BarSubItem();
            this.userToolsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonReplace = new DevExpress.XtraBars.BarButtonItem();
            this.buttonLiveEdit = new DevExpress.XtraBars.BarCheckItem();
            this.infoToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenProject = new DevExpress.XtraBars.BarButtonItem();
            this.licensingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCreateBackup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonConfigurePublishing = new DevExpress.XtraBars.BarButtonItem();
            this.buttonConfigureProject = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMakePortable = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditLayout = new DevExpress.XtraBars.BarButtonItem();
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.generateWebsiteButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRestoreBackup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonImportWebsite = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonExportBranch = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.buttonOpen = new DevExpress.XtraBars.BarSubItem();
            this.buttonBrowseOpenWebProject = new DevExpress.XtraBars.BarButtonItem();
            this.buttonClearMruList = new DevExpress.XtraBars.BarButtonItem();
            this.buttonPublishMenu = new DevExpress.XtraBars.BarSubItem();
            this.buttonGenerateMenu = new DevExpress.XtraBars.BarSubItem();
            this.buttonNew = new DevExpress.XtraBars.BarSubItem();
            this.buttonTraining = new DevExpress.XtraBars.BarButtonItem();
            this.websiteRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.extrasRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.templateRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup15 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.supportRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.clientPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.locusEffectsProvider = new BigMansStuff.LocusEffects.LocusEffectsProvider(this.components);
            this.keepAliveTimer = new System.Windows.Forms.Timer(this.components);
            this.loadingPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer)).BeginInit();
            this.mainFormMainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormBarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPanel)).BeginInit();
            this.loadingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainFormMainSplitContainer
            // 
            resources.ApplyResources(this.mainFormMainSplitContainer, "mainFormMainSplitContainer");
            this.mainFormMainSplitContainer.Name = "mainFormMainSplitContainer";
            // 
            // mainFormMainSplitContainer.Panel1
            // 
            this.mainFormMainSplitContainer.Panel1.Controls.Add(this.myWebsiteHeaderBoxPanel);
            this.mainFormMainSplitContainer.Panel1.Controls.Add(this.pageTreeControl);
            this.mainFormMainSplitContainer.Panel1.MinSize = 140;
            resources.ApplyResources(this.mainFormMainSplitContainer.Panel1, "mainFormMainSplitContainer.Panel1");
            // 
            // mainFormMainSplitContainer.Panel2
            // 
            this.mainFormMainSplitContainer.Panel2.Controls.Add(this.areaTabControl);
            this.mainFormMainSplitContainer.Panel2.MinSize = 280;
            resources.ApplyResources(this.mainFormMainSplitContainer.Panel2, "mainFormMainSplitContainer.Panel2");
            this.mainFormMainSplitContainer.SplitterPosition = 234;
            // 
            // myWebsiteHeaderBoxPanel
            // 
            resources.ApplyResources(this.myWebsiteHeaderBoxPanel, "myWebsiteHeaderBoxPanel");
            this.myWebsiteHeaderBoxPanel.MaximumSize = new System.Drawing.Size(16384, 36);
            this.myWebsiteHeaderBoxPanel.MinimumSize = new System.Drawing.Size(0, 36);
            this.myWebsiteHeaderBoxPanel.Name = "myWebsiteHeaderBoxPanel";
            // 
            // pageTreeControl
            // 
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeControl.Appearance.Font")));
            this.pageTreeControl.Appearance.Options.UseFont = true;
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // areaTabControl
            // 
            this.areaTabControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("areaTabControl.Appearance.Font")));
            this.areaTabControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.areaTabControl, "areaTabControl");
            this.areaTabControl.Name = "areaTabControl";
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.Controller = this.mainFormBarAndDockingController;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.standardToolStripStatusLabel,
            this.progressingToolStripProgressBar,
            this.backgroundStateToolStripLabel,
            this.manageImagesToolStripMenuItem,
            this.managefilesToolStripMenuItem,
            this.manageFormsToolStripMenuItem,
            this.manageFoldersToolStripMenuItem,
            this.helpTopicsToolStripMenuItem,
            this.goToTheSupportForumToolStripMenuItem,
            this.remoteSupportToolStripMenuItem,
            this.refreshViewToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.recommendNorvoFenToolStripMenuItem,
            this.createNewWebprojectToolStripMenuItem,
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
            this.editDatabaseStylesToolStripMenuItem,
            this.startTemplateEditorToolStripMenuItem,
            this.templateItemToolStripMenuItem,
            this.templateDatabaseFileToolStripMenuItem,
            this.becomeAffiliateNorvoFenToolStripMenuItem,
            this.toolsBarItem,
            this.userToolsToolStripMenuItem,
            this.infoToolStripMenuItem,
            this.buttonOpenProject,
            this.licensingToolStripMenuItem,
            this.buttonCreateBackup,
            this.buttonEditAttributes,
            this.buttonConfigurePublishing,
            this.buttonMoveDatabase,
            this.buttonConfigureProject,
            this.buttonMakePortable,
            this.buttonEditLayout,
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3,
            this.generateWebsiteButton,
            this.buttonReplace,
            this.buttonRestoreBackup,
            this.buttonImportWebsite,
            this.barButtonItem1,
            this.barButtonItem2,
            this.buttonExportBranch,
            this.barSubItem2,
            this.buttonOpen,
            this.buttonBrowseOpenWebProject,
            this.buttonPublishMenu,
            this.buttonGenerateMenu,
            this.buttonNew,
            this.buttonClearMruList,
            this.buttonTraining,
            this.buttonLiveEdit});
            this.ribbon.MaxItemId = 168;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.websiteRibbonPage,
            this.extrasRibbonPage,
            this.templateRibbonPage,
            this.supportRibbonPage});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageEdit1});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.ShowCategoryInCaption = false;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.SelectedPageChanged += new System.EventHandler(this.ribbon_SelectedPageChanged);
            // 
            // mainFormBarAndDockingController
            // 
            this.mainFormBarAndDockingController.LookAndFeel.SkinName = "LandaRo_MainForm";
            this.mainFormBarAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mainFormBarAndDockingController.PaintStyleName = "ASkin";
            this.mainFormBarAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // standardToolStripStatusLabel
            // 
            this.standardToolStripStatusLabel.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.standardToolStripStatusLabel.Id = 0;
            this.standardToolStripStatusLabel.Name = "standardToolStripStatusLabel";
            this.standardToolStripStatusLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // progressingToolStripProgressBar
            // 
            this.progressingToolStripProgressBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.progressingToolStripProgressBar.Edit = this.repositoryItemMarqueeProgressBar1;
            this.progressingToolStripProgressBar.Id = 1;
            this.progressingToolStripProgressBar.Name = "progressingToolStripProgressBar";
            this.progressingToolStripProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            resources.ApplyResources(this.progressingToolStripProgressBar, "progressingToolStripProgressBar");
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // backgroundStateToolStripLabel
            // 
            this.backgroundStateToolStripLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.backgroundStateToolStripLabel.Glyph = ((System.Drawing.Image)(resources.GetObject("backgroundStateToolStripLabel.Glyph")));
            this.backgroundStateToolStripLabel.Id = 4;
            this.backgroundStateToolStripLabel.Name = "backgroundStateToolStripLabel";
            this.backgroundStateToolStripLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            this.backgroundStateToolStripLabel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // manageImagesToolStripMenuItem
            // 
            this.manageImagesToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.manageImagesToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.manageImagesToolStripMenuItem, "manageImagesToolStripMenuItem");
            this.manageImagesToolStripMenuItem.Id = 13;
            this.manageImagesToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
            this.manageImagesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("manageImagesToolStripMenuItem.LargeGlyph")));
            this.manageImagesToolStripMenuItem.Name = "manageImagesToolStripMenuItem";
            this.manageImagesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.manageImagesToolStripMenuItem_ItemClick);
            // 
            // managefilesToolStripMenuItem
            // 
            this.managefilesToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.managefilesToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.managefilesToolStripMenuItem, "managefilesToolStripMenuItem");
            this.managefilesToolStripMenuItem.Id = 14;
            this.managefilesToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
            this.managefilesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("managefilesToolStripMenuItem.LargeGlyph")));
            this.managefilesToolStripMenuItem.Name = "managefilesToolStripMenuItem";
            this.managefilesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.managefilesToolStripMenuItem_ItemClick);
            // 
            // manageFormsToolStripMenuItem
            // 
            this.manageFormsToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.manageFormsToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.manageFormsToolStripMenuItem, "manageFormsToolStripMenuItem");
            this.manageFormsToolStripMenuItem.Id = 15;
            this.manageFormsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
            this.manageFormsToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("manageFormsToolStripMenuItem.LargeGlyph")));
            this.manageFormsToolStripMenuItem.Name = "manageFormsToolStripMenuItem";
            this.manageFormsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.manageFormsToolStripMenuItem_ItemClick);
            // 
            // manageFoldersToolStripMenuItem
            // 
            resources.ApplyResources(this.manageFoldersToolStripMenuItem, "manageFoldersToolStripMenuItem");
            this.manageFoldersToolStripMenuItem.Id = 17;
            this.manageFoldersToolStripMenuItem.Name = "manageFoldersToolStripMenuItem";
            this.manageFoldersToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.manageFoldersToolStripMenuItem_ItemClick);
            // 
            // helpTopicsToolStripMenuItem
            // 
            this.helpTopicsToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.helpTopicsToolStripMenuItem, "helpTopicsToolStripMenuItem");
            this.helpTopicsToolStripMenuItem.Id = 18;
            this.helpTopicsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F1));
            this.helpTopicsToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("helpTopicsToolStripMenuItem.LargeGlyph")));
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            this.helpTopicsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.helpTopicsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.helpTopicsToolStripMenuItem_ItemClick);
            // 
            // goToTheSupportForumToolStripMenuItem
            // 
            this.goToTheSupportForumToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.goToTheSupportForumToolStripMenuItem, "goToTheSupportForumToolStripMenuItem");
            this.goToTheSupportForumToolStripMenuItem.Id = 19;
            this.goToTheSupportForumToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("goToTheSupportForumToolStripMenuItem.LargeGlyph")));
            this.goToTheSupportForumToolStripMenuItem.Name = "goToTheSupportForumToolStripMenuItem";
            this.goToTheSupportForumToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.goToTheSupportForumToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.goToTheSupportForumToolStripMenuItem_ItemClick);
            // 
            // remoteSupportToolStripMenuItem
            // 
            this.remoteSupportToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.remoteSupportToolStripMenuItem, "remoteSupportToolStripMenuItem");
            this.remoteSupportToolStripMenuItem.Id = 21;
            this.remoteSupportToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("remoteSupportToolStripMenuItem.LargeGlyph")));
            this.remoteSupportToolStripMenuItem.Name = "remoteSupportToolStripMenuItem";
            this.remoteSupportToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.remoteSupportToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.remoteSupportToolStripMenuItem_ItemClick);
            // 
            // refreshViewToolStripMenuItem
            // 
            this.refreshViewToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.refreshViewToolStripMenuItem, "refreshViewToolStripMenuItem");
            this.refreshViewToolStripMenuItem.Id = 22;
            this.refreshViewToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F9));
            this.refreshViewToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("refreshViewToolStripMenuItem.LargeGlyph")));
            this.refreshViewToolStripMenuItem.Name = "refreshViewToolStripMenuItem";
            this.refreshViewToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.refreshViewToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshViewToolStripMenuItem_ItemClick);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Id = 24;
            this.checkForUpdatesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("checkForUpdatesToolStripMenuItem.LargeGlyph")));
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.checkForUpdatesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkForUpdatesToolStripMenuItem_ItemClick);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Id = 25;
            this.optionsToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.LargeGlyph")));
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.optionsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.optionsToolStripMenuItem_ItemClick);
            // 
            // recommendNorvoFenToolStripMenuItem
            // 
            this.recommendNorvoFenToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.recommendNorvoFenToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.recommendNorvoFenToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.recommendNorvoFenToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.recommendNorvoFenToolStripMenuItem, "recommendNorvoFenToolStripMenuItem");
            this.recommendNorvoFenToolStripMenuItem.Id = 26;
            this.recommendNorvoFenToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("recommendNorvoFenToolStripMenuItem.LargeGlyph")));
            this.recommendNorvoFenToolStripMenuItem.Name = "recommendNorvoFenToolStripMenuItem";
            this.recommendNorvoFenToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.recommendNorvoFenToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.recommendNorvoFenToolStripMenuItem_ItemClick);
            // 
            // createNewWebprojectToolStripMenuItem
            // 
            this.createNewWebprojectToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.createNewWebprojectToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.createNewWebprojectToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.createNewWebprojectToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.createNewWebprojectToolStripMenuItem, "createNewWebprojectToolStripMenuItem");
            this.createNewWebprojectToolStripMenuItem.Id = 32;
            this.createNewWebprojectToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.createNewWebprojectToolStripMenuItem.Name = "createNewWebprojectToolStripMenuItem";
            this.createNewWebprojectToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.createNewWebprojectToolStripMenuItem_ItemClick);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.findToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Id = 44;
            this.findToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
            this.findToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("findToolStripMenuItem.LargeGlyph")));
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
            this.openWebsitePreviewInBrowserToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.openWebsitePreviewInBrowserToolStripMenuItem, "openWebsitePreviewInBrowserToolStripMenuItem");
            this.openWebsitePreviewInBrowserToolStripMenuItem.Id = 52;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.openWebsitePreviewInBrowserToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("openWebsitePreviewInBrowserToolStripMenuItem.LargeGlyph")));
            this.openWebsitePreviewInBrowserToolStripMenuItem.Name = "openWebsitePreviewInBrowserToolStripMenuItem";
            this.openWebsitePreviewInBrowserToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openWebsitePreviewInBrowserToolStripMenuItem_ItemClick);
            // 
            // showLiveWebsiteToolStripMenuItem
            // 
            this.showLiveWebsiteToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.showLiveWebsiteToolStripMenuItem, "showLiveWebsiteToolStripMenuItem");
            this.showLiveWebsiteToolStripMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("showLiveWebsiteToolStripMenuItem.Glyph")));
            this.showLiveWebsiteToolStripMenuItem.Id = 53;
            this.showLiveWebsiteToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control));
            this.showLiveWebsiteToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("showLiveWebsiteToolStripMenuItem.LargeGlyph")));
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
            this.generateWebsiteCompleteToolStripMenuItem.Name = "generateWebsiteCompleteToolStripMenuItem";
            this.generateWebsiteCompleteToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateWebsiteCompleteToolStripMenuItem_ItemClick);
            // 
            // validateHyperlinksToolStripMenuItem
            // 
            this.validateHyperlinksToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.validateHyperlinksToolStripMenuItem, "validateHyperlinksToolStripMenuItem");
            this.validateHyperlinksToolStripMenuItem.Id = 61;
            this.validateHyperlinksToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("validateHyperlinksToolStripMenuItem.LargeGlyph")));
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
            this.settingsToolStripMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Glyph")));
            this.settingsToolStripMenuItem.Id = 63;
            this.settingsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Alt));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.settingsToolStripMenuItem_ItemClick);
            // 
            // usermanagementToolStripMenuItem
            // 
            this.usermanagementToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.usermanagementToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.usermanagementToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.usermanagementToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.usermanagementToolStripMenuItem, "usermanagementToolStripMenuItem");
            this.usermanagementToolStripMenuItem.Id = 64;
            this.usermanagementToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("usermanagementToolStripMenuItem.LargeGlyph")));
            this.usermanagementToolStripMenuItem.Name = "usermanagementToolStripMenuItem";
            this.usermanagementToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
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
            this.buttonWebsiteExtended.Appearance.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonWebsiteExtended, "buttonWebsiteExtended");
            this.buttonWebsiteExtended.Id = 67;
            this.buttonWebsiteExtended.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonWebsiteExtended.LargeGlyph")));
            this.buttonWebsiteExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditAttributes, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.manageImagesToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.managefilesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.manageFormsToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.manageFoldersToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.showProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonMoveDatabase, true)});
            this.buttonWebsiteExtended.Name = "buttonWebsiteExtended";
            this.buttonWebsiteExtended.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonEditAttributes
            // 
            this.buttonEditAttributes.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEditAttributes.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonEditAttributes, "buttonEditAttributes");
            this.buttonEditAttributes.Id = 116;
            this.buttonEditAttributes.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
            this.buttonEditAttributes.Name = "buttonEditAttributes";
            this.buttonEditAttributes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditAttributes_ItemClick);
            // 
            // buttonMoveDatabase
            // 
            resources.ApplyResources(this.buttonMoveDatabase, "buttonMoveDatabase");
            this.buttonMoveDatabase.Id = 118;
            this.buttonMoveDatabase.Name = "buttonMoveDatabase";
            this.buttonMoveDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonMoveDatabase_ItemClick);
            // 
            // checkAndApplyTemplateModificationsToolStripMenuItem
            // 
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkAndApplyTemplateModificationsToolStripMenuItem, "checkAndApplyTemplateModificationsToolStripMenuItem");
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Id = 76;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
            this.checkAndApplyTemplateModificationsToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("checkAndApplyTemplateModificationsToolStripMenuItem.LargeGlyph")));
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Name = "checkAndApplyTemplateModificationsToolStripMenuItem";
            this.checkAndApplyTemplateModificationsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkAndApplyTemplateModificationsToolStripMenuItem_ItemClick);
            // 
            // editArticleStylesToolStripMenuItem
            // 
            this.editArticleStylesToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.editArticleStylesToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editArticleStylesToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.editArticleStylesToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.editArticleStylesToolStripMenuItem, "editArticleStylesToolStripMenuItem");
            this.editArticleStylesToolStripMenuItem.Id = 77;
            this.editArticleStylesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("editArticleStylesToolStripMenuItem.LargeGlyph")));
            this.editArticleStylesToolStripMenuItem.Name = "editArticleStylesToolStripMenuItem";
            this.editArticleStylesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.editArticleStylesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editArticleStylesToolStripMenuItem_ItemClick);
            // 
            // editDatabaseStylesToolStripMenuItem
            // 
            this.editDatabaseStylesToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.editDatabaseStylesToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editDatabaseStylesToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.editDatabaseStylesToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.editDatabaseStylesToolStripMenuItem, "editDatabaseStylesToolStripMenuItem");
            this.editDatabaseStylesToolStripMenuItem.Id = 78;
            this.editDatabaseStylesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("editDatabaseStylesToolStripMenuItem.LargeGlyph")));
            this.editDatabaseStylesToolStripMenuItem.Name = "editDatabaseStylesToolStripMenuItem";
            this.editDatabaseStylesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.editDatabaseStylesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editDatabaseStylesToolStripMenuItem_ItemClick);
            // 
            // startTemplateEditorToolStripMenuItem
            // 
            this.startTemplateEditorToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.startTemplateEditorToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.startTemplateEditorToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.startTemplateEditorToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.startTemplateEditorToolStripMenuItem, "startTemplateEditorToolStripMenuItem");
            this.startTemplateEditorToolStripMenuItem.Id = 88;
            this.startTemplateEditorToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("startTemplateEditorToolStripMenuItem.LargeGlyph")));
            this.startTemplateEditorToolStripMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.templateItemToolStripMenuItem)});
            this.startTemplateEditorToolStripMenuItem.Name = "startTemplateEditorToolStripMenuItem";
            this.startTemplateEditorToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.startTemplateEditorToolStripMenuItem.Popup += new System.EventHandler(this.startTemplateEditorToolStripMenuItem_DropDownOpening);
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
            // becomeAffiliateNorvoFenToolStripMenuItem
            // 
            this.becomeAffiliateNorvoFenToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.becomeAffiliateNorvoFenToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.becomeAffiliateNorvoFenToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.becomeAffiliateNorvoFenToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.becomeAffiliateNorvoFenToolStripMenuItem, "becomeAffiliateNorvoFenToolStripMenuItem");
            this.becomeAffiliateNorvoFenToolStripMenuItem.Id = 97;
            this.becomeAffiliateNorvoFenToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("becomeAffiliateNorvoFenToolStripMenuItem.LargeGlyph")));
            this.becomeAffiliateNorvoFenToolStripMenuItem.Name = "becomeAffiliateNorvoFenToolStripMenuItem";
            this.becomeAffiliateNorvoFenToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.becomeAffiliateNorvoFenToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.becomeAffiliateNorvoFenToolStripMenuItem_ItemClick);
            // 
            // toolsBarItem
            // 
            this.toolsBarItem.Appearance.Options.UseTextOptions = true;
            this.toolsBarItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.toolsBarItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.toolsBarItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.toolsBarItem, "toolsBarItem");
            this.toolsBarItem.Id = 100;
            this.toolsBarItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toolsBarItem.LargeGlyph")));
            this.toolsBarItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.userToolsToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonReplace, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonLiveEdit)});
            this.toolsBarItem.Name = "toolsBarItem";
            this.toolsBarItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // userToolsToolStripMenuItem
            // 
            resources.ApplyResources(this.userToolsToolStripMenuItem, "userToolsToolStripMenuItem");
            this.userToolsToolStripMenuItem.Enabled = false;
            this.userToolsToolStripMenuItem.Id = 102;
            this.userToolsToolStripMenuItem.Name = "userToolsToolStripMenuItem";
            // 
            // buttonReplace
            // 
            resources.ApplyResources(this.buttonReplace, "buttonReplace");
            this.buttonReplace.Id = 133;
            this.buttonReplace.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control));
            this.buttonReplace.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonReplace.LargeGlyph")));
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonReplace_ItemClick);
            // 
            // buttonLiveEdit
            // 
            resources.ApplyResources(this.buttonLiveEdit, "buttonLiveEdit");
            this.buttonLiveEdit.Id = 167;
            this.buttonLiveEdit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F4));
            this.buttonLiveEdit.Name = "buttonLiveEdit";
            this.buttonLiveEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonLiveEdit_ItemClick);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Id = 105;
            this.infoToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("infoToolStripMenuItem.LargeGlyph")));
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.infoToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.infoToolStripMenuItem_ItemClick);
            // 
            // buttonOpenProject
            // 
            resources.ApplyResources(this.buttonOpenProject, "buttonOpenProject");
            this.buttonOpenProject.Id = 107;
            this.buttonOpenProject.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonOpenProject.LargeGlyph")));
            this.buttonOpenProject.Name = "buttonOpenProject";
            // 
            // licensingToolStripMenuItem
            // 
            this.licensingToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.licensingToolStripMenuItem, "licensingToolStripMenuItem");
            this.licensingToolStripMenuItem.Id = 109;
            this.licensingToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("licensingToolStripMenuItem.LargeGlyph")));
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
            this.buttonConfigurePublishing.Appearance.Options.UseTextOptions = true;
            this.buttonConfigurePublishing.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigurePublishing.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonConfigurePublishing.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonConfigurePublishing, "buttonConfigurePublishing");
            this.buttonConfigurePublishing.Id = 117;
            this.buttonConfigurePublishing.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonConfigurePublishing.LargeGlyph")));
            this.buttonConfigurePublishing.Name = "buttonConfigurePublishing";
            this.buttonConfigurePublishing.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonConfigurePublishing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonConfigurePublishing_ItemClick);
            // 
            // buttonConfigureProject
            // 
            this.buttonConfigureProject.Appearance.Options.UseTextOptions = true;
            this.buttonConfigureProject.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonConfigureProject.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonConfigureProject, "buttonConfigureProject");
            this.buttonConfigureProject.Id = 119;
            this.buttonConfigureProject.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonConfigureProject.LargeGlyph")));
            this.buttonConfigureProject.Name = "buttonConfigureProject";
            this.buttonConfigureProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonConfigureProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonConfigureProject_ItemClick);
            // 
            // buttonMakePortable
            // 
            this.buttonMakePortable.Appearance.Options.UseTextOptions = true;
            this.buttonMakePortable.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonMakePortable.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonMakePortable.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonMakePortable, "buttonMakePortable");
            this.buttonMakePortable.Id = 127;
            this.buttonMakePortable.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonMakePortable.LargeGlyph")));
            this.buttonMakePortable.Name = "buttonMakePortable";
            this.buttonMakePortable.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonMakePortable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonMakePortable_ItemClick);
            // 
            // buttonEditLayout
            // 
            this.buttonEditLayout.Appearance.Options.UseTextOptions = true;
            this.buttonEditLayout.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEditLayout.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonEditLayout, "buttonEditLayout");
            this.buttonEditLayout.Id = 129;
            this.buttonEditLayout.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonEditLayout.LargeGlyph")));
            this.buttonEditLayout.Name = "buttonEditLayout";
            this.buttonEditLayout.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonEditLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editlayoutToolStripMenuItem_ItemClick);
            // 
            // generateAndPublishWebsiteSimpleToolStripMenuItem3
            // 
            resources.ApplyResources(this.generateAndPublishWebsiteSimpleToolStripMenuItem3, "generateAndPublishWebsiteSimpleToolStripMenuItem3");
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.Glyph = ((System.Drawing.Image)(resources.GetObject("generateAndPublishWebsiteSimpleToolStripMenuItem3.Glyph")));
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.Id = 130;
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.Name = "generateAndPublishWebsiteSimpleToolStripMenuItem3";
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.ShortcutKeyDisplayString = "F7";
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateAndPublishWebsiteToolStripButton_ItemClick);
            // 
            // generateWebsiteButton
            // 
            resources.ApplyResources(this.generateWebsiteButton, "generateWebsiteButton");
            this.generateWebsiteButton.Glyph = ((System.Drawing.Image)(resources.GetObject("generateWebsiteButton.Glyph")));
            this.generateWebsiteButton.Id = 131;
            this.generateWebsiteButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F6));
            this.generateWebsiteButton.Name = "generateWebsiteButton";
            this.generateWebsiteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateWebsiteSimpleToolStripMenuItem_ItemClick);
            // 
            // buttonRestoreBackup
            // 
            resources.ApplyResources(this.buttonRestoreBackup, "buttonRestoreBackup");
            this.buttonRestoreBackup.Id = 135;
            this.buttonRestoreBackup.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonRestoreBackup.LargeGlyph")));
            this.buttonRestoreBackup.Name = "buttonRestoreBackup";
            this.buttonRestoreBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRestoreBackup_ItemClick);
            // 
            // buttonImportWebsite
            // 
            this.buttonImportWebsite.Appearance.Options.UseTextOptions = true;
            this.buttonImportWebsite.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonImportWebsite.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonImportWebsite.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonImportWebsite, "buttonImportWebsite");
            this.buttonImportWebsite.Id = 136;
            this.buttonImportWebsite.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonImportWebsite.LargeGlyph")));
            this.buttonImportWebsite.Name = "buttonImportWebsite";
            this.buttonImportWebsite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImportWebsite_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Appearance.Options.UseTextOptions = true;
            this.barButtonItem1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barButtonItem1.AppearanceDisabled.Options.UseTextOptions = true;
            this.barButtonItem1.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 149;
            this.barButtonItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.LargeGlyph")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Appearance.Options.UseTextOptions = true;
            this.barButtonItem2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barButtonItem2.AppearanceDisabled.Options.UseTextOptions = true;
            this.barButtonItem2.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 150;
            this.barButtonItem2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.LargeGlyph")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // buttonExportBranch
            // 
            this.buttonExportBranch.Appearance.Options.UseTextOptions = true;
            this.buttonExportBranch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonExportBranch.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonExportBranch.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonExportBranch, "buttonExportBranch");
            this.buttonExportBranch.Id = 151;
            this.buttonExportBranch.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonExportBranch.LargeGlyph")));
            this.buttonExportBranch.Name = "buttonExportBranch";
            this.buttonExportBranch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonExportBranch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExportBranch_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Appearance.Options.UseTextOptions = true;
            this.barSubItem2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.AppearanceDisabled.Options.UseTextOptions = true;
            this.barSubItem2.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 152;
            this.barSubItem2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barSubItem2.LargeGlyph")));
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCreateBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRestoreBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.configureBackupToolStripMenuItem, true)});
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Appearance.Options.UseTextOptions = true;
            this.buttonOpen.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonOpen.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonOpen.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Id = 156;
            this.buttonOpen.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonOpen.LargeGlyph")));
            this.buttonOpen.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonBrowseOpenWebProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonClearMruList, true)});
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonOpen.GetItemData += new System.EventHandler(this.buttonOpen_GetItemData);
            // 
            // buttonBrowseOpenWebProject
            // 
            resources.ApplyResources(this.buttonBrowseOpenWebProject, "buttonBrowseOpenWebProject");
            this.buttonBrowseOpenWebProject.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonBrowseOpenWebProject.Glyph")));
            this.buttonBrowseOpenWebProject.Id = 157;
            this.buttonBrowseOpenWebProject.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.buttonBrowseOpenWebProject.Name = "buttonBrowseOpenWebProject";
            this.buttonBrowseOpenWebProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonBrowseOpenWebProject_ItemClick);
            // 
            // buttonClearMruList
            // 
            resources.ApplyResources(this.buttonClearMruList, "buttonClearMruList");
            this.buttonClearMruList.Id = 163;
            this.buttonClearMruList.Name = "buttonClearMruList";
            this.buttonClearMruList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonClearMruList_ItemClick);
            // 
            // buttonPublishMenu
            // 
            this.buttonPublishMenu.Appearance.Options.UseTextOptions = true;
            this.buttonPublishMenu.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonPublishMenu.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonPublishMenu, "buttonPublishMenu");
            this.buttonPublishMenu.Id = 160;
            this.buttonPublishMenu.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonPublishMenu.LargeGlyph")));
            this.buttonPublishMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteSimpleToolStripMenuItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteConfigurableToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteCompleteToolStripMenuItem)});
            this.buttonPublishMenu.Name = "buttonPublishMenu";
            this.buttonPublishMenu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonGenerateMenu
            // 
            this.buttonGenerateMenu.Appearance.Options.UseTextOptions = true;
            this.buttonGenerateMenu.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonGenerateMenu.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonGenerateMenu.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonGenerateMenu, "buttonGenerateMenu");
            this.buttonGenerateMenu.Id = 161;
            this.buttonGenerateMenu.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonGenerateMenu.LargeGlyph")));
            this.buttonGenerateMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.generateWebsiteButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateWebsiteConfigurableToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateWebsiteCompleteToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.generatePageToolStripMenuItem, true)});
            this.buttonGenerateMenu.Name = "buttonGenerateMenu";
            this.buttonGenerateMenu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonNew
            // 
            this.buttonNew.Appearance.Options.UseTextOptions = true;
            this.buttonNew.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonNew.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonNew.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Id = 162;
            this.buttonNew.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonNew.LargeGlyph")));
            this.buttonNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.createNewWebprojectToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportWebsite)});
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonTraining
            // 
            resources.ApplyResources(this.buttonTraining, "buttonTraining");
            this.buttonTraining.Id = 164;
            this.buttonTraining.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonTraining.LargeGlyph")));
            this.buttonTraining.Name = "buttonTraining";
            this.buttonTraining.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonTraining.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonTraining_ItemClick);
            // 
            // websiteRibbonPage
            // 
            this.websiteRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup7});
            this.websiteRibbonPage.Name = "websiteRibbonPage";
            resources.ApplyResources(this.websiteRibbonPage, "websiteRibbonPage");
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.AllowMinimize = false;
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonNew);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonOpen);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonConfigureProject, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonEditLayout);
            this.ribbonPageGroup7.ItemLinks.Add(this.openWebsitePreviewInBrowserToolStripMenuItem, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonGenerateMenu, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.validateHyperlinksToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonPublishMenu);
            this.ribbonPageGroup7.ItemLinks.Add(this.showLiveWebsiteToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonConfigurePublishing, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.usermanagementToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonWebsiteExtended);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            // 
            // extrasRibbonPage
            // 
            this.extrasRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup5});
            this.extrasRibbonPage.Name = "extrasRibbonPage";
            resources.ApplyResources(this.extrasRibbonPage, "extrasRibbonPage");
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.refreshViewToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.optionsToolStripMenuItem, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.findToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.toolsBarItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.barSubItem2);
            this.ribbonPageGroup5.ItemLinks.Add(this.buttonMakePortable);
            this.ribbonPageGroup5.ItemLinks.Add(this.checkForUpdatesToolStripMenuItem, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.recommendNorvoFenToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.becomeAffiliateNorvoFenToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.licensingToolStripMenuItem, true);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            // 
            // templateRibbonPage
            // 
            this.templateRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup15});
            this.templateRibbonPage.Name = "templateRibbonPage";
            resources.ApplyResources(this.templateRibbonPage, "templateRibbonPage");
            // 
            // ribbonPageGroup15
            // 
            this.ribbonPageGroup15.ItemLinks.Add(this.startTemplateEditorToolStripMenuItem);
            this.ribbonPageGroup15.ItemLinks.Add(this.editArticleStylesToolStripMenuItem, true);
            this.ribbonPageGroup15.ItemLinks.Add(this.editDatabaseStylesToolStripMenuItem);
            this.ribbonPageGroup15.ItemLinks.Add(this.checkAndApplyTemplateModificationsToolStripMenuItem, true);
            this.ribbonPageGroup15.ItemLinks.Add(this.buttonExportBranch);
            this.ribbonPageGroup15.Name = "ribbonPageGroup15";
            this.ribbonPageGroup15.ShowCaptionButton = false;
            // 
            // supportRibbonPage
            // 
            this.supportRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4});
            this.supportRibbonPage.Name = "supportRibbonPage";
            resources.ApplyResources(this.supportRibbonPage, "supportRibbonPage");
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.helpTopicsToolStripMenuItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup4.ItemLinks.Add(this.goToTheSupportForumToolStripMenuItem, true);
            this.ribbonPageGroup4.ItemLinks.Add(this.remoteSupportToolStripMenuItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup4.ItemLinks.Add(this.buttonTraining);
            this.ribbonPageGroup4.ItemLinks.Add(this.infoToolStripMenuItem, true);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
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
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.standardToolStripStatusLabel);
            this.ribbonStatusBar.ItemLinks.Add(this.progressingToolStripProgressBar);
            this.ribbonStatusBar.ItemLinks.Add(this.backgroundStateToolStripLabel);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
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
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.mainFormMainSplitContainer);
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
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
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // MainForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MainForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.loadingPanel);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Shown += new System.EventHandler(this.mainForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.mainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.mainForm_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer)).EndInit();
            this.mainFormMainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormBarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadingPanel)).EndInit();
            this.loadingPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
