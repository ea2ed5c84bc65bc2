namespace NorvoFen.Main.UI.Main.AreaSection
{
    partial class AreaPageItemListUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip noItemContextMenuStrip;
        private System.Windows.Forms.ContextMenuStrip articleContextMenuStrip;
        private System.Windows.Forms.ContextMenuStrip databaseContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertNewArticleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertNewDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem pasteNoItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem extendedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readbackExternallyEditedArticleToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem articlePropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem cutArticleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyArticleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteArticleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteArticleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem insertFormToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem insertNewDatabaseToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem insertNewArticleToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem extendedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem moveArticleUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveArticleDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setArticleActiveInactiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyArticleUrlToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem editArticleExternalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readBackExternallyEditedArticleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databasePropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem insertFormToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem insertNewDatabaseToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem insertNewArticleToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem cutDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem setActiveInactiveToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem copyUrlToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem readBackExternallyEditedArticleToolStripMenuItem3;
        private CoreAreaPageItemListControl listViewControl;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList pageItemsImageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem articleShowVersionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem articleReleaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem databaseShowVersionsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem databaseReleaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forwardArticleForReleasingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forwardDatabaseForReleasingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator noItemIContextMenuExtenderPlaceHolderToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem noItemIContextMenuExtenderPlaceHolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem articleIContextMenuExtenderPlaceHolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator articleIContextMenuExtenderPlaceHolderToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem databaseIContextMenuExtenderPlaceHolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator databaseIContextMenuExtenderPlaceHolderToolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem activeObjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem activeObjectsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem activeObjectsToolStripMenuItem3;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaPageItemListUserControl));
            this.noItemContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noItemIContextMenuExtenderPlaceHolderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.insertNewArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.activeObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteNoItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.extendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readbackExternallyEditedArticleToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.articleContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.articlePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.articleIContextMenuExtenderPlaceHolderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.articleShowVersionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardArticleForReleasingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.articleReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.insertNewArticleToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewDatabaseToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertFormToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.activeObjectsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cutArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.extendedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setArticleActiveInactiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyArticleUrlToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.moveArticleUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveArticleDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.editArticleExternalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readBackExternallyEditedArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.databasePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseIContextMenuExtenderPlaceHolderToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.databaseShowVersionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardDatabaseForReleasingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.insertNewArticleToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertNewDatabaseToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertFormToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.activeObjectsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cutDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.setActiveInactiveToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyUrlToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.readBackExternallyEditedArticleToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewControl = new NorvoFen.Main.UI.Main.AreaSection.CoreAreaPageItemListControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pageItemsImageList = new System.Windows.Forms.ImageList(this.components);
            this.noItemContextMenuStrip.SuspendLayout();
            this.articleContextMenuStrip.SuspendLayout();
            this.databaseContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // noItemContextMenuStrip
            // 
            this.noItemContextMenuStrip.AccessibleDescription = null;
            this.noItemContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.noItemContextMenuStrip, "noItemContextMenuStrip");
            this.noItemContextMenuStrip.BackgroundImage = null;
            this.noItemContextMenuStrip.Font = null;
            this.noItemContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.noItemIContextMenuExtenderPlaceHolderToolStripSeparator,
            this.insertNewArticleToolStripMenuItem,
            this.insertNewDatabaseToolStripMenuItem,
            this.insertFormToolStripMenuItem,
            this.toolStripSeparator15,
            this.activeObjectsToolStripMenuItem,
            this.toolStripSeparator12,
            this.pasteNoItemToolStripMenuItem,
            this.toolStripSeparator1,
            this.extendedToolStripMenuItem});
            this.noItemContextMenuStrip.Name = "noItemContextMenuStrip";
            // 
            // noItemIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem.AccessibleDescription = null;
            this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem, "noItemIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem.BackgroundImage = null;
            this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "noItemIContextMenuExtenderPlaceHolderToolStripMenuItem";
            this.noItemIContextMenuExtenderPlaceHolderToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // noItemIContextMenuExtenderPlaceHolderToolStripSeparator
            // 
            this.noItemIContextMenuExtenderPlaceHolderToolStripSeparator.AccessibleDescription = null;
            this.noItemIContextMenuExtenderPlaceHolderToolStripSeparator.AccessibleName = null;
            resources.ApplyResources(this.noItemIContextMenuExtenderPlaceHolderToolStripSeparator, "noItemIContextMenuExtenderPlaceHolderToolStripSeparator");
            this.noItemIContextMenuExtenderPlaceHolderToolStripSeparator.Name = "noItemIContextMenuExtenderPlaceHolderToolStripSeparator";
            // 
            // insertNewArticleToolStripMenuItem
            // 
            this.insertNewArticleToolStripMenuItem.AccessibleDescription = null;
            this.insertNewArticleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.insertNewArticleToolStripMenuItem, "insertNewArticleToolStripMenuItem");
            this.insertNewArticleToolStripMenuItem.BackgroundImage = null;
            this.insertNewArticleToolStripMenuItem.Name = "insertNewArticleToolStripMenuItem";
            this.insertNewArticleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.insertNewArticleToolStripMenuItem.Click += new System.EventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // insertNewDatabaseToolStripMenuItem
            // 
            this.insertNewDatabaseToolStripMenuItem.AccessibleDescription = null;
            this.insertNewDatabaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.insertNewDatabaseToolStripMenuItem, "insertNewDatabaseToolStripMenuItem");
            this.insertNewDatabaseToolStripMenuItem.BackgroundImage = null;
            this.insertNewDatabaseToolStripMenuItem.Name = "insertNewDatabaseToolStripMenuItem";
            this.insertNewDatabaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.insertNewDatabaseToolStripMenuItem.Click += new System.EventHandler(this.insertNewDatabaseToolStripMenuItem_Click);
            // 
            // insertFormToolStripMenuItem
            // 
            this.insertFormToolStripMenuItem.AccessibleDescription = null;
            this.insertFormToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.insertFormToolStripMenuItem, "insertFormToolStripMenuItem");
            this.insertFormToolStripMenuItem.BackgroundImage = null;
            this.insertFormToolStripMenuItem.Name = "insertFormToolStripMenuItem";
            this.insertFormToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.insertFormToolStripMenuItem.Click += new System.EventHandler(this.insertFormToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.AccessibleDescription = null;
            this.toolStripSeparator15.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // activeObjectsToolStripMenuItem
            // 
            this.activeObjectsToolStripMenuItem.AccessibleDescription = null;
            this.activeObjectsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.activeObjectsToolStripMenuItem, "activeObjectsToolStripMenuItem");
            this.activeObjectsToolStripMenuItem.BackgroundImage = null;
            this.activeObjectsToolStripMenuItem.Name = "activeObjectsToolStripMenuItem";
            this.activeObjectsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.activeObjectsToolStripMenuItem.Click += new System.EventHandler(this.insertActiveObjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.AccessibleDescription = null;
            this.toolStripSeparator12.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // pasteNoItemToolStripMenuItem
            // 
            this.pasteNoItemToolStripMenuItem.AccessibleDescription = null;
            this.pasteNoItemToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.pasteNoItemToolStripMenuItem, "pasteNoItemToolStripMenuItem");
            this.pasteNoItemToolStripMenuItem.BackgroundImage = null;
            this.pasteNoItemToolStripMenuItem.Name = "pasteNoItemToolStripMenuItem";
            this.pasteNoItemToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.pasteNoItemToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // extendedToolStripMenuItem
            // 
            this.extendedToolStripMenuItem.AccessibleDescription = null;
            this.extendedToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.extendedToolStripMenuItem, "extendedToolStripMenuItem");
            this.extendedToolStripMenuItem.BackgroundImage = null;
            this.extendedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readbackExternallyEditedArticleToolStripMenuItem2});
            this.extendedToolStripMenuItem.Name = "extendedToolStripMenuItem";
            this.extendedToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // readbackExternallyEditedArticleToolStripMenuItem2
            // 
            this.readbackExternallyEditedArticleToolStripMenuItem2.AccessibleDescription = null;
            this.readbackExternallyEditedArticleToolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.readbackExternallyEditedArticleToolStripMenuItem2, "readbackExternallyEditedArticleToolStripMenuItem2");
            this.readbackExternallyEditedArticleToolStripMenuItem2.BackgroundImage = null;
            this.readbackExternallyEditedArticleToolStripMenuItem2.Name = "readbackExternallyEditedArticleToolStripMenuItem2";
            this.readbackExternallyEditedArticleToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.readbackExternallyEditedArticleToolStripMenuItem2.Click += new System.EventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // articleContextMenuStrip
            // 
            this.articleContextMenuStrip.AccessibleDescription = null;
            this.articleContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.articleContextMenuStrip, "articleContextMenuStrip");
            this.articleContextMenuStrip.BackgroundImage = null;
            this.articleContextMenuStrip.Font = null;
            this.articleContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.articlePropertiesToolStripMenuItem,
            this.toolStripSeparator13,
            this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.articleIContextMenuExtenderPlaceHolderToolStripSeparator,
            this.articleShowVersionsToolStripMenuItem,
            this.forwardArticleForReleasingToolStripMenuItem,
            this.articleReleaseToolStripMenuItem,
            this.toolStripSeparator7,
            this.insertNewArticleToolStripMenuItem2,
            this.insertNewDatabaseToolStripMenuItem2,
            this.insertFormToolStripMenuItem2,
            this.toolStripSeparator16,
            this.activeObjectsToolStripMenuItem2,
            this.toolStripSeparator8,
            this.cutArticleToolStripMenuItem,
            this.copyArticleToolStripMenuItem,
            this.pasteArticleToolStripMenuItem,
            this.deleteArticleToolStripMenuItem,
            this.toolStripSeparator2,
            this.extendedToolStripMenuItem1});
            this.articleContextMenuStrip.Name = "articleContextMenuStrip";
            // 
            // articlePropertiesToolStripMenuItem
            // 
            this.articlePropertiesToolStripMenuItem.AccessibleDescription = null;
            this.articlePropertiesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.articlePropertiesToolStripMenuItem, "articlePropertiesToolStripMenuItem");
            this.articlePropertiesToolStripMenuItem.BackgroundImage = null;
            this.articlePropertiesToolStripMenuItem.Name = "articlePropertiesToolStripMenuItem";
            this.articlePropertiesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.articlePropertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.AccessibleDescription = null;
            this.toolStripSeparator13.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // articleIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem.AccessibleDescription = null;
            this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem, "articleIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem.BackgroundImage = null;
            this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "articleIContextMenuExtenderPlaceHolderToolStripMenuItem";
            this.articleIContextMenuExtenderPlaceHolderToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // articleIContextMenuExtenderPlaceHolderToolStripSeparator
            // 
            this.articleIContextMenuExtenderPlaceHolderToolStripSeparator.AccessibleDescription = null;
            this.articleIContextMenuExtenderPlaceHolderToolStripSeparator.AccessibleName = null;
            resources.ApplyResources(this.articleIContextMenuExtenderPlaceHolderToolStripSeparator, "articleIContextMenuExtenderPlaceHolderToolStripSeparator");
            this.articleIContextMenuExtenderPlaceHolderToolStripSeparator.Name = "articleIContextMenuExtenderPlaceHolderToolStripSeparator";
            // 
            // articleShowVersionsToolStripMenuItem
            // 
            this.articleShowVersionsToolStripMenuItem.AccessibleDescription = null;
            this.articleShowVersionsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.articleShowVersionsToolStripMenuItem, "articleShowVersionsToolStripMenuItem");
            this.articleShowVersionsToolStripMenuItem.BackgroundImage = null;
            this.articleShowVersionsToolStripMenuItem.Name = "articleShowVersionsToolStripMenuItem";
            this.articleShowVersionsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.articleShowVersionsToolStripMenuItem.Click += new System.EventHandler(this.articleShowVersionsToolStripMenuItem_Click);
            // 
            // forwardArticleForReleasingToolStripMenuItem
            // 
            this.forwardArticleForReleasingToolStripMenuItem.AccessibleDescription = null;
            this.forwardArticleForReleasingToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.forwardArticleForReleasingToolStripMenuItem, "forwardArticleForReleasingToolStripMenuItem");
            this.forwardArticleForReleasingToolStripMenuItem.BackgroundImage = null;
            this.forwardArticleForReleasingToolStripMenuItem.Name = "forwardArticleForReleasingToolStripMenuItem";
            this.forwardArticleForReleasingToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.forwardArticleForReleasingToolStripMenuItem.Click += new System.EventHandler(this.forwardArticleForReleasingToolStripMenuItem_Click);
            // 
            // articleReleaseToolStripMenuItem
            // 
            this.articleReleaseToolStripMenuItem.AccessibleDescription = null;
            this.articleReleaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.articleReleaseToolStripMenuItem, "articleReleaseToolStripMenuItem");
            this.articleReleaseToolStripMenuItem.BackgroundImage = null;
            this.articleReleaseToolStripMenuItem.Name = "articleReleaseToolStripMenuItem";
            this.articleReleaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.articleReleaseToolStripMenuItem.Click += new System.EventHandler(this.articleReleaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.AccessibleDescription = null;
            this.toolStripSeparator7.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // insertNewArticleToolStripMenuItem2
            // 
            this.insertNewArticleToolStripMenuItem2.AccessibleDescription = null;
            this.insertNewArticleToolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.insertNewArticleToolStripMenuItem2, "insertNewArticleToolStripMenuItem2");
            this.insertNewArticleToolStripMenuItem2.BackgroundImage = null;
            this.insertNewArticleToolStripMenuItem2.Name = "insertNewArticleToolStripMenuItem2";
            this.insertNewArticleToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.insertNewArticleToolStripMenuItem2.Click += new System.EventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // insertNewDatabaseToolStripMenuItem2
            // 
            this.insertNewDatabaseToolStripMenuItem2.AccessibleDescription = null;
            this.insertNewDatabaseToolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.insertNewDatabaseToolStripMenuItem2, "insertNewDatabaseToolStripMenuItem2");
            this.insertNewDatabaseToolStripMenuItem2.BackgroundImage = null;
            this.insertNewDatabaseToolStripMenuItem2.Name = "insertNewDatabaseToolStripMenuItem2";
            this.insertNewDatabaseToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.insertNewDatabaseToolStripMenuItem2.Click += new System.EventHandler(this.insertNewDatabaseToolStripMenuItem_Click);
            // 
            // insertFormToolStripMenuItem2
            // 
            this.insertFormToolStripMenuItem2.AccessibleDescription = null;
            this.insertFormToolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.insertFormToolStripMenuItem2, "insertFormToolStripMenuItem2");
            this.insertFormToolStripMenuItem2.BackgroundImage = null;
            this.insertFormToolStripMenuItem2.Name = "insertFormToolStripMenuItem2";
            this.insertFormToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.insertFormToolStripMenuItem2.Click += new System.EventHandler(this.insertFormToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.AccessibleDescription = null;
            this.toolStripSeparator16.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // activeObjectsToolStripMenuItem2
            // 
            this.activeObjectsToolStripMenuItem2.AccessibleDescription = null;
            this.activeObjectsToolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.activeObjectsToolStripMenuItem2, "activeObjectsToolStripMenuItem2");
            this.activeObjectsToolStripMenuItem2.BackgroundImage = null;
            this.activeObjectsToolStripMenuItem2.Name = "activeObjectsToolStripMenuItem2";
            this.activeObjectsToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.activeObjectsToolStripMenuItem2.Click += new System.EventHandler(this.insertActiveObjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.AccessibleDescription = null;
            this.toolStripSeparator8.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // cutArticleToolStripMenuItem
            // 
            this.cutArticleToolStripMenuItem.AccessibleDescription = null;
            this.cutArticleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.cutArticleToolStripMenuItem, "cutArticleToolStripMenuItem");
            this.cutArticleToolStripMenuItem.BackgroundImage = null;
            this.cutArticleToolStripMenuItem.Name = "cutArticleToolStripMenuItem";
            this.cutArticleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.cutArticleToolStripMenuItem.Click += new System.EventHandler(this.cutArticleToolStripMenuItem_Click);
            // 
            // copyArticleToolStripMenuItem
            // 
            this.copyArticleToolStripMenuItem.AccessibleDescription = null;
            this.copyArticleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyArticleToolStripMenuItem, "copyArticleToolStripMenuItem");
            this.copyArticleToolStripMenuItem.BackgroundImage = null;
            this.copyArticleToolStripMenuItem.Name = "copyArticleToolStripMenuItem";
            this.copyArticleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyArticleToolStripMenuItem.Click += new System.EventHandler(this.copyArticleToolStripMenuItem_Click);
            // 
            // pasteArticleToolStripMenuItem
            // 
            this.pasteArticleToolStripMenuItem.AccessibleDescription = null;
            this.pasteArticleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.pasteArticleToolStripMenuItem, "pasteArticleToolStripMenuItem");
            this.pasteArticleToolStripMenuItem.BackgroundImage = null;
            this.pasteArticleToolStripMenuItem.Name = "pasteArticleToolStripMenuItem";
            this.pasteArticleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.pasteArticleToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteArticleToolStripMenuItem
            // 
            this.deleteArticleToolStripMenuItem.AccessibleDescription = null;
            this.deleteArticleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteArticleToolStripMenuItem, "deleteArticleToolStripMenuItem");
            this.deleteArticleToolStripMenuItem.BackgroundImage = null;
            this.deleteArticleToolStripMenuItem.Name = "deleteArticleToolStripMenuItem";
            this.deleteArticleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteArticleToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // extendedToolStripMenuItem1
            // 
            this.extendedToolStripMenuItem1.AccessibleDescription = null;
            this.extendedToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.extendedToolStripMenuItem1, "extendedToolStripMenuItem1");
            this.extendedToolStripMenuItem1.BackgroundImage = null;
            this.extendedToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setArticleActiveInactiveToolStripMenuItem,
            this.copyArticleUrlToolStripMenuItem2,
            this.toolStripSeparator3,
            this.moveArticleUpToolStripMenuItem,
            this.moveArticleDownToolStripMenuItem,
            this.toolStripSeparator11,
            this.editArticleExternalToolStripMenuItem,
            this.readBackExternallyEditedArticleToolStripMenuItem});
            this.extendedToolStripMenuItem1.Name = "extendedToolStripMenuItem1";
            this.extendedToolStripMenuItem1.ShortcutKeyDisplayString = null;
            // 
            // setArticleActiveInactiveToolStripMenuItem
            // 
            this.setArticleActiveInactiveToolStripMenuItem.AccessibleDescription = null;
            this.setArticleActiveInactiveToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.setArticleActiveInactiveToolStripMenuItem, "setArticleActiveInactiveToolStripMenuItem");
            this.setArticleActiveInactiveToolStripMenuItem.BackgroundImage = null;
            this.setArticleActiveInactiveToolStripMenuItem.Name = "setArticleActiveInactiveToolStripMenuItem";
            this.setArticleActiveInactiveToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.setArticleActiveInactiveToolStripMenuItem.Click += new System.EventHandler(this.setActiveInactiveToolStripMenuItem_Click);
            // 
            // copyArticleUrlToolStripMenuItem2
            // 
            this.copyArticleUrlToolStripMenuItem2.AccessibleDescription = null;
            this.copyArticleUrlToolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.copyArticleUrlToolStripMenuItem2, "copyArticleUrlToolStripMenuItem2");
            this.copyArticleUrlToolStripMenuItem2.BackgroundImage = null;
            this.copyArticleUrlToolStripMenuItem2.Name = "copyArticleUrlToolStripMenuItem2";
            this.copyArticleUrlToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.copyArticleUrlToolStripMenuItem2.Click += new System.EventHandler(this.copyUrlToolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // moveArticleUpToolStripMenuItem
            // 
            this.moveArticleUpToolStripMenuItem.AccessibleDescription = null;
            this.moveArticleUpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.moveArticleUpToolStripMenuItem, "moveArticleUpToolStripMenuItem");
            this.moveArticleUpToolStripMenuItem.BackgroundImage = null;
            this.moveArticleUpToolStripMenuItem.Name = "moveArticleUpToolStripMenuItem";
            this.moveArticleUpToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.moveArticleUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveArticleDownToolStripMenuItem
            // 
            this.moveArticleDownToolStripMenuItem.AccessibleDescription = null;
            this.moveArticleDownToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.moveArticleDownToolStripMenuItem, "moveArticleDownToolStripMenuItem");
            this.moveArticleDownToolStripMenuItem.BackgroundImage = null;
            this.moveArticleDownToolStripMenuItem.Name = "moveArticleDownToolStripMenuItem";
            this.moveArticleDownToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.moveArticleDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.AccessibleDescription = null;
            this.toolStripSeparator11.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // editArticleExternalToolStripMenuItem
            // 
            this.editArticleExternalToolStripMenuItem.AccessibleDescription = null;
            this.editArticleExternalToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.editArticleExternalToolStripMenuItem, "editArticleExternalToolStripMenuItem");
            this.editArticleExternalToolStripMenuItem.BackgroundImage = null;
            this.editArticleExternalToolStripMenuItem.Name = "editArticleExternalToolStripMenuItem";
            this.editArticleExternalToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.editArticleExternalToolStripMenuItem.Click += new System.EventHandler(this.editArticleExternalToolStripMenuItem_Click);
            // 
            // readBackExternallyEditedArticleToolStripMenuItem
            // 
            this.readBackExternallyEditedArticleToolStripMenuItem.AccessibleDescription = null;
            this.readBackExternallyEditedArticleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.readBackExternallyEditedArticleToolStripMenuItem, "readBackExternallyEditedArticleToolStripMenuItem");
            this.readBackExternallyEditedArticleToolStripMenuItem.BackgroundImage = null;
            this.readBackExternallyEditedArticleToolStripMenuItem.Name = "readBackExternallyEditedArticleToolStripMenuItem";
            this.readBackExternallyEditedArticleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.readBackExternallyEditedArticleToolStripMenuItem.Click += new System.EventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // databaseContextMenuStrip
            // 
            this.databaseContextMenuStrip.AccessibleDescription = null;
            this.databaseContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.databaseContextMenuStrip, "databaseContextMenuStrip");
            this.databaseContextMenuStrip.BackgroundImage = null;
            this.databaseContextMenuStrip.Font = null;
            this.databaseContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databasePropertiesToolStripMenuItem,
            this.toolStripSeparator14,
            this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem,
            this.databaseIContextMenuExtenderPlaceHolderToolStripSeparator,
            this.databaseShowVersionsToolStripMenuItem1,
            this.forwardDatabaseForReleasingToolStripMenuItem,
            this.databaseReleaseToolStripMenuItem,
            this.toolStripSeparator4,
            this.insertNewArticleToolStripMenuItem3,
            this.insertNewDatabaseToolStripMenuItem3,
            this.insertFormToolStripMenuItem3,
            this.toolStripSeparator17,
            this.activeObjectsToolStripMenuItem3,
            this.toolStripSeparator5,
            this.cutDatabaseToolStripMenuItem,
            this.copyDatabaseToolStripMenuItem,
            this.pasteDatabaseToolStripMenuItem,
            this.deleteDatabaseToolStripMenuItem,
            this.toolStripSeparator6,
            this.toolStripMenuItem17});
            this.databaseContextMenuStrip.Name = "databaseContextMenuStrip";
            // 
            // databasePropertiesToolStripMenuItem
            // 
            this.databasePropertiesToolStripMenuItem.AccessibleDescription = null;
            this.databasePropertiesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.databasePropertiesToolStripMenuItem, "databasePropertiesToolStripMenuItem");
            this.databasePropertiesToolStripMenuItem.BackgroundImage = null;
            this.databasePropertiesToolStripMenuItem.Name = "databasePropertiesToolStripMenuItem";
            this.databasePropertiesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.databasePropertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.AccessibleDescription = null;
            this.toolStripSeparator14.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // databaseIContextMenuExtenderPlaceHolderToolStripMenuItem
            // 
            this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem.AccessibleDescription = null;
            this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem, "databaseIContextMenuExtenderPlaceHolderToolStripMenuItem");
            this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem.BackgroundImage = null;
            this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem.Name = "databaseIContextMenuExtenderPlaceHolderToolStripMenuItem";
            this.databaseIContextMenuExtenderPlaceHolderToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // databaseIContextMenuExtenderPlaceHolderToolStripSeparator
            // 
            this.databaseIContextMenuExtenderPlaceHolderToolStripSeparator.AccessibleDescription = null;
            this.databaseIContextMenuExtenderPlaceHolderToolStripSeparator.AccessibleName = null;
            resources.ApplyResources(this.databaseIContextMenuExtenderPlaceHolderToolStripSeparator, "databaseIContextMenuExtenderPlaceHolderToolStripSeparator");
            this.databaseIContextMenuExtenderPlaceHolderToolStripSeparator.Name = "databaseIContextMenuExtenderPlaceHolderToolStripSeparator";
            // 
            // databaseShowVersionsToolStripMenuItem1
            // 
            this.databaseShowVersionsToolStripMenuItem1.AccessibleDescription = null;
            this.databaseShowVersionsToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.databaseShowVersionsToolStripMenuItem1, "databaseShowVersionsToolStripMenuItem1");
            this.databaseShowVersionsToolStripMenuItem1.BackgroundImage = null;
            this.databaseShowVersionsToolStripMenuItem1.Name = "databaseShowVersionsToolStripMenuItem1";
            this.databaseShowVersionsToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.databaseShowVersionsToolStripMenuItem1.Click += new System.EventHandler(this.databaseShowVersionsToolStripMenuItem1_Click);
            // 
            // forwardDatabaseForReleasingToolStripMenuItem
            // 
            this.forwardDatabaseForReleasingToolStripMenuItem.AccessibleDescription = null;
            this.forwardDatabaseForReleasingToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.forwardDatabaseForReleasingToolStripMenuItem, "forwardDatabaseForReleasingToolStripMenuItem");
            this.forwardDatabaseForReleasingToolStripMenuItem.BackgroundImage = null;
            this.forwardDatabaseForReleasingToolStripMenuItem.Name = "forwardDatabaseForReleasingToolStripMenuItem";
            this.forwardDatabaseForReleasingToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.forwardDatabaseForReleasingToolStripMenuItem.Click += new System.EventHandler(this.forwardDatabaseForReleasingToolStripMenuItem_Click);
            // 
            // databaseReleaseToolStripMenuItem
            // 
            this.databaseReleaseToolStripMenuItem.AccessibleDescription = null;
            this.databaseReleaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.databaseReleaseToolStripMenuItem, "databaseReleaseToolStripMenuItem");
            this.databaseReleaseToolStripMenuItem.BackgroundImage = null;
            this.databaseReleaseToolStripMenuItem.Name = "databaseReleaseToolStripMenuItem";
            this.databaseReleaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.databaseReleaseToolStripMenuItem.Click += new System.EventHandler(this.databaseReleaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AccessibleDescription = null;
            this.toolStripSeparator4.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // insertNewArticleToolStripMenuItem3
            // 
            this.insertNewArticleToolStripMenuItem3.AccessibleDescription = null;
            this.insertNewArticleToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.insertNewArticleToolStripMenuItem3, "insertNewArticleToolStripMenuItem3");
            this.insertNewArticleToolStripMenuItem3.BackgroundImage = null;
            this.insertNewArticleToolStripMenuItem3.Name = "insertNewArticleToolStripMenuItem3";
            this.insertNewArticleToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.insertNewArticleToolStripMenuItem3.Click += new System.EventHandler(this.insertNewArticleToolStripMenuItem_Click);
            // 
            // insertNewDatabaseToolStripMenuItem3
            // 
            this.insertNewDatabaseToolStripMenuItem3.AccessibleDescription = null;
            this.insertNewDatabaseToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.insertNewDatabaseToolStripMenuItem3, "insertNewDatabaseToolStripMenuItem3");
            this.insertNewDatabaseToolStripMenuItem3.BackgroundImage = null;
            this.insertNewDatabaseToolStripMenuItem3.Name = "insertNewDatabaseToolStripMenuItem3";
            this.insertNewDatabaseToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.insertNewDatabaseToolStripMenuItem3.Click += new System.EventHandler(this.insertNewDatabaseToolStripMenuItem_Click);
            // 
            // insertFormToolStripMenuItem3
            // 
            this.insertFormToolStripMenuItem3.AccessibleDescription = null;
            this.insertFormToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.insertFormToolStripMenuItem3, "insertFormToolStripMenuItem3");
            this.insertFormToolStripMenuItem3.BackgroundImage = null;
            this.insertFormToolStripMenuItem3.Name = "insertFormToolStripMenuItem3";
            this.insertFormToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.insertFormToolStripMenuItem3.Click += new System.EventHandler(this.insertFormToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.AccessibleDescription = null;
            this.toolStripSeparator17.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // activeObjectsToolStripMenuItem3
            // 
            this.activeObjectsToolStripMenuItem3.AccessibleDescription = null;
            this.activeObjectsToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.activeObjectsToolStripMenuItem3, "activeObjectsToolStripMenuItem3");
            this.activeObjectsToolStripMenuItem3.BackgroundImage = null;
            this.activeObjectsToolStripMenuItem3.Name = "activeObjectsToolStripMenuItem3";
            this.activeObjectsToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.activeObjectsToolStripMenuItem3.Click += new System.EventHandler(this.insertActiveObjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AccessibleDescription = null;
            this.toolStripSeparator5.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // cutDatabaseToolStripMenuItem
            // 
            this.cutDatabaseToolStripMenuItem.AccessibleDescription = null;
            this.cutDatabaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.cutDatabaseToolStripMenuItem, "cutDatabaseToolStripMenuItem");
            this.cutDatabaseToolStripMenuItem.BackgroundImage = null;
            this.cutDatabaseToolStripMenuItem.Name = "cutDatabaseToolStripMenuItem";
            this.cutDatabaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.cutDatabaseToolStripMenuItem.Click += new System.EventHandler(this.cutArticleToolStripMenuItem_Click);
            // 
            // copyDatabaseToolStripMenuItem
            // 
            this.copyDatabaseToolStripMenuItem.AccessibleDescription = null;
            this.copyDatabaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyDatabaseToolStripMenuItem, "copyDatabaseToolStripMenuItem");
            this.copyDatabaseToolStripMenuItem.BackgroundImage = null;
            this.copyDatabaseToolStripMenuItem.Name = "copyDatabaseToolStripMenuItem";
            this.copyDatabaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyDatabaseToolStripMenuItem.Click += new System.EventHandler(this.copyArticleToolStripMenuItem_Click);
            // 
            // pasteDatabaseToolStripMenuItem
            // 
            this.pasteDatabaseToolStripMenuItem.AccessibleDescription = null;
            this.pasteDatabaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.pasteDatabaseToolStripMenuItem, "pasteDatabaseToolStripMenuItem");
            this.pasteDatabaseToolStripMenuItem.BackgroundImage = null;
            this.pasteDatabaseToolStripMenuItem.Name = "pasteDatabaseToolStripMenuItem";
            this.pasteDatabaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.pasteDatabaseToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteDatabaseToolStripMenuItem
            // 
            this.deleteDatabaseToolStripMenuItem.AccessibleDescription = null;
            this.deleteDatabaseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteDatabaseToolStripMenuItem, "deleteDatabaseToolStripMenuItem");
            this.deleteDatabaseToolStripMenuItem.BackgroundImage = null;
            this.deleteDatabaseToolStripMenuItem.Name = "deleteDatabaseToolStripMenuItem";
            this.deleteDatabaseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteDatabaseToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.AccessibleDescription = null;
            this.toolStripSeparator6.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.AccessibleDescription = null;
            this.toolStripMenuItem17.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
            this.toolStripMenuItem17.BackgroundImage = null;
            this.toolStripMenuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setActiveInactiveToolStripMenuItem3,
            this.copyUrlToolStripMenuItem3,
            this.toolStripSeparator9,
            this.moveUpToolStripMenuItem3,
            this.moveDownToolStripMenuItem3,
            this.toolStripSeparator10,
            this.readBackExternallyEditedArticleToolStripMenuItem3});
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.ShortcutKeyDisplayString = null;
            // 
            // setActiveInactiveToolStripMenuItem3
            // 
            this.setActiveInactiveToolStripMenuItem3.AccessibleDescription = null;
            this.setActiveInactiveToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.setActiveInactiveToolStripMenuItem3, "setActiveInactiveToolStripMenuItem3");
            this.setActiveInactiveToolStripMenuItem3.BackgroundImage = null;
            this.setActiveInactiveToolStripMenuItem3.Name = "setActiveInactiveToolStripMenuItem3";
            this.setActiveInactiveToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.setActiveInactiveToolStripMenuItem3.Click += new System.EventHandler(this.setActiveInactiveToolStripMenuItem_Click);
            // 
            // copyUrlToolStripMenuItem3
            // 
            this.copyUrlToolStripMenuItem3.AccessibleDescription = null;
            this.copyUrlToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.copyUrlToolStripMenuItem3, "copyUrlToolStripMenuItem3");
            this.copyUrlToolStripMenuItem3.BackgroundImage = null;
            this.copyUrlToolStripMenuItem3.Name = "copyUrlToolStripMenuItem3";
            this.copyUrlToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.copyUrlToolStripMenuItem3.Click += new System.EventHandler(this.copyUrlToolStripMenuItem2_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.AccessibleDescription = null;
            this.toolStripSeparator9.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // moveUpToolStripMenuItem3
            // 
            this.moveUpToolStripMenuItem3.AccessibleDescription = null;
            this.moveUpToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.moveUpToolStripMenuItem3, "moveUpToolStripMenuItem3");
            this.moveUpToolStripMenuItem3.BackgroundImage = null;
            this.moveUpToolStripMenuItem3.Name = "moveUpToolStripMenuItem3";
            this.moveUpToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.moveUpToolStripMenuItem3.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem3
            // 
            this.moveDownToolStripMenuItem3.AccessibleDescription = null;
            this.moveDownToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.moveDownToolStripMenuItem3, "moveDownToolStripMenuItem3");
            this.moveDownToolStripMenuItem3.BackgroundImage = null;
            this.moveDownToolStripMenuItem3.Name = "moveDownToolStripMenuItem3";
            this.moveDownToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.moveDownToolStripMenuItem3.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.AccessibleDescription = null;
            this.toolStripSeparator10.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // readBackExternallyEditedArticleToolStripMenuItem3
            // 
            this.readBackExternallyEditedArticleToolStripMenuItem3.AccessibleDescription = null;
            this.readBackExternallyEditedArticleToolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.readBackExternallyEditedArticleToolStripMenuItem3, "readBackExternallyEditedArticleToolStripMenuItem3");
            this.readBackExternallyEditedArticleToolStripMenuItem3.BackgroundImage = null;
            this.readBackExternallyEditedArticleToolStripMenuItem3.Name = "readBackExternallyEditedArticleToolStripMenuItem3";
            this.readBackExternallyEditedArticleToolStripMenuItem3.ShortcutKeyDisplayString = null;
            this.readBackExternallyEditedArticleToolStripMenuItem3.Click += new System.EventHandler(this.readBackExternallyEditedArticleToolStripMenuItem_Click);
            // 
            // listViewControl
            // 
            this.listViewControl.AccessibleDescription = null;
            this.listViewControl.AccessibleName = null;
            resources.ApplyResources(this.listViewControl, "listViewControl");
            this.listViewControl.AutoCheckSelected = true;
            this.listViewControl.BackgroundImage = null;
            this.listViewControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewControl.ColumnTypes = null;
            this.listViewControl.Font = null;
            this.listViewControl.FullRowSelect = true;
            this.listViewControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewControl.HideSelection = false;
            this.listViewControl.Name = "listViewControl";
            this.listViewControl.OwnerDraw = true;
            this.listViewControl.UseCompatibleStateImageBehavior = false;
            this.listViewControl.UseTriStateCheckBoxes = false;
            this.listViewControl.View = System.Windows.Forms.View.Details;
            this.listViewControl.SelectedIndexChanged += new System.EventHandler(this.listViewControl_SelectedIndexChanged);
            this.listViewControl.DoubleClick += new System.EventHandler(this.listViewControl_DoubleClick);
            this.listViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
            this.listViewControl.SizeChanged += new System.EventHandler(this.listViewControl_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // pageItemsImageList
            // 
            this.pageItemsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pageItemsImageList.ImageStream")));
            this.pageItemsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.pageItemsImageList.Images.SetKeyName(0, "article_active");
            this.pageItemsImageList.Images.SetKeyName(1, "article_inactive");
            this.pageItemsImageList.Images.SetKeyName(2, "database_active");
            this.pageItemsImageList.Images.SetKeyName(3, "database_inactive");
            // 
            // AreaPageItemListUserControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.listViewControl);
            this.Font = null;
            this.Name = "AreaPageItemListUserControl";
            this.Load += new System.EventHandler(this.PageItemListUserControl_Load);
            this.noItemContextMenuStrip.ResumeLayout(false);
            this.articleContextMenuStrip.ResumeLayout(false);
            this.databaseContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    #endregion

    }
}
