namespace NorvoFen.Main.UI.Assets.Images.Main
{
  partial class ImageListControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageListControl));
      this.thumbnailListView = new NorvoFen.Main.UI.Assets.Images.Main.Core.ThumbnailImageListControl();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.buttonImageProperties = new DevExpress.XtraBars.BarButtonItem();
      this.buttonEditImage = new DevExpress.XtraBars.BarButtonItem();
      this.buttonResizeImage = new DevExpress.XtraBars.BarButtonItem();
      this.buttonOpenExternally = new DevExpress.XtraBars.BarButtonItem();
      this.buttonRotateClockwise90 = new DevExpress.XtraBars.BarButtonItem();
      this.buttonRotateAntiClockwise90 = new DevExpress.XtraBars.BarButtonItem();
      this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
      this.buttonMoveToAlbum = new DevExpress.XtraBars.BarButtonItem();
      this.buttonCopyToAlbum = new DevExpress.XtraBars.BarButtonItem();
      this.buttonMore = new DevExpress.XtraBars.BarSubItem();
      this.buttonShowReferences = new DevExpress.XtraBars.BarButtonItem();
      this.buttonImport = new DevExpress.XtraBars.BarButtonItem();
      this.buttonReimportFromOtherLocation = new DevExpress.XtraBars.BarButtonItem();
      this.buttonReimportFromSameLocation = new DevExpress.XtraBars.BarButtonItem();
      this.buttonExport = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
      this.buttonView = new DevExpress.XtraBars.BarSubItem();
      this.thumbnails48BarItem = new DevExpress.XtraBars.BarCheckItem();
      this.thumbnails96BarItem = new DevExpress.XtraBars.BarCheckItem();
      this.thumbnails120BarItem = new DevExpress.XtraBars.BarCheckItem();
      this.thumbnails150BarItem = new DevExpress.XtraBars.BarCheckItem();
      this.thumbnails200BarItem = new DevExpress.XtraBars.BarCheckItem();
      this.showDetailsOnThumbnailsBarItem = new DevExpress.XtraBars.BarCheckItem();
      this.viewDetailsBarItem = new DevExpress.XtraBars.BarCheckItem();
      this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
      this.SuspendLayout();
      // 
      // thumbnailListView
      // 
      this.thumbnailListView.AllowColumnClick = false;
      this.thumbnailListView.AllowDrag = true;
      this.thumbnailListView.AllowDrop = true;
      this.thumbnailListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.thumbnailListView.Colors = new Manina.Windows.Forms.ImageListViewColor(resources.GetString("thumbnailListView.Colors"));
      this.thumbnailListView.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.thumbnailListView.DefaultImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.DefaultImage")));
      resources.ApplyResources(this.thumbnailListView, "thumbnailListView");
      this.thumbnailListView.EmptyRatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.EmptyRatingImage")));
      this.thumbnailListView.ErrorImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.ErrorImage")));
      this.thumbnailListView.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.thumbnailListView.Name = "thumbnailListView";
      this.thumbnailListView.PersistentCacheFile = "";
      this.thumbnailListView.PersistentCacheSize = ((long)(100));
      this.thumbnailListView.RatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.RatingImage")));
      this.thumbnailListView.CacheError += new Manina.Windows.Forms.CacheErrorEventHandler(this.thumbnailListView_CacheError);
      this.thumbnailListView.SelectionChanged += new System.EventHandler(this.thumbnailListView_SelectionChanged);
      this.thumbnailListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.thumbnailListView_DragDrop);
      this.thumbnailListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.thumbnailListView_MouseClick);
      // 
      // barManager1
      // 
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonImageProperties,
            this.buttonEditImage,
            this.buttonResizeImage,
            this.buttonOpenExternally,
            this.buttonRotateClockwise90,
            this.buttonRotateAntiClockwise90,
            this.buttonDelete,
            this.buttonMoveToAlbum,
            this.buttonCopyToAlbum,
            this.buttonMore,
            this.barButtonItem12,
            this.buttonView,
            this.buttonShowReferences,
            this.buttonImport,
            this.buttonReimportFromOtherLocation,
            this.buttonReimportFromSameLocation,
            this.buttonExport,
            this.barButtonItem18,
            this.thumbnails48BarItem,
            this.thumbnails96BarItem,
            this.thumbnails120BarItem,
            this.thumbnails150BarItem,
            this.thumbnails200BarItem,
            this.showDetailsOnThumbnailsBarItem,
            this.viewDetailsBarItem});
      this.barManager1.MaxItemId = 27;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // buttonImageProperties
      // 
      resources.ApplyResources(this.buttonImageProperties, "buttonImageProperties");
      this.buttonImageProperties.Id = 0;
      this.buttonImageProperties.Name = "buttonImageProperties";
      this.buttonImageProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.propertiesContextToolStripMenuItem_Click);
      // 
      // buttonEditImage
      // 
      resources.ApplyResources(this.buttonEditImage, "buttonEditImage");
      this.buttonEditImage.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonEditImage.Glyph")));
      this.buttonEditImage.Id = 1;
      this.buttonEditImage.Name = "buttonEditImage";
      this.buttonEditImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editImageToolStripMenuItem_Click);
      // 
      // buttonResizeImage
      // 
      resources.ApplyResources(this.buttonResizeImage, "buttonResizeImage");
      this.buttonResizeImage.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonResizeImage.Glyph")));
      this.buttonResizeImage.Id = 2;
      this.buttonResizeImage.Name = "buttonResizeImage";
      this.buttonResizeImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonResizeImage_ItemClick);
      // 
      // buttonOpenExternally
      // 
      resources.ApplyResources(this.buttonOpenExternally, "buttonOpenExternally");
      this.buttonOpenExternally.Id = 3;
      this.buttonOpenExternally.Name = "buttonOpenExternally";
      this.buttonOpenExternally.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openContextToolStripMenuItem_Click);
      // 
      // buttonRotateClockwise90
      // 
      resources.ApplyResources(this.buttonRotateClockwise90, "buttonRotateClockwise90");
      this.buttonRotateClockwise90.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonRotateClockwise90.Glyph")));
      this.buttonRotateClockwise90.Id = 6;
      this.buttonRotateClockwise90.Name = "buttonRotateClockwise90";
      this.buttonRotateClockwise90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateClockwise90ToolStripMenuItem_Click);
      // 
      // buttonRotateAntiClockwise90
      // 
      resources.ApplyResources(this.buttonRotateAntiClockwise90, "buttonRotateAntiClockwise90");
      this.buttonRotateAntiClockwise90.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonRotateAntiClockwise90.Glyph")));
      this.buttonRotateAntiClockwise90.Id = 7;
      this.buttonRotateAntiClockwise90.Name = "buttonRotateAntiClockwise90";
      this.buttonRotateAntiClockwise90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateAnticlockwise90ToolStripMenuItem_Click);
      // 
      // buttonDelete
      // 
      resources.ApplyResources(this.buttonDelete, "buttonDelete");
      this.buttonDelete.Id = 8;
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteContextToolStripMenuItem_Click);
      // 
      // buttonMoveToAlbum
      // 
      resources.ApplyResources(this.buttonMoveToAlbum, "buttonMoveToAlbum");
      this.buttonMoveToAlbum.Id = 9;
      this.buttonMoveToAlbum.Name = "buttonMoveToAlbum";
      this.buttonMoveToAlbum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveContextToolStripMenuItem_Click);
      // 
      // buttonCopyToAlbum
      // 
      resources.ApplyResources(this.buttonCopyToAlbum, "buttonCopyToAlbum");
      this.buttonCopyToAlbum.Id = 10;
      this.buttonCopyToAlbum.Name = "buttonCopyToAlbum";
      this.buttonCopyToAlbum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyToAlbumToolStripMenuItem_Click);
      // 
      // buttonMore
      // 
      resources.ApplyResources(this.buttonMore, "buttonMore");
      this.buttonMore.Id = 11;
      this.buttonMore.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShowReferences),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonReimportFromOtherLocation),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonReimportFromSameLocation),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonExport, true)});
      this.buttonMore.Name = "buttonMore";
      // 
      // buttonShowReferences
      // 
      resources.ApplyResources(this.buttonShowReferences, "buttonShowReferences");
      this.buttonShowReferences.Id = 14;
      this.buttonShowReferences.Name = "buttonShowReferences";
      this.buttonShowReferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showReferences2ToolStripMenuItem_Click);
      // 
      // buttonImport
      // 
      resources.ApplyResources(this.buttonImport, "buttonImport");
      this.buttonImport.Id = 15;
      this.buttonImport.Name = "buttonImport";
      this.buttonImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importContextToolStripMenuItem_Click);
      // 
      // buttonReimportFromOtherLocation
      // 
      resources.ApplyResources(this.buttonReimportFromOtherLocation, "buttonReimportFromOtherLocation");
      this.buttonReimportFromOtherLocation.Id = 16;
      this.buttonReimportFromOtherLocation.Name = "buttonReimportFromOtherLocation";
      this.buttonReimportFromOtherLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.reimportFromOtherLocationContextToolStripMenuItem_Click);
      // 
      // buttonReimportFromSameLocation
      // 
      resources.ApplyResources(this.buttonReimportFromSameLocation, "buttonReimportFromSameLocation");
      this.buttonReimportFromSameLocation.Id = 17;
      this.buttonReimportFromSameLocation.Name = "buttonReimportFromSameLocation";
      this.buttonReimportFromSameLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.reimportFromSameLocationContextToolStripMenuItem_Click);
      // 
      // buttonExport
      // 
      resources.ApplyResources(this.buttonExport, "buttonExport");
      this.buttonExport.Id = 18;
      this.buttonExport.Name = "buttonExport";
      this.buttonExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportToolStripMenuItem_Click);
      // 
      // barButtonItem12
      // 
      resources.ApplyResources(this.barButtonItem12, "barButtonItem12");
      this.barButtonItem12.Id = 12;
      this.barButtonItem12.Name = "barButtonItem12";
      // 
      // buttonView
      // 
      resources.ApplyResources(this.buttonView, "buttonView");
      this.buttonView.Id = 13;
      this.buttonView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails48BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails96BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails120BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails150BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails200BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showDetailsOnThumbnailsBarItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewDetailsBarItem, true)});
      this.buttonView.Name = "buttonView";
      this.buttonView.Popup += new System.EventHandler(this.viewBarSubItem_Popup);
      // 
      // thumbnails48BarItem
      // 
      resources.ApplyResources(this.thumbnails48BarItem, "thumbnails48BarItem");
      this.thumbnails48BarItem.Id = 20;
      this.thumbnails48BarItem.Name = "thumbnails48BarItem";
      this.thumbnails48BarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.viewThumbnails48x48ToolStripMenuItem_Click);
      // 
      // thumbnails96BarItem
      // 
      resources.ApplyResources(this.thumbnails96BarItem, "thumbnails96BarItem");
      this.thumbnails96BarItem.Id = 21;
      this.thumbnails96BarItem.Name = "thumbnails96BarItem";
      this.thumbnails96BarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.viewThumbnails96x96ToolStripMenuItem_Click);
      // 
      // thumbnails120BarItem
      // 
      resources.ApplyResources(this.thumbnails120BarItem, "thumbnails120BarItem");
      this.thumbnails120BarItem.Id = 22;
      this.thumbnails120BarItem.Name = "thumbnails120BarItem";
      this.thumbnails120BarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.viewThumbnails120x120ToolStripMenuItem_Click);
      // 
      // thumbnails150BarItem
      // 
      resources.ApplyResources(this.thumbnails150BarItem, "thumbnails150BarItem");
      this.thumbnails150BarItem.Id = 23;
      this.thumbnails150BarItem.Name = "thumbnails150BarItem";
      this.thumbnails150BarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.viewThumbnails150x150ToolStripMenuItem_Click);
      // 
      // thumbnails200BarItem
      // 
      resources.ApplyResources(this.thumbnails200BarItem, "thumbnails200BarItem");
      this.thumbnails200BarItem.Id = 24;
      this.thumbnails200BarItem.Name = "thumbnails200BarItem";
      this.thumbnails200BarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.viewThumbnails200x200ToolStripMenuItem_Click);
      // 
      // showDetailsOnThumbnailsBarItem
      // 
      resources.ApplyResources(this.showDetailsOnThumbnailsBarItem, "showDetailsOnThumbnailsBarItem");
      this.showDetailsOnThumbnailsBarItem.Id = 25;
      this.showDetailsOnThumbnailsBarItem.Name = "showDetailsOnThumbnailsBarItem";
      this.showDetailsOnThumbnailsBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showDetailsOnThumbnailsToolStripMenuItem_Click);
      // 
      // viewDetailsBarItem
      // 
      resources.ApplyResources(this.viewDetailsBarItem, "viewDetailsBarItem");
      this.viewDetailsBarItem.Id = 26;
      this.viewDetailsBarItem.Name = "viewDetailsBarItem";
      this.viewDetailsBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.viewDetailsToolStripMenuItem_Click);
      // 
      // barButtonItem18
      // 
      resources.ApplyResources(this.barButtonItem18, "barButtonItem18");
      this.barButtonItem18.Id = 19;
      this.barButtonItem18.Name = "barButtonItem18";
      // 
      // popupMenu
      // 
      this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonResizeImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImageProperties, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOpenExternally),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRotateClockwise90, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRotateAntiClockwise90),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonMoveToAlbum),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCopyToAlbum),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonMore, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.buttonView, true)});
      this.popupMenu.Manager = this.barManager1;
      this.popupMenu.Name = "popupMenu";
      // 
      // ImageListControl
      // 
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImageListControl.Appearance.Font")));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.thumbnailListView);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ImageListControl";
      resources.ApplyResources(this, "$this");
      this.Load += new System.EventHandler(this.ImageListControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion // Windows Form Designer generated code

    private ThumbnailImageListControl thumbnailListView;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem buttonImageProperties;
    private DevExpress.XtraBars.BarButtonItem buttonEditImage;
    private DevExpress.XtraBars.BarButtonItem buttonResizeImage;
    private DevExpress.XtraBars.BarButtonItem buttonOpenExternally;
    private DevExpress.XtraBars.BarButtonItem buttonRotateClockwise90;
    private DevExpress.XtraBars.BarButtonItem buttonRotateAntiClockwise90;
    private DevExpress.XtraBars.BarButtonItem buttonDelete;
    private DevExpress.XtraBars.BarButtonItem buttonMoveToAlbum;
    private DevExpress.XtraBars.BarButtonItem buttonCopyToAlbum;
    private DevExpress.XtraBars.BarSubItem buttonMore;
    private DevExpress.XtraBars.BarButtonItem barButtonItem12;
    private DevExpress.XtraBars.PopupMenu popupMenu;
    private DevExpress.XtraBars.BarButtonItem buttonShowReferences;
    private DevExpress.XtraBars.BarButtonItem buttonImport;
    private DevExpress.XtraBars.BarButtonItem buttonReimportFromOtherLocation;
    private DevExpress.XtraBars.BarButtonItem buttonReimportFromSameLocation;
    private DevExpress.XtraBars.BarButtonItem buttonExport;
    private DevExpress.XtraBars.BarSubItem buttonView;
    private DevExpress.XtraBars.BarCheckItem thumbnails48BarItem;
    private DevExpress.XtraBars.BarCheckItem thumbnails96BarItem;
    private DevExpress.XtraBars.BarCheckItem thumbnails120BarItem;
    private DevExpress.XtraBars.BarCheckItem thumbnails150BarItem;
    private DevExpress.XtraBars.BarCheckItem thumbnails200BarItem;
    private DevExpress.XtraBars.BarCheckItem showDetailsOnThumbnailsBarItem;
    private DevExpress.XtraBars.BarCheckItem viewDetailsBarItem;
    private DevExpress.XtraBars.BarButtonItem barButtonItem18;
  }
}
