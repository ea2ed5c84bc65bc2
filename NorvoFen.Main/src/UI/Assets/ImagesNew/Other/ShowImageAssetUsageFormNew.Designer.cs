using System;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Assets.ImagesNew.Other
{
	partial class ShowImageAssetUsageFormNew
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowImageAssetUsageFormNew));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.buttonGoto = new DevExpress.XtraEditors.SimpleButton();
            this.elementListView = new Ralvenor.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.buttonGoto);
            this.panelControl1.Controls.Add(this.elementListView);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // buttonGoto
            // 
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // elementListView
            // 
            resources.ApplyResources(this.elementListView, "elementListView");
            this.elementListView.AutoCheckSelected = true;
            this.elementListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.elementListView.ColumnTypes = null;
            this.elementListView.FullRowSelect = true;
            this.elementListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.elementListView.HideSelection = false;
            this.elementListView.MultiSelect = false;
            this.elementListView.Name = "elementListView";
            this.elementListView.ShowItemToolTips = true;
            this.elementListView.SmallImageList = this.listViewImageList;
            this.elementListView.UseCompatibleStateImageBehavior = false;
            this.elementListView.UseTriStateCheckBoxes = false;
            this.elementListView.View = System.Windows.Forms.View.Details;
            this.elementListView.SelectedIndexChanged += new System.EventHandler(this.elementListView_SelectedIndexChanged);
            this.elementListView.SizeChanged += new System.EventHandler(this.elementListView_SizeChanged);
            this.elementListView.DoubleClick += new System.EventHandler(this.elementListView_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // listViewImageList
            // 
            this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listViewImageList.Images.SetKeyName(0, "page");
            this.listViewImageList.Images.SetKeyName(1, "data.png");
            this.listViewImageList.Images.SetKeyName(2, "note.png");
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // ShowImageAssetUsageFormNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowImageAssetUsageFormNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowImageAssetUsageForm_FormClosing);
            this.Load += new System.EventHandler(this.ShowImageAssetUsageForm_Load);
            this.Shown += new System.EventHandler(this.ShowImageAssetUsageForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private SortingListViewControl elementListView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ImageList listViewImageList;
		private DevExpress.XtraEditors.SimpleButton buttonGoto;

	}
}
