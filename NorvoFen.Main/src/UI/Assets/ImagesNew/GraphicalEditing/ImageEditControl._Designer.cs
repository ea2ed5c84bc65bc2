/*
 * Builds the control's layout: an auto-scrolling panel fills the control and holds a picture box
 * whose mouse events, the panel's resize and the control's load are wired to the control's
 * handlers.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.CodeTools.Helpers;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.UI.Assets.ImagesNew.GraphicalEditing
{
    partial class ImageEditControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel PicturePanel;
        /// <summary>
        /// Starts at 128 by 128 at the panel's origin; once it grows larger than the panel, the
        /// panel's AutoScroll shows scrollbars.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox;

        private void InitializeComponent()
        {

            this.PicturePanel = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.PicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // PicturePanel
            // 
            this.PicturePanel.AutoScroll = true;
            this.PicturePanel.Controls.Add(this.pictureBox);
            this.PicturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PicturePanel.Location = new System.Drawing.Point(0, 0);
            this.PicturePanel.Margin = new System.Windows.Forms.Padding(0);
            this.PicturePanel.Name = "PicturePanel";
            this.PicturePanel.Size = new System.Drawing.Size(213, 214);
            this.PicturePanel.TabIndex = 1;
            this.PicturePanel.SizeChanged += new System.EventHandler(this.PicturePanel_SizeChanged);
            // 
            // pictureBox
            // 
            this.pictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(128, 128);
            this.pictureBox.TabIndex = 6;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // ImageEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PicturePanel);
            this.Name = "ImageEditControl";
            this.Size = new System.Drawing.Size(213, 214);
            this.Load += new System.EventHandler(this.ImageEditControl_Load);
            this.PicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
