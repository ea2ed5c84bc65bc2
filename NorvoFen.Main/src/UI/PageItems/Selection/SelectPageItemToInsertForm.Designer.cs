namespace NorvoFen.Main.UI.PageItems.Selection {
	partial class SelectPageItemToInsertForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPageItemToInsertForm));
			this.styleListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.stylesListViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.styleImageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.stylesImageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			this.myThinBorderPanel1 = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
			this.styleImageListVeryLarge = new System.Windows.Forms.ImageList(this.components);
			this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			this.formTopPanel1 = new SolsaRel.Skinning.CustomForm.FormTopPanel();
			this.rootCategoriesListView = new SolsaRel.Specialized.NewArticle.NewRootCategorySelectionControl();
			this.stylesListViewContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).BeginInit();
			this.myThinBorderPanel1.SuspendLayout();
			this.formBottomPanel1.SuspendLayout();
			this.formTopPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// styleListView
			// 
			this.styleListView.AutoCheckSelected = true;
			this.styleListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.styleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.styleListView.ColumnTypes = null;
			this.styleListView.ContextMenuStrip = this.stylesListViewContextMenu;
			resources.ApplyResources(this.styleListView, "styleListView");
			this.styleListView.FullRowSelect = true;
			this.styleListView.HideSelection = false;
			this.styleListView.LargeImageList = this.styleImageListLarge;
			this.styleListView.MultiSelect = false;
			this.styleListView.Name = "styleListView";
			this.styleListView.NoItemsMessage = "Keine Elemente";
			this.styleListView.ShowItemToolTips = true;
			this.styleListView.SmallImageList = this.stylesImageListSmall;
			this.styleListView.UseCompatibleStateImageBehavior = false;
			this.styleListView.UseTriStateCheckBoxes = false;
			this.styleListView.View = System.Windows.Forms.View.Tile;
			this.styleListView.SelectedIndexChanged += new System.EventHandler(this.styleListView_SelectedIndexChanged);
			this.styleListView.SizeChanged += new System.EventHandler(this.styleListView_SizeChanged);
			this.styleListView.DoubleClick += new System.EventHandler(this.styleListView_DoubleClick);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// stylesListViewContextMenu
			// 
			this.stylesListViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeIconsToolStripMenuItem,
            this.smallIconsToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.listToolStripMenuItem,
            this.tileToolStripMenuItem});
			this.stylesListViewContextMenu.Name = "stylesListViewContextMenu";
			this.stylesListViewContextMenu.ShowCheckMargin = true;
			resources.ApplyResources(this.stylesListViewContextMenu, "stylesListViewContextMenu");
			this.stylesListViewContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.stylesListViewContextMenu_Opening);
			// 
			// largeIconsToolStripMenuItem
			// 
			resources.ApplyResources(this.largeIconsToolStripMenuItem, "largeIconsToolStripMenuItem");
			this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
			this.largeIconsToolStripMenuItem.Click += new System.EventHandler(this.largeIconsToolStripMenuItem_Click);
			// 
			// smallIconsToolStripMenuItem
			// 
			resources.ApplyResources(this.smallIconsToolStripMenuItem, "smallIconsToolStripMenuItem");
			this.smallIconsToolStripMenuItem.Name = "smallIconsToolStripMenuItem";
			this.smallIconsToolStripMenuItem.Click += new System.EventHandler(this.smallIconsToolStripMenuItem_Click);
			// 
			// detailsToolStripMenuItem
			// 
			resources.ApplyResources(this.detailsToolStripMenuItem, "detailsToolStripMenuItem");
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
			// 
			// listToolStripMenuItem
			// 
			resources.ApplyResources(this.listToolStripMenuItem, "listToolStripMenuItem");
			this.listToolStripMenuItem.Name = "listToolStripMenuItem";
			this.listToolStripMenuItem.Click += new System.EventHandler(this.listToolStripMenuItem_Click);
			// 
			// tileToolStripMenuItem
			// 
			resources.ApplyResources(this.tileToolStripMenuItem, "tileToolStripMenuItem");
			this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
			this.tileToolStripMenuItem.Click += new System.EventHandler(this.tileToolStripMenuItem_Click);
			// 
			// styleImageListLarge
			// 
			this.styleImageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("styleImageListLarge.ImageStream")));
			this.styleImageListLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.styleImageListLarge.Images.SetKeyName(0, "style_article");
			this.styleImageListLarge.Images.SetKeyName(1, "style_database");
			this.styleImageListLarge.Images.SetKeyName(2, "style_form");
			this.styleImageListLarge.Images.SetKeyName(3, "style_activeobject");
			// 
			// stylesImageListSmall
			// 
			this.stylesImageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stylesImageListSmall.ImageStream")));
			this.stylesImageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.stylesImageListSmall.Images.SetKeyName(0, "style_article");
			this.stylesImageListSmall.Images.SetKeyName(1, "style_database");
			this.stylesImageListSmall.Images.SetKeyName(2, "style_form");
			this.stylesImageListSmall.Images.SetKeyName(3, "style_activeobject");
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.myThinBorderPanel1);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.DoubleClick += new System.EventHandler(this.panelControl1_DoubleClick);
			// 
			// myThinBorderPanel1
			// 
			resources.ApplyResources(this.myThinBorderPanel1, "myThinBorderPanel1");
			this.myThinBorderPanel1.Controls.Add(this.styleListView);
			this.myThinBorderPanel1.Name = "myThinBorderPanel1";
			// 
			// styleImageListVeryLarge
			// 
			this.styleImageListVeryLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("styleImageListVeryLarge.ImageStream")));
			this.styleImageListVeryLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.styleImageListVeryLarge.Images.SetKeyName(0, "style_article");
			this.styleImageListVeryLarge.Images.SetKeyName(1, "style_database");
			this.styleImageListVeryLarge.Images.SetKeyName(2, "style_form");
			this.styleImageListVeryLarge.Images.SetKeyName(3, "style_activeobject");
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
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
			this.formBottomPanel1.Controls.Add(this.buttonCancel);
			this.formBottomPanel1.Controls.Add(this.buttonOK);
			resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
			this.formBottomPanel1.MaximumSize = new System.Drawing.Size(16384, 46);
			this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			this.formBottomPanel1.Name = "formBottomPanel1";
			// 
			// formTopPanel1
			// 
			this.formTopPanel1.Controls.Add(this.rootCategoriesListView);
			resources.ApplyResources(this.formTopPanel1, "formTopPanel1");
			this.formTopPanel1.Name = "formTopPanel1";
			// 
			// rootCategoriesListView
			// 
			resources.ApplyResources(this.rootCategoriesListView, "rootCategoriesListView");
			this.rootCategoriesListView.MaximumSize = new System.Drawing.Size(16384, 62);
			this.rootCategoriesListView.MinimumSize = new System.Drawing.Size(112, 62);
			this.rootCategoriesListView.Name = "rootCategoriesListView";
			this.rootCategoriesListView.SelectedRootCategoryChanged += new System.EventHandler<SolsaRel.Specialized.NewArticle.SelectedRootCategoryChangedEventArgs>(this.rootCategoriesListView_SelectedRootCategoryChanged);
			// 
			// SelectPageItemToInsertForm
			// 
			this.AcceptButton = this.buttonOK;
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SelectPageItemToInsertForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.formTopPanel1);
			this.Controls.Add(this.formBottomPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectPageItemToInsertForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectPageItemToInsertForm_FormClosing);
			this.Load += new System.EventHandler(this.SelectPageItemToInsertForm_Load);
			this.stylesListViewContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myThinBorderPanel1)).EndInit();
			this.myThinBorderPanel1.ResumeLayout(false);
			this.formBottomPanel1.ResumeLayout(false);
			this.formTopPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
		private System.Windows.Forms.ImageList stylesImageListSmall;
		private Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl styleListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ImageList styleImageListLarge;
		private System.Windows.Forms.ImageList styleImageListVeryLarge;
		private System.Windows.Forms.ContextMenuStrip stylesListViewContextMenu;
		private System.Windows.Forms.ToolStripMenuItem largeIconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem smallIconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel myThinBorderPanel1;
        private SolsaRel.Skinning.CustomForm.FormTopPanel formTopPanel1;
        private SolsaRel.Specialized.NewArticle.NewRootCategorySelectionControl rootCategoriesListView;
	}
}
