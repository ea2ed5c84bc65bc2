using Zeta.EnterpriseLibrary.Windows.Controls;
using Zeta.EnterpriseLibrary.Windows.Rendering.DevExpress.PersistentID;
using NorvoFen.RuntimeGui.BaseControls;
namespace NorvoFen.Main.UI.Main.PageSection
{
    partial class MainPageTreeUserControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPageTreeUserControl));
            this.treeView = new CorePageTreeControl();
            this.projectFolderContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.projectFolderPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewPageToProjectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteToProjectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteProjectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveProjecFolderUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveProjecFolderDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sortProjectFolderChildPagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pagePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageIContextMenuExtenderPlaceHolderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pageIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.generatePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showEditorPreviewOfCurrentPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.switchToIntegratedPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCurrentPageInBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.cutPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.setActiveinactiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.extendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyUrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.movePageUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movePageDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sortPageChildPagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rootContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewProjectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rootIContextMenuExtenderPlaceHolderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rootIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.projectFolderContextMenuStrip.SuspendLayout();
            this.pageContextMenuStrip.SuspendLayout();
            this.rootContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.AutoCheckChilds = true;
            this.treeView.AutoCheckParents = true;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.IndeterminateToChecked = true;
            this.treeView.Name = "treeView";
            this.treeView.ShowLines = false;
            this.treeView.ShowRootLines = false;
            this.treeView.UseTriStateCheckBoxes = false;
            this.treeView.WasDoubleClick = false;
            this.treeView.DoubleClick += new System.EventHandler(this.pageTreeView_DoubleClick);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.pageTreeView_AfterSelect);
            // 
            // projectFolderContextMenuStrip
            // 
            this.projectFolderContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectFolderPropertiesToolStripMenuItem,
            this.insertNewPageToProjectFolderToolStripMenuItem,
            this.projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator,
            this.projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.toolStripSeparator9,
            this.pasteToProjectFolderToolStripMenuItem,
            this.deleteProjectFolderToolStripMenuItem,
            this.toolStripSeparator10,
            this.moreToolStripMenuItem});
            this.projectFolderContextMenuStrip.Name = "projectFolderContextMenuStrip";
            resources.ApplyResources(this.projectFolderContextMenuStrip, "projectFolderContextMenuStrip");
            this.projectFolderContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.projectFolderContextMenuStrip_Opening);
            // 
            // projectFolderPropertiesToolStripMenuItem
            // 
            resources.ApplyResources(this.projectFolderPropertiesToolStripMenuItem, "projectFolderPropertiesToolStripMenuItem");
            this.projectFolderPropertiesToolStripMenuItem.Name = "projectFolderPropertiesToolStripMenuItem";
            this.projectFolderPropertiesToolStripMenuItem.Click += new System.EventHandler(this.projectFolderPropertiesToolStripMenuItem_Click);
            // 
            // insertNewPageToProjectFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.insertNewPageToProjectFolderToolStripMenuItem, "insertNewPageToProjectFolderToolStripMenuItem");
            this.insertNewPageToProjectFolderToolStripMenuItem.Name = "insertNewPageToProjectFolderToolStripMenuItem";
            this.insertNewPageToProjectFolderToolStripMenuItem.Click += new System.EventHandler(this.insertNewPageToProjectFolderToolStripMenuItem_Click);
            // 
            // projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator
            // 
            this.projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator.Name = "projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator";
            resources.ApplyResources(this.projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator, "projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator");
            // 
            // projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem, "projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // pasteToProjectFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToProjectFolderToolStripMenuItem, "pasteToProjectFolderToolStripMenuItem");
            this.pasteToProjectFolderToolStripMenuItem.Name = "pasteToProjectFolderToolStripMenuItem";
            this.pasteToProjectFolderToolStripMenuItem.Click += new System.EventHandler(this.pasteToProjectFolderToolStripMenuItem_Click);
            // 
            // deleteProjectFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteProjectFolderToolStripMenuItem, "deleteProjectFolderToolStripMenuItem");
            this.deleteProjectFolderToolStripMenuItem.Name = "deleteProjectFolderToolStripMenuItem";
            this.deleteProjectFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteProjectFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // moreToolStripMenuItem
            // 
            this.moreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveProjecFolderUpToolStripMenuItem,
            this.moveProjecFolderDownToolStripMenuItem,
            this.toolStripSeparator2,
            this.sortProjectFolderChildPagesToolStripMenuItem});
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            resources.ApplyResources(this.moreToolStripMenuItem, "moreToolStripMenuItem");
            // 
            // moveProjecFolderUpToolStripMenuItem
            // 
            resources.ApplyResources(this.moveProjecFolderUpToolStripMenuItem, "moveProjecFolderUpToolStripMenuItem");
            this.moveProjecFolderUpToolStripMenuItem.Name = "moveProjecFolderUpToolStripMenuItem";
            this.moveProjecFolderUpToolStripMenuItem.Click += new System.EventHandler(this.moveProjecFolderUpToolStripMenuItem_Click);
            // 
            // moveProjecFolderDownToolStripMenuItem
            // 
            resources.ApplyResources(this.moveProjecFolderDownToolStripMenuItem, "moveProjecFolderDownToolStripMenuItem");
            this.moveProjecFolderDownToolStripMenuItem.Name = "moveProjecFolderDownToolStripMenuItem";
            this.moveProjecFolderDownToolStripMenuItem.Click += new System.EventHandler(this.moveProjecFolderDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // sortProjectFolderChildPagesToolStripMenuItem
            // 
            resources.ApplyResources(this.sortProjectFolderChildPagesToolStripMenuItem, "sortProjectFolderChildPagesToolStripMenuItem");
            this.sortProjectFolderChildPagesToolStripMenuItem.Name = "sortProjectFolderChildPagesToolStripMenuItem";
            this.sortProjectFolderChildPagesToolStripMenuItem.Click += new System.EventHandler(this.sortProjectFolderChildPagesToolStripMenuItem_Click);
            // 
            // pageContextMenuStrip
            // 
            this.pageContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pagePropertiesToolStripMenuItem,
            this.insertNewPageToolStripMenuItem,
            this.pageIContextMenuExtenderPlaceHolderToolStripSeparator,
            this.pageIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.toolStripSeparator15,
            this.generatePageToolStripMenuItem,
            this.showEditorPreviewOfCurrentPageToolStripMenuItem,
            this.toolStripSeparator1,
            this.switchToIntegratedPreviewToolStripMenuItem,
            this.openCurrentPageInBrowserToolStripMenuItem,
            this.toolStripSeparator16,
            this.cutPageToolStripMenuItem,
            this.copyPageToolStripMenuItem,
            this.pastePageToolStripMenuItem,
            this.deletePageToolStripMenuItem,
            this.toolStripSeparator6,
            this.setActiveinactiveToolStripMenuItem,
            this.toolStripSeparator11,
            this.extendedToolStripMenuItem});
            this.pageContextMenuStrip.Name = "pageContextMenuStrip";
            resources.ApplyResources(this.pageContextMenuStrip, "pageContextMenuStrip");
            this.pageContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.pageContextMenuStrip_Opening);
            // 
            // pagePropertiesToolStripMenuItem
            // 
            resources.ApplyResources(this.pagePropertiesToolStripMenuItem, "pagePropertiesToolStripMenuItem");
            this.pagePropertiesToolStripMenuItem.Name = "pagePropertiesToolStripMenuItem";
            this.pagePropertiesToolStripMenuItem.Click += new System.EventHandler(this.pagePropertiesToolStripMenuItem_Click);
            // 
            // insertNewPageToolStripMenuItem
            // 
            resources.ApplyResources(this.insertNewPageToolStripMenuItem, "insertNewPageToolStripMenuItem");
            this.insertNewPageToolStripMenuItem.Name = "insertNewPageToolStripMenuItem";
            this.insertNewPageToolStripMenuItem.Click += new System.EventHandler(this.insertNewPageToolStripMenuItem_Click);
            // 
            // pageIContextMenuExtenderPlaceHolderToolStripSeparator
            // 
            this.pageIContextMenuExtenderPlaceHolderToolStripSeparator.Name = "pageIContextMenuExtenderPlaceHolderToolStripSeparator";
            resources.ApplyResources(this.pageIContextMenuExtenderPlaceHolderToolStripSeparator, "pageIContextMenuExtenderPlaceHolderToolStripSeparator");
            // 
            // pageIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.pageIContextMenuExtenderPlaceHolderToolStripMenuItem, "pageIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.pageIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "pageIContextMenuExtenderPlaceHolderToolStripMenuItem";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // generatePageToolStripMenuItem
            // 
            resources.ApplyResources(this.generatePageToolStripMenuItem, "generatePageToolStripMenuItem");
            this.generatePageToolStripMenuItem.Name = "generatePageToolStripMenuItem";
            this.generatePageToolStripMenuItem.Click += new System.EventHandler(this.generatePageToolStripMenuItem_Click);
            // 
            // showEditorPreviewOfCurrentPageToolStripMenuItem
            // 
            resources.ApplyResources(this.showEditorPreviewOfCurrentPageToolStripMenuItem, "showEditorPreviewOfCurrentPageToolStripMenuItem");
            this.showEditorPreviewOfCurrentPageToolStripMenuItem.Name = "showEditorPreviewOfCurrentPageToolStripMenuItem";
            this.showEditorPreviewOfCurrentPageToolStripMenuItem.Click += new System.EventHandler(this.showEditorPreviewOfCurrentPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // switchToIntegratedPreviewToolStripMenuItem
            // 
            this.switchToIntegratedPreviewToolStripMenuItem.Name = "switchToIntegratedPreviewToolStripMenuItem";
            resources.ApplyResources(this.switchToIntegratedPreviewToolStripMenuItem, "switchToIntegratedPreviewToolStripMenuItem");
            this.switchToIntegratedPreviewToolStripMenuItem.Click += new System.EventHandler(this.switchToIntegratedPreviewToolStripMenuItem_Click);
            // 
            // openCurrentPageInBrowserToolStripMenuItem
            // 
            resources.ApplyResources(this.openCurrentPageInBrowserToolStripMenuItem, "openCurrentPageInBrowserToolStripMenuItem");
            this.openCurrentPageInBrowserToolStripMenuItem.Name = "openCurrentPageInBrowserToolStripMenuItem";
            this.openCurrentPageInBrowserToolStripMenuItem.Click += new System.EventHandler(this.openCurrentPageInBrowserToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // cutPageToolStripMenuItem
            // 
            resources.ApplyResources(this.cutPageToolStripMenuItem, "cutPageToolStripMenuItem");
            this.cutPageToolStripMenuItem.Name = "cutPageToolStripMenuItem";
            this.cutPageToolStripMenuItem.Click += new System.EventHandler(this.cutPageToolStripMenuItem_Click);
            // 
            // copyPageToolStripMenuItem
            // 
            resources.ApplyResources(this.copyPageToolStripMenuItem, "copyPageToolStripMenuItem");
            this.copyPageToolStripMenuItem.Name = "copyPageToolStripMenuItem";
            this.copyPageToolStripMenuItem.Click += new System.EventHandler(this.copyPageToolStripMenuItem_Click);
            // 
            // pastePageToolStripMenuItem
            // 
            resources.ApplyResources(this.pastePageToolStripMenuItem, "pastePageToolStripMenuItem");
            this.pastePageToolStripMenuItem.Name = "pastePageToolStripMenuItem";
            this.pastePageToolStripMenuItem.Click += new System.EventHandler(this.pastePageToolStripMenuItem_Click);
            // 
            // deletePageToolStripMenuItem
            // 
            resources.ApplyResources(this.deletePageToolStripMenuItem, "deletePageToolStripMenuItem");
            this.deletePageToolStripMenuItem.Name = "deletePageToolStripMenuItem";
            this.deletePageToolStripMenuItem.Click += new System.EventHandler(this.deletePageToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // setActiveinactiveToolStripMenuItem
            // 
            resources.ApplyResources(this.setActiveinactiveToolStripMenuItem, "setActiveinactiveToolStripMenuItem");
            this.setActiveinactiveToolStripMenuItem.Name = "setActiveinactiveToolStripMenuItem";
            this.setActiveinactiveToolStripMenuItem.Click += new System.EventHandler(this.setActiveinactiveToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // extendedToolStripMenuItem
            // 
            this.extendedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyUrlToolStripMenuItem,
            this.toolStripSeparator12,
            this.movePageUpToolStripMenuItem,
            this.movePageDownToolStripMenuItem,
            this.toolStripSeparator3,
            this.sortPageChildPagesToolStripMenuItem});
            this.extendedToolStripMenuItem.Name = "extendedToolStripMenuItem";
            resources.ApplyResources(this.extendedToolStripMenuItem, "extendedToolStripMenuItem");
            // 
            // copyUrlToolStripMenuItem
            // 
            this.copyUrlToolStripMenuItem.Name = "copyUrlToolStripMenuItem";
            resources.ApplyResources(this.copyUrlToolStripMenuItem, "copyUrlToolStripMenuItem");
            this.copyUrlToolStripMenuItem.Click += new System.EventHandler(this.copyUrlToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // movePageUpToolStripMenuItem
            // 
            resources.ApplyResources(this.movePageUpToolStripMenuItem, "movePageUpToolStripMenuItem");
            this.movePageUpToolStripMenuItem.Name = "movePageUpToolStripMenuItem";
            this.movePageUpToolStripMenuItem.Click += new System.EventHandler(this.movePageUpToolStripMenuItem_Click);
            // 
            // movePageDownToolStripMenuItem
            // 
            resources.ApplyResources(this.movePageDownToolStripMenuItem, "movePageDownToolStripMenuItem");
            this.movePageDownToolStripMenuItem.Name = "movePageDownToolStripMenuItem";
            this.movePageDownToolStripMenuItem.Click += new System.EventHandler(this.movePageDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // sortPageChildPagesToolStripMenuItem
            // 
            resources.ApplyResources(this.sortPageChildPagesToolStripMenuItem, "sortPageChildPagesToolStripMenuItem");
            this.sortPageChildPagesToolStripMenuItem.Name = "sortPageChildPagesToolStripMenuItem";
            this.sortPageChildPagesToolStripMenuItem.Click += new System.EventHandler(this.sortPageChildPagesToolStripMenuItem_Click);
            // 
            // rootContextMenuStrip
            // 
            this.rootContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.rootIContextMenuExtenderPlaceHolderToolStripSeparator,
            this.rootIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.toolStripSeparator4,
            this.settingsToolStripMenuItem,
            this.userManagementToolStripMenuItem,
            this.toolStripSeparator5,
            this.refreshViewToolStripMenuItem});
            this.rootContextMenuStrip.Name = "rootContextMenuStrip";
            resources.ApplyResources(this.rootContextMenuStrip, "rootContextMenuStrip");
            this.rootContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.rootContextMenuStrip_Opening);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertNewProjectFolderToolStripMenuItem,
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem});
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            resources.ApplyResources(this.insertToolStripMenuItem, "insertToolStripMenuItem");
            // 
            // insertNewProjectFolderToolStripMenuItem
            // 
            this.insertNewProjectFolderToolStripMenuItem.Name = "insertNewProjectFolderToolStripMenuItem";
            resources.ApplyResources(this.insertNewProjectFolderToolStripMenuItem, "insertNewProjectFolderToolStripMenuItem");
            this.insertNewProjectFolderToolStripMenuItem.Tag = "InsertNewProjectFolder";
            this.insertNewProjectFolderToolStripMenuItem.Click += new System.EventHandler(this.insertNewProjectFolderToolStripMenuItem_Click);
            // 
            // importExistingWebprojectIntoNewProjectFolderToolStripMenuItem
            // 
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.Name = "importExistingWebprojectIntoNewProjectFolderToolStripMenuItem";
            resources.ApplyResources(this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem, "importExistingWebprojectIntoNewProjectFolderToolStripMenuItem");
            // 
            // rootIContextMenuExtenderPlaceHolderToolStripSeparator
            // 
            this.rootIContextMenuExtenderPlaceHolderToolStripSeparator.Name = "rootIContextMenuExtenderPlaceHolderToolStripSeparator";
            resources.ApplyResources(this.rootIContextMenuExtenderPlaceHolderToolStripSeparator, "rootIContextMenuExtenderPlaceHolderToolStripSeparator");
            // 
            // rootIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            resources.ApplyResources(this.rootIContextMenuExtenderPlaceHolderToolStripMenuItem, "rootIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.rootIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "rootIContextMenuExtenderPlaceHolderToolStripMenuItem";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // settingsToolStripMenuItem
            // 
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Tag = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // userManagementToolStripMenuItem
            // 
            resources.ApplyResources(this.userManagementToolStripMenuItem, "userManagementToolStripMenuItem");
            this.userManagementToolStripMenuItem.Name = "userManagementToolStripMenuItem";
            this.userManagementToolStripMenuItem.Click += new System.EventHandler(this.userManagementToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // refreshViewToolStripMenuItem
            // 
            resources.ApplyResources(this.refreshViewToolStripMenuItem, "refreshViewToolStripMenuItem");
            this.refreshViewToolStripMenuItem.Name = "refreshViewToolStripMenuItem";
            this.refreshViewToolStripMenuItem.Click += new System.EventHandler(this.refreshViewToolStripMenuItem_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.treeView);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // MainPageTreeUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "MainPageTreeUserControl";
            this.Load += new System.EventHandler(this.mainPageTreeUserControl_Load);
            this.projectFolderContextMenuStrip.ResumeLayout(false);
            this.pageContextMenuStrip.ResumeLayout(false);
            this.rootContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private CorePageTreeControl treeView;
        private System.Windows.Forms.ContextMenuStrip projectFolderContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem projectFolderPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertNewPageToProjectFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem pasteToProjectFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteProjectFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveProjecFolderUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveProjecFolderDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem sortProjectFolderChildPagesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip pageContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem pagePropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertNewPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator pageIContextMenuExtenderPlaceHolderToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem pageIContextMenuExtenderPlaceHolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem generatePageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEditorPreviewOfCurrentPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem switchToIntegratedPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openCurrentPageInBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem cutPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pastePageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem extendedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyUrlToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem movePageUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem movePageDownToolStripMenuItem;
         private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem sortPageChildPagesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip rootContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertNewProjectFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importExistingWebprojectIntoNewProjectFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator rootIContextMenuExtenderPlaceHolderToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem rootIContextMenuExtenderPlaceHolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem refreshViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem setActiveinactiveToolStripMenuItem;
        private DevExpress.XtraEditors.PanelControl panelControl1; 
    }
}
