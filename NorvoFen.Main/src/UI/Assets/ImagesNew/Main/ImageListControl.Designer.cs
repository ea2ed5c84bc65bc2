using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Manina.Windows.Forms;
using NorvoFen.Main.UI.Assets.ImagesNew.Main.Core;

namespace NorvoFen.Main.UI.Assets.ImagesNew.Main
{
    partial class ImageListControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageListControl));
            this.imageListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertiesContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.showversionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.rotateClockwise90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateAnticlockwise90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showReferences2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.importContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimportFromOtherLocationContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimportFromSameLocationContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails48x48ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails96x96ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails120x120ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails150x150ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewThumbnails200x200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.showDetailsOnThumbnailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thumbnailListView = new NorvoFen.Main.UI.Assets.ImagesNew.Main.Core.ThumbnailImageListControl();
            this.imageListViewContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListViewContextMenuStrip
            // 
            this.imageListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesContextToolStripMenuItem,
            this.editImageToolStripMenuItem,
            this.openContextToolStripMenuItem,
            this.toolStripSeparator15,
            this.showversionsToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.releaseImageToolStripMenuItem,
            this.toolStripSeparator11,
            this.moveUpContextToolStripMenuItem,
            this.moveDownContextToolStripMenuItem,
            this.toolStripSeparator13,
            this.rotateClockwise90ToolStripMenuItem,
            this.rotateAnticlockwise90ToolStripMenuItem,
            this.toolStripSeparator3,
            this.deleteContextToolStripMenuItem,
            this.moveContextToolStripMenuItem,
            this.toolStripSeparator1,
            this.moreToolStripMenuItem,
            this.toolStripSeparator21,
            this.viewToolStripMenuItem});
            this.imageListViewContextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.imageListViewContextMenuStrip, "imageListViewContextMenuStrip");
            // 
            // propertiesContextToolStripMenuItem
            // 
            resources.ApplyResources(this.propertiesContextToolStripMenuItem, "propertiesContextToolStripMenuItem");
            this.propertiesContextToolStripMenuItem.Name = "propertiesContextToolStripMenuItem";
            this.propertiesContextToolStripMenuItem.Click += new System.EventHandler(this.propertiesContextToolStripMenuItem_Click);
            // 
            // editImageToolStripMenuItem
            // 
            resources.ApplyResources(this.editImageToolStripMenuItem, "editImageToolStripMenuItem");
            this.editImageToolStripMenuItem.Name = "editImageToolStripMenuItem";
            this.editImageToolStripMenuItem.Click += new System.EventHandler(this.editImageToolStripMenuItem_Click);
            // 
            // openContextToolStripMenuItem
            // 
            resources.ApplyResources(this.openContextToolStripMenuItem, "openContextToolStripMenuItem");
            this.openContextToolStripMenuItem.Name = "openContextToolStripMenuItem";
            this.openContextToolStripMenuItem.Click += new System.EventHandler(this.openContextToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // showversionsToolStripMenuItem1
            // 
            resources.ApplyResources(this.showversionsToolStripMenuItem1, "showversionsToolStripMenuItem1");
            this.showversionsToolStripMenuItem1.Name = "showversionsToolStripMenuItem1";
            this.showversionsToolStripMenuItem1.Click += new System.EventHandler(this.showversionsToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // releaseImageToolStripMenuItem
            // 
            resources.ApplyResources(this.releaseImageToolStripMenuItem, "releaseImageToolStripMenuItem");
            this.releaseImageToolStripMenuItem.Name = "releaseImageToolStripMenuItem";
            this.releaseImageToolStripMenuItem.Click += new System.EventHandler(this.releaseImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // moveUpContextToolStripMenuItem
            // 
            resources.ApplyResources(this.moveUpContextToolStripMenuItem, "moveUpContextToolStripMenuItem");
            this.moveUpContextToolStripMenuItem.Name = "moveUpContextToolStripMenuItem";
            this.moveUpContextToolStripMenuItem.Click += new System.EventHandler(this.moveUpContextToolStripMenuItem_Click);
            // 
            // moveDownContextToolStripMenuItem
            // 
            resources.ApplyResources(this.moveDownContextToolStripMenuItem, "moveDownContextToolStripMenuItem");
            this.moveDownContextToolStripMenuItem.Name = "moveDownContextToolStripMenuItem";
            this.moveDownContextToolStripMenuItem.Click += new System.EventHandler(this.moveDownContextToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // rotateClockwise90ToolStripMenuItem
            // 
            resources.ApplyResources(this.rotateClockwise90ToolStripMenuItem, "rotateClockwise90ToolStripMenuItem");
            this.rotateClockwise90ToolStripMenuItem.Name = "rotateClockwise90ToolStripMenuItem";
            this.rotateClockwise90ToolStripMenuItem.Click += new System.EventHandler(this.rotateClockwise90ToolStripMenuItem_Click);
            // 
            // rotateAnticlockwise90ToolStripMenuItem
            // 
            resources.ApplyResources(this.rotateAnticlockwise90ToolStripMenuItem, "rotateAnticlockwise90ToolStripMenuItem");
            this.rotateAnticlockwise90ToolStripMenuItem.Name = "rotateAnticlockwise90ToolStripMenuItem";
            this.rotateAnticlockwise90ToolStripMenuItem.Click += new System.EventHandler(this.rotateAnticlockwise90ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // deleteContextToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteContextToolStripMenuItem, "deleteContextToolStripMenuItem");
            this.deleteContextToolStripMenuItem.Name = "deleteContextToolStripMenuItem";
            this.deleteContextToolStripMenuItem.Click += new System.EventHandler(this.deleteContextToolStripMenuItem_Click);
            // 
            // moveContextToolStripMenuItem
            // 
            resources.ApplyResources(this.moveContextToolStripMenuItem, "moveContextToolStripMenuItem");
            this.moveContextToolStripMenuItem.Name = "moveContextToolStripMenuItem";
            this.moveContextToolStripMenuItem.Click += new System.EventHandler(this.moveContextToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // moreToolStripMenuItem
            // 
            this.moreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showReferences2ToolStripMenuItem,
            this.toolStripSeparator4,
            this.importContextToolStripMenuItem,
            this.reimportFromOtherLocationContextToolStripMenuItem,
            this.reimportFromSameLocationContextToolStripMenuItem,
            this.toolStripSeparator5,
            this.exportToolStripMenuItem});
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            resources.ApplyResources(this.moreToolStripMenuItem, "moreToolStripMenuItem");
            // 
            // showReferences2ToolStripMenuItem
            // 
            resources.ApplyResources(this.showReferences2ToolStripMenuItem, "showReferences2ToolStripMenuItem");
            this.showReferences2ToolStripMenuItem.Name = "showReferences2ToolStripMenuItem";
            this.showReferences2ToolStripMenuItem.Click += new System.EventHandler(this.showReferences2ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // importContextToolStripMenuItem
            // 
            resources.ApplyResources(this.importContextToolStripMenuItem, "importContextToolStripMenuItem");
            this.importContextToolStripMenuItem.Name = "importContextToolStripMenuItem";
            this.importContextToolStripMenuItem.Click += new System.EventHandler(this.importContextToolStripMenuItem_Click);
            // 
            // reimportFromOtherLocationContextToolStripMenuItem
            // 
            resources.ApplyResources(this.reimportFromOtherLocationContextToolStripMenuItem, "reimportFromOtherLocationContextToolStripMenuItem");
            this.reimportFromOtherLocationContextToolStripMenuItem.Name = "reimportFromOtherLocationContextToolStripMenuItem";
            this.reimportFromOtherLocationContextToolStripMenuItem.Click += new System.EventHandler(this.reimportFromOtherLocationContextToolStripMenuItem_Click);
            // 
            // reimportFromSameLocationContextToolStripMenuItem
            // 
            resources.ApplyResources(this.reimportFromSameLocationContextToolStripMenuItem, "reimportFromSameLocationContextToolStripMenuItem");
            this.reimportFromSameLocationContextToolStripMenuItem.Name = "reimportFromSameLocationContextToolStripMenuItem";
            this.reimportFromSameLocationContextToolStripMenuItem.Click += new System.EventHandler(this.reimportFromSameLocationContextToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // exportToolStripMenuItem
            // 
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewThumbnails48x48ToolStripMenuItem,
            this.viewThumbnails96x96ToolStripMenuItem,
            this.viewThumbnails120x120ToolStripMenuItem,
            this.viewThumbnails150x150ToolStripMenuItem,
            this.viewThumbnails200x200ToolStripMenuItem,
            this.toolStripSeparator6,
            this.showDetailsOnThumbnailsToolStripMenuItem,
            this.toolStripSeparator2,
            this.viewDetailsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
            // 
            // viewThumbnails48x48ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails48x48ToolStripMenuItem, "viewThumbnails48x48ToolStripMenuItem");
            this.viewThumbnails48x48ToolStripMenuItem.Name = "viewThumbnails48x48ToolStripMenuItem";
            this.viewThumbnails48x48ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails48x48ToolStripMenuItem_Click);
            // 
            // viewThumbnails96x96ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails96x96ToolStripMenuItem, "viewThumbnails96x96ToolStripMenuItem");
            this.viewThumbnails96x96ToolStripMenuItem.Name = "viewThumbnails96x96ToolStripMenuItem";
            this.viewThumbnails96x96ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails96x96ToolStripMenuItem_Click);
            // 
            // viewThumbnails120x120ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails120x120ToolStripMenuItem, "viewThumbnails120x120ToolStripMenuItem");
            this.viewThumbnails120x120ToolStripMenuItem.Name = "viewThumbnails120x120ToolStripMenuItem";
            this.viewThumbnails120x120ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails120x120ToolStripMenuItem_Click);
            // 
            // viewThumbnails150x150ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails150x150ToolStripMenuItem, "viewThumbnails150x150ToolStripMenuItem");
            this.viewThumbnails150x150ToolStripMenuItem.Name = "viewThumbnails150x150ToolStripMenuItem";
            this.viewThumbnails150x150ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails150x150ToolStripMenuItem_Click);
            // 
            // viewThumbnails200x200ToolStripMenuItem
            // 
            resources.ApplyResources(this.viewThumbnails200x200ToolStripMenuItem, "viewThumbnails200x200ToolStripMenuItem");
            this.viewThumbnails200x200ToolStripMenuItem.Name = "viewThumbnails200x200ToolStripMenuItem";
            this.viewThumbnails200x200ToolStripMenuItem.Click += new System.EventHandler(this.viewThumbnails200x200ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // showDetailsOnThumbnailsToolStripMenuItem
            // 
            this.showDetailsOnThumbnailsToolStripMenuItem.Name = "showDetailsOnThumbnailsToolStripMenuItem";
            resources.ApplyResources(this.showDetailsOnThumbnailsToolStripMenuItem, "showDetailsOnThumbnailsToolStripMenuItem");
            this.showDetailsOnThumbnailsToolStripMenuItem.Click += new System.EventHandler(this.showDetailsOnThumbnailsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // viewDetailsToolStripMenuItem
            // 
            resources.ApplyResources(this.viewDetailsToolStripMenuItem, "viewDetailsToolStripMenuItem");
            this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
            this.viewDetailsToolStripMenuItem.Click += new System.EventHandler(this.viewDetailsToolStripMenuItem_Click);
            // 
            // thumbnailListView
            // 
            this.thumbnailListView.AllowColumnClick = false;
            this.thumbnailListView.AllowDrag = true;
            this.thumbnailListView.AllowDrop = true;
            this.thumbnailListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.thumbnailListView.Colors = new Manina.Windows.Forms.ImageListViewColor(resources.GetString("thumbnailListView.Colors"));
            this.thumbnailListView.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.thumbnailListView.ContextMenuStrip = this.imageListViewContextMenuStrip;
            this.thumbnailListView.DefaultImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.DefaultImage")));
            resources.ApplyResources(this.thumbnailListView, "thumbnailListView");
            this.thumbnailListView.EmptyRatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.EmptyRatingImage")));
            this.thumbnailListView.ErrorImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.ErrorImage")));
            this.thumbnailListView.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.thumbnailListView.Name = "thumbnailListView";
            this.thumbnailListView.RatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.RatingImage")));
            this.thumbnailListView.CacheError += new Manina.Windows.Forms.CacheErrorEventHandler(this.thumbnailListView_CacheError);
            this.thumbnailListView.SelectionChanged += new System.EventHandler(this.thumbnailListView_SelectionChanged);
            this.thumbnailListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.thumbnailListView_DragDrop);
            // 
            // ImageListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.thumbnailListView);
            this.Name = "ImageListControl";
            this.Load += new System.EventHandler(this.ImageListControl_Load);
            this.imageListViewContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ContextMenuStrip imageListViewContextMenuStrip;
        private ToolStripMenuItem propertiesContextToolStripMenuItem;
        private ToolStripMenuItem openContextToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem showversionsToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem releaseImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem moveUpContextToolStripMenuItem;
        private ToolStripMenuItem moveDownContextToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem deleteContextToolStripMenuItem;
        private ToolStripMenuItem moveContextToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ThumbnailImageListControl thumbnailListView;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem viewThumbnails200x200ToolStripMenuItem;
        private ToolStripMenuItem viewDetailsToolStripMenuItem;
        private ToolStripMenuItem viewThumbnails48x48ToolStripMenuItem;
        private ToolStripMenuItem viewThumbnails96x96ToolStripMenuItem;
        private ToolStripMenuItem viewThumbnails120x120ToolStripMenuItem;
        private ToolStripMenuItem viewThumbnails150x150ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem rotateClockwise90ToolStripMenuItem;
        private ToolStripMenuItem rotateAnticlockwise90ToolStripMenuItem;
        private ToolStripMenuItem moreToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem showReferences2ToolStripMenuItem;
        private ToolStripMenuItem editImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem importContextToolStripMenuItem;
        private ToolStripMenuItem reimportFromOtherLocationContextToolStripMenuItem;
        private ToolStripMenuItem reimportFromSameLocationContextToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem showDetailsOnThumbnailsToolStripMenuItem;




    }

}
