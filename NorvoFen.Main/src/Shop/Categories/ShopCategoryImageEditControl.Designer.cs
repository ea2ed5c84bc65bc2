using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Shop.Categories
{
    partial class ShopCategoryImageEditControl
    {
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
            components = new System.ComponentModel.Container();
            pictureBox = new MyPictureBox();
            imagePopupMenu = new MyPopupMenu(components);
            buttonEditImage = new DevExpress.XtraBars.BarButtonItem();
            buttonImportImage = new DevExpress.XtraBars.BarButtonItem();
            buttonNoImage = new DevExpress.XtraBars.BarButtonItem();
            buttonImageManagement = new DevExpress.XtraBars.BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imagePopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox.Location = new System.Drawing.Point(0, 0);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new System.Drawing.Size(474, 453);
            pictureBox.TabIndex = 63;
            pictureBox.TabStop = false;
            pictureBox.SizeChanged += new System.EventHandler(pictureBox_SizeChanged);
            pictureBox.Click += new System.EventHandler(pictureBox1_Click);
            pictureBox.MouseEnter += new System.EventHandler(pictureBox1_MouseEnter);
            pictureBox.MouseLeave += new System.EventHandler(pictureBox1_MouseLeave);
            // 
            // imagePopupMenu
            // 
            imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(buttonEditImage), new DevExpress.XtraBars.LinkPersistInfo(buttonImportImage, true), new DevExpress.XtraBars.LinkPersistInfo(buttonNoImage), new DevExpress.XtraBars.LinkPersistInfo(buttonImageManagement, true) });
            imagePopupMenu.Manager = barManager;
            imagePopupMenu.Name = "imagePopupMenu";
            imagePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(imagePopupMenu_BeforePopup);
            // 
            // buttonEditImage
            // 
            buttonEditImage.Caption = "Bearbeiten";
            buttonEditImage.Id = 7;
            buttonEditImage.Name = "buttonEditImage";
            buttonEditImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonEditImage_ItemClick);
            // 
            // buttonImportImage
            // 
            buttonImportImage.Caption = "Bild auswählen";
            buttonImportImage.Id = 5;
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonImportImage_ItemClick);
            // 
            // buttonNoImage
            // 
            buttonNoImage.Caption = "Kein Bild";
            buttonNoImage.Id = 9;
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonNoImage_ItemClick);
            // 
            // buttonImageManagement
            // 
            buttonImageManagement.Caption = "In Bilderverwaltung anzeigen";
            buttonImageManagement.Id = 8;
            buttonImageManagement.Name = "buttonImageManagement";
            buttonImageManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(buttonImageManagement_ItemClick);
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { buttonImportImage, buttonEditImage, buttonImageManagement, buttonNoImage });
            barManager.MaxItemId = 10;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(474, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 453);
            barDockControlBottom.Size = new System.Drawing.Size(474, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 453);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(474, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 453);
            // 
            // ShopCategoryImageEditControl
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(pictureBox);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ShopCategoryImageEditControl";
            Size = new System.Drawing.Size(474, 453);
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)imagePopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MyPictureBox pictureBox;
        private MyPopupMenu imagePopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonEditImage;
        private DevExpress.XtraBars.BarButtonItem buttonImportImage;
        private DevExpress.XtraBars.BarButtonItem buttonImageManagement;
        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonNoImage;
    }
}
