using System;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeGui.Code.UIUpdating;

namespace NorvoFen.Main.UI.PageItems
{
	partial class SelectPageItemToInsertForm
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
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPageItemToInsertForm));
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.categoriesListView = new System.Windows.Forms.ListBox();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.layoutNameLabel = new DevExpress.XtraEditors.LabelControl();
			this.layoutDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
			this.styleListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.stylesListViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.styleImageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.stylesImageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.styleImageListVeryLarge = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.stylesListViewContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerControl1
			// 
			resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
			this.splitContainerControl1.Name = "splitContainerControl1";
			// 
			// splitContainerControl1.Panel1
			// 
			this.splitContainerControl1.Panel1.Controls.Add(this.categoriesListView);
			resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			// 
			// splitContainerControl1.Panel2
			// 
			this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
			this.splitContainerControl1.Panel2.Controls.Add(this.styleListView);
			resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			this.splitContainerControl1.SplitterPosition = 140;
			// 
			// categoriesListView
			// 
			resources.ApplyResources(this.categoriesListView, "categoriesListView");
			this.categoriesListView.FormattingEnabled = true;
			this.categoriesListView.Name = "categoriesListView";
			this.categoriesListView.SelectedIndexChanged += new System.EventHandler(this.categoriesListView_SelectedIndexChanged);
			// 
			// panelControl2
			// 
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Controls.Add(this.layoutNameLabel);
			this.panelControl2.Controls.Add(this.layoutDescriptionLabel);
			this.panelControl2.Name = "panelControl2";
			// 
			// layoutNameLabel
			// 
			this.layoutNameLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutNameLabel.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.layoutNameLabel, "layoutNameLabel");
			this.layoutNameLabel.Name = "layoutNameLabel";
			// 
			// layoutDescriptionLabel
			// 
			resources.ApplyResources(this.layoutDescriptionLabel, "layoutDescriptionLabel");
			this.layoutDescriptionLabel.Appearance.Options.UseTextOptions = true;
			this.layoutDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.layoutDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.layoutDescriptionLabel.AutoEllipsis = true;
			this.layoutDescriptionLabel.Name = "layoutDescriptionLabel";
			// 
			// styleListView
			// 
			resources.ApplyResources(this.styleListView, "styleListView");
			this.styleListView.AutoCheckSelected = true;
			this.styleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.styleListView.ColumnTypes = null;
			this.styleListView.ContextMenuStrip = this.stylesListViewContextMenu;
			this.styleListView.FullRowSelect = true;
			this.styleListView.HideSelection = false;
			this.styleListView.LargeImageList = this.styleImageListLarge;
			this.styleListView.MultiSelect = false;
			this.styleListView.Name = "styleListView";
			this.styleListView.ShowItemToolTips = true;
			this.styleListView.SmallImageList = this.stylesImageListSmall;
			this.styleListView.UseCompatibleStateImageBehavior = false;
			this.styleListView.UseTriStateCheckBoxes = false;
			this.styleListView.View = System.Windows.Forms.View.Tile;
			this.styleListView.SelectedIndexChanged += new System.EventHandler(this.styleListView_SelectedIndexChanged);
			this.styleListView.DoubleClick += new System.EventHandler(this.styleListView_DoubleClick);
			this.styleListView.SizeChanged += new System.EventHandler(this.styleListView_SizeChanged);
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
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.splitContainerControl1);
			this.panelControl1.Controls.Add(this.buttonCancel);
			this.panelControl1.Controls.Add(this.buttonOK);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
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
			// SelectPageItemToInsertForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panelControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectPageItemToInsertForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SelectPageItemToInsertForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectPageItemToInsertForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.stylesListViewContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private ImageList stylesImageListSmall;
		private Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl styleListView;
		private ColumnHeader columnHeader1;
		private DevExpress.XtraEditors.LabelControl layoutDescriptionLabel;
		private DevExpress.XtraEditors.LabelControl layoutNameLabel;
		private ImageList styleImageListLarge;
		private ImageList styleImageListVeryLarge;
		private ContextMenuStrip stylesListViewContextMenu;
		private ToolStripMenuItem largeIconsToolStripMenuItem;
		private ToolStripMenuItem smallIconsToolStripMenuItem;
		private ToolStripMenuItem detailsToolStripMenuItem;
		private ToolStripMenuItem listToolStripMenuItem;
		private ToolStripMenuItem tileToolStripMenuItem;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private ListBox categoriesListView;
	}
}
