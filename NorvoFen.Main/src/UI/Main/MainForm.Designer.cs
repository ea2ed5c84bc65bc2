using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BigMansStuff.LocusEffects;
using NorvoFen.Main.UI.Main.AreaSection.General;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeGui.UI;

namespace NorvoFen.Main.UI.Main
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainFormMainSplitContainer = new NorvoFen.RuntimeGui.UI.SplitContainerFix();
            this.pageTreeControl = new NorvoFen.Main.UI.Main.PageSection.MainPageTreeUserControl();
            this.areaTabControl = new NorvoFen.Main.UI.Main.AreaSection.General.MainTabUserControl();
            this.secondaryToolStrip = new System.Windows.Forms.ToolStrip();
            this.insertNewPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.insertNewArticleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.insertActiveObjectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.insertNewDatabaseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.goBackwardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.goForwardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.generateWebsiteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.generateAndPublishWebsiteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            this.editArticleExternallyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.readBackExternallyEditedArticleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.primaryToolStrip = new System.Windows.Forms.ToolStrip();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.moveDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.manageImagesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.manageFilesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.helpTopicsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.primaryMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWebprojectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewWebprojectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.placeholderForLRUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectLayoutToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selectLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.moveupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.copyURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.editArticleExternalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readbackExternallyEditedArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.insertNewArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.activeObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchToIntegratedPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCurrentPageInBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.generatePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showEditorPreviewOfCurrentPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.openWebsitePreviewInBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLiveWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.generateWebsiteSimpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateWebsiteConfigurableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateWebsiteCompleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.goBackwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAndPublishWebsiteSimpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateAndPublishWebsiteCompleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.publishWebsiteConfigurableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managefilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.manageFormsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageTextsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.manageFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validateHyperlinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.articlesAndDatabasesToReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectedArticlesAndDatabasesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objectsCurrentlyBeingEditedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.extendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webprojectStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.showProjectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDatabaseFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compactDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.sendProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.globalChangeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.configureBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usermanagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startTemplateEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.editArticleStylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDatabaseStylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.copyStylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.checkAndApplyTemplateModificationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.openTemplateDatabasesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateDatabaseFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openActiveObjectsWebDatabaseFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openActiveObjectsTemplateDatabaseFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitYourNorvoFenOnlineConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.recommendNorvoFenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.manageMacrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managepluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            this.showStartupCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.visitTheNorvoFenWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToTheSupportForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
            this.captureScreenshotToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.licensingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.diagnosticCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateienVersendenzetaUploaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.standardToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressingToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.backgroundStateToolStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.loggedInUserToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.locusEffectsProvider = new BigMansStuff.LocusEffects.LocusEffectsProvider(this.components);
            this.generalUITimer = new System.Windows.Forms.Timer(this.components);
            this.keepAliveTimer = new System.Windows.Forms.Timer(this.components);
            (this.toolStripContainer1.ContentPanel).SuspendLayout();
            (this.toolStripContainer1.TopToolStripPanel).SuspendLayout();
            (this.toolStripContainer1).SuspendLayout();
            (this.panel1).SuspendLayout();
            (this.mainFormMainSplitContainer.Panel1).SuspendLayout();
            (this.mainFormMainSplitContainer.Panel2).SuspendLayout();
            (this.mainFormMainSplitContainer).SuspendLayout();
            (this.secondaryToolStrip).SuspendLayout();
            (this.primaryToolStrip).SuspendLayout();
            (this.primaryMenuStrip).SuspendLayout();
            (this.statusStrip).SuspendLayout();
            (this).SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.primaryToolStrip);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.secondaryToolStrip);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mainFormMainSplitContainer);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mainFormMainSplitContainer
            // 
            resources.ApplyResources(this.mainFormMainSplitContainer, "mainFormMainSplitContainer");
            this.mainFormMainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainFormMainSplitContainer.Name = "mainFormMainSplitContainer";
            // 
            // mainFormMainSplitContainer.Panel1
            // 
            this.mainFormMainSplitContainer.Panel1.Controls.Add(this.pageTreeControl);
            // 
            // mainFormMainSplitContainer.Panel2
            // 
            this.mainFormMainSplitContainer.Panel2.Controls.Add(this.areaTabControl);
            // 
            // pageTreeControl
            // 
            resources.ApplyResources(this.pageTreeControl, "pageTreeControl");
            this.pageTreeControl.Name = "pageTreeControl";
            this.pageTreeControl.ShowLatestNews = true;
            this.pageTreeControl.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.pageTreeControl_AfterSelect);
            // 
            // areaTabControl
            // 
            this.areaTabControl.BackColor = System.Drawing.SystemColors.ButtonShadow;
            resources.ApplyResources(this.areaTabControl, "areaTabControl");
            this.areaTabControl.Name = "areaTabControl";
            // 
            // secondaryToolStrip
            // 
            resources.ApplyResources(this.secondaryToolStrip, "secondaryToolStrip");
            this.secondaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.secondaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertNewPageToolStripButton,
            this.toolStripSeparator36,
            this.insertNewArticleToolStripButton,
            this.insertActiveObjectToolStripButton,
            this.insertNewDatabaseToolStripButton,
            this.toolStripSeparator37,
            this.goBackwardToolStripButton,
            this.goForwardToolStripButton,
            this.toolStripSeparator38,
            this.generateWebsiteToolStripButton,
            this.generateAndPublishWebsiteToolStripButton,
            this.toolStripSeparator45,
            this.editArticleExternallyToolStripButton,
            this.readBackExternallyEditedArticleToolStripButton});
            this.secondaryToolStrip.Name = "secondaryToolStrip";
            // 
            // insertNewPageToolStripButton
            // 
            this.insertNewPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.insertNewPageToolStripButton, "insertNewPageToolStripButton");
            this.insertNewPageToolStripButton.Name = "insertNewPageToolStripButton";
            this.insertNewPageToolStripButton.Click += new System.EventHandler(this.insertNewPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            resources.ApplyResources(this.toolStripSeparator36, "toolStripSeparator36");
            // 
            // insertNewArticleToolStripButton
            // 
            resources.ApplyResources(this.insertNewArticleToolStripButton, "insertNewArticleToolStripButton");
            this.insertNewArticleToolStripButton.Name = "insertNewArticleToolStripButton";
            this.insertNewArticleToolStripButton.Click += new System.EventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // insertActiveObjectToolStripButton
            // 
            this.insertActiveObjectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.insertActiveObjectToolStripButton, "insertActiveObjectToolStripButton");
            this.insertActiveObjectToolStripButton.Name = "insertActiveObjectToolStripButton";
            this.insertActiveObjectToolStripButton.Click += new System.EventHandler(this.activeObjectsToolStripMenuItem_Click);
            // 
            // insertNewDatabaseToolStripButton
            // 
            this.insertNewDatabaseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.insertNewDatabaseToolStripButton, "insertNewDatabaseToolStripButton");
            this.insertNewDatabaseToolStripButton.Name = "insertNewDatabaseToolStripButton";
            this.insertNewDatabaseToolStripButton.Click += new System.EventHandler(this.insertNewDatabaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            resources.ApplyResources(this.toolStripSeparator37, "toolStripSeparator37");
            // 
            // goBackwardToolStripButton
            // 
            this.goBackwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.goBackwardToolStripButton, "goBackwardToolStripButton");
            this.goBackwardToolStripButton.Name = "goBackwardToolStripButton";
            this.goBackwardToolStripButton.Click += new System.EventHandler(this.goBackwardToolStripMenuItem_Click);
            // 
            // goForwardToolStripButton
            // 
            this.goForwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.goForwardToolStripButton, "goForwardToolStripButton");
            this.goForwardToolStripButton.Name = "goForwardToolStripButton";
            this.goForwardToolStripButton.Click += new System.EventHandler(this.goForwardToolStripMenuItem_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            resources.ApplyResources(this.toolStripSeparator38, "toolStripSeparator38");
            // 
            // generateWebsiteToolStripButton
            // 
            resources.ApplyResources(this.generateWebsiteToolStripButton, "generateWebsiteToolStripButton");
            this.generateWebsiteToolStripButton.Name = "generateWebsiteToolStripButton";
            this.generateWebsiteToolStripButton.Click += new System.EventHandler(this.generateWebsiteToolStripButton_Click);
            // 
            // generateAndPublishWebsiteToolStripButton
            // 
            resources.ApplyResources(this.generateAndPublishWebsiteToolStripButton, "generateAndPublishWebsiteToolStripButton");
            this.generateAndPublishWebsiteToolStripButton.Name = "generateAndPublishWebsiteToolStripButton";
            this.generateAndPublishWebsiteToolStripButton.Click += new System.EventHandler(this.generateAndPublishWebsiteToolStripButton_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            resources.ApplyResources(this.toolStripSeparator45, "toolStripSeparator45");
            // 
            // editArticleExternallyToolStripButton
            // 
            this.editArticleExternallyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.editArticleExternallyToolStripButton, "editArticleExternallyToolStripButton");
            this.editArticleExternallyToolStripButton.Name = "editArticleExternallyToolStripButton";
            this.editArticleExternallyToolStripButton.Click += new System.EventHandler(this.editArticleExternalToolStripMenuItem_Click);
            // 
            // readBackExternallyEditedArticleToolStripButton
            // 
            this.readBackExternallyEditedArticleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.readBackExternallyEditedArticleToolStripButton, "readBackExternallyEditedArticleToolStripButton");
            this.readBackExternallyEditedArticleToolStripButton.Name = "readBackExternallyEditedArticleToolStripButton";
            this.readBackExternallyEditedArticleToolStripButton.Click += new System.EventHandler(this.readbackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // primaryToolStrip
            // 
            resources.ApplyResources(this.primaryToolStrip, "primaryToolStrip");
            this.primaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.primaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripButton,
            this.toolStripSeparator1,
            this.propertiesToolStripButton,
            this.toolStripSeparator40,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator31,
            this.findToolStripButton,
            this.toolStripSeparator32,
            this.moveUpToolStripButton,
            this.moveDownToolStripButton,
            this.toolStripSeparator34,
            this.manageImagesToolStripButton,
            this.manageFilesToolStripButton,
            this.toolStripSeparator42,
            this.helpTopicsToolStripButton});
            this.primaryToolStrip.Name = "primaryToolStrip";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.openWebprojectToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // propertiesToolStripButton
            // 
            this.propertiesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.propertiesToolStripButton, "propertiesToolStripButton");
            this.propertiesToolStripButton.Name = "propertiesToolStripButton";
            this.propertiesToolStripButton.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            resources.ApplyResources(this.toolStripSeparator40, "toolStripSeparator40");
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cutToolStripButton, "cutToolStripButton");
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pasteToolStripButton, "pasteToolStripButton");
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.deleteToolStripButton, "deleteToolStripButton");
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            // 
            // findToolStripButton
            // 
            this.findToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.findToolStripButton, "findToolStripButton");
            this.findToolStripButton.Name = "findToolStripButton";
            this.findToolStripButton.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
            // 
            // moveUpToolStripButton
            // 
            this.moveUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.moveUpToolStripButton, "moveUpToolStripButton");
            this.moveUpToolStripButton.Name = "moveUpToolStripButton";
            this.moveUpToolStripButton.Click += new System.EventHandler(this.moveupToolStripMenuItem_Click);
            // 
            // moveDownToolStripButton
            // 
            this.moveDownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.moveDownToolStripButton, "moveDownToolStripButton");
            this.moveDownToolStripButton.Name = "moveDownToolStripButton";
            this.moveDownToolStripButton.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            resources.ApplyResources(this.toolStripSeparator34, "toolStripSeparator34");
            // 
            // manageImagesToolStripButton
            // 
            resources.ApplyResources(this.manageImagesToolStripButton, "manageImagesToolStripButton");
            this.manageImagesToolStripButton.Name = "manageImagesToolStripButton";
            this.manageImagesToolStripButton.Click += new System.EventHandler(this.manageImagesToolStripMenuItem_Click);
            // 
            // manageFilesToolStripButton
            // 
            resources.ApplyResources(this.manageFilesToolStripButton, "manageFilesToolStripButton");
            this.manageFilesToolStripButton.Name = "manageFilesToolStripButton";
            this.manageFilesToolStripButton.Click += new System.EventHandler(this.managefilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            resources.ApplyResources(this.toolStripSeparator42, "toolStripSeparator42");
            // 
            // helpTopicsToolStripButton
            // 
            this.helpTopicsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.helpTopicsToolStripButton, "helpTopicsToolStripButton");
            this.helpTopicsToolStripButton.Name = "helpTopicsToolStripButton";
            this.helpTopicsToolStripButton.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            // 
            // primaryMenuStrip
            // 
            resources.ApplyResources(this.primaryMenuStrip, "primaryMenuStrip");
            this.primaryMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.previewToolStripMenuItem,
            this.publishToolStripMenuItem,
            this.manageToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.templateToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.toolStripMenuItem2});
            this.primaryMenuStrip.Name = "primaryMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openWebprojectToolStripMenuItem,
            this.createNewWebprojectToolStripMenuItem,
            this.toolStripSeparator4,
            this.placeholderForLRUToolStripMenuItem,
            this.selectLayoutToolStripSeparator,
            this.selectLayoutToolStripMenuItem,
            this.colorManagementToolStripMenuItem,
            this.toolStripSeparator6,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // openWebprojectToolStripMenuItem
            // 
            this.openWebprojectToolStripMenuItem.Name = "openWebprojectToolStripMenuItem";
            resources.ApplyResources(this.openWebprojectToolStripMenuItem, "openWebprojectToolStripMenuItem");
            this.openWebprojectToolStripMenuItem.Click += new System.EventHandler(this.openWebprojectToolStripMenuItem_Click);
            // 
            // createNewWebprojectToolStripMenuItem
            // 
            this.createNewWebprojectToolStripMenuItem.Name = "createNewWebprojectToolStripMenuItem";
            resources.ApplyResources(this.createNewWebprojectToolStripMenuItem, "createNewWebprojectToolStripMenuItem");
            this.createNewWebprojectToolStripMenuItem.Click += new System.EventHandler(this.createNewWebprojectToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // placeholderForLRUToolStripMenuItem
            // 
            resources.ApplyResources(this.placeholderForLRUToolStripMenuItem, "placeholderForLRUToolStripMenuItem");
            this.placeholderForLRUToolStripMenuItem.Name = "placeholderForLRUToolStripMenuItem";
            // 
            // selectLayoutToolStripSeparator
            // 
            this.selectLayoutToolStripSeparator.Name = "selectLayoutToolStripSeparator";
            resources.ApplyResources(this.selectLayoutToolStripSeparator, "selectLayoutToolStripSeparator");
            // 
            // selectLayoutToolStripMenuItem
            // 
            this.selectLayoutToolStripMenuItem.Name = "selectLayoutToolStripMenuItem";
            resources.ApplyResources(this.selectLayoutToolStripMenuItem, "selectLayoutToolStripMenuItem");
            this.selectLayoutToolStripMenuItem.Click += new System.EventHandler(this.selectlayoutToolStripMenuItem_Click);
            // 
            // colorManagementToolStripMenuItem
            // 
            this.colorManagementToolStripMenuItem.Name = "colorManagementToolStripMenuItem";
            resources.ApplyResources(this.colorManagementToolStripMenuItem, "colorManagementToolStripMenuItem");
            this.colorManagementToolStripMenuItem.Click += new System.EventHandler(this.colorManagementToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem,
            this.toolStripSeparator7,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator8,
            this.findToolStripMenuItem,
            this.toolStripSeparator9,
            this.moveupToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator10,
            this.copyURLToolStripMenuItem,
            this.toolStripSeparator11,
            this.editArticleExternalToolStripMenuItem,
            this.readbackExternallyEditedArticleToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // moveupToolStripMenuItem
            // 
            this.moveupToolStripMenuItem.Name = "moveupToolStripMenuItem";
            resources.ApplyResources(this.moveupToolStripMenuItem, "moveupToolStripMenuItem");
            this.moveupToolStripMenuItem.Click += new System.EventHandler(this.moveupToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // copyURLToolStripMenuItem
            // 
            this.copyURLToolStripMenuItem.Name = "copyURLToolStripMenuItem";
            resources.ApplyResources(this.copyURLToolStripMenuItem, "copyURLToolStripMenuItem");
            this.copyURLToolStripMenuItem.Click += new System.EventHandler(this.copyUrlToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // editArticleExternalToolStripMenuItem
            // 
            this.editArticleExternalToolStripMenuItem.Name = "editArticleExternalToolStripMenuItem";
            resources.ApplyResources(this.editArticleExternalToolStripMenuItem, "editArticleExternalToolStripMenuItem");
            this.editArticleExternalToolStripMenuItem.Click += new System.EventHandler(this.editArticleExternalToolStripMenuItem_Click);
            // 
            // readbackExternallyEditedArticleToolStripMenuItem
            // 
            this.readbackExternallyEditedArticleToolStripMenuItem.Name = "readbackExternallyEditedArticleToolStripMenuItem";
            resources.ApplyResources(this.readbackExternallyEditedArticleToolStripMenuItem, "readbackExternallyEditedArticleToolStripMenuItem");
            this.readbackExternallyEditedArticleToolStripMenuItem.Click += new System.EventHandler(this.readbackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertNewPageToolStripMenuItem,
            this.toolStripSeparator41,
            this.insertNewArticleToolStripMenuItem,
            this.insertNewDatabaseToolStripMenuItem,
            this.insertFormToolStripMenuItem,
            this.toolStripSeparator12,
            this.activeObjectsToolStripMenuItem});
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            resources.ApplyResources(this.insertToolStripMenuItem, "insertToolStripMenuItem");
            this.insertToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // insertNewPageToolStripMenuItem
            // 
            this.insertNewPageToolStripMenuItem.Name = "insertNewPageToolStripMenuItem";
            resources.ApplyResources(this.insertNewPageToolStripMenuItem, "insertNewPageToolStripMenuItem");
            this.insertNewPageToolStripMenuItem.Click += new System.EventHandler(this.insertNewPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            resources.ApplyResources(this.toolStripSeparator41, "toolStripSeparator41");
            // 
            // insertNewArticleToolStripMenuItem
            // 
            this.insertNewArticleToolStripMenuItem.Name = "insertNewArticleToolStripMenuItem";
            resources.ApplyResources(this.insertNewArticleToolStripMenuItem, "insertNewArticleToolStripMenuItem");
            this.insertNewArticleToolStripMenuItem.Click += new System.EventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // insertNewDatabaseToolStripMenuItem
            // 
            this.insertNewDatabaseToolStripMenuItem.Name = "insertNewDatabaseToolStripMenuItem";
            resources.ApplyResources(this.insertNewDatabaseToolStripMenuItem, "insertNewDatabaseToolStripMenuItem");
            this.insertNewDatabaseToolStripMenuItem.Click += new System.EventHandler(this.insertNewDatabaseToolStripMenuItem_Click);
            // 
            // insertFormToolStripMenuItem
            // 
            this.insertFormToolStripMenuItem.Name = "insertFormToolStripMenuItem";
            resources.ApplyResources(this.insertFormToolStripMenuItem, "insertFormToolStripMenuItem");
            this.insertFormToolStripMenuItem.Click += new System.EventHandler(this.insertFormToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // activeObjectsToolStripMenuItem
            // 
            this.activeObjectsToolStripMenuItem.Name = "activeObjectsToolStripMenuItem";
            resources.ApplyResources(this.activeObjectsToolStripMenuItem, "activeObjectsToolStripMenuItem");
            this.activeObjectsToolStripMenuItem.Click += new System.EventHandler(this.activeObjectsToolStripMenuItem_Click);
            // 
            // previewToolStripMenuItem
            // 
            this.previewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchToIntegratedPreviewToolStripMenuItem,
            this.openCurrentPageInBrowserToolStripMenuItem,
            this.toolStripSeparator5,
            this.generatePageToolStripMenuItem,
            this.showEditorPreviewOfCurrentPageToolStripMenuItem,
            this.toolStripSeparator29,
            this.openWebsitePreviewInBrowserToolStripMenuItem,
            this.showLiveWebsiteToolStripMenuItem,
            this.toolStripSeparator35,
            this.generateWebsiteSimpleToolStripMenuItem,
            this.generateWebsiteConfigurableToolStripMenuItem,
            this.generateWebsiteCompleteToolStripMenuItem,
            this.toolStripSeparator43,
            this.goBackwardToolStripMenuItem,
            this.goForwardToolStripMenuItem});
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            resources.ApplyResources(this.previewToolStripMenuItem, "previewToolStripMenuItem");
            // 
            // switchToIntegratedPreviewToolStripMenuItem
            // 
            this.switchToIntegratedPreviewToolStripMenuItem.Name = "switchToIntegratedPreviewToolStripMenuItem";
            resources.ApplyResources(this.switchToIntegratedPreviewToolStripMenuItem, "switchToIntegratedPreviewToolStripMenuItem");
            this.switchToIntegratedPreviewToolStripMenuItem.Click += new System.EventHandler(this.switchToIntegratedPreviewToolStripMenuItem_Click);
            // 
            // openCurrentPageInBrowserToolStripMenuItem
            // 
            this.openCurrentPageInBrowserToolStripMenuItem.Name = "openCurrentPageInBrowserToolStripMenuItem";
            resources.ApplyResources(this.openCurrentPageInBrowserToolStripMenuItem, "openCurrentPageInBrowserToolStripMenuItem");
            this.openCurrentPageInBrowserToolStripMenuItem.Click += new System.EventHandler(this.openCurrentPageInBrowserToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // generatePageToolStripMenuItem
            // 
            this.generatePageToolStripMenuItem.Name = "generatePageToolStripMenuItem";
            resources.ApplyResources(this.generatePageToolStripMenuItem, "generatePageToolStripMenuItem");
            this.generatePageToolStripMenuItem.Click += new System.EventHandler(this.generatePageToolStripMenuItem_Click);
            // 
            // showEditorPreviewOfCurrentPageToolStripMenuItem
            // 
            this.showEditorPreviewOfCurrentPageToolStripMenuItem.Name = "showEditorPreviewOfCurrentPageToolStripMenuItem";
            resources.ApplyResources(this.showEditorPreviewOfCurrentPageToolStripMenuItem, "showEditorPreviewOfCurrentPageToolStripMenuItem");
            this.showEditorPreviewOfCurrentPageToolStripMenuItem.Click += new System.EventHandler(this.showEditorPreviewOfCurrentPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // openWebsitePreviewInBrowserToolStripMenuItem
            // 
            this.openWebsitePreviewInBrowserToolStripMenuItem.Name = "openWebsitePreviewInBrowserToolStripMenuItem";
            resources.ApplyResources(this.openWebsitePreviewInBrowserToolStripMenuItem, "openWebsitePreviewInBrowserToolStripMenuItem");
            this.openWebsitePreviewInBrowserToolStripMenuItem.Click += new System.EventHandler(this.openWebsitePreviewInBrowserToolStripMenuItem_Click);
            // 
            // showLiveWebsiteToolStripMenuItem
            // 
            this.showLiveWebsiteToolStripMenuItem.Name = "showLiveWebsiteToolStripMenuItem";
            resources.ApplyResources(this.showLiveWebsiteToolStripMenuItem, "showLiveWebsiteToolStripMenuItem");
            this.showLiveWebsiteToolStripMenuItem.Click += new System.EventHandler(this.showLiveWebsiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            resources.ApplyResources(this.toolStripSeparator35, "toolStripSeparator35");
            // 
            // generateWebsiteSimpleToolStripMenuItem
            // 
            this.generateWebsiteSimpleToolStripMenuItem.Name = "generateWebsiteSimpleToolStripMenuItem";
            resources.ApplyResources(this.generateWebsiteSimpleToolStripMenuItem, "generateWebsiteSimpleToolStripMenuItem");
            this.generateWebsiteSimpleToolStripMenuItem.Click += new System.EventHandler(this.generateWebsiteSimpleToolStripMenuItem_Click);
            // 
            // generateWebsiteConfigurableToolStripMenuItem
            // 
            this.generateWebsiteConfigurableToolStripMenuItem.Name = "generateWebsiteConfigurableToolStripMenuItem";
            resources.ApplyResources(this.generateWebsiteConfigurableToolStripMenuItem, "generateWebsiteConfigurableToolStripMenuItem");
            this.generateWebsiteConfigurableToolStripMenuItem.Click += new System.EventHandler(this.generateWebsiteConfigurableToolStripMenuItem_Click);
            // 
            // generateWebsiteCompleteToolStripMenuItem
            // 
            this.generateWebsiteCompleteToolStripMenuItem.Name = "generateWebsiteCompleteToolStripMenuItem";
            resources.ApplyResources(this.generateWebsiteCompleteToolStripMenuItem, "generateWebsiteCompleteToolStripMenuItem");
            this.generateWebsiteCompleteToolStripMenuItem.Click += new System.EventHandler(this.generateWebsiteCompleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            resources.ApplyResources(this.toolStripSeparator43, "toolStripSeparator43");
            // 
            // goBackwardToolStripMenuItem
            // 
            this.goBackwardToolStripMenuItem.Name = "goBackwardToolStripMenuItem";
            resources.ApplyResources(this.goBackwardToolStripMenuItem, "goBackwardToolStripMenuItem");
            this.goBackwardToolStripMenuItem.Click += new System.EventHandler(this.goBackwardToolStripMenuItem_Click);
            // 
            // goForwardToolStripMenuItem
            // 
            this.goForwardToolStripMenuItem.Name = "goForwardToolStripMenuItem";
            resources.ApplyResources(this.goForwardToolStripMenuItem, "goForwardToolStripMenuItem");
            this.goForwardToolStripMenuItem.Click += new System.EventHandler(this.goForwardToolStripMenuItem_Click);
            // 
            // publishToolStripMenuItem
            // 
            this.publishToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateAndPublishWebsiteSimpleToolStripMenuItem,
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem,
            this.generateAndPublishWebsiteCompleteToolStripMenuItem,
            this.toolStripSeparator21,
            this.publishWebsiteConfigurableToolStripMenuItem});
            this.publishToolStripMenuItem.Name = "publishToolStripMenuItem";
            resources.ApplyResources(this.publishToolStripMenuItem, "publishToolStripMenuItem");
            // 
            // generateAndPublishWebsiteSimpleToolStripMenuItem
            // 
            this.generateAndPublishWebsiteSimpleToolStripMenuItem.Name = "generateAndPublishWebsiteSimpleToolStripMenuItem";
            resources.ApplyResources(this.generateAndPublishWebsiteSimpleToolStripMenuItem, "generateAndPublishWebsiteSimpleToolStripMenuItem");
            this.generateAndPublishWebsiteSimpleToolStripMenuItem.Click += new System.EventHandler(this.generateAndPublishWebsiteSimpleToolStripMenuItem_Click);
            // 
            // generateAndPublishWebsiteConfigurableToolStripMenuItem
            // 
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem.Name = "generateAndPublishWebsiteConfigurableToolStripMenuItem";
            resources.ApplyResources(this.generateAndPublishWebsiteConfigurableToolStripMenuItem, "generateAndPublishWebsiteConfigurableToolStripMenuItem");
            this.generateAndPublishWebsiteConfigurableToolStripMenuItem.Click += new System.EventHandler(this.generateAndPublishWebsiteConfigurableToolStripMenuItem_Click);
            // 
            // generateAndPublishWebsiteCompleteToolStripMenuItem
            // 
            this.generateAndPublishWebsiteCompleteToolStripMenuItem.Name = "generateAndPublishWebsiteCompleteToolStripMenuItem";
            resources.ApplyResources(this.generateAndPublishWebsiteCompleteToolStripMenuItem, "generateAndPublishWebsiteCompleteToolStripMenuItem");
            this.generateAndPublishWebsiteCompleteToolStripMenuItem.Click += new System.EventHandler(this.generateAndPublishWebsiteCompleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // publishWebsiteConfigurableToolStripMenuItem
            // 
            this.publishWebsiteConfigurableToolStripMenuItem.Name = "publishWebsiteConfigurableToolStripMenuItem";
            resources.ApplyResources(this.publishWebsiteConfigurableToolStripMenuItem, "publishWebsiteConfigurableToolStripMenuItem");
            this.publishWebsiteConfigurableToolStripMenuItem.Click += new System.EventHandler(this.publishWebsiteConfigurableToolStripMenuItem_Click);
            // 
            // manageToolStripMenuItem
            // 
            this.manageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageImagesToolStripMenuItem,
            this.managefilesToolStripMenuItem,
            this.toolStripSeparator13,
            this.manageFormsToolStripMenuItem,
            this.manageTextsToolStripMenuItem,
            this.toolStripSeparator14,
            this.manageFoldersToolStripMenuItem});
            this.manageToolStripMenuItem.Name = "manageToolStripMenuItem";
            resources.ApplyResources(this.manageToolStripMenuItem, "manageToolStripMenuItem");
            this.manageToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // manageImagesToolStripMenuItem
            // 
            this.manageImagesToolStripMenuItem.Name = "manageImagesToolStripMenuItem";
            resources.ApplyResources(this.manageImagesToolStripMenuItem, "manageImagesToolStripMenuItem");
            this.manageImagesToolStripMenuItem.Click += new System.EventHandler(this.manageImagesToolStripMenuItem_Click);
            // 
            // managefilesToolStripMenuItem
            // 
            this.managefilesToolStripMenuItem.Name = "managefilesToolStripMenuItem";
            resources.ApplyResources(this.managefilesToolStripMenuItem, "managefilesToolStripMenuItem");
            this.managefilesToolStripMenuItem.Click += new System.EventHandler(this.managefilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // manageFormsToolStripMenuItem
            // 
            this.manageFormsToolStripMenuItem.Name = "manageFormsToolStripMenuItem";
            resources.ApplyResources(this.manageFormsToolStripMenuItem, "manageFormsToolStripMenuItem");
            this.manageFormsToolStripMenuItem.Click += new System.EventHandler(this.manageFormsToolStripMenuItem_Click);
            // 
            // manageTextsToolStripMenuItem
            // 
            this.manageTextsToolStripMenuItem.Name = "manageTextsToolStripMenuItem";
            resources.ApplyResources(this.manageTextsToolStripMenuItem, "manageTextsToolStripMenuItem");
            this.manageTextsToolStripMenuItem.Click += new System.EventHandler(this.manageTextsToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // manageFoldersToolStripMenuItem
            // 
            this.manageFoldersToolStripMenuItem.Name = "manageFoldersToolStripMenuItem";
            resources.ApplyResources(this.manageFoldersToolStripMenuItem, "manageFoldersToolStripMenuItem");
            this.manageFoldersToolStripMenuItem.Click += new System.EventHandler(this.manageFoldersToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.validateHyperlinksToolStripMenuItem,
            this.toolStripSeparator25,
            this.articlesAndDatabasesToReleaseToolStripMenuItem,
            this.rejectedArticlesAndDatabasesToolStripMenuItem,
            this.objectsCurrentlyBeingEditedToolStripMenuItem,
            this.mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.toolStripSeparator19,
            this.extendedToolStripMenuItem,
            this.toolStripSeparator22,
            this.configureBackupToolStripMenuItem,
            this.toolStripSeparator20,
            this.settingsToolStripMenuItem,
            this.usermanagementToolStripMenuItem});
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            resources.ApplyResources(this.websiteToolStripMenuItem, "websiteToolStripMenuItem");
            this.websiteToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // validateHyperlinksToolStripMenuItem
            // 
            this.validateHyperlinksToolStripMenuItem.Name = "validateHyperlinksToolStripMenuItem";
            resources.ApplyResources(this.validateHyperlinksToolStripMenuItem, "validateHyperlinksToolStripMenuItem");
            this.validateHyperlinksToolStripMenuItem.Click += new System.EventHandler(this.validateHyperlinksToolStripMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // articlesAndDatabasesToReleaseToolStripMenuItem
            // 
            this.articlesAndDatabasesToReleaseToolStripMenuItem.Name = "articlesAndDatabasesToReleaseToolStripMenuItem";
            resources.ApplyResources(this.articlesAndDatabasesToReleaseToolStripMenuItem, "articlesAndDatabasesToReleaseToolStripMenuItem");
            this.articlesAndDatabasesToReleaseToolStripMenuItem.Click += new System.EventHandler(this.articlesAndDatabasesToReleaseToolStripMenuItem_Click);
            // 
            // rejectedArticlesAndDatabasesToolStripMenuItem
            // 
            this.rejectedArticlesAndDatabasesToolStripMenuItem.Name = "rejectedArticlesAndDatabasesToolStripMenuItem";
            resources.ApplyResources(this.rejectedArticlesAndDatabasesToolStripMenuItem, "rejectedArticlesAndDatabasesToolStripMenuItem");
            this.rejectedArticlesAndDatabasesToolStripMenuItem.Click += new System.EventHandler(this.rejectedArticlesAndDatabasesToolStripMenuItem_Click);
            // 
            // objectsCurrentlyBeingEditedToolStripMenuItem
            // 
            this.objectsCurrentlyBeingEditedToolStripMenuItem.Name = "objectsCurrentlyBeingEditedToolStripMenuItem";
            resources.ApplyResources(this.objectsCurrentlyBeingEditedToolStripMenuItem, "objectsCurrentlyBeingEditedToolStripMenuItem");
            this.objectsCurrentlyBeingEditedToolStripMenuItem.Click += new System.EventHandler(this.objectsCurrentlyBeingEditedToolStripMenuItem_Click);
            // 
            // mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem, "mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // extendedToolStripMenuItem
            // 
            this.extendedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webprojectStatisticsToolStripMenuItem,
            this.toolStripSeparator23,
            this.showProjectFolderToolStripMenuItem,
            this.openDatabaseFileToolStripMenuItem,
            this.compactDatabaseToolStripMenuItem,
            this.toolStripSeparator24,
            this.sendProjectToolStripMenuItem,
            this.receiveProjectToolStripMenuItem,
            this.toolStripSeparator30,
            this.globalChangeLogToolStripMenuItem});
            this.extendedToolStripMenuItem.Name = "extendedToolStripMenuItem";
            resources.ApplyResources(this.extendedToolStripMenuItem, "extendedToolStripMenuItem");
            // 
            // webprojectStatisticsToolStripMenuItem
            // 
            this.webprojectStatisticsToolStripMenuItem.Name = "webprojectStatisticsToolStripMenuItem";
            resources.ApplyResources(this.webprojectStatisticsToolStripMenuItem, "webprojectStatisticsToolStripMenuItem");
            this.webprojectStatisticsToolStripMenuItem.Click += new System.EventHandler(this.webprojectStatisticsToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // showProjectFolderToolStripMenuItem
            // 
            this.showProjectFolderToolStripMenuItem.Name = "showProjectFolderToolStripMenuItem";
            resources.ApplyResources(this.showProjectFolderToolStripMenuItem, "showProjectFolderToolStripMenuItem");
            this.showProjectFolderToolStripMenuItem.Click += new System.EventHandler(this.showProjectFolderToolStripMenuItem_Click);
            // 
            // openDatabaseFileToolStripMenuItem
            // 
            this.openDatabaseFileToolStripMenuItem.Name = "openDatabaseFileToolStripMenuItem";
            resources.ApplyResources(this.openDatabaseFileToolStripMenuItem, "openDatabaseFileToolStripMenuItem");
            this.openDatabaseFileToolStripMenuItem.Click += new System.EventHandler(this.openDatabaseFileToolStripMenuItem_Click);
            // 
            // compactDatabaseToolStripMenuItem
            // 
            this.compactDatabaseToolStripMenuItem.Name = "compactDatabaseToolStripMenuItem";
            resources.ApplyResources(this.compactDatabaseToolStripMenuItem, "compactDatabaseToolStripMenuItem");
            this.compactDatabaseToolStripMenuItem.Click += new System.EventHandler(this.compactDatabaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // sendProjectToolStripMenuItem
            // 
            this.sendProjectToolStripMenuItem.Name = "sendProjectToolStripMenuItem";
            resources.ApplyResources(this.sendProjectToolStripMenuItem, "sendProjectToolStripMenuItem");
            this.sendProjectToolStripMenuItem.Click += new System.EventHandler(this.sendProjectToolStripMenuItem_Click);
            // 
            // receiveProjectToolStripMenuItem
            // 
            this.receiveProjectToolStripMenuItem.Name = "receiveProjectToolStripMenuItem";
            resources.ApplyResources(this.receiveProjectToolStripMenuItem, "receiveProjectToolStripMenuItem");
            this.receiveProjectToolStripMenuItem.Click += new System.EventHandler(this.receiveProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // globalChangeLogToolStripMenuItem
            // 
            this.globalChangeLogToolStripMenuItem.Name = "globalChangeLogToolStripMenuItem";
            resources.ApplyResources(this.globalChangeLogToolStripMenuItem, "globalChangeLogToolStripMenuItem");
            this.globalChangeLogToolStripMenuItem.Click += new System.EventHandler(this.globalChangeLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // configureBackupToolStripMenuItem
            // 
            this.configureBackupToolStripMenuItem.Name = "configureBackupToolStripMenuItem";
            resources.ApplyResources(this.configureBackupToolStripMenuItem, "configureBackupToolStripMenuItem");
            this.configureBackupToolStripMenuItem.Click += new System.EventHandler(this.configureBackupToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // usermanagementToolStripMenuItem
            // 
            this.usermanagementToolStripMenuItem.Name = "usermanagementToolStripMenuItem";
            resources.ApplyResources(this.usermanagementToolStripMenuItem, "usermanagementToolStripMenuItem");
            this.usermanagementToolStripMenuItem.Click += new System.EventHandler(this.usermanagementToolStripMenuItem_Click);
            // 
            // templateToolStripMenuItem
            // 
            this.templateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startTemplateEditorToolStripMenuItem,
            this.toolStripSeparator26,
            this.editArticleStylesToolStripMenuItem,
            this.editDatabaseStylesToolStripMenuItem,
            this.toolStripSeparator28,
            this.copyStylesToolStripMenuItem,
            this.toolStripSeparator33,
            this.checkAndApplyTemplateModificationsToolStripMenuItem,
            this.toolStripSeparator39,
            this.openTemplateDatabasesToolStripMenuItem,
            this.openActiveObjectsWebDatabaseFileToolStripMenuItem,
            this.openActiveObjectsTemplateDatabaseFileToolStripMenuItem});
            this.templateToolStripMenuItem.Name = "templateToolStripMenuItem";
            resources.ApplyResources(this.templateToolStripMenuItem, "templateToolStripMenuItem");
            // 
            // startTemplateEditorToolStripMenuItem
            // 
            this.startTemplateEditorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.templateItemToolStripMenuItem});
            this.startTemplateEditorToolStripMenuItem.Name = "startTemplateEditorToolStripMenuItem";
            resources.ApplyResources(this.startTemplateEditorToolStripMenuItem, "startTemplateEditorToolStripMenuItem");
            this.startTemplateEditorToolStripMenuItem.DropDownOpening += new System.EventHandler(this.startTemplateEditorToolStripMenuItem_DropDownOpening);
            // 
            // templateItemToolStripMenuItem
            // 
            this.templateItemToolStripMenuItem.Name = "templateItemToolStripMenuItem";
            resources.ApplyResources(this.templateItemToolStripMenuItem, "templateItemToolStripMenuItem");
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // editArticleStylesToolStripMenuItem
            // 
            this.editArticleStylesToolStripMenuItem.Name = "editArticleStylesToolStripMenuItem";
            resources.ApplyResources(this.editArticleStylesToolStripMenuItem, "editArticleStylesToolStripMenuItem");
            this.editArticleStylesToolStripMenuItem.Click += new System.EventHandler(this.editArticleStylesToolStripMenuItem_Click);
            // 
            // editDatabaseStylesToolStripMenuItem
            // 
            this.editDatabaseStylesToolStripMenuItem.Name = "editDatabaseStylesToolStripMenuItem";
            resources.ApplyResources(this.editDatabaseStylesToolStripMenuItem, "editDatabaseStylesToolStripMenuItem");
            this.editDatabaseStylesToolStripMenuItem.Click += new System.EventHandler(this.editDatabaseStylesToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // copyStylesToolStripMenuItem
            // 
            this.copyStylesToolStripMenuItem.Name = "copyStylesToolStripMenuItem";
            resources.ApplyResources(this.copyStylesToolStripMenuItem, "copyStylesToolStripMenuItem");
            this.copyStylesToolStripMenuItem.Click += new System.EventHandler(this.copyStylesToolStripMenuItem_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
            // 
            // checkAndApplyTemplateModificationsToolStripMenuItem
            // 
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Name = "checkAndApplyTemplateModificationsToolStripMenuItem";
            resources.ApplyResources(this.checkAndApplyTemplateModificationsToolStripMenuItem, "checkAndApplyTemplateModificationsToolStripMenuItem");
            this.checkAndApplyTemplateModificationsToolStripMenuItem.Click += new System.EventHandler(this.checkAndApplyTemplateModificationsToolStripMenuItem_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            resources.ApplyResources(this.toolStripSeparator39, "toolStripSeparator39");
            // 
            // openTemplateDatabasesToolStripMenuItem
            // 
            this.openTemplateDatabasesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.templateDatabaseFileToolStripMenuItem});
            this.openTemplateDatabasesToolStripMenuItem.Name = "openTemplateDatabasesToolStripMenuItem";
            resources.ApplyResources(this.openTemplateDatabasesToolStripMenuItem, "openTemplateDatabasesToolStripMenuItem");
            this.openTemplateDatabasesToolStripMenuItem.DropDownOpening += new System.EventHandler(this.openTemplateDatabasesToolStripMenuItem_DropDownOpening);
            // 
            // templateDatabaseFileToolStripMenuItem
            // 
            this.templateDatabaseFileToolStripMenuItem.Name = "templateDatabaseFileToolStripMenuItem";
            resources.ApplyResources(this.templateDatabaseFileToolStripMenuItem, "templateDatabaseFileToolStripMenuItem");
            // 
            // openActiveObjectsWebDatabaseFileToolStripMenuItem
            // 
            this.openActiveObjectsWebDatabaseFileToolStripMenuItem.Name = "openActiveObjectsWebDatabaseFileToolStripMenuItem";
            resources.ApplyResources(this.openActiveObjectsWebDatabaseFileToolStripMenuItem, "openActiveObjectsWebDatabaseFileToolStripMenuItem");
            this.openActiveObjectsWebDatabaseFileToolStripMenuItem.Click += new System.EventHandler(this.openActiveObjectsWebDatabaseFileToolStripMenuItem_Click);
            // 
            // openActiveObjectsTemplateDatabaseFileToolStripMenuItem
            // 
            this.openActiveObjectsTemplateDatabaseFileToolStripMenuItem.Name = "openActiveObjectsTemplateDatabaseFileToolStripMenuItem";
            resources.ApplyResources(this.openActiveObjectsTemplateDatabaseFileToolStripMenuItem, "openActiveObjectsTemplateDatabaseFileToolStripMenuItem");
            this.openActiveObjectsTemplateDatabaseFileToolStripMenuItem.Click += new System.EventHandler(this.openActiveObjectsTemplateDatabaseFileToolStripMenuItem_Click);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.userToolsToolStripMenuItem,
            this.visitYourNorvoFenOnlineConsoleToolStripMenuItem,
            this.toolStripSeparator17,
            this.recommendNorvoFenToolStripMenuItem,
            this.refreshViewToolStripMenuItem,
            this.toolStripSeparator27,
            this.manageMacrosToolStripMenuItem,
            this.managepluginsToolStripMenuItem,
            this.toolStripSeparator44,
            this.showStartupCenterToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator18,
            this.optionsToolStripMenuItem});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            resources.ApplyResources(this.extrasToolStripMenuItem, "extrasToolStripMenuItem");
            this.extrasToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem, "mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem";
            // 
            // userToolsToolStripMenuItem
            // 
            this.userToolsToolStripMenuItem.Name = "userToolsToolStripMenuItem";
            resources.ApplyResources(this.userToolsToolStripMenuItem, "userToolsToolStripMenuItem");
            // 
            // visitYourNorvoFenOnlineConsoleToolStripMenuItem
            // 
            this.visitYourNorvoFenOnlineConsoleToolStripMenuItem.Name = "visitYourNorvoFenOnlineConsoleToolStripMenuItem";
            resources.ApplyResources(this.visitYourNorvoFenOnlineConsoleToolStripMenuItem, "visitYourNorvoFenOnlineConsoleToolStripMenuItem");
            this.visitYourNorvoFenOnlineConsoleToolStripMenuItem.Click += new System.EventHandler(this.visitYourNorvoFenOnlineConsoleToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // recommendNorvoFenToolStripMenuItem
            // 
            this.recommendNorvoFenToolStripMenuItem.Name = "recommendNorvoFenToolStripMenuItem";
            resources.ApplyResources(this.recommendNorvoFenToolStripMenuItem, "recommendNorvoFenToolStripMenuItem");
            this.recommendNorvoFenToolStripMenuItem.Click += new System.EventHandler(this.recommendNorvoFenToolStripMenuItem_Click);
            // 
            // refreshViewToolStripMenuItem
            // 
            this.refreshViewToolStripMenuItem.Name = "refreshViewToolStripMenuItem";
            resources.ApplyResources(this.refreshViewToolStripMenuItem, "refreshViewToolStripMenuItem");
            this.refreshViewToolStripMenuItem.Click += new System.EventHandler(this.refreshViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // manageMacrosToolStripMenuItem
            // 
            this.manageMacrosToolStripMenuItem.Name = "manageMacrosToolStripMenuItem";
            resources.ApplyResources(this.manageMacrosToolStripMenuItem, "manageMacrosToolStripMenuItem");
            this.manageMacrosToolStripMenuItem.Click += new System.EventHandler(this.manageMacrosToolStripMenuItem_Click);
            // 
            // managepluginsToolStripMenuItem
            // 
            this.managepluginsToolStripMenuItem.Name = "managepluginsToolStripMenuItem";
            resources.ApplyResources(this.managepluginsToolStripMenuItem, "managepluginsToolStripMenuItem");
            this.managepluginsToolStripMenuItem.Click += new System.EventHandler(this.managepluginsToolStripMenuItem_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            resources.ApplyResources(this.toolStripSeparator44, "toolStripSeparator44");
            // 
            // showStartupCenterToolStripMenuItem
            // 
            this.showStartupCenterToolStripMenuItem.Name = "showStartupCenterToolStripMenuItem";
            resources.ApplyResources(this.showStartupCenterToolStripMenuItem, "showStartupCenterToolStripMenuItem");
            this.showStartupCenterToolStripMenuItem.Click += new System.EventHandler(this.showStartupCenterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicsToolStripMenuItem,
            this.toolStripSeparator15,
            this.visitTheNorvoFenWebsiteToolStripMenuItem,
            this.goToTheSupportForumToolStripMenuItem,
            this.remoteSupportToolStripMenuItem,
            this.toolStripSeparator46,
            this.captureScreenshotToClipboardToolStripMenuItem,
            this.toolStripSeparator16,
            this.licensingToolStripMenuItem,
            this.toolStripSeparator2,
            this.diagnosticCenterToolStripMenuItem,
            this.dateienVersendenzetaUploaderToolStripMenuItem,
            this.toolStripSeparator3,
            this.infoToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // helpTopicsToolStripMenuItem
            // 
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            resources.ApplyResources(this.helpTopicsToolStripMenuItem, "helpTopicsToolStripMenuItem");
            this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // visitTheNorvoFenWebsiteToolStripMenuItem
            // 
            this.visitTheNorvoFenWebsiteToolStripMenuItem.Name = "visitTheNorvoFenWebsiteToolStripMenuItem";
            resources.ApplyResources(this.visitTheNorvoFenWebsiteToolStripMenuItem, "visitTheNorvoFenWebsiteToolStripMenuItem");
            this.visitTheNorvoFenWebsiteToolStripMenuItem.Click += new System.EventHandler(this.visitTheNorvoFenWebsiteToolStripMenuItem_Click);
            // 
            // goToTheSupportForumToolStripMenuItem
            // 
            this.goToTheSupportForumToolStripMenuItem.Name = "goToTheSupportForumToolStripMenuItem";
            resources.ApplyResources(this.goToTheSupportForumToolStripMenuItem, "goToTheSupportForumToolStripMenuItem");
            this.goToTheSupportForumToolStripMenuItem.Click += new System.EventHandler(this.goToTheSupportForumToolStripMenuItem_Click);
            // 
            // remoteSupportToolStripMenuItem
            // 
            this.remoteSupportToolStripMenuItem.Name = "remoteSupportToolStripMenuItem";
            resources.ApplyResources(this.remoteSupportToolStripMenuItem, "remoteSupportToolStripMenuItem");
            this.remoteSupportToolStripMenuItem.Click += new System.EventHandler(this.remoteSupportToolStripMenuItem_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            resources.ApplyResources(this.toolStripSeparator46, "toolStripSeparator46");
            // 
            // captureScreenshotToClipboardToolStripMenuItem
            // 
            this.captureScreenshotToClipboardToolStripMenuItem.Name = "captureScreenshotToClipboardToolStripMenuItem";
            resources.ApplyResources(this.captureScreenshotToClipboardToolStripMenuItem, "captureScreenshotToClipboardToolStripMenuItem");
            this.captureScreenshotToClipboardToolStripMenuItem.Click += new System.EventHandler(this.captureScreenshotToClipboardToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // licensingToolStripMenuItem
            // 
            this.licensingToolStripMenuItem.Name = "licensingToolStripMenuItem";
            resources.ApplyResources(this.licensingToolStripMenuItem, "licensingToolStripMenuItem");
            this.licensingToolStripMenuItem.Click += new System.EventHandler(this.licensingToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // diagnosticCenterToolStripMenuItem
            // 
            this.diagnosticCenterToolStripMenuItem.Name = "diagnosticCenterToolStripMenuItem";
            resources.ApplyResources(this.diagnosticCenterToolStripMenuItem, "diagnosticCenterToolStripMenuItem");
            this.diagnosticCenterToolStripMenuItem.Click += new System.EventHandler(this.diagnosticCenterToolStripMenuItem_Click);
            // 
            // dateienVersendenzetaUploaderToolStripMenuItem
            // 
            this.dateienVersendenzetaUploaderToolStripMenuItem.Name = "dateienVersendenzetaUploaderToolStripMenuItem";
            resources.ApplyResources(this.dateienVersendenzetaUploaderToolStripMenuItem, "dateienVersendenzetaUploaderToolStripMenuItem");
            this.dateienVersendenzetaUploaderToolStripMenuItem.Click += new System.EventHandler(this.sendFilesWithZetaUploaderToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardToolStripStatusLabel,
            this.progressingToolStripProgressBar,
            this.backgroundStateToolStripLabel,
            this.loggedInUserToolStripStatusLabel});
            this.statusStrip.Name = "statusStrip";
            // 
            // standardToolStripStatusLabel
            // 
            this.standardToolStripStatusLabel.Name = "standardToolStripStatusLabel";
            resources.ApplyResources(this.standardToolStripStatusLabel, "standardToolStripStatusLabel");
            this.standardToolStripStatusLabel.Spring = true;
            // 
            // progressingToolStripProgressBar
            // 
            this.progressingToolStripProgressBar.Name = "progressingToolStripProgressBar";
            resources.ApplyResources(this.progressingToolStripProgressBar, "progressingToolStripProgressBar");
            this.progressingToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // backgroundStateToolStripLabel
            // 
            resources.ApplyResources(this.backgroundStateToolStripLabel, "backgroundStateToolStripLabel");
            this.backgroundStateToolStripLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.backgroundStateToolStripLabel.Name = "backgroundStateToolStripLabel";
            // 
            // loggedInUserToolStripStatusLabel
            // 
            this.loggedInUserToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            resources.ApplyResources(this.loggedInUserToolStripStatusLabel, "loggedInUserToolStripStatusLabel");
            this.loggedInUserToolStripStatusLabel.Name = "loggedInUserToolStripStatusLabel";
            this.loggedInUserToolStripStatusLabel.Click += new System.EventHandler(this.loggedInUserToolStripStatusLabel_Click);
            // 
            // locusEffectsProvider
            // 
            this.locusEffectsProvider.FramesPerSecond = 25;
            // 
            // generalUITimer
            // 
            this.generalUITimer.Interval = 200;
            this.generalUITimer.Tick += new System.EventHandler(this.generalUITimer_Tick);
            // 
            // keepAliveTimer
            // 
            this.keepAliveTimer.Tick += new System.EventHandler(this.keepAliveTimer_Tick);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.primaryMenuStrip);
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Shown += new System.EventHandler(this.mainForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.mainForm_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mainForm_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.mainForm_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            (this.toolStripContainer1.ContentPanel).ResumeLayout(false);
            (this.toolStripContainer1.TopToolStripPanel).ResumeLayout(false);
            (this.toolStripContainer1.TopToolStripPanel).PerformLayout();
            (this.toolStripContainer1).ResumeLayout(false);
            (this.toolStripContainer1).PerformLayout();
            (this.panel1).ResumeLayout(false);
            (this.mainFormMainSplitContainer.Panel1).ResumeLayout(false);
            (this.mainFormMainSplitContainer.Panel2).ResumeLayout(false);
            (this.mainFormMainSplitContainer).ResumeLayout(false);
            (this.secondaryToolStrip).ResumeLayout(false);
            (this.secondaryToolStrip).PerformLayout();
            (this.primaryToolStrip).ResumeLayout(false);
            (this.primaryToolStrip).PerformLayout();
            (this.primaryMenuStrip).ResumeLayout(false);
            (this.primaryMenuStrip).PerformLayout();
            (this.statusStrip).ResumeLayout(false);
            (this.statusStrip).PerformLayout();
            (this).ResumeLayout(false);
            (this).PerformLayout();

        }
    }
}
