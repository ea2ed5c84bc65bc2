namespace NorvoFen.Main.Main.LeftPageSection
{
    partial class MainPageTreeUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPageTreeUserControl));
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.projectFolderPropertiesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.insertNewPageToProjectFolderToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteToProjectFolderToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteProjectFolderToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.projectFolderMoreToolStripMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.moveProjecFolderUpToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveProjecFolderDownToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.insertNewProjectFolderToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshViewToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.insertToolStripMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.pagePropertiesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.insertNewPageToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.cutPageToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyPageToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.pastePageToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.deletePageToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonWantPublish = new DevExpress.XtraBars.BarCheckItem();
            this.extendedToolStripMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.movePageUpToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.movePageDownToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyUrlToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCopyQRCode = new DevExpress.XtraBars.BarButtonItem();
            this.buttonWantVisible = new DevExpress.XtraBars.BarCheckItem();
            this.projectFolderPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.pagePopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.treeView = new CorePageTreeControl();
            this.mainTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.headerWith1ProjectFolderPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.headerWith2OrMoreProjectFolderPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.buttonSeoCheck = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerWith1ProjectFolderPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerWith2OrMoreProjectFolderPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.projectFolderPropertiesToolStripMenuItem,
            this.insertNewPageToProjectFolderToolStripMenuItem,
            this.pasteToProjectFolderToolStripMenuItem,
            this.deleteProjectFolderToolStripMenuItem,
            this.projectFolderMoreToolStripMenuItem,
            this.moveProjecFolderUpToolStripMenuItem,
            this.moveProjecFolderDownToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.insertNewProjectFolderToolStripMenuItem,
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem,
            this.refreshViewToolStripMenuItem,
            this.pagePropertiesToolStripMenuItem,
            this.insertNewPageToolStripMenuItem,
            this.cutPageToolStripMenuItem,
            this.copyPageToolStripMenuItem,
            this.pastePageToolStripMenuItem,
            this.deletePageToolStripMenuItem,
            this.buttonWantPublish,
            this.extendedToolStripMenuItem,
            this.copyUrlToolStripMenuItem,
            this.movePageUpToolStripMenuItem,
            this.movePageDownToolStripMenuItem,
            this.buttonCopyQRCode,
            this.buttonWantVisible,
            this.buttonSeoCheck});
            this.barManager.MaxItemId = 42;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
            // 
            // projectFolderPropertiesToolStripMenuItem
            // 
            this.projectFolderPropertiesToolStripMenuItem.Caption = "Eigenschaften";
            this.projectFolderPropertiesToolStripMenuItem.Id = 0;
            this.projectFolderPropertiesToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("projectFolderPropertiesToolStripMenuItem.ImageOptions.SvgImage")));
            this.projectFolderPropertiesToolStripMenuItem.Name = "projectFolderPropertiesToolStripMenuItem";
            this.projectFolderPropertiesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.projectFolderPropertiesToolStripMenuItem_Click);
            // 
            // insertNewPageToProjectFolderToolStripMenuItem
            // 
            this.insertNewPageToProjectFolderToolStripMenuItem.Caption = "Neue Hauptseite einfügen";
            this.insertNewPageToProjectFolderToolStripMenuItem.Id = 1;
            this.insertNewPageToProjectFolderToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("insertNewPageToProjectFolderToolStripMenuItem.ImageOptions.SvgImage")));
            this.insertNewPageToProjectFolderToolStripMenuItem.Name = "insertNewPageToProjectFolderToolStripMenuItem";
            this.insertNewPageToProjectFolderToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewPageToProjectFolderToolStripMenuItem_Click);
            // 
            // pasteToProjectFolderToolStripMenuItem
            // 
            this.pasteToProjectFolderToolStripMenuItem.Caption = "Einfügen";
            this.pasteToProjectFolderToolStripMenuItem.Id = 3;
            this.pasteToProjectFolderToolStripMenuItem.Name = "pasteToProjectFolderToolStripMenuItem";
            this.pasteToProjectFolderToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteToProjectFolderToolStripMenuItem_Click);
            // 
            // deleteProjectFolderToolStripMenuItem
            // 
            this.deleteProjectFolderToolStripMenuItem.Caption = "Löschen";
            this.deleteProjectFolderToolStripMenuItem.Id = 4;
            this.deleteProjectFolderToolStripMenuItem.Name = "deleteProjectFolderToolStripMenuItem";
            this.deleteProjectFolderToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteProjectFolderToolStripMenuItem_Click);
            // 
            // projectFolderMoreToolStripMenuItem
            // 
            this.projectFolderMoreToolStripMenuItem.Caption = "Erweitert";
            this.projectFolderMoreToolStripMenuItem.Id = 5;
            this.projectFolderMoreToolStripMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.moveProjecFolderUpToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.moveProjecFolderDownToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertNewProjectFolderToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshViewToolStripMenuItem, true)});
            this.projectFolderMoreToolStripMenuItem.Name = "projectFolderMoreToolStripMenuItem";
            // 
            // moveProjecFolderUpToolStripMenuItem
            // 
            this.moveProjecFolderUpToolStripMenuItem.Caption = "Nach oben";
            this.moveProjecFolderUpToolStripMenuItem.Id = 6;
            this.moveProjecFolderUpToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("moveProjecFolderUpToolStripMenuItem.ImageOptions.SvgImage")));
            this.moveProjecFolderUpToolStripMenuItem.Name = "moveProjecFolderUpToolStripMenuItem";
            this.moveProjecFolderUpToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveProjecFolderUpToolStripMenuItem_Click);
            // 
            // moveProjecFolderDownToolStripMenuItem
            // 
            this.moveProjecFolderDownToolStripMenuItem.Caption = "Nach unten";
            this.moveProjecFolderDownToolStripMenuItem.Id = 7;
            this.moveProjecFolderDownToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("moveProjecFolderDownToolStripMenuItem.ImageOptions.SvgImage")));
            this.moveProjecFolderDownToolStripMenuItem.Name = "moveProjecFolderDownToolStripMenuItem";
            this.moveProjecFolderDownToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveProjecFolderDownToolStripMenuItem_Click);
            // 
            // insertNewProjectFolderToolStripMenuItem
            // 
            this.insertNewProjectFolderToolStripMenuItem.Caption = "Neuen Projektordner einfügen";
            this.insertNewProjectFolderToolStripMenuItem.Id = 10;
            this.insertNewProjectFolderToolStripMenuItem.Name = "insertNewProjectFolderToolStripMenuItem";
            this.insertNewProjectFolderToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewProjectFolderToolStripMenuItem_Click);
            // 
            // importExistingWebprojectIntoNewProjectFolderToolStripMenuItem
            // 
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.Caption = "Vorhandene Website als neuen Projektordner importieren";
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.Id = 11;
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.Name = "importExistingWebprojectIntoNewProjectFolderToolStripMenuItem";
            this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem_ItemClick);
            // 
            // refreshViewToolStripMenuItem
            // 
            this.refreshViewToolStripMenuItem.Caption = "Ansicht aktualisieren";
            this.refreshViewToolStripMenuItem.Id = 15;
            this.refreshViewToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("refreshViewToolStripMenuItem.ImageOptions.SvgImage")));
            this.refreshViewToolStripMenuItem.Name = "refreshViewToolStripMenuItem";
            this.refreshViewToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshViewToolStripMenuItem_Click);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Caption = "Neu";
            this.insertToolStripMenuItem.Id = 9;
            this.insertToolStripMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.insertNewProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem)});
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            // 
            // pagePropertiesToolStripMenuItem
            // 
            this.pagePropertiesToolStripMenuItem.Caption = "Eigenschaften";
            this.pagePropertiesToolStripMenuItem.Id = 16;
            this.pagePropertiesToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("pagePropertiesToolStripMenuItem.ImageOptions.SvgImage")));
            this.pagePropertiesToolStripMenuItem.Name = "pagePropertiesToolStripMenuItem";
            this.pagePropertiesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pagePropertiesToolStripMenuItem_Click);
            // 
            // insertNewPageToolStripMenuItem
            // 
            this.insertNewPageToolStripMenuItem.Caption = "Neue Seite einfügen";
            this.insertNewPageToolStripMenuItem.Id = 17;
            this.insertNewPageToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("insertNewPageToolStripMenuItem.ImageOptions.SvgImage")));
            this.insertNewPageToolStripMenuItem.Name = "insertNewPageToolStripMenuItem";
            this.insertNewPageToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertNewPageToolStripMenuItem_Click);
            // 
            // cutPageToolStripMenuItem
            // 
            this.cutPageToolStripMenuItem.Caption = "Ausschneiden";
            this.cutPageToolStripMenuItem.Id = 23;
            this.cutPageToolStripMenuItem.Name = "cutPageToolStripMenuItem";
            this.cutPageToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cutPageToolStripMenuItem_Click);
            // 
            // copyPageToolStripMenuItem
            // 
            this.copyPageToolStripMenuItem.Caption = "Kopieren";
            this.copyPageToolStripMenuItem.Id = 24;
            this.copyPageToolStripMenuItem.Name = "copyPageToolStripMenuItem";
            this.copyPageToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyPageToolStripMenuItem_Click);
            // 
            // pastePageToolStripMenuItem
            // 
            this.pastePageToolStripMenuItem.Caption = "Einfügen";
            this.pastePageToolStripMenuItem.Id = 25;
            this.pastePageToolStripMenuItem.Name = "pastePageToolStripMenuItem";
            this.pastePageToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pastePageToolStripMenuItem_Click);
            // 
            // deletePageToolStripMenuItem
            // 
            this.deletePageToolStripMenuItem.Caption = "Löschen";
            this.deletePageToolStripMenuItem.Id = 26;
            this.deletePageToolStripMenuItem.Name = "deletePageToolStripMenuItem";
            this.deletePageToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deletePageToolStripMenuItem_Click);
            // 
            // buttonWantPublish
            // 
            this.buttonWantPublish.Caption = "Seite veröffentlichen";
            this.buttonWantPublish.Id = 27;
            this.buttonWantPublish.Name = "buttonWantPublish";
            this.buttonWantPublish.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.setActiveinactiveToolStripMenuItem_Click);
            // 
            // extendedToolStripMenuItem
            // 
            this.extendedToolStripMenuItem.Caption = "Erweitert    ";
            this.extendedToolStripMenuItem.Id = 29;
            this.extendedToolStripMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.movePageUpToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.movePageDownToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyUrlToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyQRCode)});
            this.extendedToolStripMenuItem.Name = "extendedToolStripMenuItem";
            this.extendedToolStripMenuItem.Popup += new System.EventHandler(this.extendedToolStripMenuItem_Popup);
            // 
            // movePageUpToolStripMenuItem
            // 
            this.movePageUpToolStripMenuItem.Caption = "Nach oben";
            this.movePageUpToolStripMenuItem.Id = 31;
            this.movePageUpToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("movePageUpToolStripMenuItem.ImageOptions.SvgImage")));
            this.movePageUpToolStripMenuItem.Name = "movePageUpToolStripMenuItem";
            this.movePageUpToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.movePageUpToolStripMenuItem_Click);
            // 
            // movePageDownToolStripMenuItem
            // 
            this.movePageDownToolStripMenuItem.Caption = "Nach unten";
            this.movePageDownToolStripMenuItem.Id = 32;
            this.movePageDownToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("movePageDownToolStripMenuItem.ImageOptions.SvgImage")));
            this.movePageDownToolStripMenuItem.Name = "movePageDownToolStripMenuItem";
            this.movePageDownToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.movePageDownToolStripMenuItem_Click);
            // 
            // copyUrlToolStripMenuItem
            // 
            this.copyUrlToolStripMenuItem.Caption = "URL kopieren";
            this.copyUrlToolStripMenuItem.Id = 30;
            this.copyUrlToolStripMenuItem.Name = "copyUrlToolStripMenuItem";
            this.copyUrlToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyUrlToolStripMenuItem_Click);
            // 
            // buttonCopyQRCode
            // 
            this.buttonCopyQRCode.Caption = "QR-Code kopieren";
            this.buttonCopyQRCode.Id = 38;
            this.buttonCopyQRCode.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonCopyQRCode.ImageOptions.SvgImage")));
            this.buttonCopyQRCode.Name = "buttonCopyQRCode";
            this.buttonCopyQRCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCopyQRCode_ItemClick);
            // 
            // buttonWantVisible
            // 
            this.buttonWantVisible.Caption = "Seite im Navigations-Menü anzeigen";
            this.buttonWantVisible.Id = 39;
            this.buttonWantVisible.Name = "buttonWantVisible";
            this.buttonWantVisible.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonToggleVisibility_ItemClick);
            // 
            // projectFolderPopupMenu
            // 
            this.projectFolderPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.projectFolderPropertiesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertNewPageToProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteToProjectFolderToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.projectFolderMoreToolStripMenuItem, true)});
            this.projectFolderPopupMenu.Manager = this.barManager;
            this.projectFolderPopupMenu.Name = "projectFolderPopupMenu";
            this.projectFolderPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.projectFolderContextMenuStrip_Opening);
            // 
            // pagePopupMenu
            // 
            this.pagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.pagePropertiesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertNewPageToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cutPageToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyPageToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pastePageToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deletePageToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSeoCheck, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonWantVisible, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonWantPublish),
            new DevExpress.XtraBars.LinkPersistInfo(this.extendedToolStripMenuItem, true)});
            this.pagePopupMenu.Manager = this.barManager;
            this.pagePopupMenu.Name = "pagePopupMenu";
            this.pagePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pageContextMenuStrip_Opening);
            // 
            // treeView
            // 
            this.treeView.AutoCheckChilds = false;
            this.treeView.AutoCheckParents = false;
            this.treeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.mainTreeListColumn});
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.EnableNavigationList = false;
            this.treeView.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView.LeftPadding = 0;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.NoItemsMessage = "Keine Elemente";
            this.treeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.treeView.ShowNoItemsMessage = false;
            this.treeView.Size = new System.Drawing.Size(150, 150);
            this.treeView.TabIndex = 4;
            this.treeView.UseDelayedAfterSelect = false;
            this.treeView.ContextPopupMenuShowNeedMenu += new System.EventHandler<CorePageTreeControl.ContextPopupMenuShowEventArgs>(this.treeView_ContextPopupMenuShowNeedMenu);
            this.treeView.MovedElementWithDragAndDrop += new System.EventHandler<DevExpress.XtraTreeList.NodeEventArgs>(this.treeView_MovedElementWithDragAndDrop);
            this.treeView.BeforeSelect += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended.ExtendedTreeListControl.BeforeSelectEventArgs>(this.treeView_BeforeSelect);
            this.treeView.AfterSelect += new System.EventHandler(this.treeView_AfterSelect);
            this.treeView.AfterSelectDelayed += new System.EventHandler(this.treeView_AfterSelectDelayed);
            this.treeView.DoubleClick += new System.EventHandler(this.pageTreeView_DoubleClick);
            // 
            // mainTreeListColumn
            // 
            this.mainTreeListColumn.Caption = "Main";
            this.mainTreeListColumn.FieldName = "Main";
            this.mainTreeListColumn.MinWidth = 33;
            this.mainTreeListColumn.Name = "mainTreeListColumn";
            this.mainTreeListColumn.Visible = true;
            this.mainTreeListColumn.VisibleIndex = 0;
            this.mainTreeListColumn.Width = 92;
            // 
            // headerWith1ProjectFolderPopupMenu
            // 
            this.headerWith1ProjectFolderPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.projectFolderPropertiesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertNewPageToProjectFolderToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteToProjectFolderToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertToolStripMenuItem, true)});
            this.headerWith1ProjectFolderPopupMenu.Manager = this.barManager;
            this.headerWith1ProjectFolderPopupMenu.Name = "headerWith1ProjectFolderPopupMenu";
            this.headerWith1ProjectFolderPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.headerWith1ProjectFolderPopupMenu_BeforePopup);
            // 
            // headerWith2OrMoreProjectFolderPopupMenu
            // 
            this.headerWith2OrMoreProjectFolderPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.insertToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshViewToolStripMenuItem, true)});
            this.headerWith2OrMoreProjectFolderPopupMenu.Manager = this.barManager;
            this.headerWith2OrMoreProjectFolderPopupMenu.Name = "headerWith2OrMoreProjectFolderPopupMenu";
            this.headerWith2OrMoreProjectFolderPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.headerWith2OrMoreProjectFolderPopupMenu_BeforePopup);
            // 
            // buttonSeoCheck
            // 
            this.buttonSeoCheck.Caption = "SEO-Check";
            this.buttonSeoCheck.Id = 41;
            this.buttonSeoCheck.Name = "buttonSeoCheck";
            this.buttonSeoCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSeoCheck_ItemClick);
            // 
            // MainPageTreeUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainPageTreeUserControl";
            this.Load += new System.EventHandler(this.mainPageTreeUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectFolderPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerWith1ProjectFolderPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerWith2OrMoreProjectFolderPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu projectFolderPopupMenu;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu pagePopupMenu;
        private DevExpress.XtraBars.BarButtonItem projectFolderPropertiesToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem insertNewPageToProjectFolderToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem pasteToProjectFolderToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem deleteProjectFolderToolStripMenuItem;
        private DevExpress.XtraBars.BarSubItem projectFolderMoreToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem moveProjecFolderUpToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem moveProjecFolderDownToolStripMenuItem;
        private DevExpress.XtraBars.BarSubItem insertToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem insertNewProjectFolderToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem importExistingWebprojectIntoNewProjectFolderToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem refreshViewToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem pagePropertiesToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem insertNewPageToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem cutPageToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem copyPageToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem pastePageToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem deletePageToolStripMenuItem;
        private DevExpress.XtraBars.BarCheckItem buttonWantPublish;
        private DevExpress.XtraBars.BarSubItem extendedToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem copyUrlToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem movePageUpToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem movePageDownToolStripMenuItem;
        private CorePageTreeControl treeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn mainTreeListColumn;
        private DevExpress.XtraBars.BarButtonItem buttonCopyQRCode;
        private DevExpress.XtraBars.BarCheckItem buttonWantVisible;
        private DevExpress.XtraBars.PopupMenu headerWith1ProjectFolderPopupMenu;
        private DevExpress.XtraBars.PopupMenu headerWith2OrMoreProjectFolderPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonSeoCheck;
    }
}
