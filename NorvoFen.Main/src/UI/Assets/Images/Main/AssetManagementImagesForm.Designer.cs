namespace NorvoFen.Main.UI.Assets.Images.Main
{
	partial class AssetManagementImagesForm
	{
		private System.ComponentModel.IContainer components;

		private SolsaRel.Skinning.CustomRibbonForm.MyRibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage startRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl standardToolStripStatusLabel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonNoImage;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
		private DevExpress.XtraBars.BarButtonItem buttonExit;
		private DevExpress.XtraBars.Ribbon.RibbonPage organizeRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup workflowRibbonPageGroup;
		private DevExpress.XtraBars.BarButtonItem importToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem pasteFromClipboardToolStripButton;
		private DevExpress.XtraBars.BarButtonItem selectallToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem buttonSelectNoImages;
		private DevExpress.XtraBars.BarButtonItem buttonInvertSelection;
		private DevExpress.XtraBars.BarButtonItem rotateClockwiseToolStripButton;
		private DevExpress.XtraBars.BarButtonItem rotateAnticlockwiseToolStripButton;
		private DevExpress.XtraBars.BarButtonItem buttonNewAlbum;
		private DevExpress.XtraBars.BarButtonItem buttonRenameAlbum;
		private DevExpress.XtraBars.BarButtonItem copyImageToClipboardToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem copyImageFilePathToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem copyImageObjectIDToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem showReferencesToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem checkForOrphanedImagesToolStripMenuItem;
		private DevExpress.XtraBars.BarSubItem sortBarSubItem;
		private DevExpress.XtraBars.BarButtonItem orderByNameAscendingToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem orderByNameDescendingToolStripMenuItem;
		private SolsaRel.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl imageAssetManagementAlbumSplitContainer;
		private DevExpress.XtraBars.BarButtonItem editImageExternallyToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem openToolStripMenuItem;
		private AlbumListControl albumListView;
		private ImageListControl imageListView;
		private Core.ImagePreviewUserControl previewControl;
		private DevExpress.XtraBars.BarButtonItem buttonApplyEditChanges;
		private DevExpress.XtraBars.BarButtonItem exportToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem buttonReimportFromSameLocation;
		private DevExpress.XtraBars.BarButtonItem buttonReimportFromOtherLocation;
		private DevExpress.XtraBars.BarButtonItem editImageToolStripButton;
		private DevExpress.XtraBars.BarButtonItem buttonOptimizeImages;
		private DevExpress.XtraBars.BarSubItem viewBarSubItem;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarCheckItem thumbnails48BarItem;
		private DevExpress.XtraBars.BarCheckItem thumbnails96BarItem;
		private DevExpress.XtraBars.BarCheckItem thumbnails120BarItem;
		private DevExpress.XtraBars.BarCheckItem thumbnails150BarItem;
		private DevExpress.XtraBars.BarCheckItem thumbnails200BarItem;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem4;
		private DevExpress.XtraBars.BarButtonItem barButtonItem5;
		private DevExpress.XtraBars.BarButtonItem barButtonItem6;
		private DevExpress.XtraBars.BarCheckItem showDetailsOnThumbnailsBarItem;
		private DevExpress.XtraBars.BarCheckItem viewDetailsBarItem;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel myThinBorderPanel1;
		private DevExpress.XtraBars.BarSubItem barSubItem3;
		private DevExpress.XtraBars.BarSubItem barSubItem4;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetManagementImagesForm));
            this.imageAssetManagementAlbumSplitContainer = new SolsaRel.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl();
            this.albumListView = new NorvoFen.Main.UI.Assets.Images.Main.AlbumListControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.myThinBorderPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            this.imageListView = new NorvoFen.Main.UI.Assets.Images.Main.ImageListControl();
            this.previewControl = new NorvoFen.Main.UI.Assets.Images.Main.Core.ImagePreviewUserControl();
            this.ribbon = new SolsaRel.Skinning.CustomRibbonForm.MyRibbonControl();
            this.buttonExit = new DevExpress.XtraBars.BarButtonItem();
            this.importToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteFromClipboardToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.selectallToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSelectNoImages = new DevExpress.XtraBars.BarButtonItem();
            this.buttonInvertSelection = new DevExpress.XtraBars.BarButtonItem();
            this.rotateClockwiseToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.rotateAnticlockwiseToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNewAlbum = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRenameAlbum = new DevExpress.XtraBars.BarButtonItem();
            this.copyImageToClipboardToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyImageFilePathToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyImageObjectIDToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.showReferencesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.checkForOrphanedImagesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.sortBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.orderByNameAscendingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.orderByNameDescendingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.editImageExternallyToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.openToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonApplyEditChanges = new DevExpress.XtraBars.BarButtonItem();
            this.exportToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.buttonReimportFromSameLocation = new DevExpress.XtraBars.BarButtonItem();
            this.buttonReimportFromOtherLocation = new DevExpress.XtraBars.BarButtonItem();
            this.editImageToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonOptimizeImages = new DevExpress.XtraBars.BarButtonItem();
            this.viewBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.thumbnails48BarItem = new DevExpress.XtraBars.BarCheckItem();
            this.thumbnails96BarItem = new DevExpress.XtraBars.BarCheckItem();
            this.thumbnails120BarItem = new DevExpress.XtraBars.BarCheckItem();
            this.thumbnails150BarItem = new DevExpress.XtraBars.BarCheckItem();
            this.thumbnails200BarItem = new DevExpress.XtraBars.BarCheckItem();
            this.showDetailsOnThumbnailsBarItem = new DevExpress.XtraBars.BarCheckItem();
            this.viewDetailsBarItem = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.startRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.organizeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.workflowRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.standardToolStripStatusLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonNoImage = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imageAssetManagementAlbumSplitContainer)).BeginInit();
            this.imageAssetManagementAlbumSplitContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).BeginInit();
            this.myThinBorderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageAssetManagementAlbumSplitContainer
            // 
            this.imageAssetManagementAlbumSplitContainer.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("imageAssetManagementAlbumSplitContainer.Appearance.BackColor")));
            this.imageAssetManagementAlbumSplitContainer.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.imageAssetManagementAlbumSplitContainer, "imageAssetManagementAlbumSplitContainer");
            this.imageAssetManagementAlbumSplitContainer.Name = "imageAssetManagementAlbumSplitContainer";
            // 
            // imageAssetManagementAlbumSplitContainer.Panel1
            // 
            this.imageAssetManagementAlbumSplitContainer.Panel1.Controls.Add(this.albumListView);
            this.imageAssetManagementAlbumSplitContainer.Panel1.MinSize = 150;
            resources.ApplyResources(this.imageAssetManagementAlbumSplitContainer.Panel1, "imageAssetManagementAlbumSplitContainer.Panel1");
            // 
            // imageAssetManagementAlbumSplitContainer.Panel2
            // 
            this.imageAssetManagementAlbumSplitContainer.Panel2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.imageAssetManagementAlbumSplitContainer.Panel2, "imageAssetManagementAlbumSplitContainer.Panel2");
            this.imageAssetManagementAlbumSplitContainer.SplitterPosition = 227;
            // 
            // albumListView
            // 
            this.albumListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("albumListView.Appearance.Font")));
            this.albumListView.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.albumListView, "albumListView");
            this.albumListView.Name = "albumListView";
            this.albumListView.SelectedAlbumChanged += new System.EventHandler(this.albumListView_SelectedAlbumChanged);
            this.albumListView.NeedReloadFilesList += new System.EventHandler(this.albumListView_NeedReloadFilesList);
            this.albumListView.NeedFocusImageList += new System.EventHandler(this.albumListView_NeedFocusImageList);
            this.albumListView.NeedSelectImageInList += new System.EventHandler<NorvoFen.Main.UI.Assets.Images.Main.AlbumListControl.NeedSelectImageInListEventArgs>(this.albumListView_NeedSelectImageInList);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.myThinBorderPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.previewControl, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // myThinBorderPanel1
            // 
            this.myThinBorderPanel1.Controls.Add(this.imageListView);
            resources.ApplyResources(this.myThinBorderPanel1, "myThinBorderPanel1");
            this.myThinBorderPanel1.Name = "myThinBorderPanel1";
            // 
            // imageListView
            // 
            this.imageListView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("imageListView.Appearance.Font")));
            this.imageListView.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.imageListView, "imageListView");
            this.imageListView.MultiSelect = true;
            this.imageListView.Name = "imageListView";
            this.imageListView.SelectionMode = NorvoFen.Main.UI.Assets.Images.Other.AssetSelectionMode.None;
            this.imageListView.SelectedImageChanged += new System.EventHandler(this.imageListView_SelectedImageChanged);
            this.imageListView.NeedUpdatePreview += new System.EventHandler(this.imageListView_NeedUpdatePreview);
            this.imageListView.NeedPerformImport += new System.EventHandler(this.imageListView_NeedPerformImport);
            this.imageListView.NeedCanImport += new System.ComponentModel.CancelEventHandler(this.imageListView_NeedCanImport);
            // 
            // previewControl
            // 
            this.previewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("previewControl.Appearance.Font")));
            this.previewControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Image = null;
            this.previewControl.Name = "previewControl";
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            resources.ApplyResources(this.ribbon, "ribbon");
            // 
            // 
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.buttonExit,
            this.importToolStripMenuItem,
            this.pasteFromClipboardToolStripButton,
            this.selectallToolStripMenuItem,
            this.buttonSelectNoImages,
            this.buttonInvertSelection,
            this.rotateClockwiseToolStripButton,
            this.rotateAnticlockwiseToolStripButton,
            this.buttonNewAlbum,
            this.buttonRenameAlbum,
            this.copyImageToClipboardToolStripMenuItem,
            this.copyImageFilePathToolStripMenuItem,
            this.copyImageObjectIDToolStripMenuItem,
            this.showReferencesToolStripMenuItem,
            this.checkForOrphanedImagesToolStripMenuItem,
            this.sortBarSubItem,
            this.orderByNameAscendingToolStripMenuItem,
            this.orderByNameDescendingToolStripMenuItem,
            this.editImageExternallyToolStripMenuItem,
            this.openToolStripMenuItem,
            this.buttonApplyEditChanges,
            this.exportToolStripMenuItem,
            this.buttonReimportFromSameLocation,
            this.buttonReimportFromOtherLocation,
            this.editImageToolStripButton,
            this.buttonOptimizeImages,
            this.viewBarSubItem,
            this.barButtonItem1,
            this.thumbnails96BarItem,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.thumbnails200BarItem,
            this.thumbnails48BarItem,
            this.barButtonItem5,
            this.thumbnails120BarItem,
            this.barButtonItem6,
            this.thumbnails150BarItem,
            this.showDetailsOnThumbnailsBarItem,
            this.viewDetailsBarItem,
            this.barSubItem3,
            this.barSubItem4});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Top;
            this.ribbon.MaxItemId = 78;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.startRibbonPage,
            this.organizeRibbonPage});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Id = 0;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExit_ItemClick);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Appearance.Options.UseTextOptions = true;
            this.importToolStripMenuItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.importToolStripMenuItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.importToolStripMenuItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Id = 1;
            this.importToolStripMenuItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("importToolStripMenuItem.LargeGlyph")));
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.importToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importToolStripMenuItem_ItemClick);
            // 
            // pasteFromClipboardToolStripButton
            // 
            this.pasteFromClipboardToolStripButton.AppearanceDisabled.Options.UseTextOptions = true;
            this.pasteFromClipboardToolStripButton.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.pasteFromClipboardToolStripButton, "pasteFromClipboardToolStripButton");
            this.pasteFromClipboardToolStripButton.Id = 2;
            this.pasteFromClipboardToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("pasteFromClipboardToolStripButton.LargeGlyph")));
            this.pasteFromClipboardToolStripButton.Name = "pasteFromClipboardToolStripButton";
            this.pasteFromClipboardToolStripButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.pasteFromClipboardToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteFromClipboardToolStripButton_ItemClick);
            // 
            // selectallToolStripMenuItem
            // 
            resources.ApplyResources(this.selectallToolStripMenuItem, "selectallToolStripMenuItem");
            this.selectallToolStripMenuItem.Id = 8;
            this.selectallToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control))));
            this.selectallToolStripMenuItem.Name = "selectallToolStripMenuItem";
            this.selectallToolStripMenuItem.ShortcutKeyDisplayString = " ";
            this.selectallToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.selectallToolStripMenuItem_ItemClick);
            // 
            // buttonSelectNoImages
            // 
            resources.ApplyResources(this.buttonSelectNoImages, "buttonSelectNoImages");
            this.buttonSelectNoImages.Id = 9;
            this.buttonSelectNoImages.Name = "buttonSelectNoImages";
            this.buttonSelectNoImages.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.buttonSelectNoImages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSelectNoImages_ItemClick);
            // 
            // buttonInvertSelection
            // 
            resources.ApplyResources(this.buttonInvertSelection, "buttonInvertSelection");
            this.buttonInvertSelection.Id = 10;
            this.buttonInvertSelection.Name = "buttonInvertSelection";
            this.buttonInvertSelection.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.buttonInvertSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonInvertSelection_ItemClick);
            // 
            // rotateClockwiseToolStripButton
            // 
            this.rotateClockwiseToolStripButton.Appearance.Options.UseTextOptions = true;
            this.rotateClockwiseToolStripButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.rotateClockwiseToolStripButton.AppearanceDisabled.Options.UseTextOptions = true;
            this.rotateClockwiseToolStripButton.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.rotateClockwiseToolStripButton, "rotateClockwiseToolStripButton");
            this.rotateClockwiseToolStripButton.Id = 11;
            this.rotateClockwiseToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rotateClockwiseToolStripButton.LargeGlyph")));
            this.rotateClockwiseToolStripButton.Name = "rotateClockwiseToolStripButton";
            this.rotateClockwiseToolStripButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rotateClockwiseToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateClockwiseToolStripButton_ItemClick);
            // 
            // rotateAnticlockwiseToolStripButton
            // 
            this.rotateAnticlockwiseToolStripButton.Appearance.Options.UseTextOptions = true;
            this.rotateAnticlockwiseToolStripButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.rotateAnticlockwiseToolStripButton.AppearanceDisabled.Options.UseTextOptions = true;
            this.rotateAnticlockwiseToolStripButton.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.rotateAnticlockwiseToolStripButton, "rotateAnticlockwiseToolStripButton");
            this.rotateAnticlockwiseToolStripButton.Id = 12;
            this.rotateAnticlockwiseToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("rotateAnticlockwiseToolStripButton.LargeGlyph")));
            this.rotateAnticlockwiseToolStripButton.Name = "rotateAnticlockwiseToolStripButton";
            this.rotateAnticlockwiseToolStripButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rotateAnticlockwiseToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rotateAnticlockwiseToolStripButton_ItemClick);
            // 
            // buttonNewAlbum
            // 
            this.buttonNewAlbum.Appearance.Options.UseTextOptions = true;
            this.buttonNewAlbum.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonNewAlbum.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonNewAlbum.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonNewAlbum, "buttonNewAlbum");
            this.buttonNewAlbum.Id = 15;
            this.buttonNewAlbum.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonNewAlbum.LargeGlyph")));
            this.buttonNewAlbum.Name = "buttonNewAlbum";
            this.buttonNewAlbum.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonNewAlbum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNewAlbum_ItemClick);
            // 
            // buttonRenameAlbum
            // 
            this.buttonRenameAlbum.Appearance.Options.UseTextOptions = true;
            this.buttonRenameAlbum.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonRenameAlbum.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonRenameAlbum.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.buttonRenameAlbum, "buttonRenameAlbum");
            this.buttonRenameAlbum.Id = 16;
            this.buttonRenameAlbum.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonRenameAlbum.LargeGlyph")));
            this.buttonRenameAlbum.Name = "buttonRenameAlbum";
            this.buttonRenameAlbum.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonRenameAlbum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRenameAlbum_ItemClick);
            // 
            // copyImageToClipboardToolStripMenuItem
            // 
            resources.ApplyResources(this.copyImageToClipboardToolStripMenuItem, "copyImageToClipboardToolStripMenuItem");
            this.copyImageToClipboardToolStripMenuItem.Id = 19;
            this.copyImageToClipboardToolStripMenuItem.Name = "copyImageToClipboardToolStripMenuItem";
            this.copyImageToClipboardToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyImageToClipboardToolStripMenuItem_ItemClick);
            // 
            // copyImageFilePathToolStripMenuItem
            // 
            resources.ApplyResources(this.copyImageFilePathToolStripMenuItem, "copyImageFilePathToolStripMenuItem");
            this.copyImageFilePathToolStripMenuItem.Id = 20;
            this.copyImageFilePathToolStripMenuItem.Name = "copyImageFilePathToolStripMenuItem";
            this.copyImageFilePathToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyImageFilePathToolStripMenuItem_ItemClick);
            // 
            // copyImageObjectIDToolStripMenuItem
            // 
            resources.ApplyResources(this.copyImageObjectIDToolStripMenuItem, "copyImageObjectIDToolStripMenuItem");
            this.copyImageObjectIDToolStripMenuItem.Id = 21;
            this.copyImageObjectIDToolStripMenuItem.Name = "copyImageObjectIDToolStripMenuItem";
            this.copyImageObjectIDToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyImageObjectIDToolStripMenuItem_ItemClick);
            // 
            // showReferencesToolStripMenuItem
            // 
            resources.ApplyResources(this.showReferencesToolStripMenuItem, "showReferencesToolStripMenuItem");
            this.showReferencesToolStripMenuItem.Id = 22;
            this.showReferencesToolStripMenuItem.Name = "showReferencesToolStripMenuItem";
            this.showReferencesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showReferencesToolStripMenuItem_ItemClick);
            // 
            // checkForOrphanedImagesToolStripMenuItem
            // 
            resources.ApplyResources(this.checkForOrphanedImagesToolStripMenuItem, "checkForOrphanedImagesToolStripMenuItem");
            this.checkForOrphanedImagesToolStripMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("checkForOrphanedImagesToolStripMenuItem.Glyph")));
            this.checkForOrphanedImagesToolStripMenuItem.Id = 23;
            this.checkForOrphanedImagesToolStripMenuItem.Name = "checkForOrphanedImagesToolStripMenuItem";
            this.checkForOrphanedImagesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkForOrphanedImagesToolStripMenuItem_ItemClick);
            // 
            // sortBarSubItem
            // 
            this.sortBarSubItem.Appearance.Options.UseTextOptions = true;
            this.sortBarSubItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sortBarSubItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.sortBarSubItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.sortBarSubItem, "sortBarSubItem");
            this.sortBarSubItem.Id = 46;
            this.sortBarSubItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("sortBarSubItem.LargeGlyph")));
            this.sortBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.orderByNameAscendingToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.orderByNameDescendingToolStripMenuItem)});
            this.sortBarSubItem.Name = "sortBarSubItem";
            this.sortBarSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // orderByNameAscendingToolStripMenuItem
            // 
            resources.ApplyResources(this.orderByNameAscendingToolStripMenuItem, "orderByNameAscendingToolStripMenuItem");
            this.orderByNameAscendingToolStripMenuItem.Id = 47;
            this.orderByNameAscendingToolStripMenuItem.Name = "orderByNameAscendingToolStripMenuItem";
            this.orderByNameAscendingToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orderByNameAscendingToolStripMenuItem_ItemClick);
            // 
            // orderByNameDescendingToolStripMenuItem
            // 
            resources.ApplyResources(this.orderByNameDescendingToolStripMenuItem, "orderByNameDescendingToolStripMenuItem");
            this.orderByNameDescendingToolStripMenuItem.Id = 48;
            this.orderByNameDescendingToolStripMenuItem.Name = "orderByNameDescendingToolStripMenuItem";
            this.orderByNameDescendingToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orderByNameDescendingToolStripMenuItem_ItemClick);
            // 
            // editImageExternallyToolStripMenuItem
            // 
            resources.ApplyResources(this.editImageExternallyToolStripMenuItem, "editImageExternallyToolStripMenuItem");
            this.editImageExternallyToolStripMenuItem.Id = 49;
            this.editImageExternallyToolStripMenuItem.Name = "editImageExternallyToolStripMenuItem";
            this.editImageExternallyToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editImageExternallyToolStripMenuItem_ItemClick);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Id = 50;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openToolStripMenuItem_ItemClick);
            // 
            // buttonApplyEditChanges
            // 
            resources.ApplyResources(this.buttonApplyEditChanges, "buttonApplyEditChanges");
            this.buttonApplyEditChanges.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonApplyEditChanges.Glyph")));
            this.buttonApplyEditChanges.Id = 51;
            this.buttonApplyEditChanges.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonApplyEditChanges.LargeGlyph")));
            this.buttonApplyEditChanges.Name = "buttonApplyEditChanges";
            // 
            // exportToolStripMenuItem
            // 
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Id = 52;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportToolStripMenuItem_ItemClick);
            // 
            // buttonReimportFromSameLocation
            // 
            resources.ApplyResources(this.buttonReimportFromSameLocation, "buttonReimportFromSameLocation");
            this.buttonReimportFromSameLocation.Id = 54;
            this.buttonReimportFromSameLocation.Name = "buttonReimportFromSameLocation";
            this.buttonReimportFromSameLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonReimportFromSameLocation_ItemClick);
            // 
            // buttonReimportFromOtherLocation
            // 
            resources.ApplyResources(this.buttonReimportFromOtherLocation, "buttonReimportFromOtherLocation");
            this.buttonReimportFromOtherLocation.Id = 55;
            this.buttonReimportFromOtherLocation.Name = "buttonReimportFromOtherLocation";
            this.buttonReimportFromOtherLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonReimportFromOtherLocation_ItemClick);
            // 
            // editImageToolStripButton
            // 
            this.editImageToolStripButton.Appearance.Options.UseTextOptions = true;
            this.editImageToolStripButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.editImageToolStripButton.AppearanceDisabled.Options.UseTextOptions = true;
            this.editImageToolStripButton.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.editImageToolStripButton, "editImageToolStripButton");
            this.editImageToolStripButton.Id = 56;
            this.editImageToolStripButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("editImageToolStripButton.LargeGlyph")));
            this.editImageToolStripButton.Name = "editImageToolStripButton";
            this.editImageToolStripButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.editImageToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editImageToolStripButton_ItemClick);
            // 
            // buttonOptimizeImages
            // 
            resources.ApplyResources(this.buttonOptimizeImages, "buttonOptimizeImages");
            this.buttonOptimizeImages.Id = 58;
            this.buttonOptimizeImages.Name = "buttonOptimizeImages";
            this.buttonOptimizeImages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonOptimizeImages_ItemClick);
            // 
            // viewBarSubItem
            // 
            this.viewBarSubItem.Appearance.Options.UseTextOptions = true;
            this.viewBarSubItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewBarSubItem.AppearanceDisabled.Options.UseTextOptions = true;
            this.viewBarSubItem.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.viewBarSubItem, "viewBarSubItem");
            this.viewBarSubItem.Id = 59;
            this.viewBarSubItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("viewBarSubItem.LargeGlyph")));
            this.viewBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails48BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails96BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails120BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails150BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnails200BarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showDetailsOnThumbnailsBarItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewDetailsBarItem, true)});
            this.viewBarSubItem.Name = "viewBarSubItem";
            this.viewBarSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.viewBarSubItem.Popup += new System.EventHandler(this.viewBarSubItem_Popup);
            // 
            // thumbnails48BarItem
            // 
            resources.ApplyResources(this.thumbnails48BarItem, "thumbnails48BarItem");
            this.thumbnails48BarItem.Id = 66;
            this.thumbnails48BarItem.Name = "thumbnails48BarItem";
            this.thumbnails48BarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.thumbnails48BarItem_CheckedChanged);
            // 
            // thumbnails96BarItem
            // 
            resources.ApplyResources(this.thumbnails96BarItem, "thumbnails96BarItem");
            this.thumbnails96BarItem.Id = 61;
            this.thumbnails96BarItem.Name = "thumbnails96BarItem";
            this.thumbnails96BarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.thumbnails96BarItem_CheckedChanged);
            // 
            // thumbnails120BarItem
            // 
            resources.ApplyResources(this.thumbnails120BarItem, "thumbnails120BarItem");
            this.thumbnails120BarItem.Id = 68;
            this.thumbnails120BarItem.Name = "thumbnails120BarItem";
            this.thumbnails120BarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.thumbnails120BarItem_CheckedChanged);
            // 
            // thumbnails150BarItem
            // 
            resources.ApplyResources(this.thumbnails150BarItem, "thumbnails150BarItem");
            this.thumbnails150BarItem.Id = 70;
            this.thumbnails150BarItem.Name = "thumbnails150BarItem";
            this.thumbnails150BarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.thumbnails150BarItem_CheckedChanged);
            // 
            // thumbnails200BarItem
            // 
            resources.ApplyResources(this.thumbnails200BarItem, "thumbnails200BarItem");
            this.thumbnails200BarItem.Id = 65;
            this.thumbnails200BarItem.Name = "thumbnails200BarItem";
            this.thumbnails200BarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.thumbnails200BarItem_CheckedChanged);
            // 
            // showDetailsOnThumbnailsBarItem
            // 
            resources.ApplyResources(this.showDetailsOnThumbnailsBarItem, "showDetailsOnThumbnailsBarItem");
            this.showDetailsOnThumbnailsBarItem.Id = 71;
            this.showDetailsOnThumbnailsBarItem.Name = "showDetailsOnThumbnailsBarItem";
            this.showDetailsOnThumbnailsBarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.showDetailsOnThumbnailsBarItem_CheckedChanged);
            // 
            // viewDetailsBarItem
            // 
            resources.ApplyResources(this.viewDetailsBarItem, "viewDetailsBarItem");
            this.viewDetailsBarItem.Id = 72;
            this.viewDetailsBarItem.Name = "viewDetailsBarItem";
            this.viewDetailsBarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.viewDetailsBarItem_CheckedChanged);
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 60;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 62;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 63;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 64;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 67;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            resources.ApplyResources(this.barButtonItem6, "barButtonItem6");
            this.barButtonItem6.Id = 69;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Appearance.Options.UseTextOptions = true;
            this.barSubItem3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem3.AppearanceDisabled.Options.UseTextOptions = true;
            this.barSubItem3.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 76;
            this.barSubItem3.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barSubItem3.LargeGlyph")));
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonReimportFromSameLocation),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonReimportFromOtherLocation),
            new DevExpress.XtraBars.LinkPersistInfo(this.openToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.editImageExternallyToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportToolStripMenuItem)});
            this.barSubItem3.Name = "barSubItem3";
            this.barSubItem3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barSubItem4
            // 
            this.barSubItem4.Appearance.Options.UseTextOptions = true;
            this.barSubItem4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.barSubItem4.AppearanceDisabled.Options.UseTextOptions = true;
            this.barSubItem4.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.barSubItem4, "barSubItem4");
            this.barSubItem4.Id = 77;
            this.barSubItem4.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barSubItem4.LargeGlyph")));
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.checkForOrphanedImagesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showReferencesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonOptimizeImages, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.selectallToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonInvertSelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectNoImages),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyImageToClipboardToolStripMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyImageFilePathToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyImageObjectIDToolStripMenuItem)});
            this.barSubItem4.Name = "barSubItem4";
            this.barSubItem4.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // startRibbonPage
            // 
            this.startRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.startRibbonPage.Name = "startRibbonPage";
            resources.ApplyResources(this.startRibbonPage, "startRibbonPage");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowMinimize = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.editImageToolStripButton, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.importToolStripMenuItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.pasteFromClipboardToolStripButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.sortBarSubItem, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.rotateClockwiseToolStripButton, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.rotateAnticlockwiseToolStripButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem4, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem3);
            this.ribbonPageGroup1.ItemLinks.Add(this.viewBarSubItem, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            // 
            // organizeRibbonPage
            // 
            this.organizeRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4});
            this.organizeRibbonPage.Name = "organizeRibbonPage";
            resources.ApplyResources(this.organizeRibbonPage, "organizeRibbonPage");
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowMinimize = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.buttonNewAlbum);
            this.ribbonPageGroup4.ItemLinks.Add(this.buttonRenameAlbum);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            // 
            // workflowRibbonPageGroup
            // 
            this.workflowRibbonPageGroup.Name = "workflowRibbonPageGroup";
            // 
            // standardToolStripStatusLabel
            // 
            this.standardToolStripStatusLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("standardToolStripStatusLabel.Appearance.Font")));
            resources.ApplyResources(this.standardToolStripStatusLabel, "standardToolStripStatusLabel");
            this.standardToolStripStatusLabel.Name = "standardToolStripStatusLabel";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonNoImage
            // 
            resources.ApplyResources(this.buttonNoImage, "buttonNoImage");
            this.buttonNoImage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNoImage.Appearance.Font")));
            this.buttonNoImage.Appearance.Options.UseFont = true;
            this.buttonNoImage.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.WantDrawFocusRectangle = true;
            this.buttonNoImage.Click += new System.EventHandler(this.buttonNoFile_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.standardToolStripStatusLabel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonNoImage);
            resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
            this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
            this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            this.formBottomPanel1.Name = "formBottomPanel1";
            // 
            // AssetManagementImagesForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AssetManagementImagesForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.imageAssetManagementAlbumSplitContainer);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssetManagementImagesForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssetManagementImagesFormNew_FormClosing);
            this.Load += new System.EventHandler(this.AssetManagementImagesFormNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageAssetManagementAlbumSplitContainer)).EndInit();
            this.imageAssetManagementAlbumSplitContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).EndInit();
            this.myThinBorderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.formBottomPanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

	}
}
