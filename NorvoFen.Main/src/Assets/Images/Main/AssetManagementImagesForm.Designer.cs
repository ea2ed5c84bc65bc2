using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages;
using NorvoFen.ExtendedControls.Core.Specialized.General;

namespace NorvoFen.Main.Assets.Images.Main
{
    partial class AssetManagementImagesForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetManagementImagesForm));
            this.albumListView = new NorvoFen.Main.Assets.Images.Main.AlbumTreeControl();
            this.imageListView = new NorvoFen.Main.Assets.Images.Main.ImageListControl();
            this.previewControl = new NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImagePreview.AssetManagementImagePreviewControl();
            this.ribbon = new NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon.MyRibbonControl();
            this.buttonExit = new DevExpress.XtraBars.BarButtonItem();
            this.importToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteFromClipboardToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.checkForOrphanedImagesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.sortBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.orderByNameAscendingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.orderByNameDescendingToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.viewBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.thumbnailsBarItem = new DevExpress.XtraBars.BarCheckItem();
            this.thumbnailsDetailsBarItem = new DevExpress.XtraBars.BarCheckItem();
            this.listBarItem = new DevExpress.XtraBars.BarCheckItem();
            this.buttonAddCategory = new DevExpress.XtraBars.BarButtonItem();
            this.startRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonRename = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonNew = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.onePixelVerticalSeparatorRight1 = new NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.OnePixelVerticalSeparatorRight();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.belowMainFormRibbonLineUserControl1 = new NorvoFen.ExtendedControls.Core.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop();
            this.splitContainerControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl();
            this.headerBoxPanel1 = new NorvoFen.ExtendedControls.Core.Specialized.General.HeaderBoxPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // albumListView
            // 
            this.albumListView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.albumListView.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.albumListView.Appearance.Options.UseFont = true;
            this.albumListView.Appearance.Options.UseForeColor = true;
            this.albumListView.AutoScrollPositionX = 0;
            this.albumListView.AutoScrollPositionY = 0;
            this.albumListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.albumListView.Location = new System.Drawing.Point(0, 62);
            this.albumListView.Name = "albumListView";
            this.albumListView.Size = new System.Drawing.Size(240, 323);
            this.albumListView.TabIndex = 0;
            this.albumListView.SelectedAlbumChanged += new System.EventHandler(this.albumListView_SelectedAlbumChanged);
            this.albumListView.NeedReloadFilesList += new System.EventHandler(this.albumListView_NeedReloadFilesList);
            this.albumListView.NeedFocusImageList += new System.EventHandler(this.albumListView_NeedFocusImageList);
            this.albumListView.NeedSelectImageInList += new System.EventHandler<NorvoFen.Main.Assets.Images.Main.NeedSelectImageInListEventArgs>(this.albumListView_NeedSelectImageInList);
            // 
            // imageListView
            // 
            this.imageListView.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.imageListView.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.imageListView.Appearance.Options.UseFont = true;
            this.imageListView.Appearance.Options.UseForeColor = true;
            this.imageListView.AutoScrollPositionX = 0;
            this.imageListView.AutoScrollPositionY = 0;
            this.imageListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListView.Location = new System.Drawing.Point(0, 0);
            this.imageListView.Name = "imageListView";
            this.imageListView.Size = new System.Drawing.Size(272, 385);
            this.imageListView.TabIndex = 0;
            this.imageListView.SelectedImageChanged += new System.EventHandler(this.imageListView_SelectedImageChanged);
            this.imageListView.NeedUpdatePreview += new System.EventHandler(this.imageListView_NeedUpdatePreview);
            this.imageListView.NeedPerformImport += new System.EventHandler(this.imageListView_NeedPerformImport);
            this.imageListView.NeedCanImport += new System.ComponentModel.CancelEventHandler(this.imageListView_NeedCanImport);
            // 
            // previewControl
            // 
            this.previewControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.previewControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.previewControl.Location = new System.Drawing.Point(272, 0);
            this.previewControl.Name = "previewControl";
            this.previewControl.Padding = new System.Windows.Forms.Padding(16);
            this.previewControl.Size = new System.Drawing.Size(367, 385);
            this.previewControl.TabIndex = 0;
            this.previewControl.TabStop = false;
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            this.ribbon.ApplicationButtonText = null;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.buttonExit,
            this.importToolStripMenuItem,
            this.pasteFromClipboardToolStripButton,
            this.checkForOrphanedImagesToolStripMenuItem,
            this.sortBarSubItem,
            this.orderByNameAscendingToolStripMenuItem,
            this.orderByNameDescendingToolStripMenuItem,
            this.viewBarSubItem,
            this.thumbnailsBarItem,
            this.thumbnailsDetailsBarItem,
            this.listBarItem,
            this.buttonAddCategory});
            this.ribbon.Location = new System.Drawing.Point(0, 1);
            this.ribbon.MaxItemId = 83;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.startRibbonPage});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.Size = new System.Drawing.Size(884, 95);
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // buttonExit
            // 
            this.buttonExit.Caption = "SCHLIESSEN";
            this.buttonExit.Description = "Schließt dieses Fenster";
            this.buttonExit.Id = 0;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonExit_ItemClick);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Caption = "Importieren";
            this.importToolStripMenuItem.Id = 1;
            this.importToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("importToolStripMenuItem.ImageOptions.SvgImage")));
            this.importToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.importToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.importToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.importToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.importToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.importToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.importToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.importToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.importToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importToolStripMenuItem_ItemClick);
            // 
            // pasteFromClipboardToolStripButton
            // 
            this.pasteFromClipboardToolStripButton.Caption = "Aus Zwischenablage";
            this.pasteFromClipboardToolStripButton.Id = 2;
            this.pasteFromClipboardToolStripButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("pasteFromClipboardToolStripButton.ImageOptions.SvgImage")));
            this.pasteFromClipboardToolStripButton.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.pasteFromClipboardToolStripButton.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pasteFromClipboardToolStripButton.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.pasteFromClipboardToolStripButton.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pasteFromClipboardToolStripButton.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.pasteFromClipboardToolStripButton.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pasteFromClipboardToolStripButton.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.pasteFromClipboardToolStripButton.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pasteFromClipboardToolStripButton.Name = "pasteFromClipboardToolStripButton";
            this.pasteFromClipboardToolStripButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.pasteFromClipboardToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteFromClipboardToolStripButton_ItemClick);
            // 
            // checkForOrphanedImagesToolStripMenuItem
            // 
            this.checkForOrphanedImagesToolStripMenuItem.Caption = "Nicht verwendete Bilder";
            this.checkForOrphanedImagesToolStripMenuItem.Id = 23;
            this.checkForOrphanedImagesToolStripMenuItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkForOrphanedImagesToolStripMenuItem.ImageOptions.SvgImage")));
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.checkForOrphanedImagesToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkForOrphanedImagesToolStripMenuItem.Name = "checkForOrphanedImagesToolStripMenuItem";
            this.checkForOrphanedImagesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.checkForOrphanedImagesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkForOrphanedImagesToolStripMenuItem_ItemClick);
            // 
            // sortBarSubItem
            // 
            this.sortBarSubItem.Caption = "Sortieren";
            this.sortBarSubItem.Id = 46;
            this.sortBarSubItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("sortBarSubItem.ImageOptions.SvgImage")));
            this.sortBarSubItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.sortBarSubItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sortBarSubItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.sortBarSubItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sortBarSubItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.sortBarSubItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sortBarSubItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.sortBarSubItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sortBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.orderByNameAscendingToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.orderByNameDescendingToolStripMenuItem)});
            this.sortBarSubItem.Name = "sortBarSubItem";
            this.sortBarSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // orderByNameAscendingToolStripMenuItem
            // 
            this.orderByNameAscendingToolStripMenuItem.Caption = "Nach Name aufsteigend sortieren";
            this.orderByNameAscendingToolStripMenuItem.Id = 47;
            this.orderByNameAscendingToolStripMenuItem.Name = "orderByNameAscendingToolStripMenuItem";
            this.orderByNameAscendingToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orderByNameAscendingToolStripMenuItem_ItemClick);
            // 
            // orderByNameDescendingToolStripMenuItem
            // 
            this.orderByNameDescendingToolStripMenuItem.Caption = "Nach Name absteigend sortieren";
            this.orderByNameDescendingToolStripMenuItem.Id = 48;
            this.orderByNameDescendingToolStripMenuItem.Name = "orderByNameDescendingToolStripMenuItem";
            this.orderByNameDescendingToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orderByNameDescendingToolStripMenuItem_ItemClick);
            // 
            // viewBarSubItem
            // 
            this.viewBarSubItem.Caption = "Ansicht";
            this.viewBarSubItem.Id = 59;
            this.viewBarSubItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("viewBarSubItem.ImageOptions.SvgImage")));
            this.viewBarSubItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.viewBarSubItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewBarSubItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.viewBarSubItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewBarSubItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.viewBarSubItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewBarSubItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.viewBarSubItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viewBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnailsBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.thumbnailsDetailsBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.listBarItem, true)});
            this.viewBarSubItem.Name = "viewBarSubItem";
            this.viewBarSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.viewBarSubItem.Popup += new System.EventHandler(this.viewBarSubItem_Popup);
            // 
            // thumbnailsBarItem
            // 
            this.thumbnailsBarItem.Caption = "Miniaturansicht";
            this.thumbnailsBarItem.Id = 65;
            this.thumbnailsBarItem.Name = "thumbnailsBarItem";
            this.thumbnailsBarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.thumbnailsBarItem_CheckedChanged);
            // 
            // thumbnailsDetailsBarItem
            // 
            this.thumbnailsDetailsBarItem.Caption = "Miniaturansicht mit Details";
            this.thumbnailsDetailsBarItem.Id = 68;
            this.thumbnailsDetailsBarItem.Name = "thumbnailsDetailsBarItem";
            this.thumbnailsDetailsBarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.thumbnailsDetailsBarItem_CheckedChanged);
            // 
            // listBarItem
            // 
            this.listBarItem.Caption = "Liste";
            this.listBarItem.Id = 72;
            this.listBarItem.Name = "listBarItem";
            this.listBarItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.listBarItem_CheckedChanged);
            // 
            // buttonAddCategory
            // 
            this.buttonAddCategory.Caption = "Neues Album";
            this.buttonAddCategory.Id = 82;
            this.buttonAddCategory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonAddCategory.ImageOptions.SvgImage")));
            this.buttonAddCategory.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.buttonAddCategory.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonAddCategory.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.buttonAddCategory.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonAddCategory.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.buttonAddCategory.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonAddCategory.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.buttonAddCategory.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonAddCategory.Name = "buttonAddCategory";
            this.buttonAddCategory.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.buttonAddCategory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonAddCategory_ItemClick);
            // 
            // startRibbonPage
            // 
            this.startRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.startRibbonPage.Name = "startRibbonPage";
            this.startRibbonPage.Text = "Bild";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.buttonAddCategory);
            this.ribbonPageGroup1.ItemLinks.Add(this.importToolStripMenuItem, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.pasteFromClipboardToolStripButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.sortBarSubItem, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.checkForOrphanedImagesToolStripMenuItem, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.viewBarSubItem, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(770, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "SCHLIESSEN";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonDelete);
            this.formBottomPanel1.Controls.Add(this.buttonRename);
            this.formBottomPanel1.Controls.Add(this.buttonNew);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 482);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(884, 44);
            this.formBottomPanel1.TabIndex = 11;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonDelete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.buttonDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonDelete.ImageOptions.SvgImage")));
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(79, 9);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ShowFocusRectangle = DefaultBoolean.False;
            this.buttonDelete.Size = new System.Drawing.Size(26, 26);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.TabStop = false;
            this.buttonDelete.ToolTip = "Album löschen";
            this.buttonDelete.Visible = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonRename
            // 
            this.buttonRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRename.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonRename.Appearance.Options.UseFont = true;
            this.buttonRename.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonRename.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.buttonRename.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonRename.ImageOptions.SvgImage")));
            this.buttonRename.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonRename.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonRename.Location = new System.Drawing.Point(47, 9);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.ShowFocusRectangle = DefaultBoolean.False;
            this.buttonRename.Size = new System.Drawing.Size(26, 26);
            this.buttonRename.TabIndex = 8;
            this.buttonRename.TabStop = false;
            this.buttonRename.ToolTip = "Album umbenennen";
            this.buttonRename.Visible = false;
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.buttonNew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNew.ImageOptions.SvgImage")));
            this.buttonNew.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.Location = new System.Drawing.Point(15, 9);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.ShowFocusRectangle = DefaultBoolean.False;
            this.buttonNew.Size = new System.Drawing.Size(26, 26);
            this.buttonNew.TabIndex = 6;
            this.buttonNew.TabStop = false;
            this.buttonNew.ToolTip = "Neues Album";
            this.buttonNew.Visible = false;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // onePixelVerticalSeparatorRight1
            // 
            this.onePixelVerticalSeparatorRight1.Dock = System.Windows.Forms.DockStyle.Right;
            this.onePixelVerticalSeparatorRight1.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.onePixelVerticalSeparatorRight1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.onePixelVerticalSeparatorRight1.Location = new System.Drawing.Point(271, 0);
            this.onePixelVerticalSeparatorRight1.Name = "onePixelVerticalSeparatorRight1";
            this.onePixelVerticalSeparatorRight1.Size = new System.Drawing.Size(1, 385);
            this.onePixelVerticalSeparatorRight1.TabIndex = 13;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(884, 1);
            this.formTopHorizontalLine.TabIndex = 15;
            // 
            // belowMainFormRibbonLineUserControl1
            // 
            this.belowMainFormRibbonLineUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.belowMainFormRibbonLineUserControl1.Location = new System.Drawing.Point(0, 96);
            this.belowMainFormRibbonLineUserControl1.Name = "belowMainFormRibbonLineUserControl1";
            this.belowMainFormRibbonLineUserControl1.Size = new System.Drawing.Size(884, 1);
            this.belowMainFormRibbonLineUserControl1.TabIndex = 16;
            this.belowMainFormRibbonLineUserControl1.Text = "belowMainFormRibbonLineUserControl1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 97);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.splitContainerControl1.Panel1.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.Panel1.Controls.Add(this.albumListView);
            this.splitContainerControl1.Panel1.Controls.Add(this.headerBoxPanel1);
            this.splitContainerControl1.Panel1.MinSize = 240;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(212)))), ((int)(((byte)(215)))));
            this.splitContainerControl1.Panel2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.Panel2.Controls.Add(this.onePixelVerticalSeparatorRight1);
            this.splitContainerControl1.Panel2.Controls.Add(this.imageListView);
            this.splitContainerControl1.Panel2.Controls.Add(this.previewControl);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(884, 385);
            this.splitContainerControl1.SplitterPosition = 240;
            this.splitContainerControl1.TabIndex = 18;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // headerBoxPanel1
            // 
            this.headerBoxPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerBoxPanel1.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headerBoxPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.headerBoxPanel1.Location = new System.Drawing.Point(0, 0);
            this.headerBoxPanel1.Name = "headerBoxPanel1";
            this.headerBoxPanel1.Size = new System.Drawing.Size(240, 62);
            this.headerBoxPanel1.TabIndex = 1;
            this.headerBoxPanel1.Text = "Alben und Bilder";
            // 
            // AssetManagementImagesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(884, 526);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.belowMainFormRibbonLineUserControl1);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(770, 530);
            this.Name = "AssetManagementImagesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bilder verwalten";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssetManagementImagesFormNew_FormClosing);
            this.Load += new System.EventHandler(this.AssetManagementImagesFormNew_Load);
            this.Shown += new System.EventHandler(this.AssetManagementImagesFormNew_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AlbumTreeControl albumListView;

        private ImageListControl imageListView;

        private NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImagePreview.AssetManagementImagePreviewControl
            previewControl;

        private MyRibbonControl ribbon;

        private RibbonPage startRibbonPage;

        private RibbonPageGroup ribbonPageGroup1;

        private DevExpress.XtraBars.BarButtonItem buttonExit;

        private DevExpress.XtraBars.BarButtonItem importToolStripMenuItem;

        private DevExpress.XtraBars.BarButtonItem pasteFromClipboardToolStripButton;

        private DevExpress.XtraBars.BarButtonItem checkForOrphanedImagesToolStripMenuItem;

        private DevExpress.XtraBars.BarSubItem sortBarSubItem;

        private DevExpress.XtraBars.BarButtonItem orderByNameAscendingToolStripMenuItem;

        private DevExpress.XtraBars.BarButtonItem orderByNameDescendingToolStripMenuItem;

        private DevExpress.XtraBars.BarSubItem viewBarSubItem;

        private DevExpress.XtraBars.BarCheckItem thumbnailsDetailsBarItem;

        private DevExpress.XtraBars.BarCheckItem thumbnailsBarItem;

        private DevExpress.XtraBars.BarCheckItem listBarItem;

        private FormBottomPanel formBottomPanel1;

        private MyFormFooterSimpleButton buttonDelete;
        private MyFormFooterSimpleButton buttonRename;
        private MyFormFooterSimpleButton buttonNew;

        private MySimpleButton buttonOK;

        private OnePixelVerticalSeparatorRight onePixelVerticalSeparatorRight1;

        private FormTopHorizontalLine formTopHorizontalLine;

        private HeaderBoxPanel headerBoxPanel1;

        private NorvoFen.ExtendedControls.Core.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop belowMainFormRibbonLineUserControl1;

        private MyMainFormSplitContainerControl splitContainerControl1;

        private DevExpress.XtraBars.BarButtonItem buttonAddCategory;
    }
}
