namespace NorvoFen.Main.Main.MainWindow
{
    partial class MainForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainFormMainSplitContainer = new SolsaRel.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl();
            this.myWebsiteHeaderBoxPanel = new SolsaRel.Specialized.General.HeaderBoxPanel();
            this.pageTreeControl = new NorvoFen.Main.Main.PageSection.MainPageTreeUserControl();
            this.areaTabControl = new NorvoFen.Main.Main.AreaSection.General.MainTabUserControl();
            this.ribbon = new SolsaRel.Skinning.CustomRibbon.MyRibbonControl();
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
            this.buttonGenerateMenu = new DevExpress.XtraBars.BarSubItem();
            this.generateWebsiteButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMoveDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.checkAndApplyTemplateModificationsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.editArticleStylesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.editDatabaseStylesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.startTemplateEditorToolStripMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.templateItemToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.templateDatabaseFileToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.userToolsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.infoToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOpenProject = new DevExpress.XtraBars.BarButtonItem();
            this.licensingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCreateBackup = new DevExpress.XtraBars.BarButtonItem();
            this.buttonConfigurePublishing = new DevExpress.XtraBars.BarButtonItem();
            this.buttonConfigureProject = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditLayout = new DevExpress.XtraBars.BarButtonItem();
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRestoreBackup = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonExportBranch = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.buttonOpen = new DevExpress.XtraBars.BarSubItem();
            this.buttonBrowseOpenWebProject = new DevExpress.XtraBars.BarButtonItem();
            this.buttonClearMruList = new DevExpress.XtraBars.BarButtonItem();
            this.buttonPublishMenu = new DevExpress.XtraBars.BarSubItem();
            this.buttonPrint = new DevExpress.XtraBars.BarButtonItem();
            this.scriptErrorButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonPreviewShowAll = new DevExpress.XtraBars.BarButtonItem();
            this.websiteRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.extrasRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.templateRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup15 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.supportRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.ribbonStatusBar = new SolsaRel.Skinning.CustomRibbon.MyRibbonStatusBar();
            this.popupMenu1 = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.popupMenu2 = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.popupMenu3 = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.locusEffectsProvider = new BigMansStuff.LocusEffects.LocusEffectsProvider(this.components);
            this.keepAliveTimer = new System.Windows.Forms.Timer(this.components);
            this.loadingPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.clientPanel = new System.Windows.Forms.Panel();
            this.onePixelHorizontalSeparatorTop1 = new SolsaRel.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormMainSplitContainer)).BeginInit();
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
            this.myWebsiteHeaderBoxPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myWebsiteHeaderBoxPanel.Name = "myWebsiteHeaderBoxPanel";
            // 
            // pageTreeControl
            // 
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeControl.Appearance.Font")));
            this.pageTreeControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("pageTreeControl.Appearance.ForeColor")));
            this.pageTreeControl.Appearance.Options.UseFont = true;
            this.pageTreeControl.Appearance.Options.UseForeColor = true;
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.AfterSelect += new System.EventHandler(this.pageTreeControl_AfterSelect);
            // 
            // areaTabControl
            // 
            this.areaTabControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("areaTabControl.Appearance.Font")));
            this.areaTabControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("areaTabControl.Appearance.ForeColor")));
            this.areaTabControl.Appearance.Options.UseFont = true;
            this.areaTabControl.Appearance.Options.UseForeColor = true;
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
            this.userToolsToolStripMenuItem,
            this.infoToolStripMenuItem,
            this.buttonOpenProject,
            this.licensingToolStripMenuItem,
            this.buttonCreateBackup,
            this.buttonEditAttributes,
            this.buttonConfigurePublishing,
            this.buttonMoveDatabase,
            this.buttonConfigureProject,
            this.buttonEditLayout,
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3,
            this.generateWebsiteButton,
            this.buttonRestoreBackup,
            this.barButtonItem2,
            this.buttonExportBranch,
            this.barSubItem2,
            this.buttonOpen,
            this.buttonBrowseOpenWebProject,
            this.buttonPublishMenu,
            this.buttonGenerateMenu,
            this.buttonClearMruList,
            this.buttonPrint,
            this.scriptErrorButton,
            this.buttonPreviewShowAll});
            this.ribbon.MaxItemId = 171;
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
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowCategoryInCaption = false;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.SelectedPageChanged += new System.EventHandler(this.ribbon_SelectedPageChanged);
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
            resources.ApplyResources(this.manageImagesToolStripMenuItem, "manageImagesToolStripMenuItem");
            this.manageImagesToolStripMenuItem.Id = 13;
            this.manageImagesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.manageImagesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.manageImagesToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
            this.manageImagesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("manageImagesToolStripMenuItem.LargeGlyph")));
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
            this.managefilesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("managefilesToolStripMenuItem.LargeGlyph")));
            this.managefilesToolStripMenuItem.Name = "managefilesToolStripMenuItem";
            this.managefilesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.managefilesToolStripMenuItem_ItemClick);
            // 
            // manageFormsToolStripMenuItem
            // 
            resources.ApplyResources(this.manageFormsToolStripMenuItem, "manageFormsToolStripMenuItem");
            this.manageFormsToolStripMenuItem.Id = 15;
            this.manageFormsToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.manageFormsToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            resources.ApplyResources(this.helpTopicsToolStripMenuItem, "helpTopicsToolStripMenuItem");
            this.helpTopicsToolStripMenuItem.Id = 18;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.helpTopicsToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpTopicsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.helpTopicsToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("helpTopicsToolStripMenuItem.LargeGlyph")));
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            this.helpTopicsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.helpTopicsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.helpTopicsToolStripMenuItem_ItemClick);
            // 
            // goToTheSupportForumToolStripMenuItem
            // 
            resources.ApplyResources(this.goToTheSupportForumToolStripMenuItem, "goToTheSupportForumToolStripMenuItem");
            this.goToTheSupportForumToolStripMenuItem.Id = 19;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.goToTheSupportForumToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.goToTheSupportForumToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("goToTheSupportForumToolStripMenuItem.LargeGlyph")));
            this.goToTheSupportForumToolStripMenuItem.Name = "goToTheSupportForumToolStripMenuItem";
            this.goToTheSupportForumToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.goToTheSupportForumToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.goToTheSupportForumToolStripMenuItem_ItemClick);
            // 
            // remoteSupportToolStripMenuItem
            // 
            resources.ApplyResources(this.remoteSupportToolStripMenuItem, "remoteSupportToolStripMenuItem");
            this.remoteSupportToolStripMenuItem.Id = 21;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.remoteSupportToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.remoteSupportToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("remoteSupportToolStripMenuItem.LargeGlyph")));
            this.remoteSupportToolStripMenuItem.Name = "remoteSupportToolStripMenuItem";
            this.remoteSupportToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.remoteSupportToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.remoteSupportToolStripMenuItem_ItemClick);
            // 
            // refreshViewToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshViewToolStripMenuItem, "refreshViewToolStripMenuItem");
            this.refreshViewToolStripMenuItem.Id = 22;
            this.refreshViewToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.refreshViewToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refreshViewToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.refreshViewToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("refreshViewToolStripMenuItem.LargeGlyph")));
            this.refreshViewToolStripMenuItem.Name = "refreshViewToolStripMenuItem";
            this.refreshViewToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.refreshViewToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshViewToolStripMenuItem_ItemClick);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Id = 24;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.checkForUpdatesToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForUpdatesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("checkForUpdatesToolStripMenuItem.LargeGlyph")));
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.checkForUpdatesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkForUpdatesToolStripMenuItem_ItemClick);
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Id = 25;
            this.optionsToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.optionsToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.optionsToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.LargeGlyph")));
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.optionsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.optionsToolStripMenuItem_ItemClick);
            // 
            // createNewWebprojectToolStripMenuItem
            // 
            resources.ApplyResources(this.createNewWebprojectToolStripMenuItem, "createNewWebprojectToolStripMenuItem");
            this.createNewWebprojectToolStripMenuItem.Id = 32;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.createNewWebprojectToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.createNewWebprojectToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("createNewWebprojectToolStripMenuItem.LargeGlyph")));
            this.createNewWebprojectToolStripMenuItem.Name = "createNewWebprojectToolStripMenuItem";
            this.createNewWebprojectToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.createNewWebprojectToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.createNewWebprojectToolStripMenuItem_ItemClick);
            // 
            // findToolStripMenuItem
            // 
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Id = 44;
            this.findToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.findToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.findToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.findToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.findToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            resources.ApplyResources(this.openWebsitePreviewInBrowserToolStripMenuItem, "openWebsitePreviewInBrowserToolStripMenuItem");
            this.openWebsitePreviewInBrowserToolStripMenuItem.Id = 52;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.openWebsitePreviewInBrowserToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("openWebsitePreviewInBrowserToolStripMenuItem.LargeGlyph")));
            this.openWebsitePreviewInBrowserToolStripMenuItem.Name = "openWebsitePreviewInBrowserToolStripMenuItem";
            this.openWebsitePreviewInBrowserToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.openWebsitePreviewInBrowserToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openWebsitePreviewInBrowserToolStripMenuItem_ItemClick);
            // 
            // showLiveWebsiteToolStripMenuItem
            // 
            resources.ApplyResources(this.showLiveWebsiteToolStripMenuItem, "showLiveWebsiteToolStripMenuItem");
            this.showLiveWebsiteToolStripMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("showLiveWebsiteToolStripMenuItem.Glyph")));
            this.showLiveWebsiteToolStripMenuItem.Id = 53;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.showLiveWebsiteToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            resources.ApplyResources(this.validateHyperlinksToolStripMenuItem, "validateHyperlinksToolStripMenuItem");
            this.validateHyperlinksToolStripMenuItem.Id = 61;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.validateHyperlinksToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.buttonWebsiteExtended.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonWebsiteExtended.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonWebsiteExtended.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonWebsiteExtended.LargeGlyph")));
            this.buttonWebsiteExtended.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditAttributes, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.manageImagesToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.managefilesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.manageFormsToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.manageFoldersToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonGenerateMenu, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.usermanagementToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonMoveDatabase, true)});
            this.buttonWebsiteExtended.Name = "buttonWebsiteExtended";
            this.buttonWebsiteExtended.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonEditAttributes
            // 
            resources.ApplyResources(this.buttonEditAttributes, "buttonEditAttributes");
            this.buttonEditAttributes.Id = 116;
            this.buttonEditAttributes.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonEditAttributes.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditAttributes.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt));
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
            new DevExpress.XtraBars.LinkPersistInfo(this.generatePageToolStripMenuItem, true)});
            this.buttonGenerateMenu.Name = "buttonGenerateMenu";
            this.buttonGenerateMenu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // generateWebsiteButton
            // 
            resources.ApplyResources(this.generateWebsiteButton, "generateWebsiteButton");
            this.generateWebsiteButton.Glyph = ((System.Drawing.Image)(resources.GetObject("generateWebsiteButton.Glyph")));
            this.generateWebsiteButton.Id = 131;
            this.generateWebsiteButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.generateWebsiteButton.Name = "generateWebsiteButton";
            this.generateWebsiteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateWebsiteSimpleToolStripMenuItem_ItemClick);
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
            this.checkAndApplyTemplateModificationsToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
            this.checkAndApplyTemplateModificationsToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("checkAndApplyTemplateModificationsToolStripMenuItem.LargeGlyph")));
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Name = "checkAndApplyTemplateModificationsToolStripMenuItem";
            this.checkAndApplyTemplateModificationsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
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
            this.editArticleStylesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("editArticleStylesToolStripMenuItem.LargeGlyph")));
            this.editArticleStylesToolStripMenuItem.Name = "editArticleStylesToolStripMenuItem";
            this.editArticleStylesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.editArticleStylesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editArticleStylesToolStripMenuItem_ItemClick);
            // 
            // editDatabaseStylesToolStripMenuItem
            // 
            resources.ApplyResources(this.editDatabaseStylesToolStripMenuItem, "editDatabaseStylesToolStripMenuItem");
            this.editDatabaseStylesToolStripMenuItem.Id = 78;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.editDatabaseStylesToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editDatabaseStylesToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("editDatabaseStylesToolStripMenuItem.LargeGlyph")));
            this.editDatabaseStylesToolStripMenuItem.Name = "editDatabaseStylesToolStripMenuItem";
            this.editDatabaseStylesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.editDatabaseStylesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editDatabaseStylesToolStripMenuItem_ItemClick);
            // 
            // startTemplateEditorToolStripMenuItem
            // 
            resources.ApplyResources(this.startTemplateEditorToolStripMenuItem, "startTemplateEditorToolStripMenuItem");
            this.startTemplateEditorToolStripMenuItem.Id = 88;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.startTemplateEditorToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.infoToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.infoToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            resources.ApplyResources(this.licensingToolStripMenuItem, "licensingToolStripMenuItem");
            this.licensingToolStripMenuItem.Id = 109;
            this.licensingToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.licensingToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.licensingToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            resources.ApplyResources(this.buttonConfigurePublishing, "buttonConfigurePublishing");
            this.buttonConfigurePublishing.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonConfigurePublishing.Glyph")));
            this.buttonConfigurePublishing.Id = 117;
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
            this.buttonConfigureProject.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonConfigureProject.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonConfigureProject.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonConfigureProject.LargeGlyph")));
            this.buttonConfigureProject.Name = "buttonConfigureProject";
            this.buttonConfigureProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonConfigureProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonConfigureProject_ItemClick);
            // 
            // buttonEditLayout
            // 
            resources.ApplyResources(this.buttonEditLayout, "buttonEditLayout");
            this.buttonEditLayout.Id = 129;
            this.buttonEditLayout.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonEditLayout.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonEditLayout.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.generateAndPublishWebsiteSimpleToolStripMenuItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.generateAndPublishWebsiteToolStripButton_ItemClick);
            // 
            // buttonRestoreBackup
            // 
            resources.ApplyResources(this.buttonRestoreBackup, "buttonRestoreBackup");
            this.buttonRestoreBackup.Id = 135;
            this.buttonRestoreBackup.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonRestoreBackup.LargeGlyph")));
            this.buttonRestoreBackup.Name = "buttonRestoreBackup";
            this.buttonRestoreBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRestoreBackup_ItemClick);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 150;
            this.barButtonItem2.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.barButtonItem2.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barButtonItem2.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.barButtonItem2.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barButtonItem2.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.barButtonItem2.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barButtonItem2.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.barButtonItem2.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barButtonItem2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.LargeGlyph")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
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
            this.buttonExportBranch.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonExportBranch.LargeGlyph")));
            this.buttonExportBranch.Name = "buttonExportBranch";
            this.buttonExportBranch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonExportBranch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExportBranch_ItemClick);
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 152;
            this.barSubItem2.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem2.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.barSubItem2.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Id = 156;
            this.buttonOpen.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonOpen.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonOpen.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonOpen.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonOpen.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonOpen.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonOpen.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonOpen.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            resources.ApplyResources(this.buttonPublishMenu, "buttonPublishMenu");
            this.buttonPublishMenu.Id = 160;
            this.buttonPublishMenu.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonPublishMenu.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPublishMenu.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonPublishMenu.LargeGlyph")));
            this.buttonPublishMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteSimpleToolStripMenuItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteConfigurableToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateAndPublishWebsiteCompleteToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonConfigurePublishing, true)});
            this.buttonPublishMenu.Name = "buttonPublishMenu";
            this.buttonPublishMenu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Id = 168;
            this.buttonPrint.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonPrint.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPrint.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonPrint.LargeGlyph")));
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPrint_ItemClick);
            // 
            // scriptErrorButton
            // 
            resources.ApplyResources(this.scriptErrorButton, "scriptErrorButton");
            this.scriptErrorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("scriptErrorButton.Glyph")));
            this.scriptErrorButton.Id = 169;
            this.scriptErrorButton.Name = "scriptErrorButton";
            this.scriptErrorButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.scriptErrorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scriptErrorButton_ItemClick);
            // 
            // buttonPreviewShowAll
            // 
            resources.ApplyResources(this.buttonPreviewShowAll, "buttonPreviewShowAll");
            this.buttonPreviewShowAll.Id = 170;
            this.buttonPreviewShowAll.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonPreviewShowAll.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPreviewShowAll.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonPreviewShowAll.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPreviewShowAll.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonPreviewShowAll.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPreviewShowAll.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonPreviewShowAll.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonPreviewShowAll.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonPreviewShowAll.LargeGlyph")));
            this.buttonPreviewShowAll.Name = "buttonPreviewShowAll";
            this.buttonPreviewShowAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonPreviewShowAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPreviewShowAll_ItemClick);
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
            this.ribbonPageGroup7.AllowMinimize = false;
            this.ribbonPageGroup7.ItemLinks.Add(this.createNewWebprojectToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonOpen);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonEditLayout, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonConfigureProject);
            this.ribbonPageGroup7.ItemLinks.Add(this.openWebsitePreviewInBrowserToolStripMenuItem, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.validateHyperlinksToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonPublishMenu);
            this.ribbonPageGroup7.ItemLinks.Add(this.showLiveWebsiteToolStripMenuItem);
            this.ribbonPageGroup7.ItemLinks.Add(this.buttonWebsiteExtended, true);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowMinimize = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.buttonPreviewShowAll);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Tag = "AlignRight";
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
            this.ribbonPageGroup5.AllowMinimize = false;
            this.ribbonPageGroup5.ItemLinks.Add(this.refreshViewToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.optionsToolStripMenuItem, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.findToolStripMenuItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.barSubItem2);
            this.ribbonPageGroup5.ItemLinks.Add(this.buttonPrint);
            this.ribbonPageGroup5.ItemLinks.Add(this.checkForUpdatesToolStripMenuItem, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.licensingToolStripMenuItem);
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
            this.ribbonPageGroup15.AllowMinimize = false;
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
            this.ribbonPageGroup4.AllowMinimize = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.helpTopicsToolStripMenuItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.goToTheSupportForumToolStripMenuItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup4.ItemLinks.Add(this.remoteSupportToolStripMenuItem, true);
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
            this.ribbonStatusBar.ItemLinks.Add(this.scriptErrorButton);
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
            this.myLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl1.Appearance.ForeColor")));
            this.myLabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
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
            this.onePixelHorizontalSeparatorTop1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.onePixelHorizontalSeparatorTop1.Name = "onePixelHorizontalSeparatorTop1";
            // 
            // MainForm
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("MainForm.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("MainForm.Appearance.Font")));
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("MainForm.Appearance.ForeColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.loadingPanel);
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

        }
    }
}
