namespace NorvoFen.Main.Assets.Images.GenericSelection
{
	partial class ImageSelectionListControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSelectionListControl));
            this.thumbnailListView = new NorvoFen.Main.Tools.ImagesListViewing.CoreImageAssetListControl();
            this.barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonShowDetails = new DevExpress.XtraBars.BarCheckItem();
            this.popupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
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
            this.thumbnailListView.PersistentCacheDirectory = "";
            this.thumbnailListView.PersistentCacheSize = ((long)(100));
            this.thumbnailListView.RatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.RatingImage")));
            this.thumbnailListView.SelectedAssetCategory = null;
            this.thumbnailListView.CacheError += new Manina.Windows.Forms.CacheErrorEventHandler(this.thumbnailListView_CacheError);
            this.thumbnailListView.ItemDoubleClick += new Manina.Windows.Forms.ItemDoubleClickEventHandler(this.thumbnailListView_ItemDoubleClick);
            this.thumbnailListView.SelectionChanged += new System.EventHandler(this.thumbnailListView_SelectionChanged);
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
            this.buttonShowDetails});
            this.barManager1.MaxItemId = 28;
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
            // buttonShowDetails
            // 
            resources.ApplyResources(this.buttonShowDetails, "buttonShowDetails");
            this.buttonShowDetails.Id = 27;
            this.buttonShowDetails.Name = "buttonShowDetails";
            this.buttonShowDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShowDetails_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShowDetails)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
            // 
            // ImageSelectionListControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImageSelectionListControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.thumbnailListView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ImageSelectionListControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ImageSelectionListControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private NorvoFen.Main.Tools.ImagesListViewing.CoreImageAssetListControl thumbnailListView;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu popupMenu;
		private DevExpress.XtraBars.BarCheckItem buttonShowDetails;
	}
}
