/*
 * Builds the control's UI: a borderless tree list, filled into a group control, with drag-drop
 * enabled and selection, double-click, key and mouse-up events wired to handlers. A bar manager
 * owns twelve buttons and two popup menus. The collapse and expand actions have second copies that
 * share the same click handlers, so both menus trigger identical behaviour.
 */
using SolsaRel.Skinning.CustomGroup;
namespace NorvoFen.Main.Main.AreaSection.Combined
{
    partial class AreaArticleListUserControl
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
          // The bar manager and both popup menus are created with this container, so disposing it
          // releases them. The disposing check keeps finalizer calls from touching managed
          // objects.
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaArticleListUserControl));
          this.treeView = new NorvoFen.Main.Main.AreaSection.Combined.CoreList.CoreAreaArticleListControlNew();
          this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
          this.groupControl = new MyGroupControlForMainWindowAreaLists();
          this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
          this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
          this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
          this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
          this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
          this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
          this.buttonNewArticle = new DevExpress.XtraBars.BarButtonItem();
          this.buttonCut = new DevExpress.XtraBars.BarButtonItem();
          this.buttonCopy = new DevExpress.XtraBars.BarButtonItem();
          this.buttonPaste = new DevExpress.XtraBars.BarButtonItem();
          this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
          this.buttonSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
          this.buttonArticleCopyUrl = new DevExpress.XtraBars.BarButtonItem();
          this.buttonCollapseAll = new DevExpress.XtraBars.BarButtonItem();
          this.buttonExpandAll = new DevExpress.XtraBars.BarButtonItem();
          this.noItemPopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
          this.hasItemPopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
          this.buttonCollapseAll2 = new DevExpress.XtraBars.BarButtonItem();
          this.buttonExpandAll2 = new DevExpress.XtraBars.BarButtonItem();
          ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
          this.groupControl.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.hasItemPopupMenu)).BeginInit();
          this.SuspendLayout();
          // 
          // treeView
          // 
          this.treeView.AllowDrop = true;
          this.treeView.AutoCheckChilds = false;
          this.treeView.AutoCheckParents = false;
          this.treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
          this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
          this.treeView.EnableNavigationList = false;
          this.treeView.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
          this.treeView.IsRssEnabled = false;
          this.treeView.LeftPadding = 0;
          this.treeView.Location = new System.Drawing.Point(2, 26);
          this.treeView.Name = "treeView";
          this.treeView.NoItemsMessage = "Keine Elemente";
          this.treeView.ShowNoItemsMessage = true;
          this.treeView.Size = new System.Drawing.Size(250, 207);
          this.treeView.TabIndex = 0;
          this.treeView.AfterSelect += new System.EventHandler(this.treeView_AfterSelect);
          this.treeView.DoubleClick += new System.EventHandler(this.listViewControl_DoubleClick);
          this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
          this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewControl_MouseUp);
          // 
          // groupControl
          // 
          this.groupControl.Controls.Add(this.treeView);
          this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
          this.groupControl.Location = new System.Drawing.Point(0, 0);
          this.groupControl.Name = "groupControl";
          this.groupControl.Size = new System.Drawing.Size(254, 235);
          this.groupControl.TabIndex = 0;
          this.groupControl.Text = "<>";
          // 
          // barManager
          // 
          this.barManager.DockControls.Add(this.barDockControlTop);
          this.barManager.DockControls.Add(this.barDockControlBottom);
          this.barManager.DockControls.Add(this.barDockControlLeft);
          this.barManager.DockControls.Add(this.barDockControlRight);
          this.barManager.Form = this;
          this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonProperties,
            this.buttonNewArticle,
            this.buttonCut,
            this.buttonCopy,
            this.buttonPaste,
            this.buttonDelete,
            this.buttonSetActiveInactive,
            this.buttonArticleCopyUrl,
            this.buttonCollapseAll,
            this.buttonExpandAll,
            this.buttonCollapseAll2,
            this.buttonExpandAll2});
          this.barManager.MaxItemId = 41;
          // 
          // barDockControlTop
          // 
          this.barDockControlTop.CausesValidation = false;
          this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
          this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
          this.barDockControlTop.Manager = this.barManager;
          this.barDockControlTop.Size = new System.Drawing.Size(254, 0);
          // 
          // barDockControlBottom
          // 
          this.barDockControlBottom.CausesValidation = false;
          this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
          this.barDockControlBottom.Location = new System.Drawing.Point(0, 235);
          this.barDockControlBottom.Manager = this.barManager;
          this.barDockControlBottom.Size = new System.Drawing.Size(254, 0);
          // 
          // barDockControlLeft
          // 
          this.barDockControlLeft.CausesValidation = false;
          this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
          this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
          this.barDockControlLeft.Manager = this.barManager;
          this.barDockControlLeft.Size = new System.Drawing.Size(0, 235);
          // 
          // barDockControlRight
          // 
          this.barDockControlRight.CausesValidation = false;
          this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
          this.barDockControlRight.Location = new System.Drawing.Point(254, 0);
          this.barDockControlRight.Manager = this.barManager;
          this.barDockControlRight.Size = new System.Drawing.Size(0, 235);
          // 
          // buttonProperties
          // 
          this.buttonProperties.Caption = "Bearbeiten";
          this.buttonProperties.Id = 5;
          this.buttonProperties.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonProperties.ImageOptions.Image")));
          this.buttonProperties.Name = "buttonProperties";
          this.buttonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonProperties_ItemClick);
          // 
          // buttonNewArticle
          // 
          this.buttonNewArticle.Caption = "Neuer Artikel";
          this.buttonNewArticle.Id = 6;
          this.buttonNewArticle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewArticle.ImageOptions.Image")));
          this.buttonNewArticle.Name = "buttonNewArticle";
          this.buttonNewArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNewArticle_ItemClick);
          // 
          // buttonCut
          // 
          this.buttonCut.Caption = "Ausschneiden";
          this.buttonCut.Id = 7;
          this.buttonCut.Name = "buttonCut";
          this.buttonCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCut_ItemClick);
          // 
          // buttonCopy
          // 
          this.buttonCopy.Caption = "Kopieren";
          this.buttonCopy.Id = 8;
          this.buttonCopy.Name = "buttonCopy";
          this.buttonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCopy_ItemClick);
          // 
          // buttonPaste
          // 
          this.buttonPaste.Caption = "Einfügen";
          this.buttonPaste.Id = 9;
          this.buttonPaste.Name = "buttonPaste";
          this.buttonPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonPaste_ItemClick);
          // 
          // buttonDelete
          // 
          this.buttonDelete.Caption = "Löschen";
          this.buttonDelete.Id = 10;
          this.buttonDelete.Name = "buttonDelete";
          this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete_ItemClick);
          // 
          // buttonSetActiveInactive
          // 
          this.buttonSetActiveInactive.Caption = "Ein-/ausblenden";
          this.buttonSetActiveInactive.Id = 11;
          this.buttonSetActiveInactive.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonSetActiveInactive.ImageOptions.Image")));
          this.buttonSetActiveInactive.Name = "buttonSetActiveInactive";
          this.buttonSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSetActiveInactive_ItemClick);
          // 
          // buttonArticleCopyUrl
          // 
          this.buttonArticleCopyUrl.Caption = "URL kopieren";
          this.buttonArticleCopyUrl.Id = 15;
          this.buttonArticleCopyUrl.Name = "buttonArticleCopyUrl";
          this.buttonArticleCopyUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleCopyUrl_ItemClick);
          // 
          // buttonCollapseAll
          // 
          this.buttonCollapseAll.Caption = "Alles zuklappen";
          this.buttonCollapseAll.Id = 37;
          this.buttonCollapseAll.Name = "buttonCollapseAll";
          this.buttonCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCollapseAll_ItemClick);
          // 
          // buttonExpandAll
          // 
          this.buttonExpandAll.Caption = "Alles aufklappen";
          this.buttonExpandAll.Id = 38;
          this.buttonExpandAll.Name = "buttonExpandAll";
          this.buttonExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExpandAll_ItemClick);
          // 
          // noItemPopupMenu
          // 
          this.noItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPaste, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCollapseAll2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonExpandAll2)});
          this.noItemPopupMenu.Manager = this.barManager;
          this.noItemPopupMenu.Name = "noItemPopupMenu";
          this.noItemPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.noItemPopupMenu_BeforePopup);
          // 
          // hasItemPopupMenu
          // 
          this.hasItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNewArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCollapseAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonExpandAll)});
          this.hasItemPopupMenu.Manager = this.barManager;
          this.hasItemPopupMenu.Name = "hasItemPopupMenu";
          this.hasItemPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.hasItemPopupMenu_BeforePopup);
          // 
          // buttonCollapseAll2
          // 
          this.buttonCollapseAll2.Caption = "Alles zuklappen";
          this.buttonCollapseAll2.Id = 39;
          this.buttonCollapseAll2.Name = "buttonCollapseAll2";
          this.buttonCollapseAll2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCollapseAll_ItemClick);
          // 
          // buttonExpandAll2
          // 
          this.buttonExpandAll2.Caption = "Alles aufklappen";
          this.buttonExpandAll2.Id = 40;
          this.buttonExpandAll2.Name = "buttonExpandAll2";
          this.buttonExpandAll2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExpandAll_ItemClick);
          // 
          // AreaArticleListUserControl
          // 
          this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
          this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
          this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
          this.Appearance.Options.UseBackColor = true;
          this.Appearance.Options.UseFont = true;
          this.Appearance.Options.UseForeColor = true;
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.Controls.Add(this.groupControl);
          this.Controls.Add(this.barDockControlLeft);
          this.Controls.Add(this.barDockControlRight);
          this.Controls.Add(this.barDockControlBottom);
          this.Controls.Add(this.barDockControlTop);
          this.Margin = new System.Windows.Forms.Padding(0);
          this.Name = "AreaArticleListUserControl";
          this.Size = new System.Drawing.Size(254, 235);
          this.Load += new System.EventHandler(this.PageItemListUserControl_Load);
          ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
          this.groupControl.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.noItemPopupMenu)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.hasItemPopupMenu)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion

        private NorvoFen.Main.Main.AreaSection.Combined.CoreList.CoreAreaArticleListControlNew treeView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private MyGroupControlForMainWindowAreaLists groupControl;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Holds New Article, Paste, and the second collapse/expand copies, and raises BeforePopup
        /// before it opens.
        /// </summary>
        private SolsaRel.Skinning.CustomBar.MyPopupMenu noItemPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonProperties;
        private DevExpress.XtraBars.BarButtonItem buttonNewArticle;
        private DevExpress.XtraBars.BarButtonItem buttonCut;
        private DevExpress.XtraBars.BarButtonItem buttonCopy;
        private DevExpress.XtraBars.BarButtonItem buttonPaste;
        private DevExpress.XtraBars.BarButtonItem buttonDelete;
        private DevExpress.XtraBars.BarButtonItem buttonSetActiveInactive;
        private DevExpress.XtraBars.BarButtonItem buttonArticleCopyUrl;
        /// <summary>
        /// Holds the per-item actions: edit, cut, copy, paste, delete, show/hide, and the first
        /// collapse/expand pair.
        /// </summary>
        private SolsaRel.Skinning.CustomBar.MyPopupMenu hasItemPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonCollapseAll;
        private DevExpress.XtraBars.BarButtonItem buttonExpandAll;
        /// <summary>
        /// Uses Id 39 with the same handler as buttonCollapseAll. MaxItemId 41 stays above every
        /// assigned Id.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem buttonCollapseAll2;
        private DevExpress.XtraBars.BarButtonItem buttonExpandAll2;
    }
}
